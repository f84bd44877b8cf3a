/*
 * Holds the eleven effect assets an individual fighter can show. Each is set in the inspector and
 * exposed by its own property, and all of them are registered for id lookup when the asset is
 * enabled. Trackers read an effect's id through these properties, while the base GetEffect maps an
 * id back to its data.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Effects
{

public class EffectDataRepositoryIndividual : EffectDataRepository, IEffectDataRepositoryIndividual
{
    [SerializeField] private EffectData confinedWeapon;
    [SerializeField] private EffectData confinedShieldless;
    [SerializeField] private EffectData confinedExemptReachSuperiorityDenied;
    [SerializeField] private EffectData enemyInteraction;
    [SerializeField] private EffectData intimidated;
    [SerializeField] private EffectData preparingAttack;
    [SerializeField] private EffectData preparingAttackBotched;
    [SerializeField] private EffectData protectingAllies;
    [SerializeField] private EffectData reachSuperiorityDenied;
    [SerializeField] private EffectData recoupFocus;
    [SerializeField] private EffectData slope;

    public IEffectData ConfinedWeapon => this.confinedWeapon;
    
    public IEffectData ConfinedShieldless => this.confinedShieldless;

    public IEffectData ConfinedExemptReachSuperiorityDenied => this.confinedExemptReachSuperiorityDenied;     
    
    public IEffectData EnemyInteraction => this.enemyInteraction;
    
    public IEffectData Intimidated => this.intimidated;
    
    public IEffectData PreparingAttack => this.preparingAttack;
    
    public IEffectData PreparingAttackBotched => this.preparingAttackBotched;
    
    public IEffectData ProtectingAllies => this.protectingAllies;
    
    public IEffectData ReachSuperiorityDenied => this.reachSuperiorityDenied;
    
    public IEffectData RecoupFocus => this.recoupFocus;

    public IEffectData Slope => this.slope;

    protected override void OnEnable()
    {
        // Must run first, because it creates the dictionary that the AddToFastSearch calls below
        // fill.
        base.OnEnable();

        // Every registered EffectId must be distinct, because Dictionary.Add throws on a duplicate
        // key and enabling then stops partway through the list.
        this.AddToFastSearch(this.confinedWeapon);
        this.AddToFastSearch(this.confinedShieldless);
        this.AddToFastSearch(this.confinedExemptReachSuperiorityDenied);
        this.AddToFastSearch(this.enemyInteraction);
        this.AddToFastSearch(this.intimidated);
        this.AddToFastSearch(this.preparingAttack);
        this.AddToFastSearch(this.preparingAttackBotched);
        this.AddToFastSearch(this.protectingAllies);
        this.AddToFastSearch(this.reachSuperiorityDenied);
        this.AddToFastSearch(this.recoupFocus);
        this.AddToFastSearch(this.slope);
    }
    
    
    private void OnValidate()
    {
    }
}
}
