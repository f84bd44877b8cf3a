/*
 * Defines three fixed groups of modifier identifiers, each a subclass of ModifierType. Every
 * instance is created once as a static readonly field holding a string id: thirty-one for actions,
 * four for armor bypass and seven for speed factors. All fields are typed as the base
 * ModifierType, so callers store and pass them uniformly, while the runtime subclass still records
 * which group a value belongs to. Each group's fields are built in textual order before any of
 * them is first read.
 */
namespace Vellezo.Cent.Combat.Modifiers.Identifiers {
    /// <summary>
    /// Every id string in this class is distinct from the others and from the ids in the two groups
    /// below.
    /// </summary>
    public class ModifierTypeAction : ModifierType {
        /// <summary>
        /// The constructor is protected, so only this class and its subclasses can create further
        /// action ids. The string is handed unchanged to the ModifierType constructor.
        /// </summary>
        protected ModifierTypeAction(string id) : base(id) { }

        public static readonly ModifierType BaseAbility = new ModifierTypeAction("BASE_ABILITY");

        public static readonly ModifierType BaseDifficulty = new ModifierTypeAction("BASE_DIFFICULTY");

        public static readonly ModifierType BodyPartRecentlyDefended = new ModifierTypeAction("BP_RECENTLY_DEFENDED");

        public static readonly ModifierType ConfinedSpaceAttacker = new ModifierTypeAction("CONFINED_ATT");

        public static readonly ModifierType ConfinedSpaceShieldless = new ModifierTypeAction("CONFINED_SHIELDLESS");

        public static readonly ModifierType ConsecutiveFailures = new ModifierTypeAction("CONSECUTIVE_FAILURES");

        public static readonly ModifierType FormationProtection = new ModifierTypeAction("FORMATION_PROTECTION");

        public static readonly ModifierType FormationAttack = new ModifierTypeAction("FORMATION_ATTACK");

        public static readonly ModifierType OpponentAttitude = new ModifierTypeAction("OPP_ATTITUDE");

        public static readonly ModifierType OpponentDefensiveFocus = new ModifierTypeAction("OPP_DEF_FOCUS");

        public static readonly ModifierType OpponentFatigue = new ModifierTypeAction("OPP_FATIGUE");

        public static readonly ModifierType OpponentIntimidated = new ModifierTypeAction("OPP_INTIMIDATED");

        public static readonly ModifierType OpponentMorale = new ModifierTypeAction("OPP_MORALE");

        public static readonly ModifierType OpponentPrepareAttack = new ModifierTypeAction("OPP_PREPARE_ATTACK");

        public static readonly ModifierType OpponentStance = new ModifierTypeAction("OPP_STANCE");

        public static readonly ModifierType OpponentTooClose = new ModifierTypeAction("OPP_TOO_CLOSE");

        public static readonly ModifierType ParametricSimple = new ModifierTypeAction("PARAM_SIMPLE");

        public static readonly ModifierType PerformerFatigue = new ModifierTypeAction("PERF_FATIGUE");

        public static readonly ModifierType PerformerIntimidated = new ModifierTypeAction("PERF_INTIMIDATED");

        public static readonly ModifierType PerformerMorale = new ModifierTypeAction("PERF_MORALE");

        public static readonly ModifierType PerformerStance = new ModifierTypeAction("PERF_STANCE");

        public static readonly ModifierType PerformerAttitude = new ModifierTypeAction("PERF_ATTITUDE");

        /// <summary>
        /// PrepareAttack and OpponentPrepareAttack are separate instances with the ids
        /// PREPARE_ATTACK and OPP_PREPARE_ATTACK.
        /// </summary>
        public static readonly ModifierType PrepareAttack = new ModifierTypeAction("PREPARE_ATTACK");

        public static readonly ModifierType ReachDisadvantage = new ModifierTypeAction("REACH_DISADVANTAGE");

        public static readonly ModifierType RecentStanceDamage = new ModifierTypeAction("RECENT_STANCE_DAMAGE");

        public static readonly ModifierType ShieldAttack = new ModifierTypeAction("SHIELD_ATTACK");

        public static readonly ModifierType ShieldGuard = new ModifierTypeAction("SHIELD_GUARD");

        public static readonly ModifierType Splendor = new ModifierTypeAction("SPLENDOR");

        public static readonly ModifierType WeaponAccuracy = new ModifierTypeAction("WEAPON_ACCURACY");

        /// <summary>
        /// The field SoftSpotStrike carries the id SOFT_SPOT, which does not match its field name,
        /// so code that searches by id has to use that string. WeaponSoftSpot is a separate
        /// instance.
        /// </summary>
        public static readonly ModifierType SoftSpotStrike = new ModifierTypeAction("SOFT_SPOT");

        public static readonly ModifierType WeaponSoftSpot = new ModifierTypeAction("WEAPON_SOFT_SPOT");
    }

    /// <summary>
    /// The four armor-bypass ids all carry the BYPASS_ prefix, and none of them repeats an action
    /// id.
    /// </summary>
    public class ModifierTypeArmorBypass : ModifierType {
        protected ModifierTypeArmorBypass(string id) : base(id) { }

        public static readonly ModifierType BypassDifficulty = new ModifierTypeArmorBypass("BYPASS_ARMOR_DIFFICULTY");

        public static readonly ModifierType SkillBonus = new ModifierTypeArmorBypass("BYPASS_SKILL_BONUS");

        public static readonly ModifierType AccuracyModifier = new ModifierTypeArmorBypass("BYPASS_ACCURACY");

        public static readonly ModifierType ReachModifier = new ModifierTypeArmorBypass("BYPASS_REACH");
    }

    /// <summary>
    /// Declared without an access modifier, so the class is internal and visible only inside its
    /// assembly, unlike the two public groups above. Its public fields are reachable only within
    /// that assembly.
    /// </summary>
    class ModifierTypeSpeedFactor : ModifierType {
        protected ModifierTypeSpeedFactor(string id) : base(id) { }


        public static readonly ModifierType Quickness = new ModifierTypeSpeedFactor("SPEED_QUICKNESS");

        public static readonly ModifierType Stance = new ModifierTypeSpeedFactor("SPEED_STANCE");

        public static readonly ModifierType Fatigue = new ModifierTypeSpeedFactor("SPEED_FATIGUE");

        public static readonly ModifierType Morale = new ModifierTypeSpeedFactor("SPEED_MORALE");

        public static readonly ModifierType Attitude = new ModifierTypeSpeedFactor("SPEED_ATTITUDE");

        public static readonly ModifierType DefensiveFocus = new ModifierTypeSpeedFactor("SPEED_DEF_FOCUS");

        /// <summary>
        /// DefensiveFocus and DefensiveFocusWasAttacked are two distinct instances with distinct
        /// ids, so the attacked case can be told apart from plain defensive focus.
        /// </summary>
        public static readonly ModifierType DefensiveFocusWasAttacked = new ModifierTypeSpeedFactor("SPEED_DEF_FOCUS_ATTACKED");
    }
}
