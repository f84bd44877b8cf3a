/*
 * Builds a BattalionStatSet from a MilitaryUnit for one FormationSide, using the BattalionFactory
 * passed in by the caller.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IBattalionStatsMaker
    {
        [UsedImplicitly] BattalionStatSet MakeBattalionStatSet(MilitaryUnit unit, FormationSide side, BattalionFactory battalionFactory);
    }
}
