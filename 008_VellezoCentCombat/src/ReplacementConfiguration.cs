/*
 * Inspector-set delay in rounds before a replacement, read through IReplacementConfiguration; the
 * value is not range-checked.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat
{
	public class ReplacementConfiguration : ScriptableObject, IReplacementConfiguration
	{
		[Tooltip("How Many rounds before the replacement")]
		[SerializeField]
		private int delay;

		public int Delay => delay;
		
		private void OnValidate()
		{
		}
	}
}
