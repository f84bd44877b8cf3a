/*
 * Spreads battalion-level stat changes to every current member of its UnitMemberList: fatigue
 * increments and brief rests through each FatigueDistributor, impetus loss and restore through
 * each MoraleDistributor. Knocked-out members leave the list, and so later distributions, through
 * the list's own Ko handling.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System;
    using Vellezo.Cent.Characters.Attributes;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class StatChangeDistribution : IStatChangeDistribution, IDisposable
    {
        private UnitMemberList memberList;

        public StatChangeDistribution(UnitMemberList memberList)
        {
            this.memberList = memberList;
        }

        public void DistributeFatigueIncrement(int increment, int supplement)
        {
            foreach (var member in this.memberList.Members)
            {
                // Each member applies its own exemption and first-line scaling, so one increment
                // can yield different fatigue per member.
                member.FatigueDistributor.DistributeFatigueIncrement(increment, supplement);
            }
        }

        public void ExemptFatigueThisTurn(long idCharacter)
        {
            // Only the first member with the id is exempted; an unknown id does nothing.
            var member = this.memberList.Members.FirstOrDefault(m => m.Character.Id == idCharacter);
            member?.FatigueDistributor.ExemptFatigueForCurrentTurn();
        }

        public void DistributeBriefRest()
        {
            foreach (var member in this.memberList.Members)
            {
                member.FatigueDistributor.DistributeBriefRest();
            }
        }

        public void DistributeImpetusRestore(
            int amountRestored)
        {
            foreach (var member in this.memberList.Members)
            {
                member.MoraleDistributor.RestoreImpetus(amountRestored);
            }
        }

        public void DistributeImpetusLoss(int loss)
        {
            foreach (var member in this.memberList.Members)
            {
                member.MoraleDistributor.LoseImpetus(loss);
            }
        }

        public void AddMember(UnitMember member)
        {
            this.memberList.Add(member);
        }

        public void RemoveMember(long id)
        {
            this.memberList.Remove(id);
        }

        /// <summary>
        /// Disposing detaches the list from every member's Ko event and empties it, so later
        /// distributions reach no one.
        /// </summary>
        public void Dispose()
        {
            this.memberList.Dispose();
        }
    }
}
