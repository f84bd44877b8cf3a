/*
 * Scripted combat event asset that fires on a set round. Attempt acts only when the combat's
 * current round equals round and the condition allows it. It then runs the executor and, if the
 * alert text is valid, shows the localized message. Nothing records a firing, so repeated calls in
 * the same round fire it again.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Scripted
{
    [CreateAssetMenu(fileName = "Combat Incident", menuName = "Cent/Combat/Combat Scripted Incident")]
    public class CombatScriptedIncident : ScriptableObject, ICombatScriptedIncident
    {
        [SerializeField]
        [Tooltip("Round of the event")]
        private int round;
        
        [SerializeField]
        private LocalizableText alertMessage;

        [SerializeField]
        private IncidentExecutorAbstract executor;
        
        [SerializeField]
        private IncidentConditionAbstract condition;

        public void Attempt(IScriptedCombat combat)
        {
            if (combat.CurrentRound == round)
            {
                if(condition.IsAllowed(combat))
                {
                    executor.ExecuteIncident(combat);
                    if(this.alertMessage.IsValid())
                    {
                        combat.ShowMessage(alertMessage.GetLocalizedText());
                    }
                }
            }
        }

        protected void OnValidate()
        {
        }
    }
}
