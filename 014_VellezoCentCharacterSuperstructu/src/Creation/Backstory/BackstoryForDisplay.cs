/*
 * A view-side snapshot of one backstory. The id, name, description and already formatted
 * requirement and modifier lists are fixed at construction. The selection state and the two extra
 * description texts are mutable and filled in by callers afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class BackstoryForDisplay
    {
        private readonly string id;
        private readonly string name;
        private readonly string description;
        /// <summary>
        /// Stored as the given reference. If a lazy query is passed, each read of Requirements or
        /// RequirementsSatisfied enumerates it again.
        /// </summary>
        private readonly IEnumerable<RequirementForDisplay> requirements;
        private readonly IEnumerable<ModifierForDisplay> modifiers;
        /// <summary>
        /// These two stay null until their setters are called.
        /// </summary>
        private string requirementsExtraDescription;
        private string modifiersExtraDescription;
        private bool isSelected;

        public BackstoryForDisplay(string id, string name, string description, IEnumerable<RequirementForDisplay> requirements, IEnumerable<ModifierForDisplay> modifiers)
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.requirements = requirements;
            this.modifiers = modifiers;
            isSelected = false;
        }

        public string Id => id;
        public string Name => name;
        public string Description => description;
        /// <summary>
        /// True when every requirement reports IsSatisfied. An empty list yields true, since All
        /// over no items is true.
        /// </summary>
        public bool RequirementsSatisfied => Requirements.All(r => r.IsSatisfied);

        public IEnumerable<RequirementForDisplay> Requirements => requirements;
        public IEnumerable<ModifierForDisplay> Modifiers => modifiers;
        public bool IsSelected { get => isSelected; set => isSelected = value; }
        public string RequirementsExtraDescription { get => requirementsExtraDescription; set => requirementsExtraDescription = value; }
        public string ModifiersExtraDescription { get => modifiersExtraDescription; set => modifiersExtraDescription = value; }
    }
}
