/*
 * Exposes gameplay settings as pass-through properties over four preference wrappers, with no
 * caching. Each getter reads the wrapper on every access and each setter writes straight to it.
 * Combat speed is a float on the combat wrapper; the boolean settings go through toggle objects
 * via IsEnabled and SetEnable, drawn from the combat, operation, dialogue and trading wrappers.
 */
using Vellezo.Cent.Camp.Trading.Options;
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.DialogueSystemIntegration.Options;
using Vellezo.Cent.Operation.Options;

namespace Vellezo.Cent.Options
{
    public class OptionsGameplayModel
    {
        /// <summary>
        /// Readonly references set once in the constructor; the model holds no copies of the
        /// setting values themselves.
        /// </summary>
        private readonly IPrefCombatOptionsWrapper combatWrapper;
        private readonly IPrefOperationOptionsWrapper operationWrapper;
        private readonly IPrefTradingOptionsWrapper tradingWrapper;
        private readonly IPrefDialogueOptionsWrapper dialogueWrapper;


        public OptionsGameplayModel(IPrefCombatOptionsWrapper combatWrapper, IPrefOperationOptionsWrapper operationWrapper, IPrefTradingOptionsWrapper tradingWrapper, IPrefDialogueOptionsWrapper dialogueWrapper)
        {
            this.combatWrapper = combatWrapper;
            this.operationWrapper = operationWrapper;
            this.tradingWrapper = tradingWrapper;
            this.dialogueWrapper = dialogueWrapper;
        }


        /// <summary>
        /// Handles the system's combat speed setting through PlayerPrefs.<br/>
        /// </summary>
        public float CombatSpeed
        {
            set => combatWrapper.CurrentCombatSpeed = value;
            get => combatWrapper.CurrentCombatSpeed;
        }

        /// <summary>
        /// Handles the system's setting of Rolling Dice Animations in Battle through PlayerPrefs
        /// Turns off animation for dice rolls during battle
        /// </summary>
        public bool CombatHideAnimatedRolls
        {
            // Written as a toggle on the combat wrapper rather than a plain field, so the wrapper
            // decides how the flag is stored.
            set => combatWrapper.CombatHideAnimatedRolls.SetEnable(value);
            get => combatWrapper.CombatHideAnimatedRolls.IsEnabled();
        }


        public bool OperationShowHints
        {
            get => operationWrapper.ShowHints.IsEnabled();
            set => operationWrapper.ShowHints.SetEnable(value);
        }

        /// <summary>
        /// Dialogue setting grouped here with gameplay options; it is read from and written to the
        /// dialogue wrapper.
        /// </summary>
        public bool HideCheckRequirement
        {
            get => dialogueWrapper.HideCheckRequirement.IsEnabled();
            set => dialogueWrapper.HideCheckRequirement.SetEnable(value);
        }

        /// <summary>
        /// Both trading confirmations live on the same trading wrapper as separate toggles, so
        /// buying and selling can be set independently.
        /// </summary>
        public bool StopConfirmBuy
        {
            get => tradingWrapper.StopConfirmBuy.IsEnabled();
            set => tradingWrapper.StopConfirmBuy.SetEnable(value);
        }

        public bool StopConfirmSell
        {
            get => tradingWrapper.StopConfirmSell.IsEnabled();
            set => tradingWrapper.StopConfirmSell.SetEnable(value);
        }
    }
}
