/*
 * Turns an art collection value into localized text. A value of exactly 0 yields the noArt text.
 * Any other value, including a negative one, selects a tier from artCollectionTiers and puts that
 * tier's localized description into the template.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions
{
    public class ArtCollectionDescription : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Shown when the player owns no art collection")]
        private LocalizableText noArt;
        [SerializeField]
        [Tooltip("Description template used when the player has an art collection")]
        private LocalizableText artCollectionTemplate;
        [Space]
        [SerializeField]
        private StatTierSettings artCollectionTiers;

        public string Describe(int artCollectionValue)
        {
            if (artCollectionValue == 0)
                return noArt.GetLocalizedText();

            string artCollectionDescriptionText = artCollectionTiers.GetTier(artCollectionValue).GetLocalizedDescription();
            LocalizationParameterSetter description = new LocalizationParameterSetter(artCollectionTemplate.GetLocalizedText());
            // The tier description replaces the PAR1 parameter of the template, so the template
            // text needs that parameter for the tier to show.
            description.SetParam("PAR1", artCollectionDescriptionText);

            return description.Text;
        }

        private void OnValidate()
        {
        }
    }
}
