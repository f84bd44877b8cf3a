/*
 * Publishes a received reinforcement as an alert. It asks the message producer for the three
 * message lines and passes them to AlertDispatcher with null as the second argument and a minimum
 * display time read from a shared float. Denials are not handled here.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;
using UnityEngine.Events;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class ReinforcementPublisherAlert : ScriptableObject, IReinforcementPublisher
    {
        [SerializeField]
        private ReinforcementMessageProducer messagesProducer;

        [SerializeField]
        private SharedFloat minPublishedTime;

        public void Publish(ReinforcementPenalty reinforcementPenalty)
        {
            AlertDispatcher.Dispatch(this.messagesProducer.ProduceReceived(reinforcementPenalty), null, this.minPublishedTime.Value);
        }

#region EditorOnlyMembers

        private void OnValidate()
        {
        }

#endregion EditorOnlyMembers
    }
}
