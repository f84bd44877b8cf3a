/*
 * ScriptableObject asset of tuning values that the defensive focus tracker reads: the bonus per
 * action spent, two speed factor reductions, and the rules for losing impetus over repeated
 * defensive-only turns.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class DefenseFocusConfiguration : ScriptableObject, IDefenseFocusConfiguration
    {
        [Tooltip("Modifier bonus to defense per turn action consumed when defensive focus is selected")]
        [SerializeField] private int bonusPerAction;

        [Header("Speed")]
        [Tooltip("When defensive focus is used, speed factor is always reduced by this amount")]
        [SerializeField] private int speedFactorBase;
        [Tooltip("If attacked while on defensive focus, speed factor is further reduced by this amount")]
        [SerializeField] private int speedFactorAttacked;

        [Header("Morale loss")]
        [SerializeField] 
        [Tooltip("Impetus lost for each turn of excessive use of defensive focus")]
        private int impetusLoss;
        /// <summary>
        /// The tracker checks for morale loss only once its consecutive count exceeds this value.
        /// With a value of 2, loss is first risked on the third consecutive turn.
        /// </summary>
        [Tooltip("If defensive focus is used this amount of turns in a row, there's risk of losing Impetus for each further consecutive use")]
        [SerializeField] private int impetusLossTurns;
        /// <summary>
        /// This is subtracted from the fighter's Discipline to form the value passed to RollDice. A
        /// successful roll averts the loss.
        /// </summary>
        [Tooltip("A DSP roll vs this difficulty is used to prevent the loss of morale")]
        [SerializeField] private int impetusLossDisciplineDifficulty;


        public int BonusPerAction => bonusPerAction;

        public int SpeedFactorBase => speedFactorBase;

        public int SpeedFactorAttacked => speedFactorAttacked;

        public int ImpetusLoss => impetusLoss;

        public int ImpetusLossTurns => impetusLossTurns;

        public int ImpetusLossDisciplineDifficulty => impetusLossDisciplineDifficulty;

        private void OnValidate()
        {

        }
    }
}
