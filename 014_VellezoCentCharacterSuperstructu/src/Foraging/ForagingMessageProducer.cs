/*
 * Turns a turn's consequences into localized display strings. Each method checks whether its
 * consequence applies and otherwise returns an empty string or empty sequence, so absent effects
 * produce no text. Multi-line results start with a heading message followed by one alteration line
 * per value, built by filling the NAME and VAL parameters of a generic template. Penalty and loss
 * amounts arrive as positive numbers and are negated before formatting.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class ForagingMessageProducer : ScriptableObject
    {
        [SerializeField] private ForagingMessageSet messages;
        [SerializeField] private OpinionNameTable opinionNames;
        [SerializeField] private NonAbilityNameTable nonAbilityNames;
        [Header("Colors")]
        [SerializeField] private TextColorConverter textColorant;
        [SerializeField] private SharedColor colorIndividualFind;

        /// <summary>
        /// Only a positive find amount yields text. PAR1 receives the finder's name, and the result
        /// is wrapped in the individual-find color.
        /// </summary>
        public string ProduceIndividualFind(ForagingTurnConsequence consequence)
        {
            if (consequence.IndividualFindSupplies > 0)
            {
                var localizationParameterSetter = new LocalizationParameterSetter(messages.IndividualFind);
                localizationParameterSetter.SetParam("PAR1", consequence.IndividualFinderName);
                return textColorant.ColorText(localizationParameterSetter.Text, colorIndividualFind.Color);
            }
            return string.Empty;
        }

        public string ProduceHumanitasChange(ForagingTurnConsequence consequence)
        {
            if (consequence.HasHumanitasChange)
            {
                var localizationParameterSetter = new LocalizationParameterSetter(messages.HumanitasChange);
                // The XP change is passed with its own sign, unlike the penalties below.
                localizationParameterSetter.SetParam("PAR1", ReadableValue.NumberToString(consequence.HumanitasXpChange, true));
                return localizationParameterSetter.Text;
            }

            return string.Empty;
        }

        public IEnumerable<string> ProduceConflictedMoraleLoss(ForagingTurnConsequence consequence)
        {
            if (consequence.HasConflictedMoraleLoss)
            {
                // This local list hides the messages field, so the template set is reached through
                // this.messages.
                var messages = new List<string>();

                messages.Add(this.messages.ConflictedMoraleLoss);

                // A conflicted loss of 5 is passed as -5 under the Morale name.
                var alteration = MakeAlterationValue(new LocalizationParameterSetter(this.messages.GenericAlteration), nonAbilityNames.Morale, -consequence.ConflictedMoraleLoss);
                messages.Add(alteration);

                return messages;
            }

            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Either penalty alone is enough for the heading. Each positive penalty then adds its own
        /// line: Morale first, then troop opinion XP through the XP template. A morale penalty of 2
        /// and an opinion penalty of 0 give two lines, the heading and Morale with -2.
        /// </summary>
        public IEnumerable<string> ProduceMessagesDiscontent(ForagingTurnConsequence consequence)
        {
            bool isLowerMorale = consequence.TroopMoralePenalty > 0;
            bool isLowerOpinion = consequence.TroopOpinionXpPenalty > 0;

            // Producing nothing if no penalty.
            if (isLowerMorale || isLowerOpinion)
            {
                var messages = new List<string>();
                messages.Add(this.messages.DiscontentPenalty);

                if (isLowerMorale)
                {
                    var alteration = MakeAlterationValue(new LocalizationParameterSetter(this.messages.GenericAlteration), nonAbilityNames.Morale, -consequence.TroopMoralePenalty);
                    messages.Add(alteration);
                }
                if (isLowerOpinion)
                {
                    var alteration = MakeAlterationValue(new LocalizationParameterSetter(this.messages.GenericAlterationXp), opinionNames.Troop.GetLocalizedText(), -consequence.TroopOpinionXpPenalty);
                    messages.Add(alteration);
                }

                return messages;
            }

            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Sets both parameters on the given setter and returns its text. Each caller passes a
        /// newly created setter.
        /// </summary>
        private string MakeAlterationValue(LocalizationParameterSetter alterationText, string valueName, int alteration)
        {
            alterationText.SetParam("NAME", valueName);
            alterationText.SetParam("VAL", ReadableValue.NumberToString(alteration, true));
            return alterationText.Text;
        }

        private void OnValidate()
        {
        }
    }
}
