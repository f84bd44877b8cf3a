using Vellezo.Cent.Common.Collections;
using Vellezo.Cent.Common.Settings;
using Vellezo.Cent.Common.UnityExtentions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// UI container that allows to publish <see cref="LogMessage"/>s adorned with <see cref="LogPublishingConfiguration"/>
    /// and that automatically removes older messages and destroys their gameobject when a <see cref="logSize"/> is exceeded
    /// </summary>
    public class LogPublisher : MonoBehaviour
    {
        [SerializeField] private LogMessage logMsgPrefab;
        [Space(10)]
        [SerializeField] private ContainerTransform container;
        [Space(10)]
        [SerializeField, Tooltip("How many messages are kept in memory")] 
        private int logSize;
        [SerializeField] private LogPublishingConfiguration settings;
        
        private LimitedSizeList<LogMessage> logMessages;

        /// <summary>
        /// Iterates over the <paramref name="log"/> and starts a coroutine to publish in the UI
        /// and adorns each entry with a <see cref="LogMessage"/> to display informative text
        /// </summary>
        /// <param name="log">The text to be displayed</param>
        /// <param name="emptyLineEnd">Indicates whether to display an empty line at the end of <paramref name="log"/></param>
        /// <returns>Outer coroutine for the published log and for the empty line coroutine</returns>
        public IEnumerator Publish(IEnumerable<string> log, bool emptyLineEnd = true)
        {
            // Nothing is published for an empty log or one with only blank lines, so no trailing
            // empty line appears either.
            if (log.Count() > 0)
            {
                if (log.Any(l => !string.IsNullOrWhiteSpace(l)))
                {
                    yield return StartCoroutine(CreateLogMsg(log));
                    if (emptyLineEnd)
                    {
                        // The empty line waits until every message has been created.
                        yield return StartCoroutine(PublishEmptyLine());
                    }
                }
            }
        }

        /// <summary>
        /// Remove all currently published log messages
        /// from the UI, note that this container still
        /// publishes new messages after being cleared
        /// </summary>
        public void Clear()
        {
            // Stopping coroutines first prevents messages that are still waiting from appearing
            // after the clear.
            StopAllCoroutines();
            // The list is cleared before the container so the messages are destroyed once, by the
            // container.
            logMessages.Clear();
            container.ClearContainer();
        }

        /// <summary>
        /// Publishes a <see cref="LogMessage"/> that just contains the empty string
        /// </summary>
        /// <returns>The coroutine for this process</returns>
        public IEnumerator PublishEmptyLine()
        {
            int currentMessages = logMessages.Count();
            if (currentMessages == 0)
            {
                yield break;
            }
            // Skips adding a second blank line right after one, so empty separators never stack.
            if (string.IsNullOrWhiteSpace(logMessages.Last()?.CurrentText))
            {
                yield break;
            }
            // A single space is used, since CreateLogMsg skips empty strings and this line still
            // has to show.
            yield return StartCoroutine(CreateLogMsg(" ", settings.SubEntryPause));
        }

        /// <summary>
        /// Primes the call to CreateLogMsg that instantiates LogMessage prefabs from
        /// </summary>
        /// <param name="multiMessage">Simulatiously instantiated messages</param>
        /// <returns>The IEnumerator to wait for</returns>
        private IEnumerator CreateLogMsg(IEnumerable<string> multiMessage)
        {
            // The first message waits the entry pause and the rest wait the shorter sub-entry
            // pause.
            float pause = settings.EntryPause;
            foreach (string message in multiMessage)
            {
                yield return StartCoroutine(CreateLogMsg(message, pause));
                pause = settings.SubEntryPause;
            }
        }

        /// <summary>
        /// Instantiates a log message from a prefab and notifies of the its existence
        /// </summary>
        /// <param name="message">The text to display</param>
        /// <param name="pause">The time to wait before instantiating the log message</param>
        /// <returns>The IEnumerator to wait for</returns>
        private IEnumerator CreateLogMsg(string message, float pause)
        {
            // Null and empty entries are skipped without any pause; whitespace is still published.
            if (string.IsNullOrEmpty(message))
            {
                yield break;
            }

            // The pause comes before instantiation, so the delay is felt between messages.
            yield return new WaitForSeconds(pause);

            LogMessage logMessage = Instantiate(logMsgPrefab, container.Transform);
            logMessage.SetText(message);

            // When the list is full, adding removes the oldest message, and ItemRemoved then
            // destroys its GameObject.
            logMessages.Add(logMessage);
        }

        private void Awake()
        {
            // The list has to exist before Publish or Clear runs, so these must be called after
            // Awake.
            logMessages = new LimitedSizeList<LogMessage>(logSize);
            logMessages.ItemRemoved += LogMessages_ItemRemoved;
        }

        private void LogMessages_ItemRemoved(object sender, LogMessage removedMessage)
        {
            Destroy(removedMessage.gameObject);
        }

        private void OnValidate()
        {
        }
    }
}
