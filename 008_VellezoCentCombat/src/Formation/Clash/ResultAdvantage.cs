using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     The result of an Advantage Clash
	/// </summary>
	/// <remarks>
	///     An Advantage Clash is the normal and default form of clash. The amount of successful attempts
	///         is determined by the rolls, in turn influenced by the CSK and DSP modifiers. Cohesive damage is also
	///         done if successes are achieved in response to the relation between such modifiers as well as the gaps in
	///         Cohesion of the formations.
	/// </remarks>
	public class ResultAdvantage : ClashResult
	{
		/// <summary>
		/// The advantage result adds only a success count on top of the base result.
		/// </summary>
		public ResultAdvantage(IEnumerable<RollResult> rolls, EndOfTurnConsequenceSet endOfTurnConsequences) : base(rolls, endOfTurnConsequences)
		{
		}

		/// <summary>
		///     The total amount of successful rolls of the Clash. It ranges from 
		///         zero to <see cref="IClashConfiguration.AdvantageRepetitions"/>
		/// </summary>
		public int SuccessfulAdvantages
		{
			// Computed on every access rather than cached.
			get => rolls.Where(r => r.IsSuccessful).Count();
		}
	}
}
