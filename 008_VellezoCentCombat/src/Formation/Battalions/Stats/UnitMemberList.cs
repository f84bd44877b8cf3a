/*
 * Owns a battalion's members and keeps itself in step with knockouts: adding a member subscribes
 * to its character's Ko event, and a knockout unsubscribes and drops that character. Remove and
 * Dispose also undo the subscription.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System;
    using Vellezo.Cent.Characters;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class UnitMemberList : IDisposable
    {
        private List<UnitMember> members;

        public UnitMemberList()
        {
            this.members = new List<UnitMember>();
        }

        public IReadOnlyCollection<UnitMember> Members => this.members;

        public void Add(UnitMember member)
        {
            member.Character.Ko += this.Character_Ko;

            this.members.Add(member);
        }

        public void Remove(long id)
        {
            var ofInterest = this.members.Where(m => m.Character.Id == id).FirstOrDefault();
            if (ofInterest != null)
            {
                ofInterest.Character.Ko -= this.Character_Ko;
                this.members.Remove(ofInterest);
            }
        }

        public void Dispose()
        {
            foreach (var member in this.members)
            {
                member.Character.Ko -= this.Character_Ko;
            }

            this.members.Clear();
        }

        private void Character_Ko(object sender, CharacterKoEventArgs e)
        {
            e.Defeated.Ko -= this.Character_Ko;

            // Removal goes by id, so every entry for that character leaves, unlike Remove, which
            // takes out only the first match.
            this.members.RemoveAll(m => m.Character.Id == e.Defeated.Id);
        }
    }
}
