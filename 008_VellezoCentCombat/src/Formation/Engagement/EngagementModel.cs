/*
 * Presents one Engagement to callers as a single facade. Each public event is a custom accessor
 * that adds or removes the handler on the Engagement, or on one of its special-order registers, so
 * this class stores no delegates of its own. The constructor wraps the Engagement in a
 * FlowEngagement, and callers advance the battle through Flow. Player commands go to the
 * Engagement directly. Where a command can change the clash odds, the flow's current state then
 * recalculates its prospect. The engagement counters and the person-overview factory are fixed at
 * construction.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Engagement
{

    public class EngagementModel
    {   
        /// <summary>
        /// The same instance is handed to the flow, so commands issued here and state transitions
        /// made by the flow act on one Engagement.
        /// </summary>
        private readonly Engagement engagement;
        private readonly FlowEngagement flow;
        
        private readonly EntityAccessor entityAccessor;
        /// <summary>
        /// Built once in the constructor, and every GetPersonOverview call goes through this
        /// instance.
        /// </summary>
        private CenturyPersonOverviewFactory personOverviewFactory;

        /// <summary>
        /// Both counters come from the constructor, and nothing in this class changes them
        /// afterwards. They only feed the read-only properties below.
        /// </summary>
        private int currentEngagementCount;
        private int maxEngagements;

        /// <summary>
        /// Each event below forwards add and remove to the matching Engagement member. A handler is
        /// therefore attached to the Engagement itself, and removing it here detaches it there.
        /// </summary>
        public event EventHandler<int> RoundChanged
        {
            add => engagement.RoundChanged += value;
            remove => engagement.RoundChanged -= value;
        }
        public event EventHandler<string> CohortEngagementChanged
        {
            add => engagement.CohortEngagementChanged += value;
            remove => engagement.CohortEngagementChanged -= value;
        }
        public event EventHandler<ValueChangeEventArgs<int>> CravenValueChanged
        {
            add => engagement.CravenValueChanged += value;
            remove => engagement.CravenValueChanged -= value;
        }
        public event EventHandler CravenPenaltyApplied
        {
            add => engagement.CravenPenaltyApplied += value;
            remove => engagement.CravenPenaltyApplied -= value;
        }
        public event EventHandler<ICommitment> EnemyCommitmentChanged
        {
            add => engagement.EnemyCommitmentChanged += value;
            remove => engagement.EnemyCommitmentChanged -= value;
        }

        public event EventHandler ApproachReady
        {
            add => engagement.ApproachReady += value;
            remove => engagement.ApproachReady -= value;
        }

        public event EventHandler InitiativeReady
        {
            add => engagement.InitiativeReady += value;
            remove => engagement.InitiativeReady -= value;
        }
        
        public event EventHandler TurnStarting
        {
            add => engagement.TurnStarting += value;
            remove => engagement.TurnStarting -= value;
        }
        
        public event EventHandler PlayerMomentumReady
        {
            add => engagement.PlayerMomentumReady += value;
            remove => engagement.PlayerMomentumReady -= value;
        }
        
        public event EventHandler EnemyMomentumReady
        {
            add => engagement.EnemyMomentumReady += value;
            remove => engagement.EnemyMomentumReady -= value;
        }
        
        public event EventHandler PlayerAdvantageReady
        {
            add => engagement.PlayerAdvantageReady += value;
            remove => engagement.PlayerAdvantageReady -= value;
        }
        
        public event EventHandler EnemyAdvantageReady
        {
            add => engagement.EnemyAdvantageReady += value;
            remove => engagement.EnemyAdvantageReady -= value;
        }
        
        public event EventHandler<EndOfHailConsequence> OpeningHailClosed
        {
            add => engagement.OpeningHailClosed += value;
            remove => engagement.OpeningHailClosed -= value;
        }
        
        /// <summary>
        /// The public names differ from the forwarded ones: subscribing here attaches to
        /// InitiativeProspectChanged, and ClashProspectUpdated attaches to ClashProspectChanged.
        /// </summary>
        public event EventHandler<ClashProspect> InitiativeProspectUpdated
        {
            add => engagement.InitiativeProspectChanged += value;
            remove => engagement.InitiativeProspectChanged -= value;
        }
        
        public event EventHandler<ClashProspect> ClashProspectUpdated
        {
            add => engagement.ClashProspectChanged += value;
            remove => engagement.ClashProspectChanged -= value;
        }
        
        public event EventHandler ApproachRequested
        {
            add => engagement.ApproachRequested += value;
            remove => engagement.ApproachRequested -= value;
        }
        
        public event EventHandler<RollResult> InitiativePerformed
        {
            add => engagement.InitiativePerformed += value;
            remove => engagement.InitiativePerformed -= value;
        }
        
        public event EventHandler<ResultMomentum> MomentumPerformed
        {
            add => engagement.MomentumPerformed += value;
            remove => engagement.MomentumPerformed -= value;
        }
        
        public event EventHandler<ResultAdvantage> AdvantagePerformed
        {
            add => engagement.AdvantagePerformed += value;
            remove => engagement.AdvantagePerformed -= value;
        }
        
        public event EventHandler MomentumApplied
        {
            add => engagement.MomentumApplied += value;
            remove => engagement.MomentumApplied -= value;
        }
        
        public event EventHandler AdvantageWithoutIndividualConflictsApplied
        {
            add => engagement.AdvantageWithoutIndividualConflictsApplied += value;
            remove => engagement.AdvantageWithoutIndividualConflictsApplied -= value;
        }
        
        public event EventHandler<IndividualConflictsInput> IndividualConflictsRequested
        {
            add => engagement.IndividualConflictsRequested += value;
            remove => engagement.IndividualConflictsRequested -= value;
        }
        
        /// <summary>
        /// This event, its enemy counterpart and PlayerSpecialOrderDepleted attach to a
        /// special-order register rather than to the Engagement. The register used is whichever one
        /// the Engagement's property returns at the moment add or remove runs.
        /// </summary>
        public event EventHandler PlayerSpecialOrdersFullyDeactivated
        {
            add => engagement.SpecialOrdersRegisterPlayer.FullyDeactivated += value;
            remove => engagement.SpecialOrdersRegisterPlayer.FullyDeactivated -= value;
        }

        public event EventHandler EnemySpecialOrdersFullyDeactivated
        {
            add => engagement.SpecialOrdersRegisterEnemy.FullyDeactivated += value;
            remove => engagement.SpecialOrdersRegisterEnemy.FullyDeactivated -= value;
        }

        public event EventHandler<string> EnemySpecialOrderActivated
        {
            add => engagement.EnemySpecialOrderActivated += value;
            remove => engagement.EnemySpecialOrderActivated -= value;
        }
        
        public event EventHandler<UseDepletedEventArgs> PlayerSpecialOrderDepleted
        {
            add => engagement.SpecialOrdersRegisterPlayer.UsesDepleted += value;
            remove => engagement.SpecialOrdersRegisterPlayer.UsesDepleted -= value;
        }

        public event EventHandler<EndOfRoundConsequence> RoundClosing
        {
            add => engagement.RoundClosing += value;
            remove => engagement.RoundClosing -= value;
        }

        public event EventHandler DisengageWaiting
        {
            add => engagement.DisengageWaiting += value;
            remove => engagement.DisengageWaiting -= value;
        }
        
        public event EventHandler EndBattleEvaluationRequested
        {
            add => engagement.EndBattleEvaluationRequested += value;
            remove => engagement.EndBattleEvaluationRequested -= value;
        }
        public event EventHandler<OfficerKoEventArgs> PlayerSigniferKoApplied
        {
            add => engagement.PlayerSigniferKoApplied += value;
            remove => engagement.PlayerSigniferKoApplied -= value;
        }
        
        public event EventHandler PlayerDefeated
        {
            add => engagement.PlayerDefeated += value;
            remove => engagement.PlayerDefeated -= value;
        }
        
        public event EventHandler EnemyDefeated
        {
            add => engagement.EnemyDefeated += value;
            remove => engagement.EnemyDefeated -= value;
        }
        
        public event EventHandler<DisengagedEventArgs> Disengaged
        {
            add => engagement.Disengaged += value;
            remove => engagement.Disengaged -= value;
        }

        /// <summary>
        /// The Engagement must be assigned before FlowEngagement is created, because the flow's
        /// constructor enters its first state on that instance. entityAccessor must supply both a
        /// century accessor, whose people are read immediately to build the overview factory, and a
        /// player accessor for later overview calls.
        /// </summary>
        public EngagementModel(Engagement engagement, int currentEngagementCount
            , int maxEngagements, EntityAccessor entityAccessor)
        {
            this.engagement = engagement;

            this.currentEngagementCount = currentEngagementCount;
            this.maxEngagements = maxEngagements;

            this.entityAccessor = entityAccessor;
            personOverviewFactory = new CenturyPersonOverviewFactory(entityAccessor.GetCenturyAccessor().GetCenturyPeople());
            
            flow = new FlowEngagement(this.engagement);
        }
        
        public PlayerFightingUnit PlayerFormation => engagement.PlayerFormation;
        public EnemyFightingUnit EnemyFormation => engagement.EnemyFormation;
        public int CurrentEngagementCount => currentEngagementCount;
        public int MaxEngagements => maxEngagements;
        public bool IsBattleEnd => engagement.IsEndOfBattle;        
        /// <summary>
        /// IsGameOver reads the Engagement's player-defeated flag, and IsPlayerNoCohesion reads its
        /// routed-player flag, although their names differ from the flags they report.
        /// </summary>
        public bool IsGameOver => engagement.IsPlayerDefeated;        
        public bool IsPlayerNoCohesion => engagement.IsRoutedPlayer;       
        public bool IsPlayerCollapsedBySize => engagement.IsPlayerCollapsedBySize;       
        /// <summary>
        /// Callers move the battle forward by calling Continue on this; the model never calls
        /// Continue itself.
        /// </summary>
        public IContextFlow Flow => flow;

        /// <summary>
        /// Returns the Engagement's current cohort engagement text, the same kind of value that
        /// CohortEngagementChanged delivers.
        /// </summary>
        public string GetCohortEngagement()
        {
            return engagement.GetCohortEngagement();
        }
        
        public PlayerOverview GetPlayerOverview()
        {
            // A new overview is built from the player accessor on every call, so two calls return
            // separate objects.
            return new PlayerOverview(entityAccessor.GetPlayerAccessor());
        }
        
        /// <summary>
        /// Looks the person up by id through the factory built in the constructor.
        /// </summary>
        public CenturyPersonOverview GetPersonOverview(long personId)
        {
            return personOverviewFactory.GetOverview(personId);
        }
        
        /// <summary>
        /// Returns false and changes nothing when the player's special-order register rejects the
        /// commitment. On success the battalion's commitment is stored first and the current flow
        /// state is asked to recalculate afterwards, so the prepared clash uses the new value. Only
        /// the initiative, momentum and advantage waiting states act on that recalculation; the
        /// other states leave it empty.
        /// </summary>
        public bool SetPlayerCommitment(ICommitment commitment)
        {
            if(engagement.SpecialOrdersRegisterPlayer.IsCommitmentAllowed(commitment))
            {
                engagement.PlayerFormation.Battalion.CommitmentStatus.Commitment = commitment;
                flow.RecalculateProspect();
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Forwards to the Engagement's peek method. Unlike SetPlayerCommitment, it does not
        /// consult the special-order register and does not trigger a prospect recalculation.
        /// </summary>
        public CommitmentShiftDamage PlayerCommitmentShiftPreview(ICommitment commitment)
        {
            return engagement.PlayerCommitmentShiftPeek(commitment);
        }
        
        /// <summary>
        /// The hail result arrives as an argument and is passed unchanged to the Engagement's
        /// after-hail step. Individual-conflict losses follow the same pattern below.
        /// </summary>
        public void ApplyLossesByHail(HailResult result)
        {
            engagement.AfterHailApply(result);
        }

        public void ApplyLossesByIndividuals(FormationKillResult lossesToApply)
        {
            engagement.AfterIndividualConflictsApply(lossesToApply);
        }
        
        /// <summary>
        /// Setting or clearing the pivot goes straight to the register's pivot order and, unlike
        /// the other special orders below, does not recalculate the prospect.
        /// </summary>
        public void ActivateSOPlayerPivot(Character pivot)
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderPivot.SetPivot(pivot);
        }
        
        public void DeactivateSOPlayerPivot()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderPivot.ClearPivot();
        }
        
        /// <summary>
        /// Every activate or deactivate call for shield push, fury and extra momentum is followed
        /// by a prospect recalculation in the current flow state. This keeps a waiting state's
        /// prepared clash in step with the toggled order.
        /// </summary>
        public void ActivateSOPlayerShieldPush()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderShieldPush.Activate();
            flow.RecalculateProspect();
        }

        public void DeactivateSOPlayerShieldPush()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderShieldPush.Deactivate();
            flow.RecalculateProspect();
        }       
        
        public void ActivateSOPlayerFury()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderFury.Activate();
            flow.RecalculateProspect();
        }

        public void DeactivateSOPlayerFury()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderFury.Deactivate();
            flow.RecalculateProspect();
        }     
        
        public void ActivateSOPlayerExtraMomentum()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderExtraMomentum.Activate();
            flow.RecalculateProspect();
        }

        public void DeactivateSOPlayerExtraMomentum()
        {
            engagement.SpecialOrdersRegisterPlayer.SpecialOrderExtraMomentum.Deactivate();
            flow.RecalculateProspect();
        }
    }
}
