/*
 * Pairs a stability modifier type with the amount it currently contributes, forwarding the type's
 * id and description.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public class StabilityModifierValue
    {
        StabilityModifierType modifierType;
        int value;

        public StabilityModifierValue(StabilityModifierType modifierType, int value)
        {
            this.modifierType = modifierType;
            this.value = value;
        }

        public string Id => modifierType.Id;

        public string Description => modifierType.Description;
        /// <summary>
        /// This is the amount summed by StabilityModifierSituation, not the type's own Modifier.
        /// </summary>
        public int Value { get => value; set => this.value = value; }
    }
}
