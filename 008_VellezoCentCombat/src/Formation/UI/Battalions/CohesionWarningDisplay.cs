using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions
{
    /// <summary>
    /// Controls the display logic that shows critical warning messages to the player about the current cohesion status of the Battalion
    /// </summary>
    public class CohesionWarningDisplay : MonoBehaviour
    {
        [SerializeField]
        private WarningIconsDisplay warningIcons;

        [SerializeField]
        private bool suppressIcons;

        [Space]
        [SerializeField]
        private CohesionWarning warningChecker;
        
        private Cohesiveness currentCohesiveness;

        /// <summary>
        /// Loads a Cohesiveness object into the class and starts listening to its changes
        /// </summary>
        /// <param name="cohesiveness"></param>
        public void LoadCohesiveness(Cohesiveness cohesiveness)
        {
            currentCohesiveness = cohesiveness;
            warningIcons.DeactivateAll();
            
            if (warningChecker.IsDanger(currentCohesiveness))
            {
                warningIcons.SetDanger(!suppressIcons);
            } else if (warningChecker.IsWarning(currentCohesiveness))
            {
                warningIcons.SetWarning(!suppressIcons);
            }

            // Loading again without UnloadCohesiveness leaves the earlier subscription active.
            currentCohesiveness.CohesionChanged += CurrentCohesiveness_CohesionChanged;
        }

        /// <summary>
        /// Calls to unload the current Cohesiveness object
        /// </summary>
        public void UnloadCohesiveness()
        {
            if (currentCohesiveness == null)
            {
                return;
            }
            currentCohesiveness.CohesionChanged -= CurrentCohesiveness_CohesionChanged;
            currentCohesiveness = null;
        }

        /// <summary>
        /// Danger and warning exclude each other: when danger applies, the warning icon is forced
        /// off, and suppressIcons keeps both hidden whatever the change.
        /// </summary>
        private void CurrentCohesiveness_CohesionChanged(object sender, ValueChangeEventArgs<int> change)
        {
            bool dangerFirst = warningChecker.IsDanger(change);
            warningIcons.SetDanger(dangerFirst && !suppressIcons);
            
            if (dangerFirst)
            {
                warningIcons.SetWarning(false);
            } else if (warningChecker.IsWarning(change) && !suppressIcons) {
                warningIcons.SetWarning(true);
            } else {
                warningIcons.SetWarning(false);
            }

        }

        /// <summary>
        /// Sets the active status of an Icon's Obeject
        /// </summary>
        /// <param name="icon">The icon to activate or deactivate</param>
        /// <param name="activate">If true, the icon is acgtivated else, it is deactivated</param>
        public void IconActivation(Image icon, bool activate)
        {
            icon.gameObject.SetActive(activate);
        }

        private void OnValidate() { }
    }
}
