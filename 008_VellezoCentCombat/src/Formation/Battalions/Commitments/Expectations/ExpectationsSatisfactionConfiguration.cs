/*
 * ScriptableObject asset of satisfaction amounts, one per kind of combat event, set in the Unity
 * inspector and exposed read-only through IExpectationsSatisfactionConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{
    public class ExpectationsSatisfactionConfiguration : ScriptableObject, IExpectationsSatisfactionConfiguration
    {
        [SerializeField]
        private int offensiveAction;

        [SerializeField]
        private int defensiveAction;

        /// <summary>
        /// The Space attribute only separates the two action amounts from the four attack and wound
        /// amounts in the inspector.
        /// </summary>
        [Space]
        [SerializeField]
        private int successfulAttack;

        [SerializeField]
        private int successfulAttackSuffered;

        [SerializeField]
        private int woundInflicted;

        [SerializeField]
        private int woundSuffered;


        public int OffensiveAction => offensiveAction;
        public int DefensiveAction => defensiveAction;

        public int SuccessfulAttack => successfulAttack;
        public int SuccessfulAttackSuffered => successfulAttackSuffered;

        public int WoundInflicted => woundInflicted;
        public int WoundSuffered => woundSuffered;


        private void OnValidate()
        {
        }

    }
}
