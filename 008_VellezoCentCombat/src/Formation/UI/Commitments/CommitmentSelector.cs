using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Common.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Commitments
{
    /// <summary>
    /// Controls the GUI controle used to select Commitments
    /// </summary>
    public class CommitmentSelector : MonoBehaviour
    {
        /// <summary>
        /// The slider range is taken from the Levels in this list, and each slider value is mapped
        /// back to the entry whose Level equals the rounded value.
        /// </summary>
        [SerializeField]
        private List<Commitment> commitments;

        [SerializeField]
        private Slider sldCommitment;
        [SerializeField]
        private TMP_Text txtCurrentCommitment;
        [SerializeField]
        private CommitmentCarrier carrier;

        [SerializeField, Tooltip("Icon used to show that the shift is too wide and there will be a penalty.")]
        private Image imgShift;

        [SerializeField, Tooltip("Icon used to show that the shift is so wide it will be higly disruptive.")]
        private Image imgDisruptiveShift;

        [SerializeField]
        private CanvasGroup cgSelector;

        [SerializeField]
        private float disabledAlpha;

        private bool isHidden;

        /// <summary>
        /// An event signaling to other processes that Commitment has been changed
        /// </summary>
        public event EventHandler<ICommitment> CommitmentChanged;

        /// <summary>
        /// Sets the slider to a specific Commitment
        /// </summary>
        /// <param name="commitment">The commimtment to reflect</param>
        public void SetToCommitment(ICommitment commitment)
        {
            // Setting the value raises onValueChanged when it differs from the current one, so
            // this also updates the text, the carrier and CommitmentChanged listeners.
            sldCommitment.value = commitment.Level;
        }

        /// <summary>
        /// Shows the effects of a CommitmentShift in color-symbolism
        /// </summary>
        /// <param name="damage">The Commitment Shift to represent</param>
        public void ShowCommitmentShift(CommitmentShiftDamage damage)
        {
            // An icon appears only for positive effective damage, and at most one of the two
            // shows, chosen by IsHighlyDisruptive.
            imgShift.gameObject.SetActive(damage.Effective > 0 && !damage.IsHighlyDisruptive);
            imgDisruptiveShift.gameObject.SetActive(damage.Effective > 0 && damage.IsHighlyDisruptive);
        }

        /// <summary>
        /// Hides the display of Commitment Shifts
        /// </summary>
        public void HideCommitmentShift()
        {
            imgShift.gameObject.SetActive(false);
            imgDisruptiveShift.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the selector
        /// </summary>
        public void Hide()
        {
            isHidden = true;
            CanvasGroupManipulator.Hide(cgSelector);
        }

        /// <summary>
        /// Shows the selector
        /// </summary>
        public void Show()
        {
            isHidden = false;
            CanvasGroupManipulator.Show(cgSelector);
            // A selector shown while not allowed receives the disabled look rather than full
            // visibility.
            if (!sldCommitment.interactable)
            {
                DisableCanvasGroup();
            }
        }

        /// <summary>
        /// Allows the selector to be clicked, effectively allowing the changing of the Commitment
        /// </summary>
        public void Allow(bool allow)
        {
            // isHidden stops Allow from revealing or dimming a selector that is hidden.
            sldCommitment.interactable = allow;
            if (allow)
            {
                if (!isHidden)
                {
                    CanvasGroupManipulator.Show(cgSelector);
                }
            } else {
                // Disallowing hides only the normal shift icon; the disruptive icon keeps its
                // state.
                imgShift.gameObject.SetActive(false);
                if (!isHidden)
                {
                    DisableCanvasGroup();
                }
                
            }
        }
        private void Awake()
        {
            isHidden = false;
            imgShift.gameObject.SetActive(false);
            // Min and Max throw on an empty list, so at least one Commitment must be assigned.
            sldCommitment.minValue = commitments.Min(c => c.Level);
            sldCommitment.maxValue = commitments.Max(c => c.Level);
            sldCommitment.onValueChanged.AddListener((float val) =>
            {
                ChangeCommitment(val); 
            });
        }

        private void ChangeCommitment(float selected)
        {
            // A slider value with no matching Level gives null from FirstOrDefault, and reading
            // Description then throws; Levels must cover each whole value between min and max.
            Commitment current = commitments.Where(c => c.Level == Mathf.RoundToInt(selected)).FirstOrDefault();
            
            txtCurrentCommitment.text = current.Description;

            carrier.Commitment = current;
            CommitmentChanged?.Invoke(this, current);
        }

        /// <summary>
        /// Disabled means dimmed to disabledAlpha and no longer able to receive clicks or raycasts.
        /// </summary>
        private void DisableCanvasGroup()
        {
            cgSelector.alpha = disabledAlpha;
            cgSelector.blocksRaycasts = false;
            cgSelector.interactable = false;
        }

        private void OnValidate() { }
    }
}
