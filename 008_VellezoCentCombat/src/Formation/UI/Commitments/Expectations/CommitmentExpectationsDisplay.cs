/*
 * Shows progress toward a Commitment's expectations as a bar and reports the result.
 * LoadExpectations sizes the bar from the expectation target, sets it to the current satisfaction
 * at once and subscribes to SatisfactionChanged. The handler then animates the bar and shows the
 * success icon once the expectations are met. ShowFailure is called from outside to show the
 * failure icon and a popup with the Valor lost. UnloadExpectations removes the subscription and
 * must run before another object is loaded.
 */
using System;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Commitments.Expectations
{
    /// <summary>
    /// Controls the Progress Bar showing the current Satisfaction for Commitment Expectations
    /// </summary>
    public class CommitmentExpectationsDisplay : MonoBehaviour
    {
        [SerializeField]
        private DepictedProgressionSlider sldExpectations;
        [SerializeField]
        private RectTransformAutoWidth widthSetter;
        
        [Space]
        [SerializeField]
        private Image imgSuccess;
        [SerializeField]
        private Image imgFailure;

        [Space]
        [SerializeField, Tooltip("Used to fade this object out when success is achieved")]
        private PlainFader successFader;

        [Space]
        [SerializeField, Tooltip("Shows the loss of Valor at the end of Combat if applicable.")]
        private StatVariationPopupProducer valorLossProducer;

        [SerializeField]
        private TraitNameTable traitNames;

        [SerializeField]
        private LocalizableText valorLossTemplate;


        private CommitmentExpectations currentExpectations;

        private void Awake()
        {
            // Both result icons start hidden. Only the satisfaction handler turns success on, only
            // ShowFailure turns failure on, and nothing in this class hides them again.
            imgSuccess.gameObject.SetActive(false);
            imgFailure.gameObject.SetActive(false);
        }

        /// <summary>
        /// Loads a CommitmentExpectations object to be displayed.
        /// </summary>
        /// <param name="expectations">The Expectations object holding the informations to be displayed.</param>
        public void LoadExpectations(CommitmentExpectations expectations)
        {
            currentExpectations = expectations;
            // With no expectations the object is hidden but the bar is still set up, and the
            // handler below skips its work while the object is inactive.
            gameObject.SetActive(currentExpectations.HasExpectations);
            sldExpectations.InitInterval(0f, expectations.Expectations);
            widthSetter.Resize(0, expectations.Expectations);
            // The bar spans 0 to the Expectations target and jumps straight to the current value:
            // with a target of 4 and Satisfaction 2 it starts at 2 of 4 without animating.
            sldExpectations.InstantSetValue(currentExpectations.Satisfaction);
            // No earlier handler is removed here. Without UnloadExpectations first, changes on the
            // old object would keep triggering this handler, which reads the newly loaded one.
            currentExpectations.SatisfactionChanged += CurrentExpectations_SatisfactionChanged;
        }

        /// <summary>
        /// Resets and unloads the expectations currently displayed
        /// </summary>
        public void UnloadExpectations()
        {
            // Returns early when nothing is loaded, so a second unload has no effect.
            if (currentExpectations == null)
            {
                return;
            }
            currentExpectations.SatisfactionChanged -= CurrentExpectations_SatisfactionChanged;
            currentExpectations = null;
        }

        /// <summary>
        /// Shows a negative Feedback about failing the Expectations of the current Commitment.
        /// </summary>
        /// <param name="valorLoss">The amount of Valor lost in the process</param>
        public void ShowFailure(int valorLoss)
        {
            imgFailure.gameObject.SetActive(true);
            // The template's NAME and VAL placeholders get the localized Valor trait name and the
            // lost amount before the popup is produced.
            LocalizationParameterSetter setter = new LocalizationParameterSetter(valorLossTemplate);
            setter.SetParam("NAME", traitNames.Valor.GetLocalizedText());
            setter.SetParam("VAL", valorLoss);
            valorLossProducer.ProducePopup(setter.Text);

        }

        private void CurrentExpectations_SatisfactionChanged(object sender, EventArgs e)
        {
            // StartCoroutine needs an active GameObject, so changes that arrive while this display
            // is hidden are skipped and the bar only catches up on the next LoadExpectations.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(sldExpectations.DepictCurrentValue(currentExpectations.Satisfaction));
                // This is checked on every change, so each later change that still meets the
                // expectations starts another fade coroutine.
                if (currentExpectations.ExpectationsMet)
                {
                    imgSuccess.gameObject.SetActive(true);
                    StartCoroutine(successFader.Hide());
                }
            }
        }

        private void OnValidate() { }
    }
}
