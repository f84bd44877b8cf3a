/*
 * Read-only bundle of everything Player's constructor needs: the player's name, trainable entity,
 * settings, factories and services. Each value is stored once in the constructor and read back
 * through a getter. Player then uses the stability settings both for morale stability and, through
 * their Modifiers, for personal property, asks the stress factory for one stress tracker, gives
 * the equipment restriction to the character's inventory and the global vars accessor to the wage,
 * and registers its deeds with the broadcaster.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Finance;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class PlayerInitializer
    {
        /// <summary>
        /// All fields are readonly, so one initializer describes a single setup; different values
        /// need a new instance.
        /// </summary>
        private readonly PlayerName               playerName;
        private readonly TrainableEntity          trainableEntity;
        private readonly IStabilityConfiguration      stabilitySettings;
        private readonly IStressFactory          stressFactory;
        private readonly TraitSet                 traits;
        private readonly OpinionSet           opinions;
        private readonly ExpertiseTrackerPlayer   expertiseTracker;
        private readonly PlayerBackstory          playerPast;
        private readonly ICenturionRank            initialRank;
        private readonly IAdditionalCostSet      additionalCosts;
        private readonly IEqRestriction          eqRestriction;
        private readonly IDeedsBroadcaster        deedsBroadcaster;
        private readonly IGlobalVarsAccessor      globalVarsAccessor;
        private readonly int                      initialMoney;


        public PlayerInitializer(
            PlayerName playerName,
            TrainableEntity trainableEntity,
            IStabilityConfiguration stabilitySettings,
            IStressFactory stressFactory,
            TraitSet traits,
            OpinionSet opinions,
            ExpertiseTrackerPlayer expertiseTracker,
            PlayerBackstory playerPast,
            ICenturionRank initialRank,
            IEqRestriction eqRestriction,
            IMoneyConfiguration moneySettings,
            IDeedsBroadcaster deedsBroadcaster,
            IGlobalVarsAccessor globalVarsAccessor)
        {
            this.playerName       = playerName;
            this.trainableEntity  = trainableEntity;
            this.stabilitySettings = stabilitySettings;
            this.stressFactory    = stressFactory;
            this.traits           = traits;
            this.opinions         = opinions;
            this.expertiseTracker = expertiseTracker;
            this.playerPast       = playerPast;
            this.initialRank      = initialRank;
            this.eqRestriction    = eqRestriction;
            this.deedsBroadcaster = deedsBroadcaster;
            this.globalVarsAccessor = globalVarsAccessor;

            // The money settings object itself is not kept: only its additional costs and starting
            // money are read, once, here. Because initialMoney is an int, a later change to the
            // settings' InitialMoney does not reach this object, while AdditionalCosts holds
            // whatever object the settings returned at this moment.
            additionalCosts = moneySettings.AdditionalCosts;
            initialMoney    = moneySettings.InitialMoney;
        }


        public PlayerName                  PlayerName        => playerName;
        public IStabilityConfiguration         StabilitySettings => stabilitySettings;
        public IStressFactory             StressFactory     => stressFactory;
        public TrainableEntity             TrainableEntity   => trainableEntity;
        public TraitSet                    Traits            => traits;
        public OpinionSet              Opinions          => opinions;
        public ExpertiseTrackerPlayer      ExpertiseTracker  => expertiseTracker;
        public PlayerBackstory             PlayerPast        => playerPast;
        public ICenturionRank               InitialRank       => initialRank;
        public IEqRestriction             EqRestriction     => eqRestriction;
        public IAdditionalCostSet         AdditionalCosts   => additionalCosts;
        public IDeedsBroadcaster           DeedsBroadcaster  => deedsBroadcaster;
        public IGlobalVarsAccessor         GlobalVarsAccessor => globalVarsAccessor;
        /// <summary>
        /// Player's constructor adds this amount through ChangeMoney after the character's
        /// inventory is made.
        /// </summary>
        public int                         InitialMoney      => initialMoney;
    }
}
