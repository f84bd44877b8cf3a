/*
 * Declares the fixed catalogue of clash modifier identifiers as static instances of a ModifierType
 * subclass. Each instance passes its own distinct id string to the ModifierType base. The fields
 * are typed as the base ModifierType, so callers compare and pass them as plain modifier types.
 * The constructor is protected, so new clash types can come only from this class or a subclass.
 */
using Vellezo.Cent.Combat.Modifiers.Identifiers;

namespace Vellezo.Cent.Combat.Formation.Clash.Modifiers
{
	public class ModifierTypeClash : ModifierType
	{
		/// <summary>
		/// The constructor is protected so that the static fields below are the only instances this
		/// class creates.
		/// </summary>
		protected ModifierTypeClash(string id) : base(id) {}

		/// <summary>
		/// Static readonly fields are created once, when the type is first used, and can't be
		/// reassigned afterwards.
		/// </summary>
		public static readonly ModifierType AdvantageBaseDifficulty = new ModifierTypeClash("CLASH_ADV_DIFF");
	  	public static readonly ModifierType Bravery = new ModifierTypeClash("CLASH_BRV");
	  	public static readonly ModifierType BraveryInsufficient = new ModifierTypeClash("CLASH_BRV_INSUFF");
	  	public static readonly ModifierType CombatSkills = new ModifierTypeClash("CLASH_COMBAT_SKILLS");
	  	public static readonly ModifierType Commitment = new ModifierTypeClash("CLASH_COMMITMENT");
	  	public static readonly ModifierType CommitmentShiftDisruptive = new ModifierTypeClash("CLASH_COMMITMENT_SHIFT_DISRUPTIVE");
	  	public static readonly ModifierType Constitution = new ModifierTypeClash("CLASH_CON");
	  	public static readonly ModifierType Depth = new ModifierTypeClash("CLASH_FORMATION_DEPTH");
	  	/// <summary>
	  	/// The three determination entries use separate ids, so difference, inferiority and zero
	  	/// determination can each appear as their own modifier.
	  	/// </summary>
	  	public static readonly ModifierType DeterminationDifference = new ModifierTypeClash("CLASH_DETERMINATION_DIFF");
	  	public static readonly ModifierType DeterminationInferior = new ModifierTypeClash("CLASH_DETERMINATION_INFERIOR");
	  	public static readonly ModifierType DeterminationZero = new ModifierTypeClash("CLASH_DETERMINATION_ZERO");
	  	public static readonly ModifierType Discipline = new ModifierTypeClash("CLASH_DSP");
	  	public static readonly ModifierType Fatigue = new ModifierTypeClash("CLASH_FATIGUE");
	  	public static readonly ModifierType Flanked = new ModifierTypeClash("CLASH_FLANKED");
	  	public static readonly ModifierType FreshlyRotated = new ModifierTypeClash("CLASH_FRESHLY_ROTATED");
	  	public static readonly ModifierType FrontLow = new ModifierTypeClash("CLASH_FRONT_LOW");
	  	public static readonly ModifierType HighGround = new ModifierTypeClash("CLASH_HIGH_GROUND");
	  	public static readonly ModifierType Imbalance = new ModifierTypeClash("CLASH_IMBALANCE");
	  	public static readonly ModifierType LeaderInitiativeAbilities = new ModifierTypeClash("CLASH_LEADER_INITIATIVE_ABILITIES");
	  	public static readonly ModifierType LeaderFatigue = new ModifierTypeClash("CLASH_LEADER_FATIGUE");
	  	public static readonly ModifierType LeaderMorale = new ModifierTypeClash("CLASH_LEADER_MORALE");
	  	public static readonly ModifierType MomentumSuperiority = new ModifierTypeClash("CLASH_MOMENTUM_SUPERIORITY");
	  	public static readonly ModifierType Morale = new ModifierTypeClash("CLASH_MORALE");
	  	public static readonly ModifierType Quickness = new ModifierTypeClash("CLASH_QCK");
	  	public static readonly ModifierType ShieldPushStrCon = new ModifierTypeClash("CLASH_SHIELD_PUSH_STR_CON");
	  	public static readonly ModifierType Strength = new ModifierTypeClash("CLASH_STR");
	}
}
