/*
 * Holds the inputs of a graze check and derives the outcome from them and the settings each time
 * its properties are read.
 */
namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public class GrazeResult
    {
        private readonly int attackModifier;
        private readonly int defenderStance;
        private readonly int requirementAlteration;
        private readonly IGrazeConfiguration settings;

        public GrazeResult(int attackModifier, int defenderStance, int requirementAlteration, IGrazeConfiguration settings)
        {
            this.attackModifier = attackModifier;
            this.defenderStance = defenderStance;
            this.requirementAlteration = requirementAlteration;
            this.settings = settings;
        }

        public int DefenderStance => defenderStance;
        public int AttackModifier => attackModifier;
        public int RequirementAlteration => requirementAlteration;

        public int EffettiveAttackModifierRequirement => settings.AttackModifierRequirement + RequirementAlteration;
        /// <summary>
        /// Stance short of 100 is integer-divided by the divisor. With requirement 10, alteration
        /// -3, Stance 60 and divisor 8, the result is 7 - 40/8 = 2. An attack modifier of 1 is then
        /// a graze, and 2 is not.
        /// </summary>
        public int GrazedDeterminant => EffettiveAttackModifierRequirement - ((100 - defenderStance) / settings.GrazedStanceDivisor);
        public bool IsGrazed => GrazedDeterminant > AttackModifier;
    }
}
