/*
 * Value adjustment for an expertise ability. It adds a Hovered event and a way to display an
 * increment count.
 */
using Vellezo.Cent.Common.General;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public interface IExpertiseAbilityAdjustement : IValueAdjustement
    {
        event EventHandler Hovered;

        void DisplayIncrements(int increments);
    }
}
