/*
 * Immutable pair of the margin a roll had to exceed and whether it was a wound, both fixed at
 * construction.
 */
namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public class WoundResult
    {
        private readonly int marginRequirement;
        private readonly bool isWound;

        public WoundResult(int marginRequirement, bool isWound)
        {
            this.marginRequirement = marginRequirement;
            this.isWound = isWound;
        }

        public int MarginRequirement => marginRequirement;
        public bool IsWound => isWound;
    }
}
