/*
 * Tracks a battalion's satisfaction toward a fixed expectation level and raises
 * SatisfactionChanged after each accepted write.
 */
using System;

using UnityEngine;

using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{
    public class CommitmentExpectations
    {
        private int satisfaction;

        private int expectations;


        public CommitmentExpectations(int expectations)
        {
            this.expectations = expectations;
        }


        public event EventHandler SatisfactionChanged;


        public int Expectations => expectations;
        public bool HasExpectations => this.Expectations > 0;
        public bool ExpectationsMet => Satisfaction >= this.Expectations;


        public int Satisfaction
        {
            get => satisfaction;
            set {
                // Once met, satisfaction is locked. With expectations 5, setting 8 stores 5 and
                // later writes are ignored. An expectation of 0 counts as met from the start, so
                // satisfaction stays 0.
                if (ExpectationsMet)
                {
                    return;
                }

                satisfaction = value;

                satisfaction = Mathf.Clamp(value, 0, this.Expectations);

                SatisfactionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

    }
}
