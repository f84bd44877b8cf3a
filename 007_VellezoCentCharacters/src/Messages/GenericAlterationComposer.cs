/*
 * A Unity asset that turns a numeric change to a character stat into a localized message line.
 * Each public Compose method pairs a stat name, taken from a name table, a retriever or an
 * activity label, with one of five Inspector-assigned templates. All except the nameless variant
 * funnel into ComposeAlteration, which fills the NAME and VAL parameters. A change of zero
 * produces an empty string instead of a message.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using System;
using UnityEngine;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Characters.Messages 
{
	public class GenericAlterationComposer : ScriptableObject 
	{
		/// <summary>
		/// Used for non-abilities and activities.
		/// </summary>
		[SerializeField]
		private LocalizableText alterationTemplateSimple;

		/// <summary>
		/// Used for opinions, traits, skills, and the five attributes that are not composed with
		/// the base template.
		/// </summary>
		[SerializeField]
		private LocalizableText alterationTemplateXp;

		[SerializeField]
		[Tooltip("Xp alteration message template without the name of the Stat being altered")]
		private LocalizableText	alterationTemplateXpNameless;

		[SerializeField]
		[Tooltip("Message informing that the Base value of an Attribute has changed")]
		private LocalizableText	alterationBaseTemplate;

		[SerializeField]
		[Tooltip("Message informing that the Potential of a Skill has changed")]
		private LocalizableText alterationPotentialTemplate;

		[Space]

		[SerializeField]
		private OpinionNameTable opinionNames;

		[SerializeField]
		private TraitNameTable traitNames;

		[SerializeField]
		private NonAbilityNameTable nonAbilityNames;

		[SerializeField]
		private SkillNameRetriever			skillNames;

		[SerializeField]
		private AttributeNameRetriever		attributeNames;

		/// <summary>
		/// These labels are localized and used as the NAME value in the simple template.
		/// </summary>
		[Header("Activities")]
		[SerializeField]
		private LocalizableText administration;

		[SerializeField]
		private LocalizableText otherDuties;
		
		/// <summary>
		/// Only VAL is set here, because the nameless template has no NAME. A change of zero
		/// returns an empty string before the template is read.
		/// </summary>
		public string ComposeAlterationXpNameless(int alteration)
		{
			if(alteration == 0) {
				return string.Empty;
			}

			var tpl = new LocalizationParameterSetter(alterationTemplateXpNameless.GetLocalizedText());
			tpl.SetParam("VAL", alteration.NumberToString(true));
			return tpl.Text;
		}

		#region Non-abilities
		/// <summary>
		/// Non-abilities use the simple template, with names taken from nonAbilityNames.
		/// </summary>
		public string ComposeHealth(int alteration) => ComposeAlterationSimple(nonAbilityNames.Health, alteration);
		public string ComposeMorale(int alteration) => ComposeAlterationSimple(nonAbilityNames.Morale, alteration);
		
		public string ComposeImpetus(int alteration) => ComposeAlterationSimple(nonAbilityNames.Impetus, alteration);
		
		public string ComposeStress(int alteration) => ComposeAlterationSimple(nonAbilityNames.Stress, alteration);
		#endregion

		#region Opinions
		public string ComposeCaesarOpinion(int alteration) => ComposeAlterationXp(opinionNames.Caesar, alteration);
		public string ComposeTroopOpinion(int alteration) => ComposeAlterationXp(opinionNames.Troop, alteration);
		#endregion

		#region Traits
		public string ComposeValor(int alteration) => ComposeAlterationXp(traitNames.Valor, alteration);
		public string ComposeHumanitas(int alteration) => ComposeAlterationXp(traitNames.Humanitas, alteration);
		public string ComposeIntegrity(int alteration) => ComposeAlterationXp(traitNames.Integrity, alteration);
		public string ComposeReligion(int alteration) => ComposeAlterationXp(traitNames.Religion, alteration);
		#endregion


		#region Skills
		public string ComposeSword(int alteration) => ComposeAlterationXp(this.skillNames.GetSword(), alteration);
		public string ComposeShield(int alteration) => ComposeAlterationXp(this.skillNames.GetShield(), alteration);
		public string ComposeJavelin(int alteration) => ComposeAlterationXp(this.skillNames.GetJavelin(), alteration);
		public string ComposeDiscipline(int alteration) => ComposeAlterationXp(this.skillNames.GetDiscipline(), alteration);
		public string ComposeEngineering(int alteration) => ComposeAlterationXp(this.skillNames.GetEngineering(), alteration);
		public string ComposeArtillery(int alteration) => ComposeAlterationXp(this.skillNames.GetArtillery(), alteration);
		/// <summary>
		/// The Potential variants use the same skill names but alterationPotentialTemplate instead
		/// of the XP template.
		/// </summary>
		public string ComposePotentialSword(int alteration) => ComposePotentialAlterationSkill(this.skillNames.GetSword(), alteration);
		public string ComposePotentialShield(int alteration) => ComposePotentialAlterationSkill(this.skillNames.GetShield(), alteration);
		public string ComposePotentialJavelin(int alteration) => ComposePotentialAlterationSkill(this.skillNames.GetJavelin(), alteration);
		public string ComposePotentialDiscipline(int alteration) => ComposePotentialAlterationSkill(this.skillNames.GetDiscipline(), alteration);
		public string ComposePotentialEngineering(int alteration) => ComposePotentialAlterationSkill(this.skillNames.GetEngineering(), alteration);
		public string ComposePotentialArtillery(int alteration) => ComposePotentialAlterationSkill(this.skillNames.GetArtillery(), alteration);
		#endregion

		#region Attributes
		public string ComposeStrength(int alteration)		=> ComposeAlterationXp(this.attributeNames.GetStrength(), alteration);
		public string ComposeConstitution(int alteration)	=> ComposeAlterationXp(this.attributeNames.GetConstitution(), alteration);
		public string ComposeEndurance(int alteration)		=> ComposeAlterationXp(this.attributeNames.GetEndurance(), alteration);
		public string ComposeQuickness(int alteration)		=> ComposeAlterationXp(this.attributeNames.GetQuickness(), alteration);
		public string ComposeCoordination(int alteration)	=> ComposeAlterationXp(this.attributeNames.GetCoordination(), alteration);
		/// <summary>
		/// Charisma, Awareness, Intellect and Bravery use alterationBaseTemplate, while the other
		/// five attributes use the XP template.
		/// </summary>
		public string ComposeBaseCharisma(int alteration)	=> ComposeBaseAlterationAttribute(this.attributeNames.GetCharisma(), alteration);
		public string ComposeBaseAwareness(int alteration)	=> ComposeBaseAlterationAttribute(this.attributeNames.GetAwareness(), alteration);
		public string ComposeBaseIntellect(int alteration)	=> ComposeBaseAlterationAttribute(this.attributeNames.GetIntellect(), alteration);
		public string ComposeBaseBravery(int alteration)	=> ComposeBaseAlterationAttribute(this.attributeNames.GetBravery(), alteration);
		#endregion

		#region Activities
		public string ComposeAdministration(int alteration) => ComposeAlterationSimple(administration.GetLocalizedText(), alteration);
		public string ComposeOtherDuties(int alteration) => ComposeAlterationSimple(otherDuties.GetLocalizedText(), alteration);
		#endregion

		#region Main construction methods

		/// <summary>
		/// This overload localizes the name before passing it on, unlike the string overload below.
		/// </summary>
		private string ComposeAlterationXp(LocalizableText localizableName, int alteration)
		{
			return ComposeAlteration(localizableName.GetLocalizedText(), alterationTemplateXp, alteration);
		}

		private string ComposeAlterationXp(string statName, int alteration)
		{
			return ComposeAlteration(statName, alterationTemplateXp, alteration);
		}

		private string ComposeAlterationSimple(string statName, int alteration) 
		{
			return ComposeAlteration(statName, alterationTemplateSimple, alteration);
		}

		/// <summary>
		/// Every named message passes through here. For example, ComposeSword(0) returns an empty
		/// string without localizing the template, while a non-zero change fills NAME with the
		/// skill name and VAL with NumberToString(true) of the change.
		/// </summary>
		private string ComposeAlteration(string statName, LocalizableText alterationTemplate, int alteration) 
		{
			if(alteration == 0) { 
				return string.Empty;
			}

			// A new setter is created on each call, so parameters never carry over between
			// messages.
			var tpl = new LocalizationParameterSetter(alterationTemplate.GetLocalizedText());
			tpl.SetParam("NAME", statName);
			tpl.SetParam("VAL", alteration.NumberToString(true));
			return tpl.Text;
		}

		private string ComposeBaseAlterationAttribute(string attrName, int alteration)
		{
			return ComposeAlteration(attrName, alterationBaseTemplate, alteration);
		}

		private string ComposePotentialAlterationSkill(string skillName, int alteration)
		{
			return ComposeAlteration(skillName, alterationPotentialTemplate, alteration);
		}

		#endregion


		private void OnValidate() 
		{

		}
	}
}
