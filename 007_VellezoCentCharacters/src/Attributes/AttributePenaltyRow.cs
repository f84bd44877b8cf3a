/*
 * Immutable pair of an attribute's display name and its signed penalty, which
 * AttributePenaltySummaryFactory computes as the effective value minus the full value.
 */
namespace Vellezo.Cent.Characters.Attributes {

    public class AttributePenaltyRow {

        private readonly string attributeName;
        public string AttributeName => attributeName;

        private readonly int penalty;
        public int Penalty => penalty;
        
        public AttributePenaltyRow(string attributeName, int penalty) {
            this.attributeName = attributeName;
            this.penalty = penalty;
        }
        
    }

}
