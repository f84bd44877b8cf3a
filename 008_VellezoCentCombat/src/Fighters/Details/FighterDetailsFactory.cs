/*
 * Builds a fighter-details window on demand. It makes the model, sets whether further details
 * exist, instantiates a fresh view from the prefab and hands both to a controller, whose
 * constructor fills the view at once.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Fighters.Details.UI;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Details
{

public class FighterDetailsFactory : ScriptableObject
{
    [SerializeField] private FighterDetailsView viewPrefab;
    [SerializeField] private EntityAccessor entityLayer;
    
    
    public FighterDetailsController MakeFighterDetails(IFighter fighter, CombatPerformance performance, FighterPositionTracker positionTracker) {
        
        // HasFurtherDetails is true only when the fighter's character is the player or one of the
        // century people; any other fighter keeps the model's default of false.
        var model = new FighterDetailsModel(fighter, performance)
        {
            HasFurtherDetails = entityLayer.GetPlayerAccessor().IsPlayer(fighter.Character)
                                || entityLayer.GetCenturyAccessor().GetCenturyPeople().IsCenturyPerson(fighter.Character)
        };
        var view = Instantiate(viewPrefab);
        // The view gets its position tracker before the controller's constructor runs and writes
        // the details into it.
        view.InitPositionTracker(positionTracker);
        return new FighterDetailsController(view, model);
    }
    
    private void OnValidate()
    {
    }
}
}
