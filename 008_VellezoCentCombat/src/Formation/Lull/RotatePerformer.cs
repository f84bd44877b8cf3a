/*
 * Carries out rotation in two phases. Rotate computes a RotateResult from the unit's Discipline
 * without changing any state. ApplyRotate flags the battalion as freshly rotated, deducts the
 * loss, and then calls the formation's own Rotate. CanRotate is a separate check; neither Rotate
 * nor ApplyRotate calls it, so the caller decides whether to proceed.
 */
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RotatePerformer
    {
        private RotateCalculator calculator;
        public RotatePerformer(RotateCalculator calculator)
        {
            this.calculator = calculator;
        }

        public bool CanRotate(Battalion battalion)
        {
            return calculator.CanRotate(battalion.BattalionStats.Cohesiveness);
        }

        public RotateResult Rotate(PlayerFightingUnit playerFormation)
        {
            // This only reads the skills; the battalion is not touched until ApplyRotate.
            int cohesionLoss = calculator.LossRoman(playerFormation.Battalion.Unit.Skills);

            return new RotateResult(cohesionLoss);
        }
        public RotateResult Rotate(EnemyFightingUnit enemyFormation)
        {
            int cohesionLoss = calculator.LossRoman(enemyFormation.Battalion.Unit.Skills);

            return new RotateResult(cohesionLoss);
        }

        public void ApplyRotate(PlayerFightingUnit playerFormation, RotateResult result)
        {
            // The battalion is already flagged and has lost cohesion by the time the formation's
            // Rotate runs.
            ApplyRotate(playerFormation.Battalion, result);
            playerFormation.Rotate();
        }
        public void ApplyRotate(EnemyFightingUnit enemyFormation, RotateResult result)
        {
            ApplyRotate(enemyFormation.Battalion, result);
            enemyFormation.Rotate();
        }

        private void ApplyRotate(Battalion battalion, RotateResult result)
        {
            // The flag is set before the loss, so any effect that the cohesion loss triggers
            // already sees the battalion as freshly rotated.
            battalion.FreshlyRotated = true;
            battalion.LoseCohesionByRotation(result.CohesionLoss);
        }
    }
}
