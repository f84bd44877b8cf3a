/*
 * A Unity asset that holds the shared battle setup, sub-factories, entity accessor and audio
 * references. It assembles one engagement per MakeController call. It builds the engagement, its
 * model, sound effects bound to that model, a view opened from the container, and a goal factory,
 * then hands them to a new controller.
 */
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Audio;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementFactory : ScriptableObject
    {
        [SerializeField] BattleCommonSetup battleCommonSetup;

        [Space]
        [SerializeField] OpeningHailFactory openingHailFactory;
        [SerializeField] FormationKillFactory formationKillFactory;

        [Space]
        [SerializeField] EntityAccessor entityAccessor;

        [Space]
        [SerializeField] AudioService audioService;
        [SerializeField] BattleSoundSet battleSounds;

        public EngagementController MakeController(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation,
            IBattleViewContainer viewContainer, BattleGoal goal, IBattleGoalXp battleGoalXp,
            int engagementCount, int maxEngagements)
        {
            // IsLastEngagement is true once the count reaches the maximum. For example, 3 of 3
            // gives true and 2 of 3 gives false.
            Engagement engagement = new Engagement(playerFormation, enemyFormation, 
                new EngagementHelpersFactory(battleCommonSetup)
                )
            { IsLastEngagement = engagementCount >= maxEngagements };

            EngagementModel model = new EngagementModel(engagement, engagementCount, maxEngagements, entityAccessor);

            EngagementSfx sfx = new EngagementSfx(model, audioService.SfxPlayer, battleSounds);

            IEngagementView view = viewContainer.OpenEngagement();

            BattleGoalFactory battleGoalFactory = new BattleGoalFactory(goal, battleGoalXp, playerFormation);

            EngagementSubComponentFactory subComponentFactory = new EngagementSubComponentFactory(
                battleGoalFactory, openingHailFactory, formationKillFactory);

            // Built last, because its constructor subscribes to view and model and starts the
            // engagement flow.
            EngagementController controller = new EngagementController(view, model, subComponentFactory);

            return controller;
        }

        private void OnValidate()
        {
        }
    }
}
