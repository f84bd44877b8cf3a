/*
 * Asset holding one sprite per equipment slot: helmet, torso armor, leggings, weapon and shield,
 * each readable through a get-only property. OnValidate calls ThrowExceptionIfNull on all five, so
 * each sprite must be assigned in the asset.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    public class EmptySlotSet : ScriptableObject
    {
        [SerializeField] private Sprite helmet;
        
        public Sprite Helmet => helmet;

        [SerializeField] private Sprite torsoArmor;
        
        public Sprite TorsoArmor => torsoArmor;

        [SerializeField] private Sprite leggings;
        
        public Sprite Leggings => leggings;

        [SerializeField] private Sprite weapon;
        
        public Sprite Weapon => weapon;

        [SerializeField] private Sprite shield;
        
        public Sprite Shield => shield;
        
        private void OnValidate()
        {
            helmet.ThrowExceptionIfNull();
            torsoArmor.ThrowExceptionIfNull();
            leggings.ThrowExceptionIfNull();
            weapon.ThrowExceptionIfNull();
            shield.ThrowExceptionIfNull();
        }
    }
}
