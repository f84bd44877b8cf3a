/*
 * Holds a fixed collection of ability tiers, passes each character-created count on to every
 * tier's quantity, and looks up a tier by its settings id.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
	public class AbilityGeneration
	{
		IReadOnlyCollection<AbilityTier> tiers;

		public AbilityGeneration(IReadOnlyCollection<AbilityTier> tiers)
		{
			this.tiers = tiers;
		}

		public IEnumerable<AbilityTier> Tiers => tiers;
		
		public void CountCharacterCreated()
		{
			foreach (var tier in tiers)
			{
				tier.Quantity.CountCharacterCreated();
			}
		}

		/// <summary>
		/// Returns null when no tier's settings id matches; with duplicate ids, the first one in
		/// collection order wins.
		/// </summary>
		public AbilityTier GetTierById(string id)
		{
			return tiers.FirstOrDefault(t => t.TierSettings.Id == id);
		}
	}
}
