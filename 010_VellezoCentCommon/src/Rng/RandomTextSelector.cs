using Vellezo.Cent.Localization;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Common.Rng
{
    /// <summary>
    /// Editor-created list of localizable texts from which one text is returned localized, either
    /// at random through the global generator or always the first.
    /// </summary>
    [CreateAssetMenu(fileName = "Random Text", menuName = "Vellezo/Random/Text Selector")]
    public class RandomTextSelector : ScriptableObject
    {
        [SerializeField]
        private List<LocalizableText> availableTexts;

        public string GetRandomText()
        {
            // The int RollInterval includes Count - 1. An empty list yields index 0, and the
            // indexer then throws.
            int index = RandomLocator.RandomGenerator.RollInterval(0, availableTexts.Count - 1);
            return availableTexts[index].GetLocalizedText();
        }

        public string GetFirstText()
        {
            // First throws on an empty list.
            return availableTexts.First().GetLocalizedText();
        }

        private void OnValidate()
        {
        }
    }
}
