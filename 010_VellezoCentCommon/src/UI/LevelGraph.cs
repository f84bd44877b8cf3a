using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Displays a line with an indicator showing a value between
    /// <see cref="levelMin"/> and <see cref="levelMax"/>,
    /// a positive value appears in the right half of the line,
    /// a negative value appears in the left half
    /// </summary>
    public class LevelGraph : MonoBehaviour
    {
        [SerializeField, Tooltip("Represents a positive level that has been reached")]
        private Image imgPositivePrefab;
        [SerializeField, Tooltip("Represents a yet unreached positive level")]
        private Image imgPositiveEmptyPrefab;
        [SerializeField, Tooltip("Represents a negative level that has been reached")]
        private Image imgNegativePrefab;
        [SerializeField, Tooltip("Represents a yet unreached negative level")]
        private Image imgNegativeEmptyPrefab;

        [Space]
        [SerializeField] private ContainerTransform positiveContainer;
        [SerializeField] private ContainerTransform negativeContainer;

        [SerializeField] private int levelMin;
        [SerializeField] private int levelMax;

        /// <summary>
        /// Changes the depiction of the graph to represent the value given
        /// </summary>
        /// <param name="level">Level achieved</param>
        public void SetLevel(int level)
        {
            positiveContainer.ClearContainer();
            negativeContainer.ClearContainer();

            // Levels outside the range are clamped first, so a level of 9 with a maximum of 5
            // draws 5 filled marks.
            level = Mathf.Clamp(level, levelMin, levelMax);

            for (int i = 1; i <= level; ++i)
            {
                Instantiate(imgPositivePrefab, positiveContainer.Transform);
            }
            // Empty positive marks start at 1, so level 3 with a maximum of 5 draws 3 filled and 2
            // empty marks.
            for (int i = Mathf.Max(1, level + 1); i <= levelMax; ++i)
            {
                Instantiate(imgPositiveEmptyPrefab, positiveContainer.Transform);
            }

            // Filled negative marks run from -1 down to the level, so level 0 draws none on either
            // side.
            for (int i = -1; i >= level; --i)
            {
                Instantiate(imgNegativePrefab, negativeContainer.Transform);
            }
            // Empty negative marks start at -1, so level -2 with a minimum of -4 draws 2 filled
            // and 2 empty marks.
            for (int i = Mathf.Min(-1, level - 1); i >= levelMin; --i)
            {
                Instantiate(imgNegativeEmptyPrefab, negativeContainer.Transform);
            }
        }

        private void OnValidate()
        {
        }
    }
}
