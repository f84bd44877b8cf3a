using UnityEngine;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    
    /// <summary>
    /// Creates messages that inform the player about outcomes/states of the Building minigame 
    /// </summary>
    public class BuildingMessageProducer : ScriptableObject {
        [SerializeField]
        private BuildingMessageSet messages = null;
        [SerializeField]
        private OpinionNameTable opinionNames = null;

        [Header ("Colors")]
        [SerializeField]
        private TextColorConverter textColorant = null;
        [SerializeField]
        private SharedColor colorMaxProduction = null;

        /// <summary>
        /// Telegraphs the maximum rollable production to inform the player the fairness of the current Quality setup.
        /// </summary>
        /// <param name="roll"></param>
        /// <returns></returns>
        public string ProduceMaxProductionRoll(RollResult roll) {
            // The whole message is colored only when the roll succeeds. A failed roll keeps the
            // default color.
            string message = RollMessageComposer.ComposeLogRoll (messages.MaxProductionRollTitle, messages.RollMessage,
                roll);
            if (roll.IsSuccessful) {
                message = textColorant.ColorText (message, colorMaxProduction.Color);
            }
            return message;
        }

        /// <summary>
        /// Telegraphs a Troop's Opinion change to the player.
        /// </summary>
        /// <param name="changeXp"></param>
        /// <returns></returns>
        public string ProduceTroopOpinionChange (int changeXp) {
            // The template must contain the NAME and VAL parameters that are set below.
            LocalizationParameterSetter ps = new LocalizationParameterSetter (messages.PushPenalty);
            ps.SetParam ("NAME", opinionNames.Troop.GetLocalizedText ());
            // NumberToString formats the xp value that goes into the template.
            ps.SetParam ("VAL", ReadableValue.NumberToString (changeXp));
            return ps.Text;
        }

        public string ProduceInsufficientProductionWarning () {
            return messages.InsufficientProductionWarning;
        }

        private void OnValidate () {
        }
    }
}
