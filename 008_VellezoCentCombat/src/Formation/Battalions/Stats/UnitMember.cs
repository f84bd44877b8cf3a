/*
 * Pairs a character with the fatigue and morale distributors used for it, so battalion-wide
 * changes reach each member through one object. UnitMemberFactory builds these and UnitMemberList
 * matches them by character id.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using Vellezo.Cent.Characters;

    public class UnitMember
    {
        private Character character;
        private FatigueDistributor fatigueDistributor;
        /// <summary>
        /// Typed as an interface, which lets leaders hold MoraleDistributorLeader while others hold
        /// MoraleDistributor.
        /// </summary>
        private IMoraleDistributor moraleDistributor;

        public UnitMember(Character character, FatigueDistributor fatigueDistributor, IMoraleDistributor moraleDistributor)
        {
            this.character = character;
            this.fatigueDistributor = fatigueDistributor;
            this.moraleDistributor = moraleDistributor;
        }

        public Character Character => this.character;

        public FatigueDistributor FatigueDistributor => this.fatigueDistributor;

        public IMoraleDistributor MoraleDistributor => this.moraleDistributor;
    }
}
