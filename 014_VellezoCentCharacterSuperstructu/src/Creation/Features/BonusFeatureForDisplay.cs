/*
 * Describes one bonus feature for the details panel: its formatted minimum and maximum
 * requirements, its modifiers, the features it conflicts with, and whether it is currently chosen.
 * The selection controller builds it, assigns MaxRequirements only when there are any, adds each
 * incompatible feature with its own selected flag, and then calls SetIsSelected.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public class BonusFeatureForDisplay
    {
        private readonly string id;
        private readonly string name;
        private readonly IEnumerable<RequirementForDisplay> minRequirements;
        private IEnumerable<RequirementForDisplay> maxRequirements;
        private List<IncompatibleFeatureForDisplay> incompatibleFeatures;
        private readonly IEnumerable<ModifierForDisplay> modifiers;
        private bool isSelected;

        public BonusFeatureForDisplay(string id, string name, IEnumerable<RequirementForDisplay> minRequirements,
            IEnumerable<ModifierForDisplay> modifiers)
        {
            this.id = id;
            this.name = name;
            this.minRequirements = minRequirements;
            this.modifiers = modifiers;

            // Defaults to an empty list so that HasMaxRequirements and IsRequirementsSatisfied can
            // enumerate it when no maximums were set; assigning null would make both throw.
            MaxRequirements = new List<RequirementForDisplay>();
            incompatibleFeatures = new List<IncompatibleFeatureForDisplay>();
            isSelected = false;
        }

        public string Id => id;
        public string Name => name;
        public IEnumerable<RequirementForDisplay> MinRequirements => minRequirements;
        public IEnumerable<RequirementForDisplay> MaxRequirements
        {
            get => maxRequirements;
            set { maxRequirements = value; }
        }
        public IReadOnlyCollection<IncompatibleFeatureForDisplay> IncompatibleFeatures => incompatibleFeatures;
        public IEnumerable<ModifierForDisplay> Modifiers => modifiers;
        public bool IsSelected => isSelected;

        public bool IsRequirementsSatisfied
        {
            get
            {
                // True only if every minimum and every maximum is met and no incompatible feature
                // is selected. Empty lists pass, so a feature with no requirements and no
                // conflicts is always satisfied.
                if (!minRequirements.All(r => r.IsSatisfied))
                    return false;
                if (!maxRequirements.All(r => r.IsSatisfied))
                    return false;
                if (incompatibleFeatures.Any(f => f.IsSelected))
                    return false;
                return true;
            }
        }

        public bool HasMinRequirements => minRequirements.Any();
        public bool HasMaxRequirements => maxRequirements.Any();

        public void SetIsSelected(SelectedFeatureContainer currentFeatures)
        {
            // Membership is decided by Id in the container.
            isSelected = currentFeatures.ContainsId(id);
        }


        public void AddIncompatibleFeature(IncompatibleFeatureForDisplay incompatibleFeature)
        {
            incompatibleFeatures.Add(incompatibleFeature);
        }
    }
}
