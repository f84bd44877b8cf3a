using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// Class meant to provide display texts for a <see cref="VowSacrificePreview"/>.
    /// </summary>
    public class VowSacrificePreviewProducer : ScriptableObject
    {
        [SerializeField]
        private LocalizableText noSacrificeImpetus;
        [SerializeField]
        private LocalizableText noSacrificeReligion;
        [Space]
        [SerializeField]
        private LocalizableText sacrificeImpetus;
        [SerializeField]
        private LocalizableText sacrificeReligion;
        [SerializeField]
        private LocalizableText sacrificePrice;
        [Space]
        [SerializeField]
        private LocalizableText guiltAltar;

        /// <summary>
        /// Gets the text to be shown regarding Impetus change when no sacrifice is taken.
        /// </summary>
        /// <param name="impetusChange">The Impetus change, typically negative.</param>
        /// <returns>
        /// A text ready to be assigned to a <see cref="TMPro.TMP_Text"/> component.
        /// </returns>
        public string ProduceTextNoSacrificeImpetus(int impetusChange)
        {
            // An empty string lets the view hide the line when refusing costs no Impetus, such as
            // at religion level 0 or below.
            if (impetusChange == 0)
            {
                return string.Empty;
            }

            // The sign is shown only for positive numbers, so a negative change still shows its
            // minus sign, e.g. -3.
            return ProduceText(noSacrificeImpetus, ReadableValue.NumberToString(impetusChange, prependPlus: false));
        }

        /// <summary>
        /// Gets the text to be shown regarding religion loss when no sacrifice is taken.
        /// </summary>
        /// <param name="religionChange">The religion change, typically negative.</param>
        /// <returns>
        /// A text ready to be assigned to a <see cref="TMPro.TMP_Text"/> component.
        /// </returns>
        public string ProduceTextNoSacrificeReligion(int religionChange)
        {
            return ProduceText(noSacrificeReligion, ReadableValue.NumberToString(religionChange, prependPlus: false));
        }

        /// <summary>
        /// Gets the text to be shown regarding Impetus gain with a sacrifice.
        /// </summary>
        /// <param name="impetusGain">The Impetus gain.</param>
        /// <returns>
        /// A text ready to be assigned to a <see cref="TMPro.TMP_Text"/> component.
        /// </returns>
        public string ProduceTextSacrificeImpetus(int impetusGain)
        {
            // Gains are signed, e.g. 2 displays with a plus sign, marking them as increases next
            // to the refusal texts.
            return ProduceText(sacrificeImpetus, ReadableValue.NumberToString(impetusGain, prependPlus: true));
        }

        /// <summary>
        /// Gets the text to be shown regarding religion gain when a sacrifice is taken.
        /// </summary>
        /// <param name="religionGain">The religion gain.</param>
        /// <returns>
        /// A text ready to be assigned to a <see cref="TMPro.TMP_Text"/> component.
        /// </returns>
        public string ProduceTextSacrificeReligion(int religionGain)
        {
            return ProduceText(sacrificeReligion, ReadableValue.NumberToString(religionGain, prependPlus: true));
        }

        /// <summary>
        /// Gets the text to be shown regarding the price of a sacrifice.
        /// </summary>
        /// <param name="price">The price of the sacrifice.</param>
        /// <returns>
        /// A text ready to be assigned to a <see cref="TMPro.TMP_Text"/> component.
        /// </returns>
        public string ProduceTextPrice(int price)
        {
            // A price is a plain amount, so no plus sign is added.
            return ProduceText(sacrificePrice, ReadableValue.NumberToString(price, prependPlus: false));
        }

        /// <summary>
        /// Gets the text to be shown regarding Impetus changes because of having no suitable altars for expiation.
        /// </summary>
        /// <param name="impetusChange">The Impetus change, typically negative.</param>
        /// <returns>
        /// A text ready to be assigned to a <see cref="TMPro.TMP_Text"/> component.
        /// </returns>
        public string ProduceTextGuiltAltar(int impetusChange)
        {
            // Zero means no altar shortfall, so no guilt altar text is produced.
            if (impetusChange == 0)
            {
                return string.Empty;
            }

            return ProduceText(guiltAltar, ReadableValue.NumberToString(impetusChange, prependPlus: false));
        }

        private string ProduceText(LocalizableText messageTemplate, string variation)
        {
            var parameterSetter = new LocalizationParameterSetter(messageTemplate.GetLocalizedText());
            // Every template receives its single value through the PAR1 placeholder; a template
            // without it shows no number.
            parameterSetter.SetParam("PAR1", variation);
            return parameterSetter.Text;
        }

        private void OnValidate()
        {
        }
    }
}
