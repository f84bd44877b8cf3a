/*
 * Serves both the century overview and the person overview, forwarding the name, attributes,
 * skills, fatigue and morale to their sub-displays. Fatigue and morale are loaded into displays
 * that must be unloaded later. Two flags record which of them were loaded, so OnDestroy unloads
 * only those.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.GlobalVars;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class EntityOverviewDisplay : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtName = null;
		[SerializeField]
		private AttributesProgressionView attributesDisplay = null;
		[SerializeField]
		private SkillsProgressionView skillsDisplay = null;
		[SerializeField]
		private FatigueDisplay fatigueDisplay = null;
		[SerializeField]
		private MoraleDisplay moraleDisplay = null;
		[SerializeField]
		private MoraleStabilityDisplay stabilityDisplay = null;

		/// <summary>
		/// Guards the two init flags together with the load and unload calls, so a load and
		/// OnDestroy never interleave on the flags.
		/// </summary>
		private readonly object locker = new object();

		private bool isMoraleInit;
		private bool isFatigueInit;

		public void DisplayName(string entityName)
		{
			txtName.SetText(entityName);
		}

		public void DisplayAttributes(IAttributeSetLevelable levelableAttributes, IAttributeSet effectiveAttributes)
		{
			attributesDisplay.DisplayAttributes(levelableAttributes, effectiveAttributes);
		}

		public void DisplaySkills(ISkillSetLevelable skills)
		{
			skillsDisplay.DisplaySkills(skills);
		}

		public void DisplayCenturySkills(ICenturySkillSetLevelable skills)
		{
			skillsDisplay.DisplayCenturySkills(skills);
		}

		public void DisplayFatigue(Fatigue fatigue)
		{
			lock (locker)
			{
				fatigueDisplay.LoadFatigue(fatigue);
				isFatigueInit = true;
			}
		}

		public void DisplayMorale(Morale morale, Stability moraleStability)
		{
			lock (locker)
			{
				moraleDisplay.LoadMorale(morale);
				// The stability display gets the raw stability Value and its effect on this
				// morale. The effect is computed by EffectOnMorale once, when this method runs.
				stabilityDisplay.DisplayStability(moraleStability.Value, moraleStability.EffectOnMorale(morale));
				isMoraleInit = true;
			}
		}

		private void OnDestroy()
		{
			lock (locker)
			{
				if (isMoraleInit)
				{
					moraleDisplay.UnloadMorale();
				}
				if (isFatigueInit)
				{
					fatigueDisplay.UnloadFatigue();
				}
			}
		}

		private void OnValidate()
		{
		}
	}
}
