/*
 * Flattens engagement log records into a list of strings and hands them to the lower-level
 * LogPublisher. Each Publish waits for LogPublisher to finish, so callers can chain publishing
 * inside their own coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Combat.Formation.Engagement.Messages;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class EngagementLogPublisher : MonoBehaviour
    {
        [SerializeField, Tooltip("The low-level log publisher")]
        private LogPublisher logPublisher;

        /// <summary>
        /// The order of entries fixes the order of the published log: attempts, then the damage and
        /// no-clash lines, then the damage causes, the commitment determination lines and finally
        /// the two imbalance determination lines.
        /// </summary>
        public IEnumerator Publish(LogMomentum log)
        {
            var entries = new List<string>();

            entries.AddRange(log.Attempts);
            entries.Add(log.Damage);
            entries.Add(log.NoClash);
            entries.Add(log.NoClashMomentum);
            entries.Add(log.DamageByImbalancePlayer);
            entries.Add(log.DamageByImbalanceEnemy);
            entries.Add(log.DamageByCommitmentShift);
            entries.Add(log.DamageByPivot);
            entries.AddRange(log.DeterminationByCommitment);
            entries.Add(log.DeterminationByImbalancePlayer);
            entries.Add(log.DeterminationByImbalanceEnemy);

            // Yielding the nested coroutine suspends this one until LogPublisher.Publish
            // completes.
            yield return StartCoroutine(logPublisher.Publish(entries, true));
        }

        /// <summary>
        /// An advantage log carries only the attempts, followed by the damage line.
        /// </summary>
        public IEnumerator Publish(LogAdvantage log)
        {
            var entries = new List<string>();

            entries.AddRange(log.Attempts);
            entries.Add(log.Damage);

            yield return StartCoroutine(logPublisher.Publish(entries, true));
        }

        public IEnumerator Publish(IEnumerable<string> log)
        {
            yield return StartCoroutine(logPublisher.Publish(log, true));
        }


        private void OnValidate()
        {
            
        }
    }
}
