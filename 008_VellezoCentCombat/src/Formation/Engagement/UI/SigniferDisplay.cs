/*
 * Shows whether a formation's signifer is exposed in the first line. LoadSignifer stores the
 * signifer and cohesiveness, draws the icon once, and subscribes to FrontChanged so the icon is
 * redrawn whenever the front changes. UnloadSignifer removes that subscription, so each load
 * should be paired with an unload before a new signifer is loaded.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class SigniferDisplay : MonoBehaviour
    {
        [SerializeField] [Tooltip("Icon visible when the Signifer is exposed in the first line")]
        private Image imgExposed = default;
        [SerializeField] [Tooltip("The UI element containing the data of " 
            + "the signifer shown to the end user. If this element is disabled, " 
            + "no data is shown")]
        private Transform container = default;
        private FormationSignifer signifer;
        private Cohesiveness formationCohesiveness;

        public void LoadSignifer(FormationSignifer signifer, Cohesiveness formationCohesiveness)
        {
            this.signifer = signifer;
            this.formationCohesiveness = formationCohesiveness;
            // Drawn once immediately, so the icon is correct before the first FrontChanged event
            // arrives.
            RefreshExposition();
            formationCohesiveness.FrontChanged += FormationCohesiveness_FrontChanged;
            // With no signifer present the whole data container is hidden, and RefreshExposition
            // also keeps the exposed icon off.
            container.gameObject.SetActive(signifer.IsPresent);
        }

        public void UnloadSignifer()
        {
            formationCohesiveness.FrontChanged -= FormationCohesiveness_FrontChanged;
            signifer = null;
            formationCohesiveness = null;
        }

        /// <summary>
        /// The changed values in the event are ignored; the state is read again from the signifer
        /// itself.
        /// </summary>
        private void FormationCohesiveness_FrontChanged(object sender, Common.General.ValueChangeEventArgs<int> e)
        {
            RefreshExposition();
        }

        private void RefreshExposition()
        {
            // The icon shows only when both checks pass, and the first-line check is made only
            // when a signifer is present.
            if (signifer.IsPresent && signifer.FirstLineArbiter.IsFirstLine()) { IconExposed(true); }
            else { IconExposed(false); }
        }

        private void IconExposed(bool active)
        {
            imgExposed.gameObject.SetActive(active);
        }

        private void OnValidate()
        {

        }
    }
}
