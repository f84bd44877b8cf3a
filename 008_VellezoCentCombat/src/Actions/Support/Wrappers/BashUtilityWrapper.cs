/*
 * Defines per-source bash rules as swappable assets. Each subclass answers whether the performer's
 * equipment allows a bash, which skill forms the attack base, and which bash modifier applies. The
 * natural variant always passes the equipment check and reads the body's natural weapon. The
 * shield variant requires a held shield and reads that shield's attack value.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Support.Wrappers
{
    public abstract class BashUtilityWrapper : UnityEngine.ScriptableObject
    {
        public abstract bool IsActionAvailableByEq(CharInventory performerInventory);

        public abstract int GetAttackBase(IFighter performer);

        public abstract int GetBashModifier(IFighter performer);
    }

    /* Even in cases when CharInventory would allow for this action, things such as partial paralysis would still prevent it
     * that would be dealt with elsewhere
     */
    public class BashUtilityWrapperNatural : BashUtilityWrapper
    {
        public override bool IsActionAvailableByEq(CharInventory performerInventory) => true;

        public override int GetAttackBase(IFighter performer) => CombatValuesRetriever.GetWeaponSkill(performer.Character);

        public override int GetBashModifier(IFighter performer)
        {
            Character performerCharacter = performer.Character;
            return performerCharacter.Body.NaturalWeaponParams.BashModifier;
        }
    }

    public class BashUtilityWrapperShield : BashUtilityWrapper
    {
        /// <summary>
        /// GetBashModifier dereferences HeldShield, so call it only for a performer whose inventory
        /// passes this check.
        /// </summary>
        public override bool IsActionAvailableByEq(CharInventory performerInventory) => performerInventory.Shield.HeldShield is not null;

        public override int GetAttackBase(IFighter performer) => CombatValuesRetriever.GetShieldAttackSkill(performer.Character);

        public override int GetBashModifier(IFighter performer)
        {
            return performer.Character.Inventory.Shield.HeldShield.Attack;
        }
    }
}
