/*
 * A Unity asset whose inspector-set references build the reputation screen. Each MakeController
 * call creates a model from a new trait influence calculator and the player accessor, then a
 * controller that also gets the deeds factory.
 */
using UnityEngine;

using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class ReputationBrowsingFactory : ScriptableObject {
        [SerializeField] private DeedsBrowsingFactory deedsBrowsingFactory;
        [SerializeField] private TraitInfluenceFactory traitInfluenceFactory;
        [SerializeField] private EntityAccessor entityAccessor;

        public ReputationController MakeController(IReputationView view) {
            ReputationModel model = new ReputationModel(
                traitInfluenceFactory.MakeCalculator(),
                entityAccessor.GetPlayerAccessor());
            return new ReputationController(view, model, deedsBrowsingFactory);
        }

        private void OnValidate() {
        }
    }
}
