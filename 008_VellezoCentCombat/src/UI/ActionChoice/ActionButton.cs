/*
 * Drives one action button in the combat action-choice list: other code sets its click handler,
 * title, colour, modifier headlines, tooltip composer, stance-loss divisor info and cooldown state
 * from outside. A hotkey can be attached as an added component that presses the same Button, and
 * that component is later switched on or off through EnableHotkey and DisableHotkey. Cooldown
 * blocking makes the button non-interactable and hides its tooltip, and nothing in this class
 * turns those back on.
 */
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Combat.UI.Tooltips;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Input.Triggers.UI;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    public class ActionButton : MonoBehaviour
    {
        [SerializeField]
        private Button btnAction = null;
        /// <summary>
        /// Upper bound on the characters SetTitle keeps: with 12, a 20-character title is cut to
        /// its first 12.
        /// </summary>
        [SerializeField, Tooltip("Max length of this action button label.")]
        private int maxTitleLength;
        [SerializeField]
        private TMP_Text txtTitle = null;

        [Space(10), SerializeField, Tooltip("Contains the headlines of the modifiers of this action")]
        private ModifierHeadlineDisplaySet modifierHeadlinesContainer = null;

        [Space(10), SerializeField, Tooltip("Contains the icon showing that this action has subActions")]
        private RectTransform withSubactionsIconContainer = null;

        [Space(10), SerializeField]
        private StanceLossDivisorsDisplay divisorsDisplay = null;
        [Space(10), SerializeField]
        private CooldownDisplay cooldownDisplay = null;
        [Space(10), SerializeField]
        private TooltipStrategyAction actionTooltipMaker = null;

        /// <summary>
        /// Stored by SetModifierPresentationMaker; in this class it is only used inside that call.
        /// </summary>
        private IModifierPresentationMaker modifierPresentationMaker = null;
        /// <summary>
        /// Null until AddHotkeyTrigger runs, so enabling or disabling the hotkey before then does
        /// nothing.
        /// </summary>
        private KeyTriggerHotkeyButton hotkeyTrigger = null;

        /// <summary>
        /// Set the method that the button invokes on Click.
        /// </summary>
        public void SetAction(UnityAction action)
        {
            // Clearing the runtime listeners first makes each call replace the previous handler
            // instead of adding a second one, so one click runs one action.
            btnAction.onClick.RemoveAllListeners();
            btnAction.onClick.AddListener(action);
        }
        public void SetModifierPresentationMaker(IModifierPresentationMaker modifierPresentationMaker)
        {
            this.modifierPresentationMaker = modifierPresentationMaker;

            // Each presentation the maker produces is passed in order to the headline container;
            // headlines already there are not cleared here.
            var effectPresentations = this.modifierPresentationMaker.MakePresentations();
            foreach (var preso in effectPresentations)
            {
                modifierHeadlinesContainer.AddModifier(preso);
            }
        }

        public void SetActionTooltipComposer(IActionTooltipComposer actionTooltipComposer)
        {
            actionTooltipMaker.SetTooltipComposer(actionTooltipComposer);
        }

        public void HideModifierPresentation()
        {
            modifierHeadlinesContainer.gameObject.SetActive(false);
        }

        /// <summary>
        /// Add a trigger to produce a click when the specified keystroke is pressed
        /// </summary>
        public void AddHotkeyTrigger(InputListenerBase listener, Hotkey buttonHotkey)
        {
            // The object is made inactive first so that Unity defers the new component's Awake and
            // OnEnable until it is reactivated, which lets InitBeforeStart hand over the listener,
            // hotkey and button before those run. Reactivating leaves the button active even if it
            // was inactive before the call.
            gameObject.SetActive(false);
            // Each call adds another trigger component; the field keeps only the latest one, and
            // that is the one EnableHotkey and DisableHotkey reach.
            this.hotkeyTrigger = gameObject.AddComponent<KeyTriggerHotkeyButton>();
            this.hotkeyTrigger.InitBeforeStart(listener, buttonHotkey, this.btnAction);
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Set the button title.
        /// </summary>
        public void SetTitle(string title)
        {
            // A title no longer than the limit is kept as is, while a maxTitleLength of 0 yields
            // an empty label.
            txtTitle.text = title.Length > maxTitleLength ? title.Substring(0, maxTitleLength) : title;
        }

        /// <summary>
        /// Set the button color.
        /// </summary>
        public void SetBtnColor(Color color)
        {
            btnAction.image.color = color;
        }

        /// <summary>
        /// Show that this action has subactions.
        /// </summary>
        public void ShowWithSubactionsIcon()
        {
            withSubactionsIconContainer.gameObject.SetActive(true);
        }

        /// <summary>
        /// Delete this button.
        /// </summary>
        public void Remove()
        {
            Destroy(gameObject);
        }

        public void EnableHotkey()
        {
            ToggleHotkey(true);
        }
        public void DisableHotkey()
        {
            ToggleHotkey(false);
        }

        public void ProcessDivisorInfo(AttackerLossDivisor divisorInfo)
        {
            this.divisorsDisplay.ProcessDivisorInfo(divisorInfo);
        }

        public void CooldownBlock(int remaining)
        {
            // The click is blocked and the tooltip object hidden while the remaining count is
            // shown.
            btnAction.interactable = false;
            cooldownDisplay.SetCooldown(remaining);
            actionTooltipMaker.gameObject.SetActive(false);
        }
        private void ToggleHotkey(bool enable)
        {
            // Covers buttons that never received a hotkey trigger.
            if (this.hotkeyTrigger != null)
            {
                this.hotkeyTrigger.enabled = enable;
            }
        }
        private void OnValidate()
        {
        }
    }
}
