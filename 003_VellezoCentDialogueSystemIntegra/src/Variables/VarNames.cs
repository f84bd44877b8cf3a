/*
 * Holds the Lua variable names, plus one item name and one field name, that GlobalVarsAccessorDS
 * and VarObserver use to reach the Dialogue System database. Because they are const strings, they
 * can serve as case labels in VarObserver's switch.
 */
namespace Vellezo.Cent.DialogueSystemIntegration.Variables
{
    public class VarNames
    {
        /// <summary>
        /// Each string must match the name used in the dialogue database and its scripts exactly; a
        /// changed string reads and writes a different variable.
        /// </summary>
        public const string BATTLE_LAST_COHESION_PLAYER = "Battle.Last.Cohesion.Player";
        public const string BATTLE_LAST_COHESION_PLAYER_LOSS = "Battle.Last.Cohesion.Player.Loss";
        public const string BATTLE_LAST_COHESION_ENEMY = "Battle.Last.Cohesion.Enemy";
        public const string BATTLE_LAST_COHESION_ENEMY_LOSS = "Battle.Last.Cohesion.Enemy.Loss";
        /// <summary>
        /// Lua sees the string, not the constant's name; here COMBAT_LAST_ALL_DEFEATED maps to
        /// "Combat.Last.AllKo".
        /// </summary>
        public const string COMBAT_LAST_ALL_DEFEATED = "Combat.Last.AllKo";
        public const string COMBAT_LAST_KO_ENEMIES = "Combat.Last.KoEnemies";
        public const string COMBAT_LAST_KO_ALLIES = "Combat.Last.KoAllies";
        public const string COMBAT_LAST_KILLED_BY_PLAYER = "Combat.Last.KilledByPlayer";
        public const string COMBAT_LAST_KILLED_BY_PERSON = "Combat.Last.KilledByPerson";
        public const string COMBAT_LAST_ROUNDS = "Combat.Last.Rounds";
        public const string BUILDING_LAST_SUCCEEDED = "Building.Last.Succeeded";
        public const string BUILDING_LAST_QUALITY = "Building.Last.Quality";
        public const string BRIBERY_TROOPS_COOLDOWN = "Bribery.Troops.Cooldown";
        public const string DESERTION_FEAR = "Desertion.Fear";
        public const string DESERTION_STEP = "Desertion.Step";
        public const string CROWN_TIME = "Crown.Time";
        public const string CICERO_SIEGE_FALLEN = "Cicero.Siege.Fallen";
        public const string CICERO_SIEGE_SCORE = "Cicero.Siege.Score";
        public const string DRILL_IMPROVEMENTS_ART = "Artillery.Drill.Improvements";
        public const string SUCCESS_FULL_ART = "Artillery.Full.Successes";
        public const string WAGE_YEARLY_LEGIONARY = "Wage.Yearly.Legionary";
        /// <summary>
        /// An item name and a field name, used together with DialogueLua.GetItemField rather than
        /// as variables.
        /// </summary>
        public const string ITEM_WAGE = "Wage";
        public const string FIELD_WAGE_COSTS = "FixedCosts";
    }
}
