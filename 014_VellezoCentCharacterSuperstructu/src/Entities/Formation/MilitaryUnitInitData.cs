/*
 * Unity asset, created from the Cent creation menu, that holds designer-set data for one military
 * unit. This covers the invariant character data, the typical inventory recipe, a morale factory
 * and a portrait. MilitaryUnitInitializerFactory reads it through IMilitaryUnitInitData to build
 * the unit's equipment and its non-ability stat factory. Fields are set in the editor and exposed
 * through getters only.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    [CreateAssetMenu(fileName = "Unit Init Data", menuName = "Cent/Creation/Initial Data/Military Unit")]
    public class MilitaryUnitInitData : ScriptableObject, IMilitaryUnitInitData
    {
        // invariant data
        [SerializeField]
        private CharacterInitDataInvariant initDataInvariant;

        // typical equipment
        [Space(height: 10)]
        [SerializeField]
        private InventoryInitData typicalInventoryData;

        // Non-abilities
        [SerializeField]
        private MoraleFactory initialMorale;

        // Visual
        [SerializeField]
        private Sprite portrayal;

        // getters

        public CharacterInitDataInvariant InitDataInvariant => this.initDataInvariant;

        public IInventoryInitData TypicalInventoryData => this.typicalInventoryData;

        public MoraleFactory InitialMorale => this.initialMorale;

        public Sprite Portrayal => this.portrayal;

        private void OnValidate()
        {
        }
    }
}
