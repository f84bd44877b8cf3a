using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Commitments
{
    /// <summary>
    /// Displays the current Commitment of both Battalions participating in the Clash.
    /// </summary>
    public class CommitmentDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtCommitmentPlayer;
        
        [SerializeField]
        private TMP_Text txtCommitmentEnemy;

        [Space]
        [SerializeField, Tooltip("Stores the current Commitment of the Player's Formation for other components to use")]
        private CommitmentCarrier carrierPlayer;

        [SerializeField, Tooltip("Stores the current Commitment of the Enemy Formation for other components to use")]
        private CommitmentCarrier carrierEnemy;

        [Space]
        [SerializeField]
        private LocalizableText unsetCommitment;
        
        
        /// <summary>
        /// Sets the Commitment displayed for the Player
        /// </summary>
        /// <param name="commitment">The commitment to be displayed</param>
        public void SetCommitmentPlayer(ICommitment commitment)
        {
            // The text and the carrier are updated together, so the visible description and the
            // Commitment read by other components stay in step.
            SetCommitment(commitment, txtCommitmentPlayer);
            carrierPlayer.Commitment = commitment;
        }
        
        /// <summary>
        /// Sets the Commitment displayed for the Enemy
        /// </summary>
        /// <param name="commitment">The commitment to be displayed</param>
        public void SetCommitmentEnemy(ICommitment commitment)
        {
            SetCommitment(commitment, txtCommitmentEnemy);
            carrierEnemy.Commitment = commitment;
        }

        /// <summary>
        /// Until a Commitment is set, both sides show the same localized placeholder text.
        /// </summary>
        private void Awake()
        {
            string unsetCommitmentText = unsetCommitment.GetLocalizedText();
            txtCommitmentPlayer.SetText(unsetCommitmentText);
            txtCommitmentEnemy.SetText(unsetCommitmentText);
        }

        /// <summary>
        /// The commitment must not be null; only its Description is shown.
        /// </summary>
        private void SetCommitment(ICommitment commitment, TMP_Text txtCommitment)
        {
            txtCommitment.text = commitment.Description;
        }

        private void OnValidate() { }
    }
}
