/*
 * Converts the change reports built by StatsReportMaker into display lines for the player, the
 * century and each legionary. Each stat group becomes one string of colored "name change" pieces
 * joined by sameStatGroupSeparator, or an empty string when nothing in that group changed. An
 * entity with at least one non-empty group has its groups indented and its name inserted above
 * them. An entity with no changes leaves only empty strings, which InterpretReports filters out at
 * the end. The title goes first only when some entity changed, so an unchanged camp yields an
 * empty collection.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Camp.Registers;
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.Opinions;

namespace Vellezo.Cent.Camp.Reports
{
    public class StatsReportInterpreter : ScriptableObject
    {
        [Header("Text")]
        [SerializeField][Tooltip("Title displayed when there have been changes")] LocalizableText changesTitle;

        /// <summary>
        /// Attribute and skill names come back from the retrievers as strings. Trait and opinion
        /// tables hold LocalizableText that is localized when it is used, while nonAbilityNameTable
        /// entries are passed in directly as names.
        /// </summary>
        [Header("Stat name retrievers")]
        [SerializeField] AttributeNameRetriever attributeNameRetriever;
        [SerializeField] SkillNameRetriever skillNameRetriever;
        [SerializeField] NonAbilityNameTable nonAbilityNameTable;
        [SerializeField] TraitNameTable traitNameTable;
        [SerializeField] OpinionNameTable opinionNameTable;

        [Header("Text Manipulation")]
        [SerializeField] TextIndenter indenter;
        [SerializeField] TextColorConverter colorant;
        /// <summary>
        /// Normal stats show increases in positiveChangeColor; fatigue and stress reverse the
        /// mapping in ColorPenalizingStat.
        /// </summary>
        [SerializeField] SharedColor positiveChangeColor;
        [SerializeField] SharedColor negativeChangeColor;
        /// <summary>
        /// Joins pieces only within one group's line; different groups stay on separate lines.
        /// </summary>
        [SerializeField][Tooltip("Separator used to divide stats changes belonging to the same group (Attributes, Skills, ecc)")] string sameStatGroupSeparator;

        [Header("Data accessor")]
        [SerializeField] EntityAccessor entityAccessor;

        /// <summary>
        /// Output order is player, then century, then legionaries in the order of the given
        /// collection, and each entity's name line comes before its indented group lines.
        /// </summary>
        public IReadOnlyCollection<string> InterpretReports(PlayerChangeReport playerReport, CenturyChangeReport centuryReport, IReadOnlyCollection<LegionaryChangeReport> legionaryReports)
        {
            List<string> report = new List<string>();

                report.AddRange(InterpretPlayerReport(playerReport));
                report.AddRange(InterpretCenturyReport(centuryReport));
                report.AddRange(InterpretCenturyPeopleReport(legionaryReports));

            // Checked before filtering, so the title is added only when some line is non-empty; at
            // index 0 it comes ahead of the first entity's name.
            if (HasChanges(report))
            {
                report.Insert(0, changesTitle.GetLocalizedText());
            }

            // Removes the empty strings left by unchanged groups and entities. For example, when
            // only the century changed, the result is the title, the century's short name, and
            // then its indented lines.
            string[] nonEmptyReport = report.Where(c => !string.IsNullOrWhiteSpace(c)).ToArray();

            return nonEmptyReport;
        }

        /// <summary>
        /// The player gets five groups in a fixed order (attributes, skills, non-abilities, traits,
        /// opinions), each producing at most one line.
        /// </summary>
        private IReadOnlyCollection<string> InterpretPlayerReport(PlayerChangeReport playerChangeReport)
        {
            List<string> changesOutput = new List<string>();

            var commonChanges = playerChangeReport.CommonTrainableChanges;

            changesOutput.Add(InterpretAttributes(commonChanges.PhysicalChanges, commonChanges.MentalChanges));
            changesOutput.Add(InterpretSkills(commonChanges.SkillsChanges));
            changesOutput.Add(InterpretNonAbilities(commonChanges.NonAbilityChanges));
            changesOutput.Add(InterpretTraits(playerChangeReport.TraitsChanges));
            changesOutput.Add(InterpretOpinions(playerChangeReport.OpinionsChanges));

            // Indenting happens before the name is inserted, so the name stays unindented as the
            // header of the block.
            if (HasChanges(changesOutput))
            {
                changesOutput = IndentChanges(changesOutput);

                string playerName = entityAccessor.GetPlayerAccessor().GetName();
                AddEntityName(playerName, changesOutput);
            }

            return changesOutput;
        }

        /// <summary>
        /// The century has attributes, one combined skills line and non-abilities, but no traits or
        /// opinions.
        /// </summary>
        private IReadOnlyCollection<string> InterpretCenturyReport(CenturyChangeReport centuryChangeReport)
        {
            List<string> changesOutput = new List<string>();

            var commonChanges = centuryChangeReport.CommonTrainableChanges;

            changesOutput.Add(InterpretAttributes(commonChanges.PhysicalChanges, commonChanges.MentalChanges));

            // Common and century-specific skills share one line. GroupChanges drops an empty half,
            // so a sword change with no century skill change gives just the sword piece, with no
            // dangling separator.
            List<string> skillsChanges = new List<string>();
                skillsChanges.Add(InterpretSkills(commonChanges.SkillsChanges));
                skillsChanges.Add(InterpretSkills(centuryChangeReport.CenturySkillsChanges));
            changesOutput.Add(GroupChanges(skillsChanges));

            changesOutput.Add(InterpretNonAbilities(commonChanges.NonAbilityChanges));

            if (HasChanges(changesOutput))
            {
                changesOutput = IndentChanges(changesOutput);

                // The century block uses the short name as its header.
                string centuryName = entityAccessor.GetCenturyAccessor().GetNameShort();
                AddEntityName(centuryName, changesOutput);
            }

            return changesOutput;
        }

        /// <summary>
        /// Legionaries without changes add nothing. Each changed legionary adds its name followed
        /// by its indented lines, all flattened into one list.
        /// </summary>
        private IReadOnlyCollection<string> InterpretCenturyPeopleReport(IReadOnlyCollection<LegionaryChangeReport> legionaryChangeReports)
        {
            List<string> changes = new List<string>();

            foreach (var legReport in legionaryChangeReports)
            {
                List<string> changesOutput = new List<string>();

                var commonChanges = legReport.CommonTrainableChanges;

                changesOutput.Add(InterpretAttributes(commonChanges.PhysicalChanges, commonChanges.MentalChanges));
                changesOutput.Add(InterpretSkills(commonChanges.SkillsChanges));
                changesOutput.Add(InterpretNonAbilities(commonChanges.NonAbilityChanges));

                // Valor is the only trait reported for legionaries. It goes on its own line after
                // the non-ability group instead of being joined with other stats.
                int valorChanges = legReport.ValorChange;
                if (valorChanges != 0)
                {
                    string changeText = MakeChangeText(traitNameTable.Valor.GetLocalizedText(), valorChanges);
                    changesOutput.Add(ColorNormalStat(changeText, valorChanges));
                }

                if (HasChanges(changesOutput))
                {
                    changesOutput = IndentChanges(changesOutput);

                    long legId = legReport.CharacterId;
                    // The lookup runs only for legionaries that have changes. An id missing from
                    // the current century people aborts the whole report with an exception.
                    if (!entityAccessor.GetCenturyAccessor().GetCenturyPeople().TryGetById(legId, out Legionary leg))
                    {
                        throw new Exception($"Couldn't find legionary with id \"{legId}\". Can't build report.");
                    }

                    string legName = leg.ContainedCharacter.Name;
                    AddEntityName(legName, changesOutput);


                    changes.AddRange(changesOutput);
                }
            }

            return changes;
        }

        /// <summary>
        /// Physical attributes are added first and mental ones after, each only when it is nonzero,
        /// so a group with no changes comes back as an empty string.
        /// </summary>
        private string InterpretAttributes(PhysicalChangeRegister physicalChanges, MentalChangeRegister mentalChanges)
        {
            var res = new List<string>();

            if (physicalChanges.Strength != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetStrength(), physicalChanges.Strength);
            }
            if (physicalChanges.Constitution != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetConstitution(), physicalChanges.Constitution);
            }
            if (physicalChanges.Endurance != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetEndurance(), physicalChanges.Endurance);
            }
            if (physicalChanges.Quickness != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetQuickness(), physicalChanges.Quickness);
            }
            if (physicalChanges.Coordination != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetCoordination(), physicalChanges.Coordination);
            }
            if (mentalChanges.Charisma != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetCharisma(), mentalChanges.Charisma);
            }
            if (mentalChanges.Intellect != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetIntellect(), mentalChanges.Intellect);
            }
            if (mentalChanges.Awareness != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetAwareness(), mentalChanges.Awareness);
            }
            if (mentalChanges.Bravery != 0)
            {
                AddAttributeChange(attributeNameRetriever.GetBravery(), mentalChanges.Bravery);
            }

            string result = GroupChanges(res);

            return result;

            // This local helper appends to res, the list captured from the enclosing method; the
            // helpers in the other Interpret methods work the same way.
            void AddAttributeChange(string attrName, int change)
            {
                string changeText = MakeChangeText(attrName, change);
                    changeText = ColorNormalStat(changeText, change);
                res.Add(changeText);
            }
        }

        /// <summary>
        /// Handles the skills every trainable entity has; the overload below handles the
        /// century-only skills.
        /// </summary>
        private string InterpretSkills(SkillsChangeRegister skillChanges)
        {
            List<string> res = new List<string>();

            if (skillChanges.Sword != 0)
            {
                AddSkillChange(skillNameRetriever.GetSword(), skillChanges.Sword);
            }
            if (skillChanges.Shield != 0)
            {
                AddSkillChange(skillNameRetriever.GetShield(), skillChanges.Shield);
            }
            if (skillChanges.Javelin != 0)
            {
                AddSkillChange(skillNameRetriever.GetJavelin(), skillChanges.Javelin);
            }
            if (skillChanges.Discipline != 0)
            {
                AddSkillChange(skillNameRetriever.GetDiscipline(), skillChanges.Discipline);
            }

            string result = GroupChanges(res);

            return result;

            void AddSkillChange(string skillName, int change)
            {
                string changeText = MakeChangeText(skillName, change);
                    changeText = ColorNormalStat(changeText, change);
                res.Add(changeText);
            }
        }

        private string InterpretSkills(CenturySkillsChangeRegister skillChanges)
        {
            List<string> res = new List<string>();

            if (skillChanges.Artillery != 0)
            {
                AddSkillChange(skillNameRetriever.GetArtillery(), skillChanges.Artillery);
            }
            if (skillChanges.Engineering != 0)
            {
                AddSkillChange(skillNameRetriever.GetEngineering(), skillChanges.Engineering);
            }

            string result = GroupChanges(res);

            return result;

            void AddSkillChange(string skillName, int change)
            {
                string changeText = MakeChangeText(skillName, change);
                    changeText = ColorNormalStat(changeText, change);
                res.Add(changeText);
            }
        }

        /// <summary>
        /// Morale is colored as a normal stat. Fatigue and stress use the reversed coloring, so a
        /// rise in them shows in negativeChangeColor.
        /// </summary>
        private string InterpretNonAbilities(NonAbilityChangeRegister nonAbilityChanges)
        {
            var res = new List<string>();

            int moraleChange = nonAbilityChanges.BasicMorale;
            if (moraleChange != 0)
            {
                string moraleText = MakeChangeText(nonAbilityNameTable.Morale, moraleChange);
                moraleText = ColorNormalStat(moraleText, moraleChange);
                res.Add(moraleText);
            }

            int fatigueChange = nonAbilityChanges.LongTermFatigue;
            if (fatigueChange != 0)
            {
                string fatigueText = MakeChangeText(nonAbilityNameTable.LongTermFatigue, fatigueChange);
                fatigueText = ColorPenalizingStat(fatigueText, fatigueChange);
                res.Add(fatigueText);
            }

            int stressChange = nonAbilityChanges.Stress;
            if (stressChange != 0)
            {
                string stressText = MakeChangeText(nonAbilityNameTable.Stress, stressChange);
                stressText = ColorPenalizingStat(stressText, stressChange);
                res.Add(stressText);
            }

            string result = GroupChanges(res);

            return result;
        }

        /// <summary>
        /// Trait names are localized at the moment each change line is built.
        /// </summary>
        private string InterpretTraits(TraitsChangeRegister traitChanges)
        {
            var res = new List<string>();

            if (traitChanges.Valor != 0)
            {
                AddTraitChange(traitNameTable.Valor, traitChanges.Valor);
            }
            if (traitChanges.Humanitas != 0)
            {
                AddTraitChange(traitNameTable.Humanitas, traitChanges.Humanitas);
            }
            if (traitChanges.Integrity != 0)
            {
                AddTraitChange(traitNameTable.Integrity, traitChanges.Integrity);
            }
            if (traitChanges.Religion != 0)
            {
                AddTraitChange(traitNameTable.Religion, traitChanges.Religion);
            }

            string result = GroupChanges(res);

            return result;

            void AddTraitChange(LocalizableText traitName, int change)
            {
                string changeText = MakeChangeText(traitName.GetLocalizedText(), change);
                    changeText = ColorNormalStat(changeText, change);
                res.Add(changeText);
            }
        }

        private string InterpretOpinions(OpinionsChangeRegister opinionChanges)
        {
            var res = new List<string>();

            if (opinionChanges.Caesar != 0)
            {
                AddOpinionChange(opinionNameTable.Caesar, opinionChanges.Caesar);
            }
            if (opinionChanges.Troop != 0)
            {
                AddOpinionChange(opinionNameTable.Troop, opinionChanges.Troop);
            }

            string result = GroupChanges(res);

            return result;

            void AddOpinionChange(LocalizableText opinion, int change)
            {
                string changeText = MakeChangeText(opinion.GetLocalizedText(), change);
                    changeText = ColorNormalStat(changeText, change);
                res.Add(changeText);
            }
        }

        /// <summary>
        /// The result is the stat name, a space, and the change as formatted by
        /// ReadableValue.NumberToString. Callers never pass zero, because every group checks for a
        /// nonzero change first.
        /// </summary>
        private string MakeChangeText(string statName, int change)
        {
            string result = statName + " " + ReadableValue.NumberToString(change, true);

            return result;
        }

        /// <summary>
        /// Positive changes take positiveChangeColor and negative ones take negativeChangeColor.
        /// Zero would get the negative color, but callers filter it out.
        /// </summary>
        private string ColorNormalStat(string changeText, int change)
        {
            string result = colorant.ColorText(changeText, change > 0 ? positiveChangeColor.Color : negativeChangeColor.Color);

            return result;
        }

        /// <summary>
        /// The mapping is reversed: stress +3 gets negativeChangeColor and stress -3 gets
        /// positiveChangeColor.
        /// </summary>
        private string ColorPenalizingStat(string changeText, int change)
        {
            string result = colorant.ColorText(changeText, change > 0 ? negativeChangeColor.Color : positiveChangeColor.Color);

            return result;
        }

        /// <summary>
        /// Blank pieces are skipped, so separators never appear around empty entries; an empty or
        /// all-blank list gives an empty string.
        /// </summary>
        private string GroupChanges(List<string> sameGroupChanges)
        {
            string result = string.Join(sameStatGroupSeparator, sameGroupChanges.Where(c => !string.IsNullOrWhiteSpace(c)));

            return result;
        }

        /// <summary>
        /// Returns a new list without blank entries, with each remaining line passed through
        /// indenter.IndentText; the input list is left as it was.
        /// </summary>
        private List<string> IndentChanges(List<string> changesOutput)
        {
            List<string> result = new List<string>();

            foreach (string change in changesOutput.Where(c => !string.IsNullOrWhiteSpace(c)))
            {
                result.Add(indenter.IndentText(change, 1));
            }

            return result;
        }

        /// <summary>
        /// Inserting at index 0 makes the name the first line of the entity's block.
        /// </summary>
        private void AddEntityName(string entityName, List<string> changes)
        {
            changes.Insert(0, entityName);
        }

        /// <summary>
        /// Returns true when any string is non-empty. Group strings with no changes come from
        /// string.Join, so they are empty rather than null.
        /// </summary>
        private bool HasChanges(List<string> changesOutput)
        {
            bool changed = changesOutput.Any(changeText => !string.IsNullOrEmpty(changeText));

            return changed;
        }

        private void OnValidate()
        {
        }
    }
}
