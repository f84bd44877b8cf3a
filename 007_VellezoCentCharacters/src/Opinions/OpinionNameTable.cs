/*
 * Inspector asset holding the localizable display names of the two opinions, caesar and troop.
 */
namespace Vellezo.Cent.Characters.Opinions
{
	using Vellezo.Cent.Localization;
	using UnityEngine;

	public class OpinionNameTable : ScriptableObject, IOpinionNameTable
	{
		[SerializeField] private LocalizableText caesar;
		[SerializeField] private LocalizableText troop;

		public LocalizableText Caesar { get { return this.caesar; } }

		public LocalizableText Troop { get { return this.troop; } }

		private void OnValidate()
		{
		}
	}
}
