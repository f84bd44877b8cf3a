/*
 * IRandom backed by UnityEngine.Random. For an opposed check it draws two faces from 1 to 50 for
 * each side and wraps both rolls in a RollResult with the caller's modifier.
 */
using Vellezo.Cent.Common.Rng;
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Rng
{
    public class UnityRandom : IRandom
    {
        private const int DICE_SIZE = 50;
        private int diceLimit;

        public UnityRandom()
        {
            // Unity's int Range excludes its maximum, so the limit is set one past the die size to
            // make 50 reachable.
            diceLimit = DICE_SIZE + 1;
        }

        public bool Roll(float p)
        {
            // A p of 0 returns false outright, since Range(0f, 1f) can return 0 and 0 <= 0 would
            // otherwise succeed.
            if (p == 0)
            {
                return false;
            }
            return UnityEngine.Random.Range(0f, 1f) <= p;
        }

        public bool RollOneInN(int n)
        {
            // An n of 1 or less always succeeds; otherwise drawing 1 from 1 to n happens with
            // chance 1/n.
            if (n <= 1)
            {
                return true;
            }
            return UnityEngine.Random.Range(1, n + 1) == 1;
        }

        public float RollInterval(float min, float max)
        {
            return UnityEngine.Random.Range(min, max);
        }

        public int RollInterval(int min, int max)
        {
            // max + 1 makes the result include max, so RollInterval(0, 2) returns 0, 1 or 2.
            return UnityEngine.Random.Range(min, max + 1);
        }

        public RollResult RollDice(int modifier)
        {
            DiceRoll activeRoll = Roll();
            DiceRoll antagonistRoll = Roll();
            return new RollResult(activeRoll, antagonistRoll, modifier);
        }

        private DiceRoll Roll()
        {
            int face1 = UnityEngine.Random.Range(1, diceLimit);
            int face2 = UnityEngine.Random.Range(1, diceLimit);
            return new DiceRoll(face1, face2);
        }
    }
}
