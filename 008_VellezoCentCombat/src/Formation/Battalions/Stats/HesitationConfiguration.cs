/*
 * Unity asset with the Hesitation tuning values: a damage multiplier for pressing a hesitant
 * formation and the weights given to the rear officer's charisma and awareness when suppressing
 * hesitation.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using UnityEngine;

    public class HesitationConfiguration : ScriptableObject, IHesitationConfiguration
    {
        [SerializeField]
        [Tooltip("Damage multiplier applied when successfully pressing the advantage against a formation suffering Hesitation")]
        private float hesitantDamageMultiplier;

        /// <summary>
        /// These two weights are paired with the officer's values in
        /// HesitationCalculator.SuppressHesitation.
        /// </summary>
        [SerializeField]
        [Tooltip("Multiplier applied to the CHA of the optio to suppress Hesitation")]
        private int suppressorCharismaMultiplier;

        [SerializeField]
        [Tooltip("Multiplier applied to the AWA of the optio to suppress Hesitation")]
        private int suppressorAwarenessMultiplier;

        public float HesitantDamageMultiplier => this.hesitantDamageMultiplier;

        public int SuppressorCharismaMultiplier => this.suppressorCharismaMultiplier;

        public int SuppressorAwarenessMultiplier => this.suppressorAwarenessMultiplier;

        private void OnValidate()
        {
        }
    }
}
