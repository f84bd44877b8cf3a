/*
 * Pairs the text info of an item being viewed with that of the item it is compared against, and
 * records whether both sides are present.
 */
namespace Vellezo.Cent.Items.Display
{
    public class ItemComparison
    {
        private readonly ItemTextInfo viewing;
        private readonly ItemTextInfo compared;

        private readonly bool isValid;

        public ItemComparison(ItemTextInfo viewing, ItemTextInfo compared)
        {
            this.viewing = viewing;
            this.compared = compared;

            this.isValid = (compared != null) && (viewing != null);
        }

        public ItemTextInfo Viewing => viewing;
        public ItemTextInfo Compared => compared;

        public bool IsValid => isValid;
    }
}
