/*
 * Defines short string codes for attributes, skills and other combat values. They are const, so
 * code using them compiles the values in; changing a code needs that code rebuilt, and two
 * abilities sharing a code could not be told apart.
 */
namespace Vellezo.Cent.Characters.Abilities
{
    public static class AbilityId
    {
        // New attributes

        public const string STRENGTH = "STR";
        public const string ENDURANCE = "EDR";
        public const string CONSTITUTION = "CON";
        public const string QUICKNESS = "QCK";
        public const string COORDINATION = "CRD";
        public const string CHARISMA = "CHA";
        public const string AWARENESS = "AWA";
        public const string INTELLECT = "INT";
        public const string BRAVERY = "BRV";

        // Skills

        public const string SHORT_SWORD = "SWD";
        public const string SHIELD = "SHD";
        public const string DISCIPLINE = "DSP";
        public const string JAVELIN = "JAV";

        /// <summary>
        /// Engineering and artillery are the two skills that ICenturySkillSet reads.
        /// </summary>
        public const string ENGINEERING = "ENG";
        public const string ARTILLERY = "ART";


        // Other

        public const string WEAPON_SKILL = "WPN";
        public const string DEFENSE_SKILL = "DEF";
        public const string THROW_DEFENSE_SKILL = "TDF";
    }
}
