/*
 * Builds a list with one row for each attribute whose effective value differs from its full value,
 * and labels each row with that attribute's translated name. MakeSummary walks the nine attributes
 * in a fixed order. MakeRow computes the difference and returns null when there is none, and the
 * local AddResult drops those nulls, so the list is empty when no value differs.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributePenaltySummaryFactory {

        private AttributeNameRetriever nameRetriever = default;

        public AttributePenaltySummaryFactory(AttributeNameRetriever nameRetriever) {
            this.nameRetriever = nameRetriever;
        }

        public List<AttributePenaltyRow> MakeSummary(IAttributeSet effectiveAttributes, IAttributeSet fullAttributes) {
            var res = new List<AttributePenaltyRow>();

            // Local helper that keeps each of the nine calls below to a single statement and makes
            // sure an unchanged attribute adds nothing to the list.
            void AddResult(AttributePenaltyRow record) {
                if(record == null) return;
                res.Add(record);
            }
            
            // The name is fetched even when the row is then dropped. Rows come out in the order of
            // these calls, so reordering the calls reorders the summary.
            AddResult(MakeRow(effectiveAttributes.Strength, fullAttributes.Strength,
                nameRetriever.GetStrength()));
            AddResult(MakeRow(effectiveAttributes.Constitution, fullAttributes.Constitution,
                nameRetriever.GetConstitution()));
            AddResult(MakeRow(effectiveAttributes.Endurance, fullAttributes.Endurance,
                nameRetriever.GetEndurance()));
            AddResult(MakeRow(effectiveAttributes.Quickness, fullAttributes.Quickness,
                nameRetriever.GetQuickness()));
            AddResult(MakeRow(effectiveAttributes.Coordination, fullAttributes.Coordination,
                nameRetriever.GetCoordination()));
            AddResult(MakeRow(effectiveAttributes.Charisma, fullAttributes.Charisma,
                nameRetriever.GetCharisma()));
            AddResult(MakeRow(effectiveAttributes.Awareness, fullAttributes.Awareness,
                nameRetriever.GetAwareness()));
            AddResult(MakeRow(effectiveAttributes.Intellect, fullAttributes.Intellect,
                nameRetriever.GetIntellect()));
            AddResult(MakeRow(effectiveAttributes.Bravery, fullAttributes.Bravery,
                nameRetriever.GetBravery()));
            return res;
        }

        private AttributePenaltyRow MakeRow(int effectiveValue, int fullValue, string attributeName) {
            // The result is negative when the effective value is lower: effective 8 against full
            // 10 gives -2. Equal values give 0, and 0 produces no row.
            var penalty = effectiveValue - fullValue;
            if(penalty == 0) return null;
            return new AttributePenaltyRow(attributeName, penalty);
        }
        
    }
    
}
