namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Model of deeds, registers everything related to a character's deeds
    /// </summary>
    public class DeedsRegister
    {
        private WoundedEnemiesRegister woundedEnemies;
        private DecorationCase decorations;

        public DeedsRegister()
        {
            woundedEnemies = new WoundedEnemiesRegister();
            decorations = new DecorationCase();
        }

        /// <summary>
        /// Everything related to enemies this character has wounded or killed
        /// Never null
        /// </summary>
        public WoundedEnemiesRegister WoundedEnemies
        {
            get
            {
                return woundedEnemies;
            }
        }

        /// <summary>
        /// Everything related to decorations this character has won
        /// Never null
        /// </summary>
        public DecorationCase Decorations
        {
            get
            {
                return decorations;
            }
        }
    }
}
