/*
 * Decorator that adds the rank's description to a principalis rank display. When no rank is given,
 * it falls back to a localized placeholder text.
 */
using Vellezo.Cent.Localization;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;
using TMPro;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PrincipalisRankDisplayDecoratorDescription : PrincipalisRankDisplayDecoratorAbstract
    {
        [SerializeField] private TMP_Text txtRankDescription;
        [SerializeField] private LocalizableText noRankDescription;
        
        public override void DecorateDisplayRank(IPrincipalisRank rankInfo)
        {
            // Uses the same null rule as the rank name, so the name and description switch to
            // placeholders together.
            if (rankInfo != null)
            {
                txtRankDescription.SetText(rankInfo.RankDescription);
            }
            else
            {
                txtRankDescription.SetText(noRankDescription.GetLocalizedText());
            }
        }

        private void OnValidate()
        {
            
        }
    }
}
