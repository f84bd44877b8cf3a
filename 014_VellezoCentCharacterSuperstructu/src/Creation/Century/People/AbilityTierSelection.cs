/*
 * Mutable pair of the tier id chosen for one ability and the range computed for it;
 * AbilityTierSelectionSet writes both together so they stay in step.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierSelection
    {
        private string tierId;
        private MinMaxInt range;

        public AbilityTierSelection(string tierId, MinMaxInt range)
        {
            this.tierId = tierId;
            this.range = range;
        }

        public string TierId { get => tierId; set => tierId = value; }
        public MinMaxInt Range { get => range; set => range = value; }
    }    
}
