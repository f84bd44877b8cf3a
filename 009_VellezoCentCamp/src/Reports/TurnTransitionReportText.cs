using System.Collections.Generic;

using System.Linq;

namespace Vellezo.Cent.Camp.Reports
{
	///<summary>
	///Holds the text from all turn transition reports preformatted for the UI
	///</summary>
	public class TurnTransitionReportText
	{
		/// <summary>
		/// Any of these fields may be null; the getters below turn null into an empty array so
		/// callers can check Count without a null test.
		/// </summary>
		private IReadOnlyCollection<string> statChangesText;

		private IReadOnlyCollection<string> stabilityApplicationText;

		private IReadOnlyCollection<string> payText;



		///<summary> The text from the character attribute change reports </summary>
		public IReadOnlyCollection<string> StatChangesText
		{
			// Allocates a new empty array on each read while the field is null, so repeated reads
			// never share an instance.
			get => statChangesText ?? Enumerable.Empty<string>().ToArray();
			set => statChangesText = value;
		}

		///<summary> The text describing the application of stability, if enabled </summary>
		public IReadOnlyCollection<string> StabilityApplicationText
		{
			get => stabilityApplicationText ?? Enumerable.Empty<string>().ToArray();
			set => stabilityApplicationText = value;
		}

		///<summary> The text describing the pay the player receives </summary>
		public IReadOnlyCollection<string> PayText
		{
			get => payText ?? Enumerable.Empty<string>().ToArray();
			set => payText = value;
		}
	}
}
