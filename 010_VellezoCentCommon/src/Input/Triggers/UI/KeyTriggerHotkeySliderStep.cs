/*
 * Key trigger that adds a fixed step to a slider's value when its hotkey is pressed, but only
 * while the slider is interactable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.Input.Triggers.UI
{
    public class KeyTriggerHotkeySliderStep : KeyTrigger
    {
        [SerializeField] private bool highlightable = true;
        public override bool Highlightable { get { return highlightable && slider.IsInteractable(); } }


        public override void Trigger()
        {
            if (slider.IsInteractable())
            {
                // A negative step moves the slider down. Slider clamps the result to its min and
                // max, so with a value of 9, a max of 10 and a step of 5 the value becomes 10.
                slider.value += step;
            }
        }


        protected override void Awake()
        {
            base.Awake();
            // The inspector hotkey is used as it is, symbol included.
            this.boundKey = hotkey;
        }


        protected override void OnValidate()
        {
            base.OnValidate();
        }


        #pragma warning disable 649
        [SerializeField] protected Hotkey hotkey;
        [SerializeField] private Slider slider;
        [Tooltip("The value change determined by the Hotkey on the slider")]
        #pragma warning restore 649
        [SerializeField] private int step;
    }
}
