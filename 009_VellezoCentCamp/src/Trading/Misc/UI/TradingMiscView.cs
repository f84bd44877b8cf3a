/*
 * Unity view for the Misc trades. It shows prices, the slave count, the art collection
 * description, morale and morale stability, and a confirm panel. Each Prompt method turns a
 * PurchasePreview or price into a PurchaseInfoOutput through previewOutputProducer, then
 * PromptConfirm fades the info panel out, fades the confirm panel in and publishes the output;
 * StopPrompting reverses the two fades. The confirm button raises PurchaseConfirmRequested, and
 * SetConfirmAvailability enables or disables it. Toggle selection is handled by the
 * TransactionSelector exposed as SelectionMaker.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Trading.Misc.UI
{
    public class TradingMiscView : MonoBehaviour, ITradingMiscView
    {
        public event EventHandler PurchaseConfirmRequested;
        public ITransactionSelector SelectionMaker => selectionMaker;

        [SerializeField]
        private TransactionSelector selectionMaker;

        [Header("Price labels")]
        [SerializeField]
        private TMP_Text txtPriceSlave;
        [SerializeField]
        private TMP_Text txtPriceLuxury;
        [SerializeField]
        private TMP_Text txtPriceArt;
        [SerializeField]
        private TMP_Text txtPriceFunSelf;
        [SerializeField]
        private TMP_Text txtPriceFunTroop;

        [Header("Report")]
        [SerializeField]
        private TMP_Text txtSlavesCount;
        [SerializeField]
        private TMP_Text txtArtDescription;
        [SerializeField]
        private ArtCollectionDescription artDescriptionProducer;
        [SerializeField]
        private MoraleDisplay moraleDisplay;
        [SerializeField]
        private MoraleStabilityDisplay stabilityDisplay;

        [Header("Confirm panel")]
        [SerializeField]
        private PurchaseInfoProducer previewOutputProducer;
        [SerializeField]
        private PurchaseInfoPublisher previewPublisher;
        [SerializeField]
        private Button btnConfirm;
        [SerializeField]
        private TMP_Text txtNonEnoughMoney;
        [SerializeField]
        private PlainFader faderConfirm;
        [SerializeField]
        private PlainFader faderInfo;

        /// <summary>
        /// Loads the morale into its display and draws stability against it; OnDestroy later
        /// unloads it.
        /// </summary>
        public void InitMorale(Morale morale, Stability moraleStability)
        {
            moraleDisplay.LoadMorale(morale);
            RefreshStability(morale, moraleStability);
        }

        public void DisplayPriceSlave(int price)
        {
            txtPriceSlave.SetText(ReadableValue.NumberToString(price));
        }

        public void DisplayPriceLuxury(int price)
        {
            txtPriceLuxury.SetText(ReadableValue.NumberToString(price));
        }

        public void DisplayPriceArt(int price)
        {
            txtPriceArt.SetText(ReadableValue.NumberToString(price));
        }

        public void DisplayPriceFun(int priceSelf, int priceTroop)
        {
            txtPriceFunSelf.SetText(ReadableValue.NumberToString(priceSelf));
            txtPriceFunTroop.SetText(ReadableValue.NumberToString(priceTroop));
        }

        public void RefreshStability(Morale morale, Stability moraleStability)
        {
            // Stability is shown with its value and its effect computed on the given morale, so
            // callers pass the current Morale on each refresh.
            stabilityDisplay.DisplayStability(moraleStability.Value, moraleStability.EffectOnMorale(morale));
        }

        public void RefreshSlavesCount(int count)
        {
            txtSlavesCount.SetText(ReadableValue.NumberToString(count));
        }

        public void RefreshArtCollection(int overallValue)
        {
            txtArtDescription.SetText(artDescriptionProducer.Describe(overallValue));
        }

        public void PromptSlaveBuy(PurchasePreview consequence, int additionalFixedCosts)
        {
            // additionalFixedCosts is passed to the producer alongside the preview.
            PurchaseInfoOutput previewOutput = previewOutputProducer.SlaveBuyInfo(consequence, additionalFixedCosts);
            PromptConfirm(previewOutput);
        }

        public void PromptSlaveResell(int price)
        {
            // Resale has no preview, only a price.
            PurchaseInfoOutput previewOutput = previewOutputProducer.SlaveResellInfo(price);
            PromptConfirm(previewOutput);
        }

        public void PromptSlaveFree(PurchasePreview consequence)
        {
            PurchaseInfoOutput previewOutput = previewOutputProducer.SlaveFreeInfo(consequence);
            PromptConfirm(previewOutput);
        }

        public void PromptLuxury(PurchasePreview consequence)
        {
            PurchaseInfoOutput previewOutput = previewOutputProducer.LuxuryInfo(consequence);
            PromptConfirm(previewOutput);
        }

        public void PromptArt(PurchasePreview consequence)
        {
            PurchaseInfoOutput previewOutput = previewOutputProducer.ArtInfo(consequence);
            PromptConfirm(previewOutput);
        }

        public void PromptFunSelf(PurchasePreview consequence)
        {
            PurchaseInfoOutput previewOutput = previewOutputProducer.FunPlayerInfo(consequence);
            PromptConfirm(previewOutput);
        }

        public void PromptFunTroop(PurchasePreview consequence)
        {
            PurchaseInfoOutput previewOutput = previewOutputProducer.FunTroopInfo(consequence);
            PromptConfirm(previewOutput);
        }

        public void StopPrompting()
        {
            // Fades the info panel back in and the confirm panel out, the reverse of
            // PromptConfirm.
            StartCoroutine(faderInfo.Show());
            StartCoroutine(faderConfirm.Hide());
        }

        public void SetConfirmAvailability(bool hasEnoughMoney)
        {
            // A single flag drives both: a disabled button always comes with a visible warning,
            // and an enabled one with a hidden warning.
            btnConfirm.interactable = hasEnoughMoney;
            txtNonEnoughMoney.gameObject.SetActive(!hasEnoughMoney);
        }

        public void OnConfirm()
        {
            PurchaseConfirmRequested?.Invoke(this, null);
        }

        private void Awake()
        {
            // Awake registers OnConfirm on the button. InstantHide makes the confirm panel start
            // hidden without a fade.
            btnConfirm.onClick.AddListener(OnConfirm);
            faderConfirm.InstantHide();
        }

        private void OnDestroy()
        {
            // Pairs with LoadMorale in InitMorale.
            moraleDisplay.UnloadMorale();
        }

        /*
         * Service
         */

        private void PromptConfirm(PurchaseInfoOutput previewOutput)
        {
            // Both fades run as coroutines on this component while the preview is published
            // immediately.
            StartCoroutine(faderInfo.Hide());
            StartCoroutine(faderConfirm.Show());
            PublishPreview(previewOutput);
        }

        private void PublishPreview(PurchaseInfoOutput previewOutput)
        {
            previewPublisher.Publish(previewOutput);
        }

        /* Editor only */

        private void OnValidate()
        {
        }
    }
}
