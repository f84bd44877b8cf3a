/*
 * Assembles a ready Building minigame from assets set in the inspector. MakeController builds the
 * model from the entity accessor, global variables, main configuration and the given work, clones
 * the view prefab, hands the model to a BuildingSfx with the sound player and event, and returns a
 * controller joining view and model. The model must exist before the sound object and the
 * controller, since both take it.
 */
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.UI.Building;
using Vellezo.Cent.GlobalVars;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    public class BuildingFactory : ScriptableObject {
        [SerializeField]
        private BuildingView viewPrefab = null;
        [SerializeField]
        private EntityAccessor entityAccessor = null;
        [SerializeField]
        private GlobalVarsWrapper globalVarsWrapper = null;
        [SerializeField]
        private BuildingMainConfiguration mainSettings = null;

        [Space]
        [SerializeField]
        private AudioService audioService = null;
        [SerializeField]
        private AudioEvent buildingSound = null;

        /// <summary>
        /// Initializes Building View and Model.
        /// </summary>
        /// <param name="specificWork"></param>
        public BuildingController MakeController (IBuildingWork specificWork) {
            BuildingModel model = new BuildingModel (entityAccessor, globalVarsWrapper, mainSettings, specificWork);
            BuildingView view = Instantiate (viewPrefab);
            new BuildingSfx (model, audioService.SfxPlayer, buildingSound);
            // The controller constructor at once pushes the model's state to the view and
            // subscribes to both sides, so both must be complete here.
            return new BuildingController (view, model);
        }

        private void OnValidate () {
        }
    }
}
