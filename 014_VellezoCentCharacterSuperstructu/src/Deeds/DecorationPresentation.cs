using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Presentation model for displaying a (possibly won) decoration in the view
    /// </summary>
    public class DecorationPresentation
    {
        private string displayName;
        private int quantity;
        private Sprite icon;

        /// <summary>
        /// A snapshot: name, icon and quantity are copied now, so later quantity changes in the
        /// case do not show up here.
        /// </summary>
        public DecorationPresentation(DecorationQuantity decorationQuantity)
        {
            this.displayName = decorationQuantity.Decoration.DecorationName;
            this.icon = decorationQuantity.Decoration.Icon;
            this.quantity = decorationQuantity.Quantity;
        }

        /// <summary>
        /// Name of the decoration ready to be displayed
        /// </summary>
        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        /// <summary>
        /// Quantity associated to the decoration, to be displayed in presentation
        /// </summary>
        public int Quantity
        {
            get
            {
                return quantity;
            }
        }

        /// <summary>
        /// Displayable icon, can be null if it has no value
        /// </summary>
        public Sprite Icon
        {
            get
            {
                return icon;
            }
        }
    }
}
