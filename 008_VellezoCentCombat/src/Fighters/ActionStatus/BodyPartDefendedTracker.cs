/*
 * Remembers, for each attacker id and body part id, how many turns of the tracked fighter have
 * ended since that attacker's attack on that part was defended. It turns that count into a
 * configured defense bonus. RegisterDefendedAttack starts or restarts a count at zero. Each
 * TurnEnded event of the fighter given to the constructor increments every stored count.
 * GetDefenseBonusModifier looks the count up among the configuration's entries, and Clear drops
 * everything remembered.
 */
using Vellezo.Cent.Characters.Anatomy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class BodyPartDefendedTracker
    {
        private IBodyPartDefendedConfiguration settings;
        /// <summary>
        /// The outer key is the attacker Id and the inner key is the BodyPartId. The value is the
        /// number of turns ended since the last defended attack on that part.
        /// </summary>
        private Dictionary<long, Dictionary<string, int>> bpDefendedMemory;

        public BodyPartDefendedTracker(IFighter fighter, IBodyPartDefendedConfiguration settings)
        {
            this.settings = settings;
            bpDefendedMemory = new Dictionary<long, Dictionary<string, int>>();
            fighter.TurnEnded += Fighter_TurnEnded;
        }

        public int GetDefenseBonusModifier(IFighter attacker, IBodyPart attackedBp)
        {
            // Returns 0 for an attacker or body part that was never registered, or that was
            // cleared.
            if (!bpDefendedMemory.ContainsKey(attacker.Id))
            {
                return 0;
            }

            if(!bpDefendedMemory[attacker.Id].ContainsKey(attackedBp.BodyPartId))
            {
                return 0;
            }

            int roundsPassed = bpDefendedMemory[attacker.Id][attackedBp.BodyPartId];

            // Only an exact match counts. With entries for 0 and 2 rounds, a count of 1 or 3
            // yields 0. If several entries share a count, the first one in list order wins.
            BodyPartDefendedBonus matchedBonus = 
                settings.DefenseBonuses.FirstOrDefault(defBonus => defBonus.MaxRoundsPassed == roundsPassed);

            return matchedBonus?.DefenseBonus ?? 0;
        }

        public void RegisterDefendedAttack(IFighter attacker, IBodyPart targetBodyPart)
        {
            long attackerId = attacker.Id;
            if (!bpDefendedMemory.ContainsKey(attackerId))
            {
                bpDefendedMemory.Add(attackerId, new Dictionary<string, int>());
            }

            string bpId = targetBodyPart.BodyPartId;
            if(!bpDefendedMemory[attackerId].ContainsKey(bpId))
            {
                bpDefendedMemory[attackerId].Add(bpId, 0);
                return;
            }

            // A repeat registration for the same attacker and part resets its count to zero rather
            // than adding a new entry.
            bpDefendedMemory[attackerId][bpId] = 0;
        }

        public void Clear()
        {
            bpDefendedMemory.Clear();
        }

        private void Fighter_TurnEnded(object sender, EventArgs e)
        {
            // Both key sets are copied with ToList before values are written through the indexer.
            // The loops therefore never enumerate a live key collection while the dictionary is
            // being written.
            foreach (long attackerId in bpDefendedMemory.Keys.ToList())
            {
                foreach (string bpId in bpDefendedMemory[attackerId].Keys.ToList())
                {
                    bpDefendedMemory[attackerId][bpId]++;
                }
            }
        }

    }
}
