/*
 * Turns the outcome of each lull action into the localized lines shown to the player, with one
 * method per action. Each method takes a template from the serialized LullMessageSet and fills
 * named placeholders through LocalizationParameterSetter. The list methods return their lines in
 * display order as a new list. Rest and front restore each give a single string.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

/// <summary>
/// Class managing the final step of a Lull: renders the appropriate messages
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Lull.Messages
{
	public class LullMessageCreator : MonoBehaviour
	{
		/// <summary>
		/// Must be assigned in the inspector, because every method reads its templates from it.
		/// </summary>
		[SerializeField] private LullMessageSet messages = default;

		public string RestMessage()
		{
			return messages.RestEffect;
		}

		public string FrontRestoreMessage()
		{
			return messages.FrontEffect;
		}

		/// <summary>
		/// Gives two lines: the fixed rotate text, then the damage template with DAMAGE set to the
		/// result's cohesion loss.
		/// </summary>
		public IEnumerable<string> RotateMessages(RotateResult result)
		{
			var messages = new List<string>();

			messages.Add(this.messages.RotateRoman);

			var damageMessage = new LocalizationParameterSetter(this.messages.RotateDamage);
			damageMessage.SetParam("DAMAGE", result.CohesionLoss);
			messages.Add(damageMessage.Text);

			return messages;
		}

		public IEnumerable<string> RotateAbortedMessages()
		{
			var messages = new List<string>();
			messages.Add(this.messages.RotateImpossible);
			return messages;
		}

		/// <summary>
		/// Lines come in a fixed order: description, the range from LowerLimit to UpperLimit, an
		/// optional boost line, an optional halving line, then the amount actually recovered. The
		/// result is three to five lines; a Boost of 0 or below leaves out the boost line.
		/// </summary>
		public IEnumerable<string> EncourageMessages(EncourageResult result)
		{
			var messages = new List<string>();

			messages.Add(this.messages.EncourageDescription);

			// Range of possible outcomes
			var rangeMessage = new LocalizationParameterSetter(this.messages.EncourageRange);
			rangeMessage.SetParam("PAR1", result.LowerLimit);
			rangeMessage.SetParam("PAR2", result.UpperLimit);
			messages.Add(rangeMessage.Text);

			// Boost message
			if (result.Boost > 0)
			{
				var boostMessage = new LocalizationParameterSetter(this.messages.EncourageBoost);
				// The boost goes through ReadableValue.NumberToString, while the recovered amount
				// below is set as is.
				boostMessage.SetParam("ALTERATION", ReadableValue.NumberToString(result.Boost, true));
				messages.Add(boostMessage.Text);
			}

			// Halving message
			if (result.IsHalved)
			{
				messages.Add(this.messages.EncourageHalving);
			}

			// Effective outcome
			var effectMessage = new LocalizationParameterSetter(this.messages.EncourageEffect);
			effectMessage.SetParam("ALTERATION", result.RecoveredQuantity);
			messages.Add(effectMessage.Text);

			return messages;
		}

		/// <summary>
		/// Reuses the group encourage's effect template, so individual and group encourage show the
		/// recovered amount the same way.
		/// </summary>
		public IEnumerable<string> IndividualEncourageMessages(IndividualEncourageResult result)
		{
			var messages = new List<string>();

			var title = new LocalizationParameterSetter(this.messages.IndividualEncourageDescription);
			title.SetParam("PAR1", result.CharacterName);
			messages.Add(title.Text);

			var effectMessage = new LocalizationParameterSetter(this.messages.EncourageEffect);
			effectMessage.SetParam("ALTERATION", result.AmountRestored);
			messages.Add(effectMessage.Text);

			return messages;
		}

		public IEnumerable<string> RecompactMessages(RecompactResult result)
		{
			var messages = new List<string>();

			messages.Add(this.messages.RecompactDescription);

			// Range of possible outcomes
			var rangeMessage = new LocalizationParameterSetter(this.messages.RecompactRange);
			rangeMessage.SetParam("PAR1", result.LowerLimit);
			rangeMessage.SetParam("PAR2", result.UpperLimitPrimary);
			messages.Add(rangeMessage.Text);

			if (result.HasSecondary)
			{
				// A secondary boost of 0 or above uses the normal template, and a boost below 0
				// uses the negative one. For example, a boost of -2 picks
				// RecompactSecondaryRangeNegativeBoost. Either template gets the shared lower
				// limit, the total upper limit and the formatted boost.
				var secondaryMessageText = result.SecondaryComponents.SecondaryBoost >= 0
					? this.messages.RecompactSecondaryRange : this.messages.RecompactSecondaryRangeNegativeBoost;
				var secondaryMessage = new LocalizationParameterSetter(secondaryMessageText);
				secondaryMessage.SetParam("PAR1", result.LowerLimit);
				secondaryMessage.SetParam("PAR2", result.UpperLimitTotal);
				secondaryMessage.SetParam("PAR3",
					ReadableValue.NumberToString(result.SecondaryComponents.SecondaryBoost, true));
				messages.Add(secondaryMessage.Text);
			}

			// Message about effective outcome
			var effectMessage = new LocalizationParameterSetter(this.messages.RecompactEffect);
			effectMessage.SetParam("ALTERATION", result.RecoveredQuantity);
			messages.Add(effectMessage.Text);

			return messages;
		}

		private void OnValidate() { }
	}
}
