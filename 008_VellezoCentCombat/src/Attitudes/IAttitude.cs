/*
 * A combat attitude: id, name and Unity sprite icon, fatigue costs per attack and per turn,
 * defense, graze and expectation values, a float damage multiplier, and speed-factor and attack
 * modifiers computed from effective attributes.
 */
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public interface IAttitude
    {
        string AttitudeId { get; }
        string AttitudeName { get; }
        Sprite AttitudeIcon { get; }

        int AttacksFatigueCost {  get; }
        int TurnFatigueCost {  get; }

        int DefenseModifier { get; }
        int GrazedReqAlterationActive { get; }
        int GrazedReqAlterationPassive { get; }
        int ExpectationsSatisfaction { get; }
        float DamageMultiplier { get; }

        int GetSpeedFactorModifier(IAttributeSet effectiveAttributes);
        int GetAttackModifier(IAttributeSet effectiveAttributes);
    }
}
