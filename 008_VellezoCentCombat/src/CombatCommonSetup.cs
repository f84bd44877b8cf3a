/*
 * Keeps the combat settings shared by every battle as a Unity asset. Each serialized field is
 * filled in the editor and handed out read-only through an ICombatCommonSetup property, mostly
 * typed as an interface.
 */
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Performance;
using UnityEngine;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// Configuration settings for combat common to all combat instances
    /// </summary>
    public class CombatCommonSetup : ScriptableObject, ICombatCommonSetup
    {
        /// <summary>
        /// The fields are private but serialized, so they can be edited in the inspector while code
        /// can only read them through the properties below.
        /// </summary>
        [SerializeField]
        private MainCombatConfiguration mainCombatSettings;

        [SerializeField]
        private PerformanceConfiguration performanceSettings;

        [SerializeField]
        private StatInterpreterSet statInterpreters;

        [SerializeField]
        private EffectDataRepositoryIndividual effectRepositoryIndividual;

        /// <summary>
        /// DefaultAttitude returns this as IAttitude, so callers see only the interface.
        /// </summary>
        [SerializeField]
        private Attitude defaultAttitude;

        /// <inheritdoc/>
        public IMainCombatConfiguration MainCombatSettings => mainCombatSettings;

        /// <inheritdoc/>
        public IPerformanceConfiguration PerformanceSettings => performanceSettings;

        /// <inheritdoc/>
        public StatInterpreterSet StatInterpreters => statInterpreters;

        /// <inheritdoc/>
        public IEffectDataRepositoryIndividual EffectRepositoryIndividual
            => this.effectRepositoryIndividual;

        /// <inheritdoc/>
        public IAttitude DefaultAttitude => this.defaultAttitude;

        private void OnValidate()
        {
        }
    }
}
