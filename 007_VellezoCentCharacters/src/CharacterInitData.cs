/*
 * Editor asset holding one character's seed data: shared invariant settings, inventory data, the
 * initial morale factory, the type factory and the avatar. CharacterInitializerFactory reads these
 * properties to build an initializer. OnValidate is empty, so an unassigned field shows up as null
 * only when that factory reads it.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.TypeFactories;
using UnityEngine;

namespace Vellezo.Cent.Characters {
	/// <summary>
	/// Inspector initializer of a character (NOT a character INSTANCE).
	/// Used to seed Characters
	/// </summary>
	[CreateAssetMenu(fileName = "Character Initial Data", menuName = "Cent/Creation/Initial Data/Character")]
	public class CharacterInitData : ScriptableObject, ICharacterInitData {

		/// <summary>
		/// Referenced asset that supplies the inventory building kit and the fatigue, stance and
		/// morale-loss settings.
		/// </summary>
		[SerializeField] private CharacterInitDataInvariant initDataInvariant;

		[Space(10)]
		[SerializeField]
		private InventoryInitData inventoryData;
		
		[SerializeField] 
		private MoraleFactory initialMorale;

		/// <summary>
		/// Also supplies the body whose natural weapon parameters the inventory builder receives.
		/// </summary>
		[SerializeField] [Tooltip("Factory of character subcomponents dependend on type (humanoid, etc.)")]
		private CharacterTypeFactoryAbstract characterTypeFactory;
		
		// VISUAL
		[Header("Appearance")]
		[SerializeField] 
		private Sprite avatar;
		

		public CharacterInitDataInvariant InitDataInvariant => initDataInvariant;

		public IInventoryInitData InventoryData => inventoryData;


		public MoraleFactory InitialMorale => initialMorale;


		public CharacterTypeFactoryAbstract CharacterTypeFactory => characterTypeFactory;


		public Sprite Avatar => avatar;


		private void OnValidate() {
		}

	}
}
