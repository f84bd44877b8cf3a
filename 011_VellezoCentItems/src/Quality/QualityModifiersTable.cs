/*
 * Data asset that stores three integer modifiers edited in the Inspector and returns each
 * unchanged through a read-only IQualityModifiersTable property. The tooltips describe them as
 * per-point values. Nothing here checks their sign or range, and one asset can be shared by every
 * item that references it.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Quality
{
    public class QualityModifiersTable : ScriptableObject, IQualityModifiersTable
    {
        [SerializeField, Tooltip("Accuracy modifier for each point above or below the average Crafting Quality for a weapon")]
        private int accuracyModifier;

        [SerializeField, Tooltip("Anti Armor modifier for each point above or below the average Material Quality for a weapon")]
        private int antiArmorModifier;

        [SerializeField, Tooltip("Anti Armor Resistance modifier for each point above or below the average Material Quality for an armor piece")]
        private int antiArmorResistanceModifier;

        public int AccuracyModifier => accuracyModifier;

        public int AntiArmorModifier => antiArmorModifier;

        public int AntiArmorResistanceModifier => antiArmorResistanceModifier;

        private void OnValidate()
        {
        }
    }
}
