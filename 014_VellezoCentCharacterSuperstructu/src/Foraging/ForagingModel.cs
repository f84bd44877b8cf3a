/*
 * Runs one foraging mission turn by turn over a shared TurnSelection that the Set methods change
 * and the turn logic reads. ExecuteTurn computes the century's supplies, an individual find,
 * discontent and humanitas effects, applies them to the player and century, then advances the turn
 * counter. AttemptAmbush either raises AmbushTriggered, after which LaunchAmbush plays the chosen
 * ambush and raises TurnCompleted, or raises TurnCompleted directly. When the mission is over,
 * GetFinalResult turns the gathered total into an outcome and ApplyResult applies its Caesar
 * opinion change.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes;
using Vellezo.Cent.Common.Cooldowns;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Characters;

namespace  Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class ForagingModel {

        /// <summary>
        /// Raised only from ExecuteTurn, after the find has been copied into the turn consequence.
        /// </summary>
        public event EventHandler<IndividualFindResult>    IndividualFindSucceeded;
        /// <summary>
        /// Raised by AttemptAmbush when the roll succeeds; in that case TurnCompleted is not raised
        /// until LaunchAmbush.
        /// </summary>
        public event EventHandler                          AmbushTriggered;
        public event EventHandler                          TurnCompleted;

        private IForagingConfiguration                      settings;
        private IForagingMission                            missionSettings;

        private EntityAccessor                              entityAccessor;
        /// <summary>
        /// The current choices for the next turn. They are created from the default options and
        /// changed by SetDistance, SetRisk, SetDisposition and SetCenturionPresence.
        /// </summary>
        private TurnSelection                               turnSelectedParameters;
        
        private GatheredSupplies                            gatheredSupplies;
        private DiscontentMeter                             discontentMeter;
        private ForagingOutcomeFactory                      outcomeFactory;
        
        private AmbushSelector                              ambushSelector;
        /// <summary>
        /// Started when an ambush triggers and ticked once per AttemptAmbush call while active.
        /// </summary>
        private ICooldown                                   ambushCooldown;
        private DispositionConflict                         dispositionConflict;
        private LowTroopsWrapper                            lowTroopsWrapper;
        
        /// <summary>
        /// The 1-based number of the turn about to run; ExecuteTurn increments it after applying a
        /// turn.
        /// </summary>
        private int                                         turn;
        
        

        public ForagingModel(IForagingConfiguration settings, IForagingMission missionSettings, EntityAccessor entityAccessor, LowTroopsWrapper lowTroopsWrapper) {
            this.settings           = settings;
            this.missionSettings    = missionSettings;
            this.entityAccessor     = entityAccessor;
            this.lowTroopsWrapper   = lowTroopsWrapper;

            // FirstOrDefault takes the first option flagged IsDefault and yields null when none
            // is. In that case ExecuteTurn fails on the null selection unless the matching Set
            // method was called first.
            IDistanceConfiguration      defaultDistance      = settings.Distances   .Distances.FirstOrDefault(d => d.IsDefault);
            IRiskConfiguration          defaultRisk          = settings.Risks       .Risks   .FirstOrDefault(r => r.IsDefault);
            IDispositionConfiguration   defaultDisposition   = settings.Dispositions.Dispositions.FirstOrDefault(d => d.IsDefault);

            turnSelectedParameters  = new TurnSelection(defaultDistance, defaultRisk, defaultDisposition);
            
            gatheredSupplies        = new GatheredSupplies(this.settings);
            discontentMeter         = new DiscontentMeter(this.settings.DiscontentSettings);
            outcomeFactory          = new ForagingOutcomeFactory(this.settings);
            
            ambushSelector          = new AmbushSelector(missionSettings.Ambushes);
            ambushCooldown          = new Cooldown(this.settings.AmbushCooldownDuration);
            dispositionConflict     = new DispositionConflict(this.settings.DispositionConflictSettings);
            
            turn                    = 1;
        }

        /// <summary>
        /// For example, with 5 turns, turn is 6 after the fifth ExecuteTurn, so TurnsCompleted is 5
        /// and the mission is over. Reaching TargetMax supplies ends it earlier.
        /// </summary>
        public bool     IsOver                  => TurnsCompleted >= MaxTurns || gatheredSupplies.IsFull;
        public int      Turn                    => turn; 
        public int      TurnsCompleted          => turn - 1; 
        public int      MaxTurns                => settings.Turns;
        public int      MaxSuppliesAllowed      => settings.TargetMax;

        public bool     IsCenturionPreset       => turnSelectedParameters.IsCenturionPresent;
        public bool     IsReinforcementDenied   => lowTroopsWrapper.CurrentlyReinforcementDenied;

        public string   MissionDescription          => missionSettings.Description;
        public string   DescriptionCoeffSupplies    => missionSettings.CoefficientSuppliesDescription;
        public string   DescriptionCoeffAmbush      => missionSettings.CoefficientAmbushDescription;
        
        public IGatheredSupplies            GatheredSupplies    => gatheredSupplies;
        public DiscontentMeter              DiscontentMeter     => discontentMeter;
        public LowTroopsWrapper             LowTroopsWrapper    => lowTroopsWrapper;



        public ForagingSelectableGroup GetDistances() {
            return new ForagingSelectableGroup(settings.Distances.Distances);
        }

        public ForagingSelectableGroup GetRisks() {
            return new ForagingSelectableGroup(settings.Risks.Risks);
        }

        public ForagingSelectableGroup GetDispositions() {
            return new ForagingSelectableGroup(settings.Dispositions.Dispositions);
        }

        /// <summary>
        /// Looks the id up among the configured options; an id not present throws and leaves the
        /// current selection unchanged.
        /// </summary>
        public void SetDistance(short id) {
            IDistanceConfiguration distance = settings.Distances.Distances.FirstOrDefault(d => d.Id == id);
            if (distance == null) {
                throw new ArgumentOutOfRangeException($"The Distance with id {id} could not be found");
            }
            turnSelectedParameters.Distance = distance;
        }

        public void SetRisk(short id) {
            IRiskConfiguration risk = settings.Risks.Risks.FirstOrDefault(r => r.Id == id);
            if (risk == null) {
                throw new ArgumentOutOfRangeException($"The Risk with id {id} could not be found");
            }
            turnSelectedParameters.Risk = risk;
        }

        public void SetDisposition(short id) {
            IDispositionConfiguration disposition = settings.Dispositions.Dispositions.FirstOrDefault(d => d.Id == id);
            if (disposition == null) {
                throw new ArgumentOutOfRangeException($"The Disposition with id {id} could not be found");
            }
            turnSelectedParameters.Disposition = disposition;
        }
        
        public void SetCenturionPresence(bool isPresent) {
            turnSelectedParameters.IsCenturionPresent = isPresent;
        }

        public ForagingTurnConsequence ExecuteTurn() {           

            // Once the mission is over, this returns a zero-supply consequence without touching
            // any state or the turn counter.
            if (IsOver) { return new ForagingTurnConsequence(0); }
            
            float suppliesFound     = turnSelectedParameters.Distance.BaseSupplies;
            float riskMult          = turnSelectedParameters.Risk.SuppliesMultiplier;
            float dispositionMult   = turnSelectedParameters.Disposition.SuppliesMultiplier;
            
            // Example: base 10, risk multiplier 1.5 and disposition multiplier 0.8 give 12, and a
            // mission coefficient of 1 keeps 12 before the collective check.
            suppliesFound = suppliesFound * riskMult * dispositionMult;
            suppliesFound *= missionSettings.CoefficientSupplies;
            
            var collectivePerformer = new CollectiveCheckPerformer(
                entityAccessor.GetCenturyAccessor().GetUnit(), 
                settings.CollectiveCheckSettings, 
                settings.MoraleDecipherer, 
                settings.FatigueDecipherer);
            
            // The collective check takes the product and the disposition and returns the adjusted
            // amount, which AccurateFloor turns into the century's integer supplies.
            suppliesFound = collectivePerformer.CollectiveCheck(suppliesFound, turnSelectedParameters.Disposition);
            
            ForagingTurnConsequence consequence = new ForagingTurnConsequence(suppliesFound.AccurateFloor());
            
            // The disposition's humanitas change is always recorded. Only a negative one also
            // costs the player morale, scaled by the player's Humanitas level through
            // dispositionConflict.
            consequence.HumanitasXpChange = turnSelectedParameters.Disposition.HumanitasChange;
            if (turnSelectedParameters.Disposition.HumanitasChange < 0) {
                int humanitasLvl            = entityAccessor.GetPlayerAccessor().GetTraits().Humanitas.GetLevel();
                consequence.ConflictedMoraleLoss  = dispositionConflict.GetMoraleLoss(humanitasLvl);
            }
            
            IndividualFindPerformer individualPerformer = new IndividualFindPerformer(
                settings.IndividualFindSettings, 
                settings.MoraleDecipherer,
                settings.FatigueDecipherer,
                entityAccessor);
            
            // The individual find runs after the collective supplies are fixed, so its bonus is
            // added on top rather than scaled by the multipliers.
            IndividualFindResult individualResult = individualPerformer.AttemptIndividualFind(turnSelectedParameters);
            if (individualResult.IsSuccessful) {
                consequence.IndividualFindSupplies = individualResult.AdditionalSupplies;
                consequence.IndividualFinderName = individualResult.FinderName;
                IndividualFindSucceeded?.Invoke(this, individualResult);
            }            
            
            // Discontent moves according to the whole turn selection. At its maximum, the
            // consequence records a troop morale penalty, plus an opinion penalty only when the
            // centurion is absent.
            discontentMeter.ChangeDiscontent(turnSelectedParameters);
            if (discontentMeter.IsMaxedOut) {
                consequence.TroopMoralePenalty = -settings.DiscontentSettings.TroopMoralePenalty;
                if (!turnSelectedParameters.IsCenturionPresent) {
                    consequence.TroopOpinionXpPenalty = -settings.DiscontentSettings.TroopOpinionPenalty;
                }
            }

            // SuppliesFound includes the individual find; for example, 12 from the century plus 3
            // from a finder adds 15.
            gatheredSupplies.AddSupplies(consequence.SuppliesFound);
            
            if (consequence.HasHumanitasChange) {
                entityAccessor.GetPlayerAccessor().GetTraits().Humanitas.ModifyXp(consequence.HumanitasXpChange);
            }

            if (consequence.HasConflictedMoraleLoss) {
                entityAccessor.GetPlayerAccessor().GetCharacter().NonAbilityStats.Morale.BasicMorale -= consequence.ConflictedMoraleLoss;
            }
            
            if (consequence.TroopMoralePenalty > 0) {
                CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
                centuryAccessor.GetUnit().Morale.BasicMorale -= consequence.TroopMoralePenalty;

                foreach (Character character in centuryAccessor.GetCenturyPeople().GetAllCharacters()) {
                    character.NonAbilityStats.Morale.BasicMorale -= consequence.TroopMoralePenalty;
                }
            }

            if (consequence.TroopOpinionXpPenalty > 0) {
                entityAccessor.GetPlayerAccessor().GetOpinions().Troop.ModifyXp(-consequence.TroopOpinionXpPenalty);
            }
            
            // Advanced last, so IsOver and Turn still reflect the pre-turn state while the effects
            // above are applied.
            turn++;

            return consequence;
        }

        /// <summary>
        /// Each path raises exactly one event: TurnCompleted when no ambush fires, AmbushTriggered
        /// when one does.
        /// </summary>
        public void AttemptAmbush() {
            // While cooling down, the cooldown ticks and the turn normally ends without a roll. A
            // risk with IgnoreAmbushCooldown goes on to roll anyway, with the tick still applied.
            if (ambushCooldown.IsCooldown) {
                ambushCooldown.Tick();
                if (!turnSelectedParameters.Risk.IgnoreAmbushCooldown) {
                    TurnCompleted?.Invoke(this, null);
                    return;
                }
            }
            
            // The probability is the risk's AmbushRisk times the distance multiplier times the
            // mission coefficient, e.g. 0.2 × 1.5 × 1 = 0.3.
            float roll = turnSelectedParameters.Risk.AmbushRisk;
            roll *= turnSelectedParameters.Distance.AmbushRiskMultiplier;
            roll *= missionSettings.CoefficientAmbush;

            if (RandomLocator.RandomGenerator.Roll(roll)) {
                // Restarting the cooldown makes later calls skip the roll until it ends, unless
                // the risk ignores the cooldown.
                ambushCooldown.Start();
                AmbushTriggered?.Invoke(this, null);
                return;
            }

            TurnCompleted?.Invoke(this, null);
        }

        public void LaunchAmbush() {
            // The ambush is picked from the mission's ambushes using the current turn selection;
            // its narration is started before TurnCompleted is raised.
            ambushSelector.Select(turnSelectedParameters).Narration.StartNarration();
            TurnCompleted?.Invoke(this, null);
        }
        
        public ForagingOutcome GetFinalResult() {
            // The Caesar opinion change is fixed when the outcome is made, from the supplies
            // gathered so far.
            return outcomeFactory.MakeOutcome(gatheredSupplies);
        }

        public void ApplyResult(ForagingOutcome finalResult) {
            // Adds the outcome's CaesarOpinionChange to the player's Caesar opinion XP; no other
            // state changes.
            entityAccessor.GetPlayerAccessor().GetOpinions().Caesar.ModifyXp(finalResult.CaesarOpinionChange);
        }

        public void UpdateResumed() {
            // Queued knockouts are applied first, then reinforcement is attempted. The remaining
            // men are read only after both, so the wrapper gets the updated count.
            entityAccessor.GetCenturyAccessor().GetSize().ApplyEnqueuedKo();
            
            lowTroopsWrapper.AttemptReinforcement(entityAccessor);
            lowTroopsWrapper.UpdateRemaining(entityAccessor.GetCenturyAccessor().GetSize().RemainingMen);
        }

    }
    
}
