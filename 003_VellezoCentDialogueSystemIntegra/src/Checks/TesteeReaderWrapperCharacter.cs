/*
 * Adapts a single Character to the ITesteeReaderWrapper interface, mirroring the century wrapper.
 * Ability values come from the AbilityRetriever for this character. Fatigue and morale are read
 * from the character's non-ability stats at call time and converted into check modifiers by the
 * decipherers taken from the interpreter set in the constructor.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class TesteeReaderWrapperCharacter : ITesteeReaderWrapper
    {
        private AbilityRetriever abilityRetriever;

        private FatigueDecipherer fatigueDecipherer;
        private MoraleDecipherer moraleDecipherer;

        private Character character;

        public TesteeReaderWrapperCharacter(AbilityRetriever abilityRetriever, 
            StatInterpreterSet nonAbilityInterpreters, Character character)
        {
            this.abilityRetriever = abilityRetriever;
            this.character = character;
            fatigueDecipherer = nonAbilityInterpreters.FatigueDecipherer;
            moraleDecipherer = nonAbilityInterpreters.MoraleDecipherer;
        }

        public string ReadableName { get { return character.Name; } }

        public int AbilityValue(string abilityId)
        {
            return abilityRetriever.AbilityValue(abilityId, character);
        }

        public int FatigueModifier()
        {
            // The modifier reflects the fatigue level at the moment of the call, since nothing is
            // cached.
            return fatigueDecipherer.GetFatigueModifier(character.NonAbilityStats.Fatigue.FatigueLevel());
        }

        public int MoraleModifier()
        {
            return moraleDecipherer.GetMoraleModifier(character.NonAbilityStats.Morale.CurrentMorale);
        }
    }
}
