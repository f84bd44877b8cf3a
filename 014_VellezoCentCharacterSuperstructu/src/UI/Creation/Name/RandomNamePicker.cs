/*
 * Fills a NameInput with a random localized name when the picker button is clicked. Keys come from
 * nameAccessor. The last picks are kept in lastPickedKeys, sized by sameValueInterval, and a key
 * from that list is rerolled while any other key is available. The chosen key is recorded,
 * localized through LocalizableText, and fed to the input.
 */
using Vellezo.Cent.Common.Collections;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Localization.Names;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name
{
	public class RandomNamePicker : MonoBehaviour
	{
		[Header("Controls")]
		[SerializeField]
		private NameInput nameInput;
		[SerializeField]
		private Button btnPicker;

		[Header("Names")]
		[SerializeField]
		private NameListAccessor nameAccessor;

		[Header("Constraints")]
		[SerializeField]
		[Tooltip("How many names must be picked randomly before the same can appear again")]
		private int sameValueInterval;

		private LimitedSizeList<string> lastPickedKeys;

		private void Awake()
		{
			btnPicker.onClick.AddListener(PickName);
			// The capacity is read once here, so changing sameValueInterval later has no effect on
			// this list.
			lastPickedKeys = new LimitedSizeList<string>(sameValueInterval);
		}

		private void PickName()
		{
			System.Collections.Generic.IEnumerable<string> allKeys = nameAccessor.AvailableNames.GetNameKeys();
			// Count, and later ElementAt and Any, each enumerate allKeys.
			int count = allKeys.Count();
			if(count == 0)
			{
				Debug.LogWarning("No names available in " + this.name);
				return;
			}

			string key = string.Empty;
			// Computed once before the loop. If every key is recent, the loop condition becomes
			// false and ends after one roll.
			bool anyFresh = allKeys.Any(k => !lastPickedKeys.Contains(k));
			// Rerolls until a key outside the recent list comes up; if the interval is at least
			// the number of names, every key is recent and the first roll is kept.
			do
			{
				// For keys A, B and C with A and B recent, the loop repeats until index 2 (C) is
				// rolled.
				int index = Vellezo.Cent.Common.Rng.RandomLocator.RandomGenerator.RollInterval(0, count - 1);
				key = allKeys.ElementAt(index);
			} while(anyFresh && lastPickedKeys.Contains(key));
			
			lastPickedKeys.Add(key);

			LocalizableText localizableName = new LocalizableText(key);
			// FeedName also raises NameChangeFinished, so listeners receive the picked name.
			nameInput.FeedName(localizableName.GetLocalizedText());
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
