/*
 * Supplies what a strike with the attacker's current weapon against one body part of the defender
 * needs. That covers the hit roll, wound and graze checks on that roll, armor bypass parameters
 * and check, rolled health damage with its graze, armor and body-part adjustments, stance losses,
 * fatigue and expectation values. The damage methods take each other's results as arguments rather
 * than calling each other, so the caller chains them. GetCoveringArmor's result feeds both
 * CalculateArmorBypassParameters and CheckArmorBypass. IsSoftSpot starts false and is read by the
 * roller, the bypass modifiers and BaseHealthDamage, so set it before calling those.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Actions.Wounding;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Support
{
public class ActionSupportStrike : ActionSupport
{
	IActionSupportDataStrike settings;
	IFighter attacker;
	IFighter defender;
	/// <summary>
	/// Targeted body part. It supplies the hit modifier, the recently-defended check, the stance
	/// and health damage multipliers, the covering armor and the fatigue damage.
	/// </summary>
	IBodyPart bpTarget;
	/// <summary>
	/// Injected calculator, used only by FinalDamage.
	/// </summary>
	FinalDamageCalculator damageCalculator;
	StrikeActorsEssential actors;
	bool isSoftSpot;

	public ActionSupportStrike (
		IFighter attacker,
		IFighter defender,
		IBodyPart bpTarget,
		FinalDamageCalculator damageCalculator,
		IActionSupportDataStrike settings
	): base (
		settings
	)
	{
		this.settings = settings;
		this.attacker = attacker;
		this.defender = defender;
		this.bpTarget = bpTarget;
		this.damageCalculator = damageCalculator;
		this.isSoftSpot = false;
		// Unlike the other actions, the actor set here also carries the target body part.
		this.actors = new StrikeActorsEssential (attacker, defender, bpTarget);
	}

	public bool IsSoftSpot {
		get {
			return isSoftSpot;
		}
		set {
			isSoftSpot = value;
		}
	}

	public StrikeActorsEssential Actors
	{
		get {
			return actors;
		}
	}

	public ActionRoller MakeActionRoller ()
	{
		Character attackerCharacter = attacker.Character;
		Character defenderCharacter = defender.Character;
		// Weapon skill against defense skill opens the contest; later calls feed situational
		// modifiers into the same producer.
		int weaponSkill = CombatValuesRetriever.GetWeaponSkill (attackerCharacter);
		int defenderDefense = CombatValuesRetriever.GetDefenseSkill (defenderCharacter);
		ModifierListProducer modifier = MakeModifierListProducer ();

		modifier.BaseModifiers (weaponSkill, defenderDefense);
		modifier.FormationAttackModifier (attacker);
		modifier.FormationProtectionModifier (defender);
		// Reads IsSoftSpot at call time, together with the strike settings and the attacker's
		// current weapon.
		modifier.SoftSpotAttackModifier (IsSoftSpot, settings, attacker.CurrentWeapon);
		modifier.BodyPartTargetModifier (bpTarget);
		modifier.NonAbilityStatsModifiers (attackerCharacter.NonAbilityStats, false);
		modifier.NonAbilityStatsModifiers (defenderCharacter.NonAbilityStats, true);
		modifier.AttitudeAttackerModifier (attacker);
		modifier.AttitudeDefenderModifier (defender);
		modifier.IntimidatedPerformerModifier (attacker);
		modifier.IntimidatedOpponentModifier (defender);
		modifier.DefenseFocusModifier(defender);
		// Also takes the target part, so the modifier can depend on which part is struck.
		modifier.RecentlyDefendedModifier (attacker, defender, bpTarget);
		modifier.PreparedAttackModifier (attacker);
		modifier.WeaponAccuracyModifier (attacker);
		modifier.ShieldGuardModifier (defender);
		modifier.WeaponReachModifier (attacker, defender);
		modifier.ConfinedShieldlessModifier(defender);

		return BuildActionRoller (modifier);
	}

	public WoundResult CheckWound (RollResult attackRoll)
	{
		// Builds a new calculator from the wound settings on each call and asks it for both the
		// margin and the verdict against the defender's current stance.
		WoundCalculator woundCalculator = new WoundCalculator (settings.WoundSettings);
		int marginToWound = woundCalculator.MarginToWound (defender.Character.NonAbilityStats.Stance);
		bool isWound = woundCalculator.IsWound (attackRoll, defender.Character.NonAbilityStats.Stance);

		return new WoundResult (marginToWound, isWound);
	}

	public GrazeResult CheckGraze (RollResult attackRoll)
	{
		// The graze result depends on the roll, the defender's stance and both fighters'
		// attitudes.
		GrazeCalculator grazeCalculator = new GrazeCalculator (settings.GrazeSettings);

		return 
			grazeCalculator.CalculateGraze (attackRoll, defender.Character.NonAbilityStats.Stance, 
				attacker.AttitudeStatus.Attitude, defender.AttitudeStatus.Attitude);
	}

	public ArmorBypassParameterSet CalculateArmorBypassParameters (CoveringArmor bpCoveringArmor)
	{
		ArmorBypassCalculator armorBypassCalculator = new ArmorBypassCalculator (settings.ArmorBypassSettings);
		// Impossible and Immediate return a set holding only the outcome, without building
		// modifiers. Any other outcome derives bypass modifiers from the armor difficulty, weapon
		// skill, weapon reach and accuracy and the soft-spot flag, and adds both sides' stat and
		// intimidation modifiers.
		PotentialOutcomes potentialOutcome = armorBypassCalculator.PossibleOutcome (bpCoveringArmor.TotalBypassDifficulty);

		if (potentialOutcome == PotentialOutcomes.Impossible)
			return new ArmorBypassParameterSet (potentialOutcome);
		if (potentialOutcome == PotentialOutcomes.Immediate)
			return new ArmorBypassParameterSet (potentialOutcome);

		int attackerAttack = CombatValuesRetriever.GetWeaponSkill (attacker.Character);
		var weapon = attacker.CurrentWeapon;
		var bypassModifiers = armorBypassCalculator.BypassModifier (bpCoveringArmor.TotalBypassDifficulty,
			attackerAttack, weapon.Reach, weapon.Accuracy, IsSoftSpot);
		// Only the producer's Modifiers list is passed on; no roller is built here.
		ModifierListProducer modifier = MakeModifierListProducer ();

		modifier.NonAbilityStatsModifiers (attacker.Character.NonAbilityStats, false);
		modifier.NonAbilityStatsModifiers (defender.Character.NonAbilityStats, true);
		modifier.IntimidatedPerformerModifier (attacker);
		modifier.IntimidatedOpponentModifier (defender);

		return new ArmorBypassParameterSet (bypassModifiers, modifier.Modifiers);
	}

	public ArmorBypassResult CheckArmorBypass (CoveringArmor bpCoveringArmor, ArmorBypassParameterSet bypassParameters)
	{
		ArmorBypassChecker check =
			new ArmorBypassChecker (settings.ArmorBypassSettings, settings.ArmorProtectionSettings);

		// Uses the bypass and protection settings together with the weapon's anti-armor value.
		return check.CheckArmorBypass (bpCoveringArmor, bypassParameters, attacker.CurrentWeapon.AntiArmor);
	}

	public int HardPressedStanceLoss ()
	{
		// The range comes from the attacker's current weapon. The roll is then adjusted for
		// Strength and the weapon's StrengthDivisor, and passed to AttitudeAlteredDamage with the
		// target part's StanceDamageMultiplier.
		var strikeStanceLossRange = StanceLossProducer.RangeHardPressedStanceLoss (attacker.CurrentWeapon);
		var defenderPoorStanceDamage =
			StanceLossProducer.RollStanceLoss (strikeStanceLossRange.Min, strikeStanceLossRange.Max, GetRandom ());
		int damageWithStrengthBonus =
			settings.StrengthDamageCalculator.GetDamage (attacker.Character.EffectiveAttributes.Strength, 
				attacker.CurrentWeapon.StrengthDivisor, defenderPoorStanceDamage);

		return AttitudeAlteredDamage (attacker.AttitudeStatus.Attitude, 
			damageWithStrengthBonus, bpTarget.StanceDamageMultiplier);
	}

	public int FailedStanceLoss (int divisor)
	{
		// The strike failure range takes no argument, unlike the bash and feint ranges, which
		// depend on sub-action data.
		var strikeStanceLossRange = StanceLossProducer.RangeStrikeFailedStanceLoss ();

		return StanceLossProducer.RollFailedAttackStanceLoss (strikeStanceLossRange.Min, 
			strikeStanceLossRange.Max, divisor, GetRandom ());
	}

	public AttackerLossDivisor FailedStanceLossDivisor (ActionRoller actionRoller)
	{
		var attackerStance = attacker.Character.NonAbilityStats.Stance;
		var defenderStance = defender.Character.NonAbilityStats.Stance;
		int totalModifier = actionRoller.TotalModifier;

		return StanceLossProducer.FailedAttackStanceLossDivisor (attackerStance, defenderStance, totalModifier);
	}

	public int BaseHealthDamage ()
	{
		// The order is weapon roll, soft-spot bonus, strength step, then attitude, so the bonus
		// also passes through the strength step. For example, a roll of 5 with a bonus of 2 enters
		// that step as 7.
		int attackDamage = DamageRoller.RollDamage (attacker.CurrentWeapon, GetRandom ());

		if (isSoftSpot)
			attackDamage += settings.SoftSpotDamageBonus;
		attackDamage = 
			settings.StrengthDamageCalculator.GetDamage (attacker.Character.EffectiveAttributes.Strength, attacker.CurrentWeapon.StrengthDivisor, attackDamage);
		attackDamage = AttitudeAlteredDamage (attacker.AttitudeStatus.Attitude, attackDamage);

		return attackDamage;
	}

	public int GrazedDamage (int baseDamage)
	{
		// Integer division truncates, so 7 with a divisor of 2 gives 3; GrazedDamageDivisor must
		// be non-zero.
		return baseDamage / settings.GrazeSettings.GrazedDamageDivisor;
	}

	public CoveringArmor GetCoveringArmor ()
	{
		return defender.Character.BypassDifficultyCalculator.CalculateBypassDifficulty (bpTarget);
	}

	public int GetMaxDamageReduction (ArmorBypassResult armorBypassResult)
	{
		DamageProtectionCalculator damageProtectionCalculator = 
			new DamageProtectionCalculator (settings.ArmorProtectionSettings);

		// Armor reduction is computed only when the armor was not bypassed, from the weapon and
		// the armor piece hit; a bypassed hit returns 0.
		if (!armorBypassResult.IsBypassed)
			return damageProtectionCalculator.CalculateDamageProtection (attacker.CurrentWeapon, 
				armorBypassResult.ArmorHit);
		return 0;
	}

	public ArmorReducedDamage FinalDamage (int baseDamage, int damageReduction)
	{
		// The injected calculator combines base damage, the reduction and the target part's
		// HealthDamageMultiplier.
		return damageCalculator.FinalDamage (baseDamage, damageReduction, bpTarget.HealthDamageMultiplier);
	}

	public int FatigueDamageByBpTarget (int healthDamage)
	{
		// Fatigue damage is derived from the health damage, the target part and the defender's
		// maximum health through an inherited helper.
		var defenderMaxHealth = defender.Character.NonAbilityStats.Health.MaxHealth;
		return FatigueBodyPartDamage (bpTarget, healthDamage, defenderMaxHealth);
	}

	public int GetFatigueCost ()
	{
		return StrikeFatigueCost (attacker.Character.NonAbilityStats.Stance, attacker.AttitudeStatus, attacker.Effects);
	}

	public int PerformedExpectationsSatisfaction ()
	{
		return OffensiveExpectationsSatisfaction (attacker.AttitudeStatus);
	}

	public int SuccessfulExpectationsSatisfaction ()
	{
		return AttackSuccessfulExpectationsSatisfaction ();
	}

	public int SuccessfulExpectationsSatisfactionTarget ()
	{
		return SufferedAttackSuccessfulExpectationsSatisfaction ();
	}

	public int InflictedDamageExpectationsSatisfaction ()
	{
		return InflictedWoundExpectationsSatisfaction ();
	}

	public int SufferedDamageExpectationSatisfaction ()
	{
		return SufferedWoundExpectationsSatisfaction ();
	}
}
}
