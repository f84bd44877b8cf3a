/*
 * Designer-edited asset describing one intensity level: its number, the training slots needed to
 * reach it from the level below, and a localizable description.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class Intensity : ScriptableObject, IIntensity
    {
        [SerializeField]
        int level;

        [SerializeField]
        [Tooltip("How many training slots are required to reach this level of intensity from the level below")]
        int cost;

        [SerializeField]
        LocalizableText description;

        public int Level => level;
        public int Cost => cost;
        /// <summary>
        /// The text is localized again on every read.
        /// </summary>
        public string Description => description.GetLocalizedText();

        void OnValidate()
        {
        }
    }
}
