/*
 * Queues batches of log lines and passes them to a LogPublisher one at a time, with an empty batch
 * standing for a blank line. Update takes the next batch only while no publish coroutine is
 * running, so batches never overlap. mustSleep stops polling once the queue drains, and only
 * FeedLogMessages clears it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class LogMessageQueue : MonoBehaviour
    {
        [SerializeField] private LogPublisher publisher;
        private bool isBusy = false;
        private readonly Queue<IEnumerable<string>> incomingMessages = new Queue<IEnumerable<string>>();
        private readonly object locker = new object();

        private bool mustSleep = true;


        public void FeedLogMessages(IEnumerable<string> messages)
        {
            // Batches that are empty or contain only blank lines are dropped. The sequence is
            // enumerated more than once here and later, so a lazy sequence is re-evaluated each
            // time.
            if (messages.Count() == 0 ||
                messages.All(m => string.IsNullOrWhiteSpace(m)))
            {
                return;
            }

            lock (locker)
            {
                incomingMessages.Enqueue(messages);
            }
            // FeedEmptyLine leaves mustSleep as it is, so an empty line queued while idle waits
            // until the next non-empty batch wakes the queue.
            mustSleep = false;
        }

        public void FeedEmptyLine()
        {
            lock (locker)
            {
                incomingMessages.Enqueue(Enumerable.Empty<string>());
            }
        }

        private void Update()
        {
            if (!mustSleep && !isBusy)
            {
                ProduceLog();
            }
        }

        private void ProduceLog()
        {
            lock (locker)
            {
                if (incomingMessages.Count > 0)
                {
                    IEnumerable<string> msg = incomingMessages.Dequeue();
                    // Set before the coroutine starts and cleared when it ends, which blocks
                    // Update from taking another batch in between.
                    isBusy = true;
                    StartCoroutine(CreateLogMsg(msg));
                }
                else
                {
                    // The queue is drained, so Update stops polling.
                    mustSleep = true;
                }
            }
        }

        private IEnumerator CreateLogMsg(IEnumerable<string> logMessages)
        {
            // An empty batch is the marker queued by FeedEmptyLine.
            if (logMessages.Count() != 0)
            {
                yield return StartCoroutine(publisher.Publish(logMessages, false));
            }
            else
            {
                yield return StartCoroutine(publisher.PublishEmptyLine());
            }

            isBusy = false;
        }

        private void OnValidate()
        {

        }
    }
}
