using Vellezo.Cent.Characters;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> A single option to be selected </summary>
    public class PivotSelector : MonoBehaviour
    {
        [SerializeField]
        private Toggle tglSelector;
        [SerializeField]
        private TMP_Text txtName;

        private Character pivotCandidate;

        /// <summary> Publishes selection status </summary>
        public event EventHandler<Character> Selected;

        /// <summary> To be called when the object has already been instantiated </summary>
        /// <param name="pivotCandidate"> Pivot candidate </param>
        /// <param name="tglGroup"> Toggle Group </param>
        public void Initialize(Character pivotCandidate, ToggleGroup tglGroup)
        {
            this.pivotCandidate = pivotCandidate;

            // The candidate is shown by its simplified name.
            txtName.SetText(pivotCandidate.CharacterNameContainer.GetSimplifiedName());
            // Joining the shared group makes this toggle mutually exclusive with the other
            // candidates.
            tglSelector.group = tglGroup;
        }

        private void Awake()
        {
            // The listener is registered once in Awake. Initialize only sets data and may come
            // after it.
            tglSelector.onValueChanged.AddListener(SelectionChanged);
        }

        private void SelectionChanged(bool value)
        {
            // Only the switch to on is reported. A toggle turned off because another was chosen
            // raises nothing.
            if (value)
            {
                Selected?.Invoke(this, pivotCandidate);
            }
        }

        #region DEBUG

        private void OnValidate()
        {
        }
        #endregion
    }
}
