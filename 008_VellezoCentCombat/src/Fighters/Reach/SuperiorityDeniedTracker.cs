/*
 * Counts down a reach-superiority denial for one fighter. When the fighter suffers an attack from
 * a weapon with shorter reach than its own, the countdown restarts at the configured duration.
 * SuperiorityDenied then fires with a flag that tells whether the fighter's weapon is the
 * confined-exempt type. Each turn end lowers the count, and DenialExpired fires once it reaches
 * zero.
 */
using System;
using Vellezo.Cent.Combat.Spatial;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Combat.Fighters.Reach
{

public class SuperiorityDeniedTracker
{
    private readonly IFighter fighter;
    private readonly int denialDuration;
    private readonly WeaponSkillType confinedExemptWeapon;
    private int denialRemaining;
    
    
    public event EventHandler<bool> SuperiorityDenied;
    public event EventHandler DenialExpired;

    public SuperiorityDeniedTracker(IFighter fighter, ISpatialConfiguration spatialSettings) {
        this.denialDuration = spatialSettings.SuperiorityDeniedDuration;
        this.confinedExemptWeapon = spatialSettings.ConfinedExemptWeapon;
        this.fighter = fighter;
        this.denialRemaining = 0;
        this.fighter.AttackSuffered += Fighter_AttackSuffered;
        this.fighter.TurnEnded += Fighter_TurnEnded;
    }
    
    /// <summary>
    /// Equal reach does not trigger denial. A new qualifying attack during an active denial resets
    /// the count to the full duration instead of adding to it.
    /// </summary>
    private void Fighter_AttackSuffered(object sender, int attackerReach) {
        if (this.fighter.CurrentWeapon.Reach > attackerReach)
        {
            this.denialRemaining = this.denialDuration;
            this.SuperiorityDenied?.Invoke(this, this.fighter.CurrentWeapon.SkillType == confinedExemptWeapon);
        }
    }
    
    /// <summary>
    /// With a duration of 2, the attack sets 2, the first turn end leaves 1, and the second reaches
    /// 0 and fires DenialExpired. Further turn ends do nothing until another denial.
    /// </summary>
    private void Fighter_TurnEnded(object sender, EventArgs e) {
        if (this.denialRemaining > 0)
        {
            this.denialRemaining -= 1;
            if (this.denialRemaining == 0)
            {
                this.DenialExpired?.Invoke(this, null);
            }
        }
    }
}
}
