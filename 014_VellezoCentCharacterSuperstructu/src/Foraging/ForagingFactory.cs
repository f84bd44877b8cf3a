/*
 * Assembles a foraging screen for a mission. It reads the century from the entity accessor and
 * builds the low-troops handling from the century's reinforcement applier, the disband handling
 * and a size tracker. It gives these, with the configuration, to a new model and pairs that model
 * with a freshly instantiated view.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Foraging;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class ForagingFactory : ScriptableObject
    {
        [SerializeField] private ForagingView viewPrefab;
        [SerializeField] private SummariesFactory summariesFactory;
        [SerializeField] private EntityAccessor entityAccessor;
        [SerializeField] private ForagingConfiguration settings;
        [Header("Century Size related")]
        [SerializeField] private DisbandWrapper disbandWrapper;
        [SerializeField] private CenturySizeWarning centurySizeWarning;

        public ForagingController MakeController(IForagingMission missionSettings)
        {
            var centuryAccesor = entityAccessor.GetCenturyAccessor();

            var reinforcementApplier = centuryAccesor.GetSize().MakeReinforcementApplier();
            // The tracker starts from the century's remaining men at the moment the controller is
            // made.
            var peaceTracker = new CenturySizePeaceTracker(centurySizeWarning, centuryAccesor.GetSize().RemainingMen);
            var lowTroopsWrapper = new LowTroopsWrapper(reinforcementApplier, disbandWrapper, peaceTracker);

            var foragingModel = new ForagingModel(settings, missionSettings, entityAccessor, lowTroopsWrapper);
            // Each call clones the view prefab, so every controller gets its own view instance.
            return new ForagingController(Instantiate(viewPrefab), foragingModel, summariesFactory);
        }

        private void OnValidate()
        {
        }
    }
}
