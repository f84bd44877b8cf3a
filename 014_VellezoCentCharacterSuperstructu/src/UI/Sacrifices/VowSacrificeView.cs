/*
 * Vow-and-sacrifice window that turns changes of its vow and sacrifice toggles into named events
 * for a controller, and offers setters for the sacrifice list, the Done button, money, morale and
 * text previews. Switching a toggle on raises its matching event. Switching one off raises
 * NothingSelected when no refusal, sacrifice or altar toggle remains on. Previews pass through
 * ProcessGuiltWarning and PublishPreview. Pressing Done raises SelectionConfirmed and destroys the
 * window, whose OnDestroy unloads the money and morale displays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    /// <summary>
    ///     UI window for taking a vow with sacrificing.
    /// </summary>
    public class VowSacrificeView : MonoBehaviour, IVowSacrificeView
    {
        [SerializeField]
        [Tooltip("Used to refuse the vow")]
        private Toggle tglNoVow;
        [SerializeField]
        [Tooltip("Used to take the vow")]
        private Toggle tglYesVow;

        [Space]
        [SerializeField]
        private RectTransform sacrificeSelectionPanel;
        [SerializeField]
        private Toggle tglSacrificeCheap;
        [SerializeField]
        private Toggle tglSacrificeStandard;
        [SerializeField]
        private Toggle tglSacrificeExpensive;
        [SerializeField]
        private Toggle tglAltar;

        [Space]
        [SerializeField]
        private MoneyDisplay moneyDisplay;
        [SerializeField]
        private MoraleDisplay moraleDisplay;

        [Space]
        [SerializeField]
        private Image imgGuiltAltar;
        [SerializeField]
        private VowSacrificePreviewProducer previewProducer;
        [SerializeField]
        private LogPublisher previewPublisher;
        [SerializeField]
        [Tooltip("The Canvas Group containing the preview messages")]
        private CanvasGroup cgPreviewMessages;

        [Space]
        [SerializeField]
        private AltarSelectionView altarSelectionViewPrefab;

        [Space]
        [SerializeField]
        private Button btnDone;
        [SerializeField]
        private ValidationVisibilityVowSacrifice validationVisibility;

        public event EventHandler RefuseVowSelected;
        public event EventHandler TakeVowSelected;
        public event EventHandler TakeVowUnselected;
        public event EventHandler SacrificeCheapSelected;
        public event EventHandler SacrificeStandardSelected;
        public event EventHandler SacrificeExpensiveSelected;
        public event EventHandler AltarSelected;
        public event EventHandler NothingSelected;
        public event EventHandler SelectionConfirmed;

        public void InitMoney(MoneyPouch moneyPouch)
        {
            this.moneyDisplay.LoadMoney(moneyPouch);
        }

        public void InitMorale(Morale morale)
        {
            this.moraleDisplay.LoadMorale(morale);
        }

        public void DoneVisibility(bool isVisible)
        {
            this.btnDone.gameObject.SetActive(isVisible);
        }

        /// <summary>
        /// One flag drives two opposite states: with false the validation message is shown and Done
        /// is disabled, and with true the message is hidden and Done can be pressed.
        /// </summary>
        public void DoneAllowed(bool hasEnoughMoney)
        {
            this.validationVisibility.SetVisibility(!hasEnoughMoney);
            this.btnDone.interactable = hasEnoughMoney;
        }

        public void ShowSacrificeList(bool show)
        {
            this.sacrificeSelectionPanel.gameObject.SetActive(show);
        }

        /// <summary>
        /// Turning the toggle off here goes through OnAltarSelection like a user click, so
        /// NothingSelected may follow if no other choice is on.
        /// </summary>
        public void UnselectAltar()
        {
            if (tglAltar.isOn)
            {
                tglAltar.isOn = false;
            }
        }

        public IAltarSelectionView OpenAltarSelectionView()
        {
            return Instantiate(altarSelectionViewPrefab);
        }

        /// <summary>
        /// Entries come in the order guilt warning, impetus, religion. The guilt text is included
        /// even when blank, and blank entries go to the publisher as they are.
        /// </summary>
        public void PreviewSacrificeRefusal(int religionChange, int choiceImpetusChange, int guiltAltarImpetusChange)
        {
            List<string> texts = new List<string>();
            texts.Add(ProcessGuiltWarning(guiltAltarImpetusChange));

            texts.Add(this.previewProducer.ProduceTextNoSacrificeImpetus(choiceImpetusChange));
            texts.Add(this.previewProducer.ProduceTextNoSacrificeReligion(religionChange));
            PublishPreview(texts);
        }

        /// <summary>
        /// Same layout as the refusal preview with a price line added at the end, giving four
        /// entries: guilt, impetus, religion and price.
        /// </summary>
        public void PreviewSacrifice(int religionGain, int impetusGain, int guiltAltarImpetusChange, int price)
        {
            List<string> texts = new List<string>();
            texts.Add(ProcessGuiltWarning(guiltAltarImpetusChange));

            texts.Add(this.previewProducer.ProduceTextSacrificeImpetus(impetusGain));
            texts.Add(this.previewProducer.ProduceTextSacrificeReligion(religionGain));
            texts.Add(this.previewProducer.ProduceTextPrice(price));

            PublishPreview(texts);
        }

        /// <summary>
        /// Adds only the guilt-altar warning on top of whatever preview is already shown, because
        /// clearPrevious is false here.
        /// </summary>
        public void PreviewGuiltAltar(int impetusChange)
        {
            List<string> texts = new List<string>(new[] { ProcessGuiltWarning(impetusChange) });
            PublishPreview(texts, false);
        }

        /// <summary>
        /// The guilt icon keeps its current state, since only ProcessGuiltWarning changes it.
        /// </summary>
        public void ClearPreview()
        {
            this.previewPublisher.Clear();
            CanvasGroupManipulator.Hide(this.cgPreviewMessages);
        }

        private void Awake()
        {
            ShowSacrificeList(false);
            DoneVisibility(false);
            validationVisibility.SetVisibility(false);

            // These listeners fire on any isOn change, including changes made from code by
            // SetOffAllSacrifices and UnselectAltar.
            this.tglNoVow.onValueChanged.AddListener(new(isOn => OnSelectionNo(isOn)));
            this.tglYesVow.onValueChanged.AddListener(new(isOn => OnSelectionYes(isOn)));

            this.tglSacrificeCheap.onValueChanged.AddListener(new(isOn => OnSacrificeCheapSelection(isOn)));
            this.tglSacrificeStandard.onValueChanged.AddListener(new(isOn => OnSacrificeStandardSelection(isOn)));
            this.tglSacrificeExpensive.onValueChanged.AddListener(new(isOn => OnSacrificeExpensiveSelection(isOn)));
            this.tglAltar.onValueChanged.AddListener(new(isOn => OnAltarSelection(isOn)));

            this.btnDone.onClick.AddListener(OnConfirm);
            CanvasGroupManipulator.Hide(this.cgPreviewMessages);
        }

        private void OnDestroy()
        {
            this.moneyDisplay.UnloadMoney();
            this.moraleDisplay.UnloadMorale();
        }

        private void OnSelectionNo(bool isOn)
        {
            if (isOn)
            {
                RefuseVowSelected?.Invoke(this, null);
            }
            else
            {
                CheckEverythingUnselected();
            }
        }

        /// <summary>
        /// Turning the vow off skips the direct NothingSelected check. Instead it first clears the
        /// sacrifice and altar toggles, and each of those runs that check as it switches off. It
        /// then raises TakeVowUnselected.
        /// </summary>
        private void OnSelectionYes(bool isOn)
        {
            if (isOn)
            {
                TakeVowSelected?.Invoke(this, null);
            }
            else
            {
                SetOffAllSacrifices();
                TakeVowUnselected?.Invoke(this, null);
            }
        }

        private void OnSacrificeCheapSelection(bool isOn)
        {
            if (isOn)
            {
                SacrificeCheapSelected?.Invoke(this, null);
            }
            else
            {
                CheckEverythingUnselected();
            }
        }

        private void OnSacrificeStandardSelection(bool isOn)
        {
            if (isOn)
            {
                SacrificeStandardSelected?.Invoke(this, null);
            }
            else
            {
                CheckEverythingUnselected();
            }
        }

        private void OnSacrificeExpensiveSelection(bool isOn)
        {
            if (isOn)
            {
                SacrificeExpensiveSelected?.Invoke(this, null);
            }
            else
            {
                CheckEverythingUnselected();
            }
        }

        private void OnAltarSelection(bool isOn)
        {
            if (isOn)
            {
                AltarSelected?.Invoke(this, null);
            }
            else
            {
                CheckEverythingUnselected();
            }
        }

        private void SetOffAllSacrifices()
        {
            // unselect sacrificing possibilities as it's unvalid for not taking a vow
            void SetOffIfOn(Toggle tglSacrifice)
            {
                if (tglSacrifice.isOn)
                {
                    tglSacrifice.isOn = false;
                }
            }

            SetOffIfOn(this.tglSacrificeCheap);
            SetOffIfOn(this.tglSacrificeStandard);
            SetOffIfOn(this.tglSacrificeExpensive);
            SetOffIfOn(this.tglAltar);
        }

        /// <summary>
        /// Done is disabled before the event, so a second click cannot raise SelectionConfirmed
        /// again before the GameObject is removed at the end of the frame.
        /// </summary>
        private void OnConfirm()
        {
            this.btnDone.interactable = false;
            SelectionConfirmed?.Invoke(this, null);
            Destroy(this.gameObject);
        }

        /// <summary>
        /// The vow toggle is not part of this check. For example, with only the vow on and the last
        /// sacrifice switched off, NothingSelected is still raised.
        /// </summary>
        private void CheckEverythingUnselected()
        {
            bool nothingSelected = !tglNoVow.isOn && !tglSacrificeCheap.isOn && !tglSacrificeStandard.isOn && !tglSacrificeExpensive.isOn && !tglAltar.isOn;
            if (nothingSelected)
            {
                NothingSelected?.Invoke(this, null);
            }
        }

        /// <summary>
        /// The guilt icon is shown only when the producer returns visible text, and a null, empty
        /// or whitespace-only result hides it. The text is returned either way for the preview
        /// list.
        /// </summary>
        private string ProcessGuiltWarning(int guiltAltarImpetusChange)
        {
            string text = this.previewProducer.ProduceTextGuiltAltar(guiltAltarImpetusChange);
            this.imgGuiltAltar.gameObject.SetActive(!string.IsNullOrWhiteSpace(text));
            return text;
        }

        /// <summary>
        /// The message group is revealed only when at least one entry has visible text. Otherwise,
        /// after clearing, it stays hidden while the publisher still receives every entry.
        /// </summary>
        private void PublishPreview(IEnumerable<string> preview, bool clearPrevious = true)
        {
            if (clearPrevious)
            {
                ClearPreview();
            }
            if (preview.Any(p => !string.IsNullOrWhiteSpace(p)))
            {
                CanvasGroupManipulator.Show(this.cgPreviewMessages);
            }

            // Publishing runs as a coroutine on this component, so it stops if this GameObject is
            // destroyed or deactivated.
            StartCoroutine(this.previewPublisher.Publish(preview, false));
        }

        private void OnValidate()
        {

        }
    }
}
