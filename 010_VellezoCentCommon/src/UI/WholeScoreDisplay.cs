using UnityEngine;
using TMPro; //TMP_Text
using Vellezo.Cent.Common.Utils;   //ReadableValue
using Vellezo.Cent.Common.General; //MinMaxInt

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of a score display (value between 0 and 1 rounded to the nearest whole number), with a text and a filling slider, which uses a SliderDouble child for its graphic element
    /// </summary>
    public class WholeScoreDisplay : MonoBehaviour
    {
        /// <summary>
        /// The max value of the display
        /// </summary>
        public int MaxValue { get { return doubleSldScore.MaxValue; } }
        /// <summary>
        /// The minumum value of the display
        /// </summary>
        public int MinValue { get { return doubleSldScore.MinValue; } }

        [SerializeField]
        private TMP_Text txtScore;
        [SerializeField]
        private SliderDouble doubleSldScore;

        /// <summary>
        /// Sets the range of the display, setting up its sliders accordingly
        /// </summary>
        /// <param name="rangeAllowed">The range of the display</param>
        public void InitRange(MinMaxInt rangeAllowed)
        {
            // Min and max are forwarded from the range; the true flag is passed to
            // SliderDouble.Init unchanged.
            doubleSldScore.Init(rangeAllowed.Min, rangeAllowed.Max, true);
        }
        /// <summary>
        /// Displays a score in the display
        /// </summary>
        /// <param name="score">The score to show</param>
        public void DisplayScore(int score)
        {
            // The score text always carries a sign through the true flag, while the slider
            // receives the raw number.
            txtScore.SetText(ReadableValue.NumberToString(score, true));
            doubleSldScore.SetValue(score);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtScore, doubleSldScore);
        }

        #endregion

    }
}
