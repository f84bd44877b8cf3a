/*
 * Editor asset that describes one principalis rank: the id used in every rank comparison, a
 * localized name, description and desiderata, and a status number. The three text properties call
 * GetLocalizedText on each read instead of caching the result. OnValidate checks that the three
 * localizable texts are assigned.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalisRank : ScriptableObject, IPrincipalisRank
    {
        /// <summary>
        /// PrincipalisAssigner, PrincipalisRankFinder and PreviousRankSet all match ranks by this
        /// string.
        /// </summary>
        [SerializeField] private string id;
        [SerializeField] private LocalizableText rankName;
        [SerializeField] private LocalizableText rankDescription;
        [SerializeField] private LocalizableText rankDesiderata;
        [SerializeField] [Tooltip("The importance of the rank. The higher, the better. It's not possible to be moved to a rank of lower status")] private int status;
        
        public string Id => id;
        
        public string RankName => rankName.GetLocalizedText();
        public string RankDescription => rankDescription.GetLocalizedText();
        public string RankDesiderata => rankDesiderata.GetLocalizedText();

        public int Status => status;

        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(rankName);
            this.ValidateRequiredReferenceField(rankDescription);
            this.ValidateRequiredReferenceField(rankDesiderata);
        }
    }
}
