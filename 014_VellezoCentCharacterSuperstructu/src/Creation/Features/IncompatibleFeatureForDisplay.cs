/*
 * Names a feature that conflicts with the one on display, with a flag that the selection
 * controller sets when that feature is already chosen.
 * BonusFeatureForDisplay.IsRequirementsSatisfied fails if any such flag is set.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public class IncompatibleFeatureForDisplay
    {
        private readonly string id;
        private readonly string name;
        private bool isSelected;

        public IncompatibleFeatureForDisplay(string id, string name)
        {
            this.id = id;
            this.name = name;
            isSelected = false;
        }

        public string Id => id;
        public string Name => name;

        public bool IsSelected
        {
            get => isSelected;
            set => isSelected = value;
        }
    }
}
