using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Tells if a Battalion's cohesion is considered to be in a danger or warning zone.
    /// </summary>
    public class CohesionWarning : ScriptableObject
    {
        #region Fields

        #region Inspector

        [SerializeField]
        private CohesivenessConfiguration cohesivenessSettings = default;
        #endregion Inspector


        /// <summary>
        /// Both thresholds are computed in OnEnable and stay zero until then, which makes every
        /// check false.
        /// </summary>
        private int cohesionWarning;
        private int cohesionDanger;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Tells if the param's Cohesion is considered to be
        /// in a danger zone where there are combat penalties.
        /// </summary>
        public bool IsDanger(Cohesiveness cohesiveness)
        {
            return RequiresAlarm(cohesiveness.Cohesion, cohesionDanger);
        }

        /// <summary>
        /// Overload using the event signature. Tells if the inputted Cohesion value
        /// is considered to be in a danger zone where there are combat penalties.
        /// </summary>
        public bool IsDanger(ValueChangeEventArgs<int> change)
        {
            return RequiresAlarm(change.UpdatedValue, cohesionDanger);
        }

        /// <summary>
        /// Tells if the param's Cohesion is considered to be
        /// in a low zone where there are significant combat penalties.
        /// </summary>
        public bool IsWarning(Cohesiveness cohesiveness)
        {
            return RequiresAlarm(cohesiveness.Cohesion, cohesionWarning);
        }

        /// <summary>
        /// Overload using the event signature. Tells if the inputted Cohesion value
        /// is considered to be in a warning zone where there are combat penalties.
        /// </summary>
        public bool IsWarning(ValueChangeEventArgs<int> change)
        {
            return RequiresAlarm(change.UpdatedValue, cohesionWarning);
        }

        private bool RequiresAlarm(int cohesion, int ceiling)
        {
            // Strictly below; a Cohesion equal to the threshold raises no alarm.
            return cohesion < ceiling;
        }

        #region Unity

        private void OnEnable()
        {
            // Converts a Front threshold into a Cohesion one by dividing by the Front-to-Cohesion
            // ratio, e.g. FrontBase 20 with ratio 0.5 gives 40. A ratio of zero gives an infinite
            // quotient.
            cohesionWarning = Mathf.RoundToInt(cohesivenessSettings.FrontBase / cohesivenessSettings.FrontCohesionMaxRatio);
            cohesionDanger = Mathf.RoundToInt(cohesivenessSettings.FrontDanger / cohesivenessSettings.FrontCohesionMaxRatio);
        }

        private void OnValidate()
        {
        }

        #endregion Unity


        #endregion Methods
    }

}
