/*
 * Abstract ScriptableObject base that declares each armor value Armor reads as an abstract getter,
 * so an asset of any concrete subclass can be used wherever armor data is expected.
 */
using Vellezo.Cent.Items.Armors.Formation;
using Vellezo.Cent.Items.Penalties;
using UnityEngine;

namespace Vellezo.Cent.Items.Armors
{
    public abstract class ArmorData : ScriptableObject, IArmorData
    {
        public abstract int AntiArmorResistance { get; }
        public abstract IBasicItemData BasicData { get; }
        public abstract IBypassDifficulty BypassDifficulty { get; }
        public abstract int DamageProtection { get; }
        public abstract IFormationProtection FormationValues { get; }
        public abstract bool IsMetal { get; }
        public abstract int MaterialQuality { get; }
        public abstract IItemPenalty Penalties { get; }
        public abstract string PermissionType { get; }
    }
}
