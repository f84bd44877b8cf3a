/*
 * Turns each entity's morale stability into a basic morale change and writes it into the turn
 * change buffers rather than into morale itself. Apply covers the player, the century unit and
 * every person with a buffer, then raises StabilityApplied. TurnEntityModification calls it only
 * on odd turns.
 */
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.NonAbilities;
using System;
using System.Collections.Generic;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnStabilityApplier
    {
        private EntityAccessor entityAccessor;


        public event EventHandler StabilityApplied;



        public TurnStabilityApplier(EntityAccessor entityAccessor)
        {
            this.entityAccessor = entityAccessor;
        }


        public void Apply(TurnChangeBufferSet changeBuffers)
        {
            ApplyPlayer(changeBuffers.BufferPlayer);
            ApplyCentury(changeBuffers.BufferCentury);            
            ApplyCenturyPeople(changeBuffers.BufferPeople);

            // Raised with EventArgs.Empty only after all three groups have been assigned without
            // an exception.
            if(StabilityApplied != null)
            {
                StabilityApplied(this, EventArgs.Empty);
            }
        }


        private void ApplyPlayer(TurnChangeBuffer playerBuffer)
        {
            var playerAccessor = entityAccessor.GetPlayerAccessor();
            Apply(playerBuffer, playerAccessor.GetMoraleStability(), playerAccessor.GetCharacter().NonAbilityStats.Morale);
        }

        private void ApplyCentury(TurnChangeBuffer centuryBuffer)
        {
            var centuryAccessor = entityAccessor.GetCenturyAccessor();
            Apply(centuryBuffer, centuryAccessor.GetMoraleStability(), centuryAccessor.GetUnit().Morale);
        }

        /// <summary>
        /// Every buffer key must be the id of a century person; an unknown id throws, leaving the
        /// people processed before it already assigned and StabilityApplied not raised.
        /// </summary>
        private void ApplyCenturyPeople(IReadOnlyDictionary<long, TurnChangeBuffer> peopleChangeBuffers)
        {
            var centuryAccessor = entityAccessor.GetCenturyAccessor();

            foreach (KeyValuePair<long, TurnChangeBuffer> person in peopleChangeBuffers)
            {
                TurnChangeBuffer changeBuffer = person.Value;
                long id = person.Key;

                if(!centuryAccessor.GetCenturyPeople().TryGetById(id, out var cp) )
                {
                    throw new Exception(string.Format("Couldn't find character with id \"{0}\" among the troops", id));
                }

                Apply(changeBuffer, cp.MoraleStability, cp.ContainedCharacter.NonAbilityStats.Morale);
            }
        }


        /// <summary>
        /// Stability decides the amount from the entity's current morale, and the buffer receives
        /// it as the basic morale entry.
        /// </summary>
        private void Apply(TurnChangeBuffer changeBuffer, Stability stability, Morale morale)
        {
            int effect = stability.EffectOnMorale(morale);
            changeBuffer.AssignBasicMorale(effect);
        }
    }
}
