namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Decoration associated to its possession quantity
    /// </summary>
    public class DecorationQuantity
    {
        /// <summary>
        /// The decoration owned in a certain quantity
        /// </summary>
        private Decoration decoration;

        /// <summary>
        /// Ownership quantity
        /// </summary>
        private int quantity;

        /// <summary>
        /// Starts the quantity at one, the same default AddDecoration(decoration) uses.
        /// </summary>
        public DecorationQuantity(Decoration decoration) :
            this(decoration, 1)
        {

        }

        public DecorationQuantity(Decoration decoration, int initialQuantity)
        {
            this.decoration = decoration;
            this.quantity = initialQuantity;
        }

        /// <summary>
        /// Decoration associated to this quantity, cannot be null
        /// </summary>
        public Decoration Decoration
        {
            get
            {
                return decoration;
            }
        }

        /// <summary>
        /// Quantity owned by party, related to associated decoration
        /// </summary>
        public int Quantity
        {
            get
            {
                return quantity;
            }

            // The setter has no bound check, so a caller can store zero or a negative quantity.
            set
            {
                quantity = value;
            }
        }
    }
}
