/*
 * Shows morale values, optional sliders and change popups for one Morale. LoadMorale stores it,
 * draws everything and subscribes to ImpetusChanged and MoraleChanged. Each event redraws the
 * whole display and, when a producer is assigned, passes the event's AllottedChange to a popup.
 * UnloadMorale removes both handlers. The show flags only choose which references OnValidate
 * demands; what gets drawn depends on whether each reference is assigned.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using TMPro;
using UnityEngine.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    public class MoraleDisplay : MonoBehaviour
    {
        [SerializeField] TMP_Text txtCurrentMorale;

        [SerializeField] TMP_Text txtBasicMorale;

        [SerializeField] TMP_Text txtImpetus;

        [SerializeField][Space(10)] TMP_Text txtTier;

        [SerializeField][Space(10)] Slider sldCurrentMorale;

        [SerializeField] [Tooltip("A Slider whose fill is based on the current Morale Tier Modifier rathern than the Morale value itself")]
        Slider sldTier;

        [SerializeField][Space(10)] StatVariationPopupProducer basicPopupProducer;

        [SerializeField] StatVariationPopupProducer impetusPopupProducer;

        [SerializeField][Space(10)] MoraleDecipherer moraleDecipherer;

        [SerializeField] [Tooltip("Whether the Basic Morale value must be shown")]
        bool showBasicMorale;

        [SerializeField] [Tooltip("Whether the Impetus value must be shown")]
        bool showImpetus;

        [SerializeField] [Tooltip("Whether the current Tier in text form must be shown")]
        bool showTextTier;

        [SerializeField] [Tooltip("Whether the slider with the Current (overall) Morale value must be shown")]
        bool showSlider;

        [SerializeField] [Tooltip("Whether the slider based one the Morale Tier must be shown")]
        bool showSliderTier;

        [SerializeField] [Tooltip("Whether a popup must be shown for changes in Basic Morale")]
        bool showBasicMoraleChanges;

        [SerializeField] [Tooltip("Whether a popup must be shown for changes in Impetus")]
        bool showImpetusChanges;

        /// <summary>
        /// Set by LoadMorale; RefreshMorale and both handlers read it without a null check, so they
        /// need a loaded Morale.
        /// </summary>
        private Morale currentMorale;

        public void LoadMorale(Morale morale)
        {
            currentMorale = morale;
            RefreshMorale();

            currentMorale.ImpetusChanged += CurrentMorale_ImpetusChanged;
            currentMorale.MoraleChanged += CurrentMorale_BasicMoraleChanged;
        }

        public void UnloadMorale()
        {
            if (currentMorale == null)
            {
                return;
            }

            currentMorale.ImpetusChanged -= CurrentMorale_ImpetusChanged;
            currentMorale.MoraleChanged -= CurrentMorale_BasicMoraleChanged;

            currentMorale = null;
        }

        /// <summary>
        /// The slider ranges are set once here rather than on each refresh.
        /// </summary>
        private void Awake()
        {
            if (sldCurrentMorale != null)
            {
                // The current-morale slider spans 0 to 100, so a morale of 50 fills it halfway.
                sldCurrentMorale.minValue = 0;
                sldCurrentMorale.maxValue = 100;
            }

            if (sldTier != null)
            {
                // The tier slider spans the modifiers the decipherer returns for morale 0 and 100,
                // so its fill follows the tier modifier rather than the raw morale.
                // moraleDecipherer must be assigned whenever sldTier is.
                sldTier.minValue = moraleDecipherer.GetMoraleModifier(0);
                sldTier.maxValue = moraleDecipherer.GetMoraleModifier(100);
            }
        }

        private void CurrentMorale_ImpetusChanged(object sender, ValueChangeEventArgs<int> e)
        {
            RefreshMorale();
            if (impetusPopupProducer != null)
            {
                impetusPopupProducer.ProducePopup(e.AllottedChange);
            }
        }

        /// <summary>
        /// Handles MoraleChanged; its popup goes to basicPopupProducer, which is separate from the
        /// impetus popup.
        /// </summary>
        private void CurrentMorale_BasicMoraleChanged(object sender, ValueChangeEventArgs<int> e)
        {
            RefreshMorale();
            if (basicPopupProducer != null)
            {
                basicPopupProducer.ProducePopup(e.AllottedChange);
            }
        }

        private void RefreshMorale()
        {
            if (txtBasicMorale != null)
            {
                txtBasicMorale.SetText(ReadableValue.NumberToString(currentMorale.BasicMorale));
            }

            if (txtImpetus != null)
            {
                txtImpetus.SetText(ReadableValue.NumberToString(currentMorale.Impetus, true));
            }

            // The current morale text has no null check and no show flag, so txtCurrentMorale must
            // always be assigned.
            txtCurrentMorale.SetText(ReadableValue.NumberToString(currentMorale.CurrentMorale));

            if (txtTier != null)
            {
                // The tier text is the decipherer's description for the current morale, so
                // moraleDecipherer is also needed whenever txtTier is set.
                txtTier.SetText(moraleDecipherer.GetMoraleDescription(currentMorale.CurrentMorale));
            }

            if (sldCurrentMorale != null)
            {
                sldCurrentMorale.value = currentMorale.CurrentMorale;
            }

            if (sldTier != null)
            {
                // The current morale goes through the same GetMoraleModifier that set this
                // slider's range in Awake.
                sldTier.value = moraleDecipherer.GetMoraleModifier(currentMorale.CurrentMorale);
            }
        }

        /// <summary>
        /// Each show flag makes the reference it names required; a flag left off lets that part be
        /// absent.
        /// </summary>
        private void OnValidate()
        {
            if (showBasicMorale)
            {
                txtBasicMorale.ThrowExceptionIfNull();
            }

            if (showImpetus)
            {
                txtImpetus.ThrowExceptionIfNull();
            }

            if (showTextTier)
            {
                txtTier.ThrowExceptionIfNull();
            }

            if (showSlider)
            {
                sldCurrentMorale.ThrowExceptionIfNull();
            }

            if (showSliderTier)
            {
                sldTier.ThrowExceptionIfNull();
            }

            if (showBasicMoraleChanges)
            {
                basicPopupProducer.ThrowExceptionIfNull();
            }

            if (showImpetusChanges)
            {
                impetusPopupProducer.ThrowExceptionIfNull();
            }
        }
    }
}
