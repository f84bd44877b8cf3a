/*
 * Records a finished combat's knockouts and applies them to the century. ApplyKo copies the
 * tracker's tallies into the global variables. It passes every knocked-out fighter's character to
 * a CenturyKoApplier built over the century people, the fallen people and the century size. It
 * then reports whether the player was among the knocked out. The century sets and size are taken
 * from the accessor once, in the constructor.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System.Linq;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatKoApplier
    {
        private readonly CenturyPersonSet centuryPeople;
        private readonly ArchivedPersonSet fallenPeople;
        private readonly CenturySize centurySize;
        private readonly IGlobalVarsAccessor globalVarsAccessor;
        private readonly PlayerAccessor playerAccessor;

        public PostCombatKoApplier(IGlobalVarsAccessor globalVarsAccessor, EntityAccessor entityAccessor)
        {
            this.globalVarsAccessor = globalVarsAccessor;
            var centAccess = entityAccessor.GetCenturyAccessor();
            centuryPeople = centAccess.GetCenturyPeople();
            fallenPeople = centAccess.GetFallenPeople();
            centurySize = centAccess.GetSize();
            playerAccessor = entityAccessor.GetPlayerAccessor();
        }

        public bool ApplyKo(CombatKoTracker koTracker)
        {
            // These globals are overwritten on each call, so they describe only the latest combat.
            globalVarsAccessor.CombatLastAllDefeated = koTracker.AllEnemiesKo;
            globalVarsAccessor.CombatLastKoEnemies = koTracker.KoEnemies;
            globalVarsAccessor.CombatLastKoAllies = koTracker.KoAllies;
            globalVarsAccessor.CombatLastKilledByPlayer = koTracker.KilledByPlayer;
            globalVarsAccessor.CombatLastKilledByPerson = koTracker.KilledByPerson;
            var koManager = new CenturyKoApplier(centuryPeople, fallenPeople, centurySize);
            koManager.ApplyKoIfInCentury(koTracker.KoFighters.Select(f => f.Character).ToList());
            // True when any knocked-out fighter is the player; the caller can use it to decide on
            // game over.
            return koTracker.KoFighters.Any(f => playerAccessor.IsPlayer(f.Id));
        }
    }
}
