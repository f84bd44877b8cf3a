/*
 * Passes impetus changes for one ordinary member straight to that character's Morale: losses by
 * subtracting from Impetus, restores through Morale.RestoreImpetus.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using Vellezo.Cent.Characters.NonAbilities;

    public class MoraleDistributor : IMoraleDistributor
    {
        private Morale characterMorale;

        public MoraleDistributor(Morale characterMorale)
        {
            this.characterMorale = characterMorale;
        }

        public void LoseImpetus(int loss)
        {
            this.characterMorale.Impetus -= loss;
        }

        public void RestoreImpetus(int amountRestored)
        {
            this.characterMorale.RestoreImpetus(amountRestored);
        }
    }
}
