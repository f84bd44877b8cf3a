/*
 * Asset holding the localizable display names of the four battalion stats, exposed as plain
 * strings through IBattalionStatNameTable.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Localized version of the class <see cref="CombatStatNameTable"/>.
    /// </summary>
    public class BattalionStatNameTable : ScriptableObject, IBattalionStatNameTable
    {

        #region Fields

        #region Inspector
        /// <summary>
        /// Filled in the inspector; the default initializer only keeps the compiler from warning
        /// that a serialized field is never assigned.
        /// </summary>
        [SerializeField]
        private LocalizableText cohesionName = default;

        [SerializeField]
        private LocalizableText frontName = default;

        [SerializeField]
        private LocalizableText determinationName = default;

        [SerializeField]
        private LocalizableText imbalanceName = default;
        #endregion Inspector

        #endregion

        #region Properties

        /// <summary>
        /// Each read calls GetLocalizedText again rather than caching a string in this class.
        /// </summary>
        public string Cohesion { get { return cohesionName.GetLocalizedText(); } }
        public string Front { get { return frontName.GetLocalizedText(); } }
        public string Determination { get { return determinationName.GetLocalizedText(); } }
        public string Imbalance { get { return imbalanceName.GetLocalizedText(); } }

        #endregion Properties

        #region Methods

        #region Unity Methods

        private void OnValidate()
        {
        }

        #endregion

        #endregion Methods

    }
}
