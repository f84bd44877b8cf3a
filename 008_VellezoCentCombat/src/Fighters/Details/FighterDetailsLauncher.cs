/*
 * Holds what is needed to open a fighter-details window and opens it on request.
 * RegisterPerformanceTracker and LoadFighter must run before LaunchFighterDetails; otherwise the
 * launch logs a warning and returns without building anything. UnloadFighter clears the fighter,
 * so later launches are refused until another fighter is loaded.
 */
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Details
{

public class FighterDetailsLauncher : MonoBehaviour
{
    [SerializeField] private FighterDetailsFactory factory;
    private FighterPositionTracker positionTracker;
    private CombatPerformance performanceTracker;
    private IFighter currentFighter;
    
    public void RegisterPerformanceTracker(CombatPerformance performance, FighterPositionTracker positionTracker)
    {
        this.positionTracker = positionTracker;
        this.performanceTracker = performance;
    }
    
    public void LoadFighter(IFighter fighter)
    {
        this.currentFighter = fighter;
    }
    
    public void UnloadFighter()
    {
        this.currentFighter = null;
    }

    public void LaunchFighterDetails()
    {
        if (this.currentFighter == null)
        {
            Debug.LogWarning("Can't open the Fighter Details window as no fighter is currently set");
            return;
        } 
        if (this.performanceTracker == null)
        {
            Debug.LogWarning("Can't open the Fighter Details window as no Combat Performance tracker is currently set");
            return;
        } 

        // Each launch asks the factory for a new window, and the factory instantiates a new view
        // every time, so launching twice builds two.
        this.factory.MakeFighterDetails(this.currentFighter, this.performanceTracker, this.positionTracker);
    }
    
    private void OnValidate()
    {
    }
}
}
