using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// Asset holding the per-point Charisma factor used by AttributePriceApplier.
    /// </summary>
    public class AttributePriceConfiguration : ScriptableObject, IAttributePriceConfiguration
    {
        /// <summary>
        /// Factor applied by characters Charisma for buying and selling
        /// </summary>
        [SerializeField, Tooltip("The price is modified by this fraction for each point of CHA above or below the average")]
        private float charismaFactor;

        /// <inheritdoc cref="IAttributePriceConfiguration.CharismaFactor"/>
        public float CharismaFactor => charismaFactor;
    }
}
