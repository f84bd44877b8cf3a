/*
 * Implements IGlobalVarsAccessor on top of the Dialogue System's Lua environment, so game code and
 * conversation scripts share one set of values. Each property reads or writes the Lua variable
 * named in VarNames and converts the value on every read with AsInt, AsBool or AsFloat. Nothing is
 * cached here, so a value set from a conversation is seen on the next read. WageYearlyFixedCosts
 * reads an item field instead of a variable and has no setter. The last three methods reset the
 * whole dialogue database or move its state to and from a save string.
 */
using PixelCrushers.DialogueSystem;

namespace Vellezo.Cent.DialogueSystemIntegration.Variables
{
    public class GlobalVarsAccessorDS : IGlobalVarsAccessor
    {
        /// <summary>
        /// This is the pattern for the int properties: the getter reads the variable and converts
        /// it with AsInt on each access, and the setter writes straight to Lua with no range check.
        /// </summary>
        public int BattleLastCohesionPlayer
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BATTLE_LAST_COHESION_PLAYER).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BATTLE_LAST_COHESION_PLAYER, value);
            }
        }

        /// <summary>
        /// Stored as its own variable; it is not derived here from BattleLastCohesionPlayer.
        /// </summary>
        public int BattleLastCohesionPlayerLoss
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BATTLE_LAST_COHESION_PLAYER_LOSS).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BATTLE_LAST_COHESION_PLAYER_LOSS, value);
            }
        }

        public int BattleLastCohesionEnemy
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BATTLE_LAST_COHESION_ENEMY).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BATTLE_LAST_COHESION_ENEMY, value);
            }
        }

        public int BattleLastCohesionEnemyLoss
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BATTLE_LAST_COHESION_ENEMY_LOSS).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BATTLE_LAST_COHESION_ENEMY_LOSS, value);
            }
        }

        /// <summary>
        /// The bool properties use AsBool on read and pass the C# bool directly to SetVariable.
        /// </summary>
        public bool CombatLastAllDefeated
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.COMBAT_LAST_ALL_DEFEATED).AsBool;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.COMBAT_LAST_ALL_DEFEATED, value);
            }
        }

        public int CombatLastKoEnemies
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.COMBAT_LAST_KO_ENEMIES).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.COMBAT_LAST_KO_ENEMIES, value);
            }
        }

        public int CombatLastKoAllies
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.COMBAT_LAST_KO_ALLIES).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.COMBAT_LAST_KO_ALLIES, value);
            }
        }

        public int CombatLastKilledByPlayer
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.COMBAT_LAST_KILLED_BY_PLAYER).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.COMBAT_LAST_KILLED_BY_PLAYER, value);
            }
        }

        public int CombatLastKilledByPerson
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.COMBAT_LAST_KILLED_BY_PERSON).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.COMBAT_LAST_KILLED_BY_PERSON, value);
            }
        }

        public int CombatLastRounds
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.COMBAT_LAST_ROUNDS).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.COMBAT_LAST_ROUNDS, value);
            }
        }

        public bool BuildingLastSucceeded
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BUILDING_LAST_SUCCEEDED).AsBool;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BUILDING_LAST_SUCCEEDED, value);
            }
        }

        /// <summary>
        /// The only float property. VarObserver also registers this variable name for monitoring.
        /// </summary>
        public float BuildingLastQuality
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BUILDING_LAST_QUALITY).AsFloat;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BUILDING_LAST_QUALITY, value);
            }
        }

        public int BriberyTroopsCooldown
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.BRIBERY_TROOPS_COOLDOWN).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.BRIBERY_TROOPS_COOLDOWN, value);
            }
        }

        public bool DesertionFear
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.DESERTION_FEAR).AsBool;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.DESERTION_FEAR, value);
            }
        }

        public int DesertionStep
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.DESERTION_STEP).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.DESERTION_STEP, value);
            }
        }

        public int CrownTime
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.CROWN_TIME).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.CROWN_TIME, value);
            }
        }

        public int CiceroSiegeFallen
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.CICERO_SIEGE_FALLEN).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.CICERO_SIEGE_FALLEN, value);
            }
        }

        public int CiceroSiegeScore
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.CICERO_SIEGE_SCORE).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.CICERO_SIEGE_SCORE, value);
            }
        }

        public int DrillImprovementsArtillery
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.DRILL_IMPROVEMENTS_ART).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.DRILL_IMPROVEMENTS_ART, value);
            }
        }

        /// <summary>
        /// VarObserver registers this variable name for monitoring as well.
        /// </summary>
        public int SuccessesFullArtillery
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.SUCCESS_FULL_ART).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.SUCCESS_FULL_ART, value);
            }
        }

        public int WageYearlyLegionary
        {
            get
            {
                return DialogueLua.GetVariable(VarNames.WAGE_YEARLY_LEGIONARY).AsInt;
            }
            set
            {
                DialogueLua.SetVariable(VarNames.WAGE_YEARLY_LEGIONARY, value);
            }
        }

        /// <summary>
        /// Read-only. The value comes from the FIELD_WAGE_COSTS field of the Item named ITEM_WAGE,
        /// not from a variable, so this class cannot set it.
        /// </summary>
        public int WageYearlyFixedCosts
        {
            get
            {
                return DialogueLua.GetItemField(VarNames.ITEM_WAGE, VarNames.FIELD_WAGE_COSTS).AsInt;
            }
        }

        public void ResetAll()
        {
            // RevertToDefault puts the database, variables included, back to its defaults. This
            // wipes everything these properties have written.
            DialogueManager.ResetDatabase(DatabaseResetOptions.RevertToDefault);
        }

        public string GetPersistentState()
        {
            // Returns the Dialogue System's save data as a string, which is the form
            // LoadPersistentState takes.
            return PersistentDataManager.GetSaveData();
        }

        public void LoadPersistentState(string stateToLoad)
        {
            // The database is reverted to defaults before the save data is applied. Values absent
            // from stateToLoad therefore end up at their defaults, not at what they held before
            // loading.
            PersistentDataManager.ApplySaveData(stateToLoad, DatabaseResetOptions.RevertToDefault);
        }
    }
}
