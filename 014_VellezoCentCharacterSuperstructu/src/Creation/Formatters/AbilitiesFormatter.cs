/*
 * Bundles a ModifiersFormatter and a RequirementsFormatter so they can be passed around together;
 * the constructor routes both through the public setters, and either one can be swapped later
 * through those properties.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Formatters
{
    public class AbilitiesFormatter
    {
        private ModifiersFormatter modifiersFormatter;
        private RequirementsFormatter requirementsFormatter;

        public AbilitiesFormatter(ModifiersFormatter modifiersFormatter, RequirementsFormatter requirementsFormatter)
        {
            ModifiersFormatter = modifiersFormatter;
            RequirementsFormatter = requirementsFormatter;
        }

        public ModifiersFormatter ModifiersFormatter { get => modifiersFormatter; set => modifiersFormatter = value; }
        public RequirementsFormatter RequirementsFormatter { get => requirementsFormatter; set => requirementsFormatter = value; }
    }
}
