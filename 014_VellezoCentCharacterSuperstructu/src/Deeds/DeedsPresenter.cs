using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Presents deeds for later view parsing
    /// </summary>
    public static class DeedsPresenter
    {        
        /// <summary>
        /// Pesents a wounded enemies register, ready for the view to display it, from a wound register
        /// </summary>
        public static WoundedEnemiesPresentation MakeWoundedEnemies(WoundedEnemiesRegister woundedEnemiesRegister)
        {
            // Takes a snapshot of the register's current values, which is then sorted.
            return MakeWoundedEnemies(woundedEnemiesRegister.GetAsCollection());
        }

        /// <summary>
        /// Presents a wounded enemies register, ready for the view to display it, from a collection of enemies
        /// </summary>
        public static WoundedEnemiesPresentation MakeWoundedEnemies(IReadOnlyCollection<WoundedEnemy> woundedEnemies)
        {
            return new WoundedEnemiesPresentation(woundedEnemies);
        }

        /// <summary>
        /// Presents a decoration case, ready for the view to display it, from a register
        /// </summary>
        public static DecorationCasePresentation MakeDecorationCase(DecorationCase decorationCase)
        {
            return new DecorationCasePresentation(decorationCase);
        }

        /// <summary>
        /// Presents a decoration case, ready for the view to display it, from a quantity collection
        /// </summary>
        public static DecorationCasePresentation MakeDecorationCase(IReadOnlyCollection<DecorationQuantity> quantities)
        {
            return new DecorationCasePresentation(quantities);
        }
    }
}
