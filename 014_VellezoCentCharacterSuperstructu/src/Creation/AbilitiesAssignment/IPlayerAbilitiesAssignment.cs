/*
 * The player's editable attributes, current skills and potential skills, with a point balance.
 * Assign, spend and regain calls change the balance, and two events are named for spending and
 * regaining points.
 */
using System;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
    public interface IPlayerAbilitiesAssignment
    {
        event EventHandler PointsSpent;
        event EventHandler PointsRegained;

        ModifiableAttributeSet Attributes { get; }
        int Points { get; }
        ModifiableLegionarySkillSet Skills { get; }
        ModifiableLegionarySkillSet PotentialSkills { get; }

        void AssignBonusPoints(int points);
        void SpendPoints(int cost);
        void RegainPoints(int pointsRegained);
    }
}
