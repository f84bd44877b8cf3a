/*
 * Asset pairing two mini-happening sets: a deterministic set, run whenever conditions hold, and a
 * random set, drawn from by weight.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class MiniHappeningSets : ScriptableObject
	{
		[SerializeField]
		private MiniHappeningSet deterministic;

		[SerializeField]
		private MiniHappeningSet random;


		public MiniHappeningSet Deterministic
		{
			get { return deterministic; }
		}

		public MiniHappeningSet Random
		{
			get { return random; }
		}


		void OnValidate()
		{
		}
	}
}
