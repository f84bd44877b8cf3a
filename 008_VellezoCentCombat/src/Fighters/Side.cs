/*
 * Immutable description of one combat side: its faction, whether it fights in a confined space,
 * and its slope coefficient. The derived flags tell whether it is the player side and whether it
 * stands on unfavourable ground, and Fighter uses them to pick formation modifiers and cap stance.
 */
namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// Represents the players on one side of the combat.
    /// </summary>
    public class Side
    {
        private Faction faction;
        private bool isConfined;
        private int slopeCoefficient;

        public Side(Faction faction, bool isConfined, int slopeCoefficient)
        {
            Faction = faction;
            IsConfined = isConfined;
            SlopeCoefficient = slopeCoefficient;
        }

        public bool IsPlayerSide
        {
            get
            {
                // True only for Faction.Player. Every other faction counts as a non-player side.
                return faction == Faction.Player;
            }
        }
        
        public bool IsUnfavourableGround
        {
            get
            {
                // Any positive slope counts. Zero or a negative value means level ground, and
                // Fighter then leaves the stance cap alone.
                return slopeCoefficient > 0;
            }
        }

        public bool IsConfined
        {
            get
            {
                return isConfined;
            }
            private set
            {
                isConfined = value;
            }
        }

        public Faction Faction
        {
            get
            {
                return faction;
            }
            private set
            {
                faction = value;
            }
        }

        public int SlopeCoefficient
        {
            get
            {
                return slopeCoefficient;
            }
            private set
            {
                slopeCoefficient = value;
            }
        }
    }
}
