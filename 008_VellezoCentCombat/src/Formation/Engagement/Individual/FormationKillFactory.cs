using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Asset that builds the individual conflicts of one clash: killer, model and controller over
    /// the view given.
    /// </summary>
    public class FormationKillFactory : ScriptableObject
    {
        [SerializeField] private BattleCommonSetup battleCommonSetup;
        [SerializeField] private EntityAccessor entityAccessor;

        public FormationKillController MakeController(IndividualConflictsInput inputData, IFormationKillView view)
        {
            FormationKiller formationKiller = new FormationKiller(inputData,
                new FormationKillerHelpersFactory(battleCommonSetup, entityAccessor));
            FormationKillModel model = new FormationKillModel(formationKiller);

            return new FormationKillController(view, model);
        }

        private void OnValidate()
        {
        }
    }
}
