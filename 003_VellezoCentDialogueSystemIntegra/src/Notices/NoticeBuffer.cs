/*
 * Collects notice texts in three lists and turns them into newline-joined strings. Pre and post
 * notices are emptied each time they are produced. Notices added ahead wait in their own list
 * until MoveNoticesFromAheadToNext moves them into the pre notices. None of the lists are
 * serialized, so their content lives only in memory.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Notices
{
    public class NoticeBuffer : ScriptableObject
    {
        [System.NonSerialized]
        private ICollection<string> preNotices = new List<string>();
        [System.NonSerialized]
        private ICollection<string> postNotices = new List<string>();
        [System.NonSerialized]
        private ICollection<string> preNoticesAhead = new List<string>();
        
        /// <summary>
        /// Counts every entry, including empty ones that ProduceNotices drops, so this can be true
        /// while the produced text is empty.
        /// </summary>
        public bool HasPrecedingNotices => preNotices.Count > 0;
        public bool HasPostNotices => postNotices.Count > 0;




        public void AddPreNotice(string notice) => preNotices.Add(notice);
        public void AddPreNoticeAhead(string notice) => preNoticesAhead.Add(notice);
        public void MoveNoticesFromAheadToNext()
        {
            foreach (var notice in preNoticesAhead)
            {
                preNotices.Add(notice);
            }
            preNoticesAhead.Clear();
        }

        public void AddPostNotice(string notice) => postNotices.Add(notice);

        public string ProducePreNotices() => ProduceNotices(preNotices);
        public string ProducePostNotices() => ProduceNotices(postNotices);



        #region mono
        private void Awake()
        {
            preNotices = new List<string>();
            postNotices = new List<string>();
        }
        #endregion
        
        /// <summary>
        /// Skips null or empty entries and puts a newline only between kept ones: for "a", "", "b"
        /// it returns "a" + NewLine + "b". The list is cleared either way, so a second call returns
        /// an empty string.
        /// </summary>
        private string ProduceNotices(ICollection<string> notices)
        {
            var sb = new StringBuilder();

            var sep = string.Empty;
            foreach (var notice in notices)
            {
                if (string.IsNullOrEmpty(notice) == false)
                {
                    sb.Append(sep);
                    sb.Append(notice);

                    sep = System.Environment.NewLine;
                }
            }

            notices.Clear();

            return sb.ToString();
        }
    }
}
