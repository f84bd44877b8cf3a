namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory
{
    using Vellezo.Cent.Common.UI.Fading;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Shows the user a year of his history. Will show as empty if the YEar is not visualized yet.
    /// </summary>
    public class ResumeYear : MonoBehaviour
    {
        [SerializeField]
        private TMPro.TMP_Text txtRank = null;

        [SerializeField]
        private Image pnlHighlight = null;

        [SerializeField]
        private PlainFader fader = null;

        /// <summary>
        /// Update the visualization with the current rank
        /// </summary>
        /// <param name="rank">The name associated to the rank</param>
        public void SetRank(string rank)
        {
            this.txtRank.text = rank;
        }

        /// <summary>
        /// Set as highlighted means this is the next year selectable by the user.
        /// Light the UI to make him notice it.
        /// </summary>
        /// <param name="highlight">if true, the ResumeYear will be visualized as the next ranking step</param>
        public void SetHighlight(bool highlight)
        {
            // Showing fades in through a coroutine, while hiding is immediate, so a year can
            // switch instantly off but fade on.
            if (highlight)
            {
                // StartCoroutine needs this object active; each true call starts another fade even
                // if one is running.
                this.StartCoroutine(this.fader.Show());
            }
            else
            {
                this.fader.InstantHide();
            }
        }

        private void OnValidate()
        {
            return;
        }
    }
}
