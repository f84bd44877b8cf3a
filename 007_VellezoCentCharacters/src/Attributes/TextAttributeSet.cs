/*
 * Plain holder of one text value per attribute, covering the same nine attributes as the save
 * record set; every property is freely settable and starts null.
 */
namespace Vellezo.Cent.Characters.Attributes {
	public class TextAttributeSet {
        public string Awareness { get; set; }
        public string Bravery { get; set; }
        public string Charisma { get; set; }
        public string Constitution { get; set; }
        public string Coordination { get; set; }
        public string Endurance { get; set; }
        public string Intellect { get; set; }
        public string Quickness { get; set; }
        public string Strength { get; set; }
	}
}
