/*
 * Turns a fighter's equipment and combat events into named status effects. The constructor first
 * sets the confined-weapon, confined-shieldless and slope effects from the current inventory and
 * side. It then subscribes handlers to the inventory and to the fighter's status objects, and each
 * handler activates or deactivates one or two effect ids in the base set. The query properties
 * answer by checking whether the matching repository effect id is in that set.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Combat.Spatial;

namespace Vellezo.Cent.Combat.Fighters.Effects
{

public sealed class EffectsTrackerIndividual : EffectsTrackerBase, System.IDisposable
{
    private readonly IFighter fighter;
    private readonly IEffectDataRepositoryIndividual effectRepository;
    private readonly ISpatialConfiguration spatialSettings;
    
    public EffectsTrackerIndividual(
        IFighter fighter,
        IEffectDataRepositoryIndividual effectRepository,
        ISpatialConfiguration spatialSettings
        )
    {
        this.spatialSettings = spatialSettings;
        this.effectRepository = effectRepository;
        this.fighter = fighter;
        // Fields are assigned before the checks because the Check methods read the fighter, the
        // spatial settings and the repository.
        var inventory = fighter.Character.Inventory;
        
        this.CheckConfinedWeapon(inventory.Weapon.HeldWeapon);
        this.CheckConfinedShieldless(inventory.Shield.HeldShield != null);
        // Slope is evaluated only here; no handler in this class re-checks it later.
        this.CheckSlope(fighter.Side.IsUnfavourableGround);

        // Effects activated above raise EffectActivated before any caller can have subscribed, so
        // listeners must read ActiveEffects to get the starting state.
        this.Listen();
    }

    /// <summary>
    /// Plain denial is checked first, so if both denial effects are active the result is
    /// SuperiorityDenied.
    /// </summary>
    public ReachSuperiorityDenialType ReachSuperiorityDenial
    {
        get
        {
            if (this.activeEffects.Contains(this.effectRepository.ReachSuperiorityDenied.EffectId))
            {
                return ReachSuperiorityDenialType.SuperiorityDenied;
            }
            
            if (this.activeEffects.Contains(this.effectRepository.ConfinedExemptReachSuperiorityDenied.EffectId))
            {
                return ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied;
            }
            
            return ReachSuperiorityDenialType.None;
        }
    }

    public bool HasReachSuperiorityDenied 
        => this.ReachSuperiorityDenial != ReachSuperiorityDenialType.None;

    public bool HasConfinedPenalty 
        => this.activeEffects.Contains(this.effectRepository.ConfinedWeapon.EffectId);

    public bool HasConfinedShieldless
        => this.activeEffects.Contains(this.effectRepository.ConfinedShieldless.EffectId);

    public bool HasInteractedEnemyLastTurn 
        => this.activeEffects.Contains(this.effectRepository.EnemyInteraction.EffectId);

    public bool IsIntimidated
        => this.activeEffects.Contains(this.effectRepository.Intimidated.EffectId);

    public bool IsProtectingAllies
        => this.activeEffects.Contains(this.effectRepository.ProtectingAllies.EffectId);

    /// <summary>
    /// True while either the preparing effect or the botched effect is active. The botched handler
    /// swaps one for the other, so the value stays true across that change.
    /// </summary>
    public bool IsPreparingOrBotched
        => this.activeEffects.Contains(this.effectRepository.PreparingAttack.EffectId) ||
           this.activeEffects.Contains(this.effectRepository.PreparingAttackBotched.EffectId);

    public bool HasRecoupFocus 
        => this.activeEffects.Contains(this.effectRepository.RecoupFocus.EffectId);
    
    
    /// <summary>
    /// Releases the handlers registered on the character's inventory.
    /// </summary>
    public void Dispose() {
        this.fighter.Character.Inventory.Weapon.WeaponChanged -= this.Weapon_WeaponChanged;
        this.fighter.Character.Inventory.Shield.ShieldChanged -= this.Shield_ShieldChanged;
    }

    private void Weapon_WeaponChanged(object sender, WeaponSlotEventArgs e) {
        CheckConfinedWeapon(e.HeldWeapon);
    }

    private void Shield_ShieldChanged(object sender, ShieldSlotEventArgs e) {
        CheckConfinedShieldless(e.HeldShield != null);        
    }

    /// <summary>
    /// While the confined-weapon penalty is active, a superiority denial is ignored, so the two do
    /// not stack. Otherwise the flag picks the variant: true records the confined-exempt denial and
    /// false records the plain one.
    /// </summary>
    private void ReachSuperiorityDenialMonitor_SuperiorityDenied(object sender, bool confinedExemptWeapon)
    {
        if (this.HasConfinedPenalty)
        {
            return;
        }

        if (confinedExemptWeapon)
        {
            this.ActivateEffect(this.effectRepository.ConfinedExemptReachSuperiorityDenied.EffectId);
        }
        else
        {
            this.ActivateEffect(this.effectRepository.ReachSuperiorityDenied.EffectId);
        }
    }
    
    /// <summary>
    /// Clears both denial variants, since either one may have been set; removing an id that is
    /// absent raises nothing.
    /// </summary>
    private void ReachSuperiorityDenialMonitor_DenialExpired(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.ReachSuperiorityDenied.EffectId);
        this.DeactivateEffect(this.effectRepository.ConfinedExemptReachSuperiorityDenied.EffectId);
    }
    
    /// <summary>
    /// Attacking and being attacked both set the enemy-interaction effect, and activating it again
    /// while it is active raises no second event.
    /// </summary>
    private void Fighter_Attacked(object sender, EventArgs e)
    {
        this.ActivateEffect(this.effectRepository.EnemyInteraction.EffectId);
    }
    
    private void Fighter_WasAttacked(object sender, EventArgs e)
    {
        this.ActivateEffect(this.effectRepository.EnemyInteraction.EffectId);
    }
    
    /// <summary>
    /// Ends the interaction effect, so HasInteractedEnemyLastTurn is true from an attack until the
    /// end of that turn.
    /// </summary>
    private void Fighter_TurnEnded(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.EnemyInteraction.EffectId);
    }
    
    
    private void PrepareAttackStatus_PrepareAttackStarted(object sender, EventArgs e)
    {
        this.ActivateEffect(this.effectRepository.PreparingAttack.EffectId);
    }
    
    /// <summary>
    /// Deactivation comes first, so listeners see the preparing effect end before the botched one
    /// starts.
    /// </summary>
    private void PrepareAttackStatus_PrepareAttackBotched(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.PreparingAttack.EffectId);
        this.ActivateEffect(this.effectRepository.PreparingAttackBotched.EffectId);
    }
    
    /// <summary>
    /// Clears both states because the preparation may have ended normally or botched; only the id
    /// that was actually active raises EffectDeactivated.
    /// </summary>
    private void PrepareAttackStatus_PrepareAttackFinished(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.PreparingAttackBotched.EffectId);
        this.DeactivateEffect(this.effectRepository.PreparingAttack.EffectId);
    }
    
    private void IntimidatedStatus_IntimidatedStarted(object sender, EventArgs e)
    {
        this.ActivateEffect(this.effectRepository.Intimidated.EffectId);
    }
    
    private void IntimidatedStatus_IntimidatedFinished(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.Intimidated.EffectId);
    }
    
    private void ProtectAlliesStatus_AlliesProtectionStarted(object sender, EventArgs e)
    {
        this.ActivateEffect(this.effectRepository.ProtectingAllies.EffectId);
    }
    
    private void ProtectAlliesStatus_AlliesProtectionFinished(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.ProtectingAllies.EffectId);
    }
    
    private void RecoverCounter_RecoupFocusStarted(object sender, EventArgs e)
    {
        this.ActivateEffect(this.effectRepository.RecoupFocus.EffectId);
    }

    private void RecoverCounter_RecoupFocusFinished(object sender, EventArgs e)
    {
        this.DeactivateEffect(this.effectRepository.RecoupFocus.EffectId);
    }
    
    /// <summary>
    /// The weapon and shield events re-run the confined checks. Each other start/finish pair maps
    /// to one effect id.
    /// </summary>
    private void Listen()
    {
        fighter.Character.Inventory.Weapon.WeaponChanged += this.Weapon_WeaponChanged;
        fighter.Character.Inventory.Shield.ShieldChanged += this.Shield_ShieldChanged;
        
        fighter.ReachSuperiorityDenialMonitor.SuperiorityDenied += this.ReachSuperiorityDenialMonitor_SuperiorityDenied;
        fighter.ReachSuperiorityDenialMonitor.DenialExpired += this.ReachSuperiorityDenialMonitor_DenialExpired;

        fighter.Attacked += this.Fighter_Attacked;
        fighter.WasAttacked += this.Fighter_WasAttacked;
        fighter.TurnEnded += this.Fighter_TurnEnded;
        
        fighter.PrepareAttackStatus.PrepareAttackStarted += this.PrepareAttackStatus_PrepareAttackStarted;
        fighter.PrepareAttackStatus.PrepareAttackBotched += this.PrepareAttackStatus_PrepareAttackBotched;
        fighter.PrepareAttackStatus.PrepareAttackFinished += this.PrepareAttackStatus_PrepareAttackFinished;

        fighter.IntimidatedStatus.IntimidatedStarted += this.IntimidatedStatus_IntimidatedStarted;
        fighter.IntimidatedStatus.IntimidatedFinished += this.IntimidatedStatus_IntimidatedFinished;
        
        fighter.ProtectAlliesStatus.AlliesProtectionStarted += this.ProtectAlliesStatus_AlliesProtectionStarted;
        fighter.ProtectAlliesStatus.AlliesProtectionFinished += this.ProtectAlliesStatus_AlliesProtectionFinished;

        fighter.RecoverStatus.RecoupFocusStarted += this.RecoverCounter_RecoupFocusStarted;
        fighter.RecoverStatus.RecoupFocusFinished += this.RecoverCounter_RecoupFocusFinished;
    }
        
    /// <summary>
    /// The penalty needs all three conditions: the fighter is in a confined space, the weapon's
    /// skill type is not the exempt one, and its reach exceeds ConfinedSpaceMaxReach. For example,
    /// with a maximum reach of 2, a non-exempt reach-3 weapon in a confined space is penalised but
    /// a reach-2 weapon is not. Confinement is read from the fighter at the time of the check.
    /// </summary>
    private void CheckConfinedWeapon(Items.Weapons.IWeapon weaponInUse)
    {
        if (fighter.IsInConfinedSpace
            && (weaponInUse.SkillType != spatialSettings.ConfinedExemptWeapon)
            && weaponInUse.Reach > spatialSettings.ConfinedSpaceMaxReach
        )
        {
            this.ActivateEffect(this.effectRepository.ConfinedWeapon.EffectId);
        }
        else
        {
            this.DeactivateEffect(this.effectRepository.ConfinedWeapon.EffectId);
        }
    }

    /// <summary>
    /// Only a shieldless fighter in a confined space gets the effect; holding a shield or being
    /// outside confinement clears it.
    /// </summary>
    private void CheckConfinedShieldless(bool hasShield)
    {
        if (!hasShield && fighter.IsInConfinedSpace)
        {
            this.ActivateEffect(this.effectRepository.ConfinedShieldless.EffectId);
        }
        else
        {
            this.DeactivateEffect(this.effectRepository.ConfinedShieldless.EffectId);
        }
    }

    private void CheckSlope(bool isSlope)
    {
        if (isSlope)
        {
            this.ActivateEffect(this.effectRepository.Slope.EffectId);
        }
        else
        {
            this.DeactivateEffect(this.effectRepository.Slope.EffectId);
        }
    }
}
}
