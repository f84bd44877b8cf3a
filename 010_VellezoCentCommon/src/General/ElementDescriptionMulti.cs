/*
 * Description asset that combines its base text with any number of extra localizable texts, one
 * per line.
 */
using System.Text;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [CreateAssetMenu(fileName = "Element Description", menuName = "Vellezo/Descriptions/Element Description Multi")]
    public class ElementDescriptionMulti : ElementDescription
    {
        public override string Description
        {
            get
            {
                StringBuilder sbDescription = new StringBuilder();
                // AppendLine ends every part with a line terminator, including the base text. So
                // with no further descriptions the result is the base text plus one newline.
                sbDescription.AppendLine(base.Description);

                foreach (LocalizableText description in furtherDescriptions)
                {
                    sbDescription.AppendLine(description.GetLocalizedText());
                }

                return sbDescription.ToString();
            }
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }


        [SerializeField] private LocalizableText[] furtherDescriptions;
    }
}
