/*
 * Collects a vow's effects: impetus from the choice and from altar guilt, kept apart and summed by
 * ImpetusChange, plus a religion xp change. All three start at zero and can be set freely.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class VowConsequence {

		private int choiceImpetusChange;
		private int guiltAltarImpetusChange;
		private int religionXpChange;

		public VowConsequence() {
			choiceImpetusChange = 0;
			guiltAltarImpetusChange = 0;
			religionXpChange = 0;
		}

		public int ImpetusChange => choiceImpetusChange + guiltAltarImpetusChange;

		public int ChoiceImpetusChange {
			get => choiceImpetusChange;
			set => choiceImpetusChange = value;
		}
		public int GuiltAltarImpetusChange {
			get => guiltAltarImpetusChange;
			set => guiltAltarImpetusChange = value;
		}
		public int ReligionXpChange {
			get => religionXpChange;
			set => religionXpChange = value;
		}
	}
}
