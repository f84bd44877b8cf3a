/*
 * Builds FightingLines from a leader, a CenturyPersonSet and a requested number of lines.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IFightingLinesMaker
    {
        FightingLines MakeFightingLines(IFormationLeader leader, CenturyPersonSet centuryPeople, int lines);
    }
}
