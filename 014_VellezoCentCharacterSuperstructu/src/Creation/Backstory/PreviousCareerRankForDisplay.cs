/*
 * Display-ready snapshots of a previous-career rank and of its prerequisite rank. Id, name,
 * description, requirements and modifiers are fixed at construction, while the prerequisite is
 * assigned afterwards. A rank counts as available only when both its attribute requirements and
 * its prerequisite are satisfied.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class PreviousCareerRankForDisplay
    {
        private readonly string id;
        private readonly string name;
        private readonly string description;
        private readonly IEnumerable<RequirementForDisplay> requirements;
        private readonly IEnumerable<ModifierForDisplay> modifiers;
        private PrevServiceRequirementForDisplay prevServiceRequirement;

        public PreviousCareerRankForDisplay(
            string id, 
            string name, 
            string description, 
            IEnumerable<RequirementForDisplay> requirements,
            IEnumerable<ModifierForDisplay> modifiers)
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.requirements = requirements;
            this.modifiers = modifiers;
        }

        public string Id => id;

        public string Name => name;

        public string Description => description;

        public IEnumerable<RequirementForDisplay> Requirements => requirements;

        public IEnumerable<ModifierForDisplay> Modifiers => modifiers;

        /// <summary>
        /// Set after construction through an object initializer in the controller. It must be
        /// assigned before IsRequirementsSatisfied is read, because that property dereferences it.
        /// </summary>
        public PrevServiceRequirementForDisplay PrevServiceRequirement
        {
            get => prevServiceRequirement;
            set => prevServiceRequirement = value;
        }

        public bool IsRequirementsSatisfied
        {
            get
            {

                // All returns true for an empty requirement list, so a rank with no attribute
                // requirements depends only on its prerequisite. One unmet requirement, or an
                // unmet prerequisite, makes the result false.
                return requirements.All(r => r.IsSatisfied) && prevServiceRequirement.IsSatisfied;
            }
        }
    }

    public class PrevServiceRequirementForDisplay
    {
        private string serviceName;
        private bool isSatisfied;
        public PrevServiceRequirementForDisplay(string serviceName, bool isSatisfied)
        {
            ServiceName = serviceName;
            IsSatisfied = isSatisfied;
        }

        public string ServiceName { get => serviceName; private set => serviceName = value; }

        public bool IsSatisfied { get => isSatisfied; private set => isSatisfied = value; }
    }
}
