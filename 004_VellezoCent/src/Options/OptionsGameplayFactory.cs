/*
 * Holds four serialized preference wrappers, for combat, operation, trading and dialogue, and
 * combines them into one gameplay options model for each controller it makes. Every call creates a
 * new model and controller, but they all share the same wrapper assets, so values set through one
 * panel are seen by the next.
 */
using Vellezo.Cent.Camp.Trading.Options;
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.DialogueSystemIntegration.Options;
using Vellezo.Cent.Operation.Options;
using UnityEngine;

namespace Vellezo.Cent.Options
{
    public class OptionsGameplayFactory : ScriptableObject
    {
        [SerializeField]
        private PrefCombatOptionsWrapper combatOptionsWrapper;
        [SerializeField]
        private PrefOperationOptionsWrapper operationOptionsWrapper;
        [SerializeField]
        private PrefTradingOptionsWrapper tradingOptionsWrapper;
        [SerializeField]
        private PrefDialogueOptionsWrapper dialogueOptionsWrapper;

        public OptionsGameplayController MakeOptionsGameplay(IOptionsGameplayView view)
        {
            // The model takes all four wrappers, not only the combat one, and the wrapper objects
            // are passed in without being copied.
            var optionsOfCombatModel = new OptionsGameplayModel(combatOptionsWrapper, operationOptionsWrapper, tradingOptionsWrapper, dialogueOptionsWrapper);

            return new OptionsGameplayController(view, optionsOfCombatModel);
        }

        private void OnValidate()
        {

        }
    }
}
