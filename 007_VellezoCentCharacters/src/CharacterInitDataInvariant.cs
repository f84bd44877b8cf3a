/*
 * Asset grouping the inventory building kit with the fatigue, stance and morale-loss settings that
 * CharacterInitData points to. It exposes the settings through interfaces for the initializer
 * factory.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;
namespace Vellezo.Cent.Characters {
    public class CharacterInitDataInvariant : ScriptableObject {

        [Header("Inventory")]
        [SerializeField] 
        private InventoryBuildingKit inventoryBuildingKit;

        [Header("Non Ability Stats")]
        [SerializeField] 
        private FatigueConfiguration fatigueSettings;
        
        [SerializeField] 
        private StanceConfiguration stanceSettings;
        
        [SerializeField] 
        private MoraleLossByHealth moraleLossByHealth;

        
        public InventoryBuildingKit InventoryBuildingKit => inventoryBuildingKit;

        /// <summary>
        /// The initializer factory wraps this in a FatigueFactory. The stance and morale-loss
        /// settings go straight to the stat factory, and the kit goes to the inventory builder.
        /// </summary>
        public IFatigueConfiguration FatigueSettings => fatigueSettings;


        public IStanceConfiguration StanceSettings => stanceSettings;

        public IMoraleLossByHealth MoraleLossByHealth => moraleLossByHealth;


        private void OnValidate() {
        }
    }
}
