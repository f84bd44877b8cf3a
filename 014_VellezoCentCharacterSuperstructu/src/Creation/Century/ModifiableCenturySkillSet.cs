/*
 * Mutable ICenturySkillSet holding artillery and engineering values; constructor arguments come in
 * that order, which CenturySummaryFactory follows.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using Vellezo.Cent.Characters.Skills;

    public class ModifiableCenturySkillSet : ICenturySkillSet
    {
        public ModifiableCenturySkillSet(int artillery, int engineering)
        {
            this.Artillery = artillery;
            this.Engineering = engineering;
        }

        public int Artillery { get; set; }
        public int Engineering { get; set; }
    }
}
