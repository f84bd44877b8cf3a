/*
 * Copies a set of selectable options into its own list and hands them out sorted by ascending Id.
 */
using System.Collections.Generic;
using System.Linq;

namespace  Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class ForagingSelectableGroup {

        private List<IForagingSelectionElem>      selectionElements;
        


        public ForagingSelectableGroup(IEnumerable<IForagingSelectionElem> selectionElements) {
            this.selectionElements = new List<IForagingSelectionElem>();
            this.selectionElements.AddRange(selectionElements);
        }

        
        
        public IEnumerable<IForagingSelectionElem> GetOrdered() {
            // Sorted lazily on each enumeration; OrderBy is stable, so equal Ids keep insertion
            // order.
            return selectionElements.OrderBy(se => se.Id);
        }

    }
    
}
