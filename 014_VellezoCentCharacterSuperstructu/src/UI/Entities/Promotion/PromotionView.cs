/*
 * Shows a centurion promotion: the new rank plus three requirement numbers, each formatted through
 * ReadableValue. The close button only raises DestroyRequested. When Destroy is later called, it
 * first raises Closed and then destroys the GameObject, so Closed subscribers hear of it once per
 * Destroy call and before the object goes.
 */
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Promotion
{
    public class PromotionView : MonoBehaviour, IFadeoutDestroyable, IPromotionView
    {
        [SerializeField] private CenturionRankDisplay rankDisplay;

        [Space]
        [SerializeField] private TMP_Text txtOpinionCaesarReq;
        [SerializeField] private TMP_Text txtValorPlayerReq;
        [SerializeField] private TMP_Text txtValorCenturyReq;

        [Space]
        [SerializeField] private Button btnClose;

        public event EventHandler DestroyRequested;
        public event EventHandler Closed;

        public void PublishPromotion(PromotionSummary promotionSummary)
        {
            rankDisplay.DisplayRank(promotionSummary.NewRank);

            SetReqText(txtOpinionCaesarReq, promotionSummary.OpinionCaesarReq);
            SetReqText(txtValorPlayerReq, promotionSummary.ValorPlayerReq);
            SetReqText(txtValorCenturyReq, promotionSummary.ValorCenturyReq);
        }

        public void Destroy()
        {
            // Closed is raised before destruction so subscribers can still read this view; its
            // event args are null rather than EventArgs.Empty, so handlers must not dereference
            // them.
            Closed?.Invoke(this, null);

            Destroy(gameObject);
        }

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// Shared formatter for the three requirement labels, so all of them use the same number
        /// format.
        /// </summary>
        private void SetReqText(TMP_Text txtReq, int valueReq)
        {
            txtReq.SetText(ReadableValue.NumberToString(valueReq));
        }

        private void Close()
        {
            // Only requests destruction; Closed fires later, from Destroy.
            DestroyRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {
            
        }
    }
}
