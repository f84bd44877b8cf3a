using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Presents a collection of decorations, ready to be utilized by the view
    /// One per case, each item of the case is a DecorationPresentation inside the case
    /// </summary>
    public class DecorationCasePresentation
    {
        private List<DecorationPresentation> orderedDecorations;

        public DecorationCasePresentation(DecorationCase decorationCase) :
            this(decorationCase.GetQuantities())
        {
        }

        /// <summary>
        /// The sort runs once here, so later changes to the source case are not reflected in this
        /// presentation.
        /// </summary>
        public DecorationCasePresentation(IReadOnlyCollection<DecorationQuantity> quantities)
        {
            orderedDecorations = new List<DecorationPresentation>();
            //Simply order by valor
            var orderedQuantityCollection = from d in quantities orderby d.Decoration.Value descending select d;
            foreach (var orderedQuantity in orderedQuantityCollection)
            {
                orderedDecorations.Add(new DecorationPresentation(orderedQuantity));
            }
        }

        /// <summary>
        /// Decorations presentations, ordered by valor, descending, ready to be displayed by the view
        /// </summary>
        public IReadOnlyCollection<DecorationPresentation> OrderedDecorations
        {
            get
            {
                return orderedDecorations;
            }
        }

        public bool HasDecorations
        {
            get
            {
                return orderedDecorations.Count > 0;
            }
        }
    }
}
