/*
 * Fills one battalion panel from a Battalion. LoadBattalion sets the name and portrait directly,
 * then gives each child display the stat, unit property, side or tracker it shows. UnloadBattalion
 * releases those displays again. Most displays get a single piece, such as Cohesiveness, Morale or
 * Side, while the two front-defense displays get the whole Battalion. UnloadBattalion has to run
 * between two loads, because loading does not release what an earlier load attached.
 */
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.UI.Effects;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions
{
    /// <summary>
    /// Groups Controls and performs actions relative to the UI representing a Battalion
    /// </summary>
    public class BattalionUI : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtFormationName;

        [SerializeField, Tooltip("Will contain a portrayal of the represented unit")]
        private Image imgPortrayal;

        [SerializeField]
        private CohesivenessDisplay cohesivenessDisplay;
        
        [SerializeField]
        private FrontDefenseDisplay frontDefenseDisplay;

        [SerializeField]
        private CohesionWarningDisplay cohesionWarningDisplay; 
        
        [SerializeField]
        private DeterminationDisplay determinationDisplay;

        [SerializeField]
        private DeterminationDifferenceDisplay determinationDifferenceDisplay;

        [SerializeField]
        private ImbalanceDisplay imbalanceDisplay;
        
        [SerializeField]
        private MoraleDisplay moraleDisplay;

        [SerializeField]
        private FatigueDisplay fatigueDisplay;
        
        [SerializeField]
        private DepthBonusDisplay depthDisplay;
        
        [SerializeField]
        private HighGroundDisplay highGroundDisplay;

        [SerializeField]
        private UnitEquipmentSummary eqSummary;

        [SerializeField]
        private WeaponFrontDefenseDisplay weaponFrontDefenseDisplay;

        [SerializeField]
        private EffectsDisplay effectsDisplay;
        
        /// <summary>
        /// Loads a Battalion to generate this UI from.
        /// </summary>
        /// <param name="battalion">The Battalion to represent in this UI</param>
        public void LoadBattalion(Battalion battalion)
        {
            // Name and portrait are plain assignments that UnloadBattalion does not reset, so they
            // keep showing this battalion until the next load.
            txtFormationName.text = battalion.Unit.GetUnitName();
            imgPortrayal.sprite = battalion.Unit.Portrayal;

            // Displays receive the stat objects themselves, not copied numbers.
            // CohesionWarningDisplay, for one, subscribes to the Cohesiveness it gets and keeps
            // reacting to its changes until it is unloaded.
            BattalionStatSet stats = battalion.BattalionStats;

            cohesivenessDisplay.LoadCohesiveness(stats.Cohesiveness);
            frontDefenseDisplay.LoadBattalion(battalion);
            // Cohesiveness feeds two displays. The warning display also listens to CohesionChanged
            // and switches its danger and warning icons as the value moves.
            cohesionWarningDisplay.LoadCohesiveness(stats.Cohesiveness);

            determinationDisplay.LoadDetermination(stats.Determination);
            determinationDifferenceDisplay.LoadComparer(battalion.DeterminationComparer);
            imbalanceDisplay.LoadImbalance(stats.Imbalance);
            
            moraleDisplay.LoadMorale(battalion.Unit.Morale);
            fatigueDisplay.LoadFatigue(battalion.Unit.Fatigue);
            
            // Depth and high-ground displays are both driven by the battalion's Side alone.
            depthDisplay.LoadSide(battalion.Side);
            highGroundDisplay.LoadSide(battalion.Side);

            eqSummary.LoadInventory(battalion.Unit.Inventory);

            weaponFrontDefenseDisplay.LoadBattalion(battalion);

            effectsDisplay.LoadEffectsTracker(battalion.EffectsTracker);
        }

        /// <summary>
        /// Unloads the current loaded battalion, resetting the battalion UI to factory settings.
        /// </summary>
        public void UnloadBattalion()
        {
            // The warning display's unload removes its CohesionChanged handler and returns early
            // when nothing is loaded, so calling UnloadBattalion twice in a row leaves it
            // unchanged.
            cohesivenessDisplay.UnloadCohesiveness();
            frontDefenseDisplay.UnloadBattalion();
            cohesionWarningDisplay.UnloadCohesiveness();

            determinationDisplay.UnloadDetermination();
            determinationDifferenceDisplay.UnloadComparer();
            imbalanceDisplay.UnloadImbalance();
            
            moraleDisplay.UnloadMorale();
            fatigueDisplay.UnloadFatigue();
            
            depthDisplay.UnloadSide();

            eqSummary.UnloadInventory();

            weaponFrontDefenseDisplay.UnloadBattalion();

            effectsDisplay.UnloadEffectsTracker();
        }

        private void OnValidate() { }
    }
}
