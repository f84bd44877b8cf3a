/*
 * Bundles the melee damage summary factory and the attribute penalty summary factory so they can
 * be passed around as one dependency. Both are set once in the constructor and exposed read-only.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    public class InventorySelectionSubComponentFactory
    {
        private readonly MeleeDamageSummaryFactory meleeDamageSummaryFactory;

        private readonly AttributePenaltySummaryFactory penaltySummaryFactory;

        public InventorySelectionSubComponentFactory(
            MeleeDamageSummaryFactory meleeDamageSummaryFactory, 
            AttributePenaltySummaryFactory penaltySummaryFactory)
        {
            this.meleeDamageSummaryFactory = meleeDamageSummaryFactory;
            this.penaltySummaryFactory = penaltySummaryFactory;
        }

        public MeleeDamageSummaryFactory MeleeDamageSummaryFactory => meleeDamageSummaryFactory;
        public AttributePenaltySummaryFactory PenaltySummaryFactory => penaltySummaryFactory;
    }
}
