/*
 * Shows a principalis rank's name, or a localized placeholder when there is no rank. It then hands
 * the same rank to a pluggable decorator for any extra display.
 */
using Vellezo.Cent.Localization;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;
using TMPro;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PrincipalisRankDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtRankName;
        [SerializeField] private LocalizableText noRankName;

        [SerializeField] private PrincipalisRankDisplayDecoratorAbstract decorator;

        public void DisplayRank(IPrincipalisRank rankInfo)
        {
            if (rankInfo != null)
            {
                txtRankName.SetText(rankInfo.RankName);
            }
            else
            {
                txtRankName.SetText(noRankName.GetLocalizedText());
            }

            // The decorator is called for a null rank too, so every decorator has to handle a
            // missing rank.
            decorator.DecorateDisplayRank(rankInfo);
        }

        private void OnValidate()
        {
            
        }
    }
}
