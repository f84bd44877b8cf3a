/*
 * Builds and owns every change buffer for a camp turn: one TurnChangeBuffer for the player, one
 * for the century and one for each registered legionary, kept by id, plus an opinion buffer and an
 * activity buffer. The constructor links each buffer to the live objects it fetches from the
 * accessors and gives the shared ability tolerance to the player and century buffers. Legionaries
 * are added later through AddPerson and get the same tolerance. Callers fetch a buffer, assign
 * changes during the turn, then call FlushAll to push everything into the characters.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Camp.Buffers {
    public class TurnChangeBufferSet {
        
        private TurnChangeBuffer bufferPlayer;
        private TurnChangeBuffer bufferCentury;
        private OpinionsChangeBuffer bufferOpinions;
        private ActivitiesChangeBuffer bufferActivities;
        /// <summary>
        /// Legionary buffers keyed by the id passed to AddPerson; empty until a person is added.
        /// </summary>
        private Dictionary<long, TurnChangeBuffer> bufferPeople;

        /// <summary>
        /// Kept so that buffers created later by AddPerson get the same tolerance as the player and
        /// the century.
        /// </summary>
        private IChangeTolerance changeToleranceAbilities;

        public TurnChangeBuffer BufferPlayer {
            get {
                return bufferPlayer;
            }
        }

        public TurnChangeBuffer BufferCentury {
            get {
                return bufferCentury;
            }
        }

        public OpinionsChangeBuffer BufferOpinions {
            get {
                return bufferOpinions;
            }
        }

        public ActivitiesChangeBuffer BufferActivities {
            get {
                return bufferActivities;
            }
        }

        /// <summary>
        /// Exposed as read-only, so callers can look persons up without changing the set.
        /// </summary>
        public IReadOnlyDictionary<long, TurnChangeBuffer> BufferPeople {
            get {
                return bufferPeople;
            }
        }

        public TurnChangeBufferSet( PlayerAccessor playerAccessor, 
                                    CenturyAccessor centuryAccessor,
                                    PlayerTrainingAccessor playerTrainingAccessor, 
                                    TroopTrainingAccessor troopTrainingAccessor,
                                    IChangeTolerance changeToleranceAbilities ) {
            this.changeToleranceAbilities = changeToleranceAbilities;

            bufferPlayer = InitBufferPlayer( playerAccessor );
            // The tolerance is pushed into the attribute, skill and century-skill buffers here;
            // without this call the skills would keep their pass-through default.
            bufferPlayer.SetAbilitiesTolerance( this.changeToleranceAbilities );
            bufferCentury = InitBufferCentury( centuryAccessor );
            bufferCentury.SetAbilitiesTolerance( this.changeToleranceAbilities );
            bufferOpinions = InitBufferOpinion( playerAccessor );
            // Opinions and activities are not per-character TurnChangeBuffers and get no
            // tolerance.
            bufferActivities = InitBufferActivity( playerTrainingAccessor, troopTrainingAccessor );

            bufferPeople = new Dictionary<long, TurnChangeBuffer>();
        }

        /// <summary>
        /// Applies the player, the century and each person's buffer before opinions and activities;
        /// persons are flushed in dictionary enumeration order, which is not guaranteed to match
        /// the order they were added in.
        /// </summary>
        public void FlushAll() {
            bufferPlayer.Flush();
            bufferCentury.Flush();

            foreach ( var bufferPerson in bufferPeople ) {
                bufferPerson.Value.Flush();
            }

            bufferOpinions.Flush();
            bufferActivities.Flush();
        }

        public void AddPerson( long id, Legionary legionary ) {
            var newBuffer = CreateBufferPerson( legionary );
            newBuffer.SetAbilitiesTolerance( changeToleranceAbilities );
            // Dictionary.Add throws ArgumentException if the id is already present, so each
            // legionary can be added only once until it is removed.
            bufferPeople.Add( id, newBuffer );
        }

        public void RemovePerson( long id ) {
            // Removing an unknown id does nothing; changes still pending in a removed buffer are
            // discarded without being flushed.
            bufferPeople.Remove( id );
        }

        public TurnChangeBuffer GetTurnBufferPerson( long characterId ) {
            // An unknown id raises ArgumentOutOfRangeException that names the id, instead of the
            // KeyNotFoundException the indexer would throw.
            if ( !BufferPeople.ContainsKey( characterId ) ) {
                throw new ArgumentOutOfRangeException(
                    "characterId",
                    string.Format( "Couldn't find buffer of changes to apply for Character " +
                                   "with Id {0}",
                                   characterId ) );
            }

            return BufferPeople[characterId];
        }

        /// <summary>
        /// The player gets attribute, skill, non-ability and player trait buffers, with a
        /// CenturySkillsChangeBufferNull in the century-skills slot.
        /// </summary>
        private TurnChangeBuffer InitBufferPlayer( PlayerAccessor playerAccessor ) {
            var atrBuffer = new AttributesChangeBuffer(
                new PhysicalChangeRegister(),
                playerAccessor.GetAttributesLevelable() );
            var skillsBuffer = new SkillsChangeBuffer(
                new SkillsChangeRegister(),
                playerAccessor.GetSkillsLevelable() );
            var enginBuffer = new CenturySkillsChangeBufferNull();
            // Morale and fatigue come from the character's non-ability stats, while stress comes
            // from a separate tracker on the accessor.
            var nonAbState = playerAccessor.GetCharacter().NonAbilityStats;
            var nonAbilityBuffer = new NonAbilityChangeBuffer(
                new NonAbilityChangeRegister(),
                nonAbState.Morale, 
                nonAbState.Fatigue, 
                playerAccessor.GetStressTracker() );
            var traitsBuffer = new TraitsChangeBufferPlayer(
                new TraitsChangeRegister(),
                playerAccessor.GetTraits() );

            var bufferPlayer =
                new TurnChangeBuffer( atrBuffer, skillsBuffer, enginBuffer,
                                      nonAbilityBuffer, traitsBuffer);
            return bufferPlayer;
        }

        /// <summary>
        /// Of the three TurnChangeBuffer builders, only the century gets a real
        /// CenturySkillsChangeBuffer; its TraitsChangeBufferNull ignores every trait assignment.
        /// </summary>
        private TurnChangeBuffer InitBufferCentury( CenturyAccessor centuryAccessor ) {
            var atrBuffer = new AttributesChangeBuffer(
                new PhysicalChangeRegister(),
                centuryAccessor.GetAttributesLevelable() );
            var skillsBuffer = new SkillsChangeBuffer(
                new SkillsChangeRegister(),
                centuryAccessor.GetSkillsLevelable() );
            var enginBuffer = new CenturySkillsChangeBuffer(
                new CenturySkillsChangeRegister(),
                centuryAccessor.GetCenturySpecificSkillsLevelable() );
            // The unit supplies the morale and fatigue for the whole century.
            var unit = centuryAccessor.GetUnit();
            var nonAbilityBuffer = new NonAbilityChangeBuffer(
                new NonAbilityChangeRegister(),
                unit.Morale, unit.Fatigue, centuryAccessor.GetStressTracker() );

            var traitsBuffer = new TraitsChangeBufferNull();
            var bufferCentury =
                new TurnChangeBuffer( atrBuffer, skillsBuffer, enginBuffer,
                                      nonAbilityBuffer, traitsBuffer );
            return bufferCentury;
        }

        private OpinionsChangeBuffer InitBufferOpinion( PlayerAccessor playerAccessor ) {
            var bufferOpinions = new OpinionsChangeBuffer(
                new OpinionsChangeRegister(),
                playerAccessor.GetOpinions() );
            return bufferOpinions;
        }

        private ActivitiesChangeBuffer InitBufferActivity( 
            PlayerTrainingAccessor playerTrainingAccessor, 
            TroopTrainingAccessor troopTrainingAccessor ) {
            // Activity qualities come from both training accessors: administration, nurturing and
            // education from the player's, duties from the troop's.
            var bufferActivities = new ActivitiesChangeBuffer(
                new ActivitiesChangeRegister(),
                playerTrainingAccessor.GetAdministrationQuality(),
                playerTrainingAccessor.GetNurturingQuality(),
                troopTrainingAccessor.GetDutiesQuality(),
                playerTrainingAccessor.GetEducationQuality() );
            return bufferActivities;
        }

        /// <summary>
        /// Built for each legionary from its trainable person's attributes and skills; among the
        /// traits only valor is tracked, through TraitsChangeBufferLegionary.
        /// </summary>
        private TurnChangeBuffer CreateBufferPerson( Legionary legionary ) {
            var trainable = legionary.TrainablePerson;
            var atrBuffer = new AttributesChangeBuffer(
                new PhysicalChangeRegister(),
                trainable.Attributes );
            var skillsBuffer = new SkillsChangeBuffer(
                new SkillsChangeRegister(),
                trainable.Skills );
            var enginBuffer = new CenturySkillsChangeBufferNull();
            var nonAbState = legionary.ContainedCharacter.NonAbilityStats;
            var nonAbilityBuffer = new NonAbilityChangeBuffer(
                new NonAbilityChangeRegister(),
                nonAbState.Morale,
                nonAbState.Fatigue,
                legionary.StressTracker );
            var traitBuffer = new TraitsChangeBufferLegionary( legionary.Valor );

            var bufferTurn =
                new TurnChangeBuffer( atrBuffer, skillsBuffer, enginBuffer, 
                                      nonAbilityBuffer, traitBuffer );
            return bufferTurn;
        }
    }
}
