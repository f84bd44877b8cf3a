/*
 * Configuration asset exposing the multiplier applied to the prices of items the player sells, as
 * set in the editor.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    public class SellPriceConfiguration : ScriptableObject, ISellPriceConfiguration
    {
        [SerializeField, Tooltip("Multiplier applied to items being sold by the Player")]
        private float sellMultiplier;

        /// <inheritdoc cref="ISellPriceConfiguration.SellMultiplier"/>
        public float SellMultiplier => sellMultiplier;
    }
}
