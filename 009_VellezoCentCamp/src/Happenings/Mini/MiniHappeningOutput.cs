/*
 * Record of one mini-happening as shown to the player. The heading and description are fixed at
 * construction, and consequence texts are appended afterwards in arrival order. Consequences
 * exposes the live list as read-only.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class MiniHappeningOutput
	{
		private string heading;
		private string description;
		private List<string> consequences;


		public MiniHappeningOutput(string heading, string description)
		{
			this.heading = heading;
			this.description = description;
			consequences = new List<string>();
		}


		public string Heading
		{
			get { return heading; }
		}

		public string Description
		{
			get { return description; }
		}

		public IReadOnlyCollection<string> Consequences
		{
			get { return consequences; }
		}


		public void AddConsequence(string consequence)
		{
			consequences.Add(consequence);
		}
	}
}
