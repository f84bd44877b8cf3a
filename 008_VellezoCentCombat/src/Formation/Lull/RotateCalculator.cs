/*
 * Decides whether a battalion may rotate, and how much cohesion rotating costs. The cost is
 * interpolated from unit Discipline between three configured anchors: Best at 99, Middle at 50 and
 * Worst at 1.
 */
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RotateCalculator
    {
        private IRotateConfiguration settings;
        public RotateCalculator(IRotateConfiguration settings)
        {
            this.settings = settings;
        }

        public bool CanRotate(Cohesiveness cohesiveness)
        {
            // The threshold is inclusive: cohesion exactly equal to MinCohesionConstraint still
            // allows rotation.
            return cohesiveness.Cohesion >= settings.MinCohesionConstraint;
        }

        public int LossRoman(ISkillSet unitSkills)
        {
            int disScore = unitSkills.Discipline;
            int cohesionLoss = 0;

            // Mathf.Lerp clamps its t argument to 0..1, so Discipline 99 or above gives Best and
            // Discipline 1 or below gives Worst. Example: Best 2, Middle 10, Discipline 74 gives t
            // = 25/49 ≈ 0.51, a lerp of about 6.08, which is then passed to AccurateFloor.
            if (disScore >= 50)
            {
                float interpolator = (99 - disScore) / 49f;
                cohesionLoss =
                    MathHelper.AccurateFloor(Mathf.Lerp(settings.CohesionLossBest, settings.CohesionLossMiddle, interpolator));
            }
            else
            {
                // At 50 the upper branch already yields Middle. Here, 49 gives t = 1/49, near
                // Middle.
                float interpolator = (50 - disScore) / 49f;
                cohesionLoss =
                    MathHelper.AccurateFloor(Mathf.Lerp(settings.CohesionLossMiddle, settings.CohesionLossWorst, interpolator));
            }

            return cohesionLoss;
        }
    }
}
