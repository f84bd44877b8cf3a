/*
 * Lists the defense bonuses that apply to recently defended body parts.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public interface IBodyPartDefendedConfiguration
    {
        IEnumerable<BodyPartDefendedBonus> DefenseBonuses { get; }
    }
}
