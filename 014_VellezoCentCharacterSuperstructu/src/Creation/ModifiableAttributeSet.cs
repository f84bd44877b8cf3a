/*
 * Implements IAttributeSet with public setters on all nine attributes, so any holder can change a
 * value given to the constructor in place.
 */
using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public class ModifiableAttributeSet : IAttributeSet
    {
        public int Awareness { get; set; }
        public int Bravery { get; set; }
        public int Charisma { get; set; }
        public int Constitution { get; set; }
        public int Coordination { get; set; }
        public int Endurance { get; set; }
        public int Intellect { get; set; }
        public int Quickness { get; set; }
        public int Strength { get; set; }

        /// <summary>
        /// The parameters follow the same alphabetical order as the properties; swapping two int
        /// arguments still compiles but assigns the wrong attribute.
        /// </summary>
        public ModifiableAttributeSet(int awareness, int bravery, int charisma, int constitution,
            int coordination, int endurance, int intellect, int quickness, int strength)
        {
            Awareness = awareness;
            Bravery = bravery;
            Charisma = charisma;
            Constitution = constitution;
            Coordination = coordination;
            Endurance = endurance;
            Intellect = intellect;
            Quickness = quickness;
            Strength = strength;
        }
    }
}
