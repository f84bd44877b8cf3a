/*
 * Keeps a rolling history of earlier conversation lines in a TMP text. Each prepared line is held
 * back in lastLinePrepared and is only added when the next line arrives, so the line now being
 * spoken never appears in the history. Player lines are colored before being stored. The history
 * is trimmed to maxLines and wiped whenever a conversation starts or ends.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using PixelCrushers.DialogueSystem;
using System;
using System.Text;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.TextDisplay.UI
{
    public class PreviousTextDisplay : MonoBehaviour
    {
        [SerializeField] private ConversationBroadcaster lineBroadcaster;
        [SerializeField]
        [Tooltip("The control showing the previous lines")]
        private TMP_Text txtPreviousLines;
        [SerializeField]
        [Tooltip("Max amount of previous lines shown")]
        private int maxLines;

        [Header("Colors")]
        [SerializeField] private SharedColor playerLineColor;

        [SerializeField] private TextColorConverter textColorant;

        private StringBuilder sbPreviousText = new StringBuilder();
        private string lastLinePrepared;
        /// <summary>
        /// Number of lines in sbPreviousText, capped at maxLines.
        /// </summary>
        private int numAccumulatedLines;

        private void Awake()
        {
            lineBroadcaster.ConversationLinePrepared += LineBroadcaster_ConversationLinePrepared;
            lineBroadcaster.ConversationStarted += LineBroadcaster_ConversationStarted;
            lineBroadcaster.ConversationEnded += LineEndBroadcaster_ConversationEnded;
        }

        private void OnDestroy()
        {
            lineBroadcaster.ConversationLinePrepared -= LineBroadcaster_ConversationLinePrepared;
            lineBroadcaster.ConversationStarted -= LineBroadcaster_ConversationStarted;
            lineBroadcaster.ConversationEnded -= LineEndBroadcaster_ConversationEnded;
        }

        private void LineBroadcaster_ConversationLinePrepared(object sender, Subtitle subtitle)
        {
            // An empty or whitespace line is neither added nor counted toward numAccumulatedLines.
            if (!string.IsNullOrWhiteSpace(lastLinePrepared))
            {
                sbPreviousText.AppendLine(lastLinePrepared);
                // Trimming happens after the append and before the text is shown.
                if (this.numAccumulatedLines < maxLines)
                {
                    this.numAccumulatedLines++;
                }
                else
                {
                    // At the cap, the oldest line is dropped by removing everything up to and
                    // including the first newline; the search also ends at the "\r\n" that
                    // AppendLine writes on some platforms. With maxLines 2, lines A and B raise
                    // the count to 2, then C is appended and A removed, leaving B and C.
                    this.sbPreviousText.Remove(0, this.sbPreviousText.ToString().IndexOf("\n") + 1);
                }
                txtPreviousLines.text = sbPreviousText.ToString();
            }
            lastLinePrepared = subtitle.formattedText.text;
            // Blank player lines are not colored, so they stay blank and the check above still
            // skips them.
            if (subtitle.speakerInfo.IsPlayer && !string.IsNullOrWhiteSpace(lastLinePrepared))
            {
                lastLinePrepared = textColorant.ColorText(lastLinePrepared, playerLineColor.Color);
            }
        }

        private void LineBroadcaster_ConversationStarted(object sender, EventArgs e)
        {
            ResetPreviousLines();
        }

        private void LineEndBroadcaster_ConversationEnded(object sender, EventArgs e)
        {
            ResetPreviousLines();
        }

        /// <summary>
        /// Clears the history and lastLinePrepared on conversation start and end.
        /// </summary>
        private void ResetPreviousLines()
        {
            sbPreviousText.Clear();
            txtPreviousLines.text = string.Empty;
            numAccumulatedLines = 0;
            lastLinePrepared = null;
        }

        private void OnValidate()
        {
        }
    }
}
