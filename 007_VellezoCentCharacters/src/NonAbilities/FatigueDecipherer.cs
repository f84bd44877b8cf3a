/*
 * Maps a fatigue level to the modifier and localized description of the matching tier in the
 * assigned tier settings asset.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using UnityEngine;

	public class FatigueDecipherer : ScriptableObject
	{
		[SerializeField] private StatTierSettings settings;

		public int GetFatigueModifier(int fatigueLevel)
		{
			return this.GetTier(fatigueLevel).Modifier;
		}

		public string GetFatigueDescription(int fatigueLevel)
		{
			return this.GetTier(fatigueLevel).GetLocalizedDescription();
		}

		private StatTier GetTier(int fatigueLevel)
		{
			return this.settings.GetTier(fatigueLevel);
		}

		private void OnValidate()
		{
		}
	}
}
