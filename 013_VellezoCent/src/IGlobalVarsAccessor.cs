/*
 * Lists the global game values shared through this namespace, covering battle, combat, building,
 * bribery, desertion, siege, artillery and wage figures. It also declares reset and string-based
 * save and load operations. GlobalVarsWrapper implements it by delegating every member, and the
 * persistence classes rely only on GetPersistentState and LoadPersistentState.
 */
namespace Vellezo.Cent
{
    public interface IGlobalVarsAccessor
    {
        int BattleLastCohesionPlayer { get; set; }
        int BattleLastCohesionPlayerLoss { get; set; }
        int BattleLastCohesionEnemy { get; set; }
        int BattleLastCohesionEnemyLoss { get; set; }

        bool CombatLastAllDefeated { get; set; }
        int CombatLastKoEnemies { get; set; }
        int CombatLastKoAllies { get; set; }
        int CombatLastKilledByPlayer { get; set; }
        int CombatLastKilledByPerson { get; set; }
        int CombatLastRounds { get; set; }

        bool BuildingLastSucceeded { get; set; }
        float BuildingLastQuality { get; set; }

        int BriberyTroopsCooldown { get; set; }

        bool DesertionFear { get; set; }
        int DesertionStep { get; set; }

        int CrownTime { get; set; }

        int CiceroSiegeFallen { get; set; }
        int CiceroSiegeScore { get; set; }

        int DrillImprovementsArtillery { get; set; }
        int SuccessesFullArtillery { get; set; }

        int WageYearlyLegionary { get; set; }
        /// <summary>
        /// This is the only member that is read-only, so neither callers nor the wrapper can assign
        /// it.
        /// </summary>
        int WageYearlyFixedCosts { get; }

        void ResetAll();

        /// <summary>
        /// Its result is the string that SavedGlobalVars stores and that LoadPersistentState later
        /// receives.
        /// </summary>
        string GetPersistentState();

        void LoadPersistentState(string stateToLoad);
    }
}
