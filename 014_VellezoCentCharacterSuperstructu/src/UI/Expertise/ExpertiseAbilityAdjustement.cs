/*
 * Presents one expertise attribute as an adjuster built from a ValueAdjustement, an increments
 * label and a HoverTrigger. The Increasing, Decreasing and Hovered events hold no handlers of
 * their own: subscribing adds the handler straight to the inner component. The display and allow
 * calls are passed through the same way, so only the increments text is formatted here.
 */
using System;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Expertise
{
    /* Expertise value adjustment UI control, it contains units composed of two direction arrows, a value displayer, and an increments displayer. */
    public class ExpertiseAbilityAdjustement : MonoBehaviour, IExpertiseAbilityAdjustement, IValueAdjustement
    {

        [SerializeField]
        private ValueAdjustement adjustement = null;

        [SerializeField]
        private TMP_Text txtIncrements = null;


        [SerializeField]
        // Trigger for cost info
        private HoverTrigger hoverTrigger = null;


        // ======
        public event EventHandler Increasing
        {
            // Adding or removing a handler dereferences adjustement, so the serialized reference
            // must be assigned before anyone subscribes.
            add => adjustement.Increasing += value;

            remove => adjustement.Increasing -= value;
        }


        public event EventHandler Decreasing
        {
            add => adjustement.Decreasing += value;

            remove => adjustement.Decreasing -= value;
        }


        // Hover event to be used for displaying cost information
        public event EventHandler Hovered
        {
            // Handlers land on hoverTrigger itself, so whatever sender and arguments it raises
            // reach the subscriber unchanged.
            add => hoverTrigger.Hovered += value;

            remove => hoverTrigger.Hovered -= value;
        }


        public void DisplayValue(int value)
        {
            adjustement.DisplayValue(value);
        }


        public void DisplayIncrements(int increments)
        {
            // Uses the two-argument NumberToString with true, the same form ForagingResultDisplay
            // uses for the opinion change, unlike the plain counts in the assignment view.
            txtIncrements.SetText(ReadableValue.NumberToString(increments, true));
        }


        public void SetAllowDecrease(bool allow)
        {
            adjustement.SetAllowDecrease(allow);
        }

        
        public void SetAllowIncrease(bool allow)
        {
            adjustement.SetAllowIncrease(allow);
        }


        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(adjustement), adjustement);

            this.AssertFieldNotNull(nameof(txtIncrements), txtIncrements);

            this.AssertFieldNotNull(nameof(hoverTrigger), hoverTrigger);
        }
    }
}
