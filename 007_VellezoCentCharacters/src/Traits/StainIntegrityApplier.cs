/*
 * Lowers Integrity experience after a stain by a penalty that scales with the current Integrity
 * level, and returns the amount applied.
 */
namespace Vellezo.Cent.Characters.Traits
{
    public class StainIntegrityApplier
    {
        private ITraitConfiguration traitSettings;

        public StainIntegrityApplier(ITraitConfiguration traitSettings)
        {
            this.traitSettings = traitSettings;
        }

        public int ApplyStain(ILevelableTrait integrity)
        {
            if (integrity.GetLevel() < 1) return 0;

            // For example, level 3 with a base penalty of 10 gives -30 XP. Levels below 1 return 0
            // and leave XP untouched.
            int penalty = -integrity.GetLevel() * traitSettings.StainIntegrityBasePenalty;
            integrity.ModifyXp(penalty);
            return penalty;
        }
    }
}
