/*
 * A ScriptableObject that implements IGlobalVarsAccessor by forwarding every property and method
 * to an inner accessor handed to it at runtime. Other assets can reference this object in the
 * editor, for example GlobalVarsPersistenceHandler through its serialized field, while the real
 * storage is supplied later. The wrapper stores no values itself: reads, writes, reset, and saving
 * or loading the state string all pass straight through. SetGlobalVarAccessor must therefore be
 * called before any other member, or the first access dereferences a null field.
 */
using UnityEngine;

namespace Vellezo.Cent.GlobalVars
{
    public class GlobalVarsWrapper : ScriptableObject, IGlobalVarsAccessor
    {
        /// <summary>
        /// Unity does not serialize this field, so it is null whenever the asset loads and stays
        /// null until SetGlobalVarAccessor runs.
        /// </summary>
        [System.NonSerialized]
        private IGlobalVarsAccessor innerAccessor;

        /// <summary>
        /// Each property below reads and writes the inner accessor directly, so a value set through
        /// the wrapper is visible to every other holder of that accessor.
        /// </summary>
        public int BattleLastCohesionPlayer
        {
            get { return innerAccessor.BattleLastCohesionPlayer; }
            set { innerAccessor.BattleLastCohesionPlayer = value; }
        }

        public int BattleLastCohesionPlayerLoss
        {
            get { return innerAccessor.BattleLastCohesionPlayerLoss; }
            set { innerAccessor.BattleLastCohesionPlayerLoss = value; }
        }

        public int BattleLastCohesionEnemy
        {
            get { return innerAccessor.BattleLastCohesionEnemy; }
            set { innerAccessor.BattleLastCohesionEnemy = value; }
        }

        public int BattleLastCohesionEnemyLoss
        {
            get { return innerAccessor.BattleLastCohesionEnemyLoss; }
            set { innerAccessor.BattleLastCohesionEnemyLoss = value; }
        }

        public bool CombatLastAllDefeated
        {
            get { return innerAccessor.CombatLastAllDefeated; }
            set { innerAccessor.CombatLastAllDefeated = value; }
        }

        public int CombatLastKoEnemies
        {
            get { return innerAccessor.CombatLastKoEnemies; }
            set { innerAccessor.CombatLastKoEnemies = value; }
        }

        public int CombatLastKoAllies
        {
            get { return innerAccessor.CombatLastKoAllies; }
            set { innerAccessor.CombatLastKoAllies = value; }
        }

        public int CombatLastKilledByPlayer
        {
            get { return innerAccessor.CombatLastKilledByPlayer; }
            set { innerAccessor.CombatLastKilledByPlayer = value; }
        }

        public int CombatLastKilledByPerson
        {
            get { return innerAccessor.CombatLastKilledByPerson; }
            set { innerAccessor.CombatLastKilledByPerson = value; }
        }

        public int CombatLastRounds
        {
            get { return innerAccessor.CombatLastRounds; }
            set { innerAccessor.CombatLastRounds = value; }
        }

        public bool BuildingLastSucceeded
        {
            get { return innerAccessor.BuildingLastSucceeded; }
            set { innerAccessor.BuildingLastSucceeded = value; }
        }

        public float BuildingLastQuality
        {
            get { return innerAccessor.BuildingLastQuality; }
            set { innerAccessor.BuildingLastQuality = value; }
        }

        public int BriberyTroopsCooldown
        {
            get { return innerAccessor.BriberyTroopsCooldown; }
            set { innerAccessor.BriberyTroopsCooldown = value; }
        }

        public bool DesertionFear
        {
            get { return innerAccessor.DesertionFear; }
            set { innerAccessor.DesertionFear = value; }
        }

        public int DesertionStep
        {
            get { return innerAccessor.DesertionStep; }
            set { innerAccessor.DesertionStep = value; }
        }

        public int CrownTime
        {
            get { return innerAccessor.CrownTime; }
            set { innerAccessor.CrownTime = value; }
        }

        public int CiceroSiegeFallen
        {
            get { return innerAccessor.CiceroSiegeFallen; }
            set { innerAccessor.CiceroSiegeFallen = value; }
        }

        public int CiceroSiegeScore
        {
            get { return innerAccessor.CiceroSiegeScore; }
            set { innerAccessor.CiceroSiegeScore = value; }
        }

        public int DrillImprovementsArtillery
        {
            get { return innerAccessor.DrillImprovementsArtillery; }
            set { innerAccessor.DrillImprovementsArtillery = value; }
        }

        public int SuccessesFullArtillery
        {
            get { return innerAccessor.SuccessesFullArtillery; }
            set { innerAccessor.SuccessesFullArtillery = value; }
        }

        public int WageYearlyLegionary
        {
            get { return innerAccessor.WageYearlyLegionary; }
            set { innerAccessor.WageYearlyLegionary = value; }
        }

        /// <summary>
        /// This value has only a getter, as in the interface, so it can be read here but never
        /// assigned.
        /// </summary>
        public int WageYearlyFixedCosts
        {
            get { return innerAccessor.WageYearlyFixedCosts; }

        }

        /// <summary>
        /// Replaces the target of every later forwarded call. Calling it again with another
        /// accessor redirects all reads and writes from then on, and nothing is copied over from
        /// the previous accessor.
        /// </summary>
        public void SetGlobalVarAccessor(IGlobalVarsAccessor innerAccessor)
        {
            this.innerAccessor = innerAccessor;
        }

        /// <summary>
        /// Returns the inner accessor's state string unchanged. SavedGlobalVars captures this
        /// string when a save is made.
        /// </summary>
        public string GetPersistentState() 
        {
            return innerAccessor.GetPersistentState();
        }
        
        /// <summary>
        /// Hands the string to the inner accessor, which decides how it is parsed.
        /// GlobalVarsDataLoader passes the string stored in SavedGlobalVars.
        /// </summary>
        public void LoadPersistentState(string stateToLoad) 
        {
            innerAccessor.LoadPersistentState(stateToLoad);
        }

        /// <summary>
        /// GlobalVarsPersistenceHandler.ResetData calls this to clear the values held by the inner
        /// accessor.
        /// </summary>
        public void ResetAll()
        {
            innerAccessor.ResetAll();
        }
    }
}
