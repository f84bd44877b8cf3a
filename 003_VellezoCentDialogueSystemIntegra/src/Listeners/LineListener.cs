using Vellezo.Cent.DialogueSystemIntegration.Notices;

using PixelCrushers.DialogueSystem;

using System;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Listeners
{
    public class LineListener : MonoBehaviour
    {
        private string noticeSeparator = Environment.NewLine + Environment.NewLine;

        [SerializeField] private NoticeBuffer noticeBuffer;
        [SerializeField] private ConversationBroadcaster lineBroadcaster;

        // Called by dialogue system
        private void OnConversationLine(Subtitle subtitle)
        {
            if (noticeBuffer.HasPrecedingNotices)
                subtitle.formattedText.text = noticeBuffer.ProducePreNotices() + NoticeSeparator(subtitle) + subtitle.formattedText.text;
            if (noticeBuffer.HasPostNotices)
                subtitle.formattedText.text += NoticeSeparator(subtitle) + noticeBuffer.ProducePostNotices();
            noticeBuffer.MoveNoticesFromAheadToNext();
            subtitle.formattedText.text += Environment.NewLine;
            lineBroadcaster.OnConversationLinePrepared(subtitle);
        }

        // Called by dialogue system
        private void OnConversationLineEnd(Subtitle subtitle)
        {
            lineBroadcaster.OnConversationLineEnd(subtitle);
        }

        private string NoticeSeparator(Subtitle subtitle)
        {
            return !string.IsNullOrWhiteSpace(subtitle.formattedText.text) ? noticeSeparator : string.Empty;
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (noticeBuffer == null)
                Debug.LogWarning("noticeBuffer collaborator not setup");
            if (lineBroadcaster == null)
                Debug.LogWarning("lineBroadcaster collaborator not setup");
#endif
        }
    }
}
