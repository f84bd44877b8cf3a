/*
 * An IStressReader that always reports zero stress.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
	public class StressReaderNull : IStressReader
	{
		public int CurrentStress => 0;
	}
}
