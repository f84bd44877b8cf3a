/*
 * Adapts a century (a military unit, reached through a CenturyAccessor) to the
 * ITesteeReaderWrapper interface that checks read from. The name, ability values and fatigue and
 * morale modifiers are all fetched on each call from the accessor's current unit, and the fatigue
 * and morale levels are turned into modifiers by the decipherers taken from the interpreter set.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class TesteeReaderWrapperCentury : ITesteeReaderWrapper
    {
        private AbilityRetriever abilityRetriever;

        private FatigueDecipherer fatigueDecipherer;
        private MoraleDecipherer moraleDecipherer;

        private CenturyAccessor century;


        public TesteeReaderWrapperCentury(AbilityRetriever abilityRetriever,
            StatInterpreterSet nonAbilityInterpreters, CenturyAccessor century)
        {
            this.abilityRetriever = abilityRetriever;
            this.century = century;

            // Only the two decipherers are kept from the set, resolved once in the constructor.
            fatigueDecipherer = nonAbilityInterpreters.FatigueDecipherer;
            moraleDecipherer = nonAbilityInterpreters.MoraleDecipherer;
        }

        /// <summary>
        /// The unit is fetched again on every access rather than cached, so the values follow
        /// whatever unit the accessor currently returns.
        /// </summary>
        public string ReadableName { get { return century.GetUnit().GetUnitName(); } }

        public int AbilityValue(string abilityId)
        {
            return abilityRetriever.AbilityValue(abilityId, century);
        }

        public int FatigueModifier()
        {
            return fatigueDecipherer.GetFatigueModifier
                (century.GetUnit().Fatigue.FatigueLevel());
        }

        public int MoraleModifier()
        {
            return moraleDecipherer.GetMoraleModifier
                (century.GetUnit().Morale.CurrentMorale);
        }

    }
}
