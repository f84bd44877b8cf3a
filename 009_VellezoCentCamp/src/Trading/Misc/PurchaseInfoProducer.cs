/*
 * Turns a PurchasePreview, or a plain price, into a PurchaseInfoOutput of localized text for each
 * kind of camp purchase. Each method takes a title from the message set and then adds label/value
 * lines. The label names the affected stat through the name tables, and ReadableValue formats the
 * number. Skill, trait and opinion changes are also wrapped in the generic XP template by
 * FillXpAlteration, while morale changes are shown bare. The methods only read the preview and the
 * serialized assets.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class PurchaseInfoProducer : ScriptableObject
    {
        [SerializeField]
        private PurchaseInfoMessageSet messages;

        [SerializeField]
        private SkillNameRetriever skillNameRetriever;
        [SerializeField]
        private NonAbilityNameTable nonAbilityNames;
        [SerializeField]
        private OpinionNameTable opinionNames;
        [SerializeField]
        private TraitNameTable traitNames;

        /// <summary>
        /// The title is the SlaveBuy template with NAME set to the stability label and VAL set to
        /// the stability change. That number is formatted with the flag false, while every
        /// alteration line uses true. One extra line pairs the recurring-cost header with the value
        /// template filled from additionalFixedCost; for example, 5 becomes PAR1 = 5.
        /// </summary>
        public PurchaseInfoOutput SlaveBuyInfo(PurchasePreview consequence, int additionalFixedCost)
        {
            LocalizationParameterSetter buyTitle = new LocalizationParameterSetter(messages.SlaveBuy);
            buyTitle.SetParam("NAME", nonAbilityNames.Stability);
            buyTitle.SetParam("VAL", ReadableValue.NumberToString(consequence.Stability, false));
            
            PurchaseInfoOutput info = new PurchaseInfoOutput(buyTitle.Text);

            LocalizationParameterSetter infoTmp = new LocalizationParameterSetter(messages.AdditionalCostValueTemplate);
            infoTmp.SetParam("PAR1", additionalFixedCost);
            info.AddAlterationText(messages.AdditionalCostsHeader, infoTmp.Text);

            return info;
        }

        /// <summary>
        /// Produces a single line, the Humanitas trait change wrapped in the XP template.
        /// </summary>
        public PurchaseInfoOutput SlaveFreeInfo(PurchasePreview consequence)
        {
            PurchaseInfoOutput info = new PurchaseInfoOutput(messages.SlaveFree);
            string xpAlteration = ReadableValue.NumberToString(consequence.Humanitas, true);
            xpAlteration = FillXpAlteration(xpAlteration);
            info.AddAlterationText(traitNames.Humanitas.GetLocalizedText(), xpAlteration);

            return info;
        }

        /// <summary>
        /// Resale only reports the price through PAR1 of the title, and the output has no
        /// alteration lines.
        /// </summary>
        public PurchaseInfoOutput SlaveResellInfo(int price)
        {
            LocalizationParameterSetter sell = new LocalizationParameterSetter(messages.SlaveResell);
            sell.SetParam("PAR1", price);
            return new PurchaseInfoOutput(sell.Text);
        }

        /// <summary>
        /// The discipline line is added even when the preview's Discipline is 0, unlike in
        /// FunPlayerInfo.
        /// </summary>
        public PurchaseInfoOutput LuxuryInfo(PurchasePreview consequence)
        {
            PurchaseInfoOutput info = new PurchaseInfoOutput(messages.LuxuryBuy);

            string moraleAlteration = ReadableValue.NumberToString(consequence.Morale, true);
            info.AddAlterationText(nonAbilityNames.Morale, moraleAlteration);

            string xpAlteration = ReadableValue.NumberToString(consequence.Discipline, true);
            xpAlteration = FillXpAlteration(xpAlteration);
            info.AddAlterationText(skillNameRetriever.GetDiscipline(), xpAlteration);

            return info;
        }

        public PurchaseInfoOutput ArtInfo(PurchasePreview consequence)
        {
            PurchaseInfoOutput info = new PurchaseInfoOutput(messages.ArtBuy);

            string moraleAlteration = ReadableValue.NumberToString(consequence.Morale, true);
            info.AddAlterationText(nonAbilityNames.Morale, moraleAlteration);

            return info;
        }

        /// <summary>
        /// Morale is always listed, but discipline and integrity lines appear only when non-zero.
        /// For example, Morale 3, Discipline 0 and Integrity -2 give two lines: morale, then
        /// integrity.
        /// </summary>
        public PurchaseInfoOutput FunPlayerInfo(PurchasePreview consequence)
        {
            PurchaseInfoOutput info = new PurchaseInfoOutput(messages.FunBuyPlayer);

            string moraleAlteration = ReadableValue.NumberToString(consequence.Morale, true);
            info.AddAlterationText(nonAbilityNames.Morale, moraleAlteration);

            if (consequence.Discipline != 0)
            {
                string xpAlteration = ReadableValue.NumberToString(consequence.Discipline, true);
                xpAlteration = FillXpAlteration(xpAlteration);
                info.AddAlterationText(skillNameRetriever.GetDiscipline(), xpAlteration);
            }

            if (consequence.Integrity != 0)
            {
                string xpAlteration = ReadableValue.NumberToString(consequence.Integrity, true);
                xpAlteration = FillXpAlteration(xpAlteration);
                info.AddAlterationText(traitNames.Integrity.GetLocalizedText(), xpAlteration);
            }
            return info;
        }

        /// <summary>
        /// Uses the troop morale label and also wraps the troop opinion change in the XP template,
        /// even though troop opinion is not a skill or trait.
        /// </summary>
        public PurchaseInfoOutput FunTroopInfo(PurchasePreview consequence)
        {
            PurchaseInfoOutput info = new PurchaseInfoOutput(messages.FunBuyTroop);

            string moraleAlteration = ReadableValue.NumberToString(consequence.Morale, true);
            info.AddAlterationText(nonAbilityNames.MoraleTroop, moraleAlteration);

            string opinionAlteration = ReadableValue.NumberToString(consequence.TroopOpinion, true);
            opinionAlteration = FillXpAlteration(opinionAlteration);
            info.AddAlterationText(opinionNames.Troop.GetLocalizedText(), opinionAlteration);

            return info;
        }

        /// <summary>
        /// Takes a number that is already formatted, inserts it as VAL of GenericAlterationXp and
        /// returns the filled text.
        /// </summary>
        private string FillXpAlteration(string xpAlteration)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(messages.GenericAlterationXp);
            setter.SetParam("VAL", xpAlteration);
            return setter.Text;
        }
        
        private void OnValidate() { }
    }
}
