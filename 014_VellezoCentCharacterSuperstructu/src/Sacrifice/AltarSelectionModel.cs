/*
 * Tracks the deities chosen for an altar and keeps running totals of impetus bonus, price and
 * religion change. The first deity sets the totals to the base altar values from the
 * configuration. Each later deity adds a reduced share of those values plus its own increments,
 * and removing it subtracts that share again. Every successful change raises
 * DeitiesSelectionChanged.
 */
using Vellezo.Cent.Common.General;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class AltarSelectionModel : IAltarSelectionResult {

		private ISacrificeConfiguration settings;
		private ISacrificeCategory sacrificeAltar;
		private ErectedAltarsHistory previouslyBuiltAltars;
		private int impetusBonus;
		private int price;
		private int religionChange;
		private List<String> deityIds;

		public event EventHandler DeitiesSelectionChanged;

		public AltarSelectionModel(ErectedAltarsHistory previouslyBuiltAltars, ISacrificeConfiguration settings) {
			this.previouslyBuiltAltars = previouslyBuiltAltars;
			this.settings = settings;
			sacrificeAltar = settings.SacrificeAltar;
			deityIds = new List<string>();
			ResetConsequences();
		}

		public int ImpetusBonus => impetusBonus;

		public int Price => price;

		public int ReligionChange => religionChange;

		public IReadOnlyCollection<ErectedAltar> PreviouslyBuiltAltars => previouslyBuiltAltars.Altars;

		public int MaxDeitiesSelection => settings.MaxDeities;

		public IReadOnlyCollection<string> DeityIds => deityIds;

		/// <summary>
		/// Looking up an unknown id throws ArgumentException. It is caught and logged, and the
		/// list, the totals and the event are left untouched. Ids are not checked for duplicates.
		/// </summary>
		public void AddDeity(String deityId) {
			try {
				var deity = settings.Deities.GetById(deityId);
				// For the first deity, the totals become the base altar values plus the deity's
				// own impetus and price increments; religion stays at the base increment.
				if (deityIds.Count == 0) {
					SetConsequencesToBasicAltar();
					impetusBonus += deity.FurtherImpetus;
					price += deity.PriceIncrement;
				} else {
					SetConsequencesForAdditionalDeity(deity);
				}
				deityIds.Add(deityId);
				DeitiesSelectionChanged?.Invoke(this, null);
			} catch (ArgumentException) {
				Debug.LogWarning($"Deity with id {deityId} could not be found.");
			}
		}

		/// <summary>
		/// Returns silently if the id is not in the list. Emptying the list zeroes all totals;
		/// otherwise the removed deity's additional share is subtracted.
		/// </summary>
		public void RemoveDeity(String deityId) {
			if (!deityIds.Remove(deityId)) {
				return;
			}
			var deity = settings.Deities.GetById(deityId);
			if (deityIds.Count == 0) {
				ResetConsequences();
			}
			if (deityIds.Count >= 1) {
				RemoveConsequencesForAdditionalDeity(deity);
			}
			DeitiesSelectionChanged?.Invoke(this, null);
		}

		public void RemoveAllDeities() {
			deityIds.Clear();
			ResetConsequences();
			DeitiesSelectionChanged?.Invoke(this, null);
		}

		private void ResetConsequences() {
			impetusBonus = 0;
			price = 0;
			religionChange = 0;
		}

		private void SetConsequencesToBasicAltar() {
			impetusBonus = sacrificeAltar.ImpetusBonus;
			price = sacrificeAltar.Price;
			religionChange = sacrificeAltar.ReligionIncrement;
		}

		private void SetConsequencesForAdditionalDeity(IAltarDeity deity) {
			impetusBonus += GetImpetusForAdditionalDeity(deity);
			price += GetPriceForAdditionalDeity(deity);
			religionChange += GetReligionForAdditionalDeity(deity);
		}

		private void RemoveConsequencesForAdditionalDeity(IAltarDeity deity) {
			impetusBonus -= GetImpetusForAdditionalDeity(deity);
			price -= GetPriceForAdditionalDeity(deity);
			religionChange -= GetReligionForAdditionalDeity(deity);
		}

		/// <summary>
		/// Uses integer division: base impetus 10, divisor 4 and FurtherImpetus 3 give 10 / 4 + 3 =
		/// 2 + 3 = 5.
		/// </summary>
		private int GetImpetusForAdditionalDeity(IAltarDeity deity) {
			return sacrificeAltar.ImpetusBonus / settings.AdditionalDeityDivisorImpetus + deity.FurtherImpetus;
		}

		private int GetPriceForAdditionalDeity(IAltarDeity deity) {
			return sacrificeAltar.Price / settings.AdditionalDeityDivisorPrice + deity.PriceIncrement;
		}

		/// <summary>
		/// Religion has no per-deity term, only the divided base increment.
		/// </summary>
		private int GetReligionForAdditionalDeity(IAltarDeity deity) {
			return sacrificeAltar.ReligionIncrement / settings.AdditionalDeityDivisorReligion;
		}

	}
}
