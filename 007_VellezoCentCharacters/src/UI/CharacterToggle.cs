/*
 * UI toggle that stores the id of the character it stands for and shows that character's name. The
 * id is only stored, so callers can read it back through CharacterId.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI {
	public class CharacterToggle : MonoBehaviour {

		[SerializeField]
		private Toggle toggle;


		public long CharacterId => characterId;

		[SerializeField]
		private TMP_Text txtName;

		private long characterId;


		public Toggle Toggle => toggle;


		public void SetCharacter(long characterId, string characterName) {
			this.characterId = characterId;
			txtName.SetText(characterName);
		}


		private void OnValidate() {
		}
	}
}
