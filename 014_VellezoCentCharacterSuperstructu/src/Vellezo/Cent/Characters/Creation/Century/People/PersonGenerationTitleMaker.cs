using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Localization;
using UnityEngine;

#nullable enable
namespace Vellezo.Cent.Characters.Creation.Century.People
{
    /// <summary>
    ///     Makes the appropriate title to go next to the generated person.
    /// </summary>
    public class PersonGenerationTitleMaker : ScriptableObject
    {
        [SerializeField]
        private LocalizableText titlePrincipalis;
        [SerializeField]
        private LocalizableText titleNotableIndividual;

        /// <summary>
        ///     Prepares the appropriate title for the person.
        /// </summary>
        /// <param name="rank">
        ///     The staff rank of the person, if any.
        /// </param>
        /// <returns>
        ///     Returns the localized title.
        /// </returns>
        public string MakeTitle(IPrincipalisRank? rank)
        {
            // Staff members get the rank-bearing template with PAR1 replaced by the rank name.
            // Everyone else gets a fixed title with no parameters.
            if (rank != null)
            {
                // The localized text is fetched on each call, so the title follows the current
                // language at the moment it is made.
                LocalizationParameterSetter lps = new LocalizationParameterSetter(titlePrincipalis.GetLocalizedText());
                lps.SetParam("PAR1", rank.RankName);
                return lps.Text;
            }
            else
            {
                return titleNotableIndividual.GetLocalizedText();
            }
        }

        private void OnValidate()
        {
        }
    }
}
