/*
 * Tracks the pool of points a player spends on abilities during character creation, together with
 * the attribute and skill sets those points modify. Spending and regaining change the pool and
 * raise an event so listeners can react. Bonus points are added without any notification.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
    public class PlayerAbilitiesAssignment : IPlayerAbilitiesAssignment
    {
        private int points;
        private ModifiableAttributeSet attributes;
        private ModifiableLegionarySkillSet skills;
        private ModifiableLegionarySkillSet potentialSkills;

        public event EventHandler PointsSpent;
        public event EventHandler PointsRegained;

        public PlayerAbilitiesAssignment(int points, 
            ModifiableAttributeSet attributes,
            ModifiableLegionarySkillSet skills,
            ModifiableLegionarySkillSet potentialSkills)
        {
            Points = points;
            Attributes = attributes;
            Skills = skills;
            PotentialSkills = potentialSkills;
        }

        public int Points { get => points; private set => points = value; }
        public ModifiableAttributeSet Attributes { get => attributes; private set => attributes = value; }
        public ModifiableLegionarySkillSet Skills { get => skills; private set => skills = value; }
        public ModifiableLegionarySkillSet PotentialSkills { get => potentialSkills; private set => potentialSkills = value; }

        /// <summary>
        /// Adds to the pool without raising either event, so listeners are not told about bonus
        /// grants.
        /// </summary>
        public void AssignBonusPoints(int points)
        {
            Points = Points + points;
        }

        /// <summary>
        /// Subtracts cost without comparing it to the remaining pool, so callers must check that
        /// the player can afford it. PointsSpent fires only when the cost is non-zero.
        /// </summary>
        public void SpendPoints(int cost)
        {
            Points -= cost;
            if(cost != 0)
            {
                PointsSpent?.Invoke(this, null);
            }
        }

        public void RegainPoints(int pointsRegained)
        {
            Points += pointsRegained;
            if (pointsRegained != 0)
            {
                PointsRegained?.Invoke(this, null);
            }
        }
    }
}
