/*
 * Immutable holder for one rotation's cohesion loss, passed from RotatePerformer.Rotate to
 * ApplyRotate and the view.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RotateResult
    {
        private readonly int cohesionLoss;
        public RotateResult(int cohesionLoss)
        {
            this.cohesionLoss = cohesionLoss;
        }

        public int CohesionLoss => cohesionLoss;
    }
}
