namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// Represents the set of bonuses of a fighter, as determined by its role in its Formation (and possibly Logons).
    /// </summary>
    public class FormationModifierSet
    {
        /// <summary>
        /// Both values start at 0 and stay writable, so formation logic can change them after the
        /// fighter is built.
        /// </summary>
        private int frontDefenseBonus;
        private int formationAttackModifier;

        /// <summary>
        /// Creates the default set of modifiers.
        /// </summary>
        public FormationModifierSet()
        {
            frontDefenseBonus = 0;
            formationAttackModifier = 0;
        }

        public int FrontDefenseBonus
        {
            get { return frontDefenseBonus; }
            set { frontDefenseBonus = value; }
        }

        public int FormationAttackModifier
        {
            get { return formationAttackModifier; }
            set { formationAttackModifier = value; }
        }
    }
}
