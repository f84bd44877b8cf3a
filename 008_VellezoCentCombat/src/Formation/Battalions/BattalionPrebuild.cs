/*
 * Carries the already built parts a Battalion needs from BattalionFactory to the Battalion
 * constructor, which copies each property into its own fields. Values are fixed at construction,
 * since no property has a setter.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;

namespace Vellezo.Cent.Combat.Formation.Battalions
{

    /// <summary>
    /// Sum up of all components necessary to complete the initialization of a Battalion.
    /// Initialized on the level of the <see cref="Battalion"/> environment.
    /// </summary>
    public class BattalionPrebuild
    {
        private MilitaryUnit unit;
        private FormationSide side;
        private BattalionStatSet stats;
        private DeterminationComparer determinationComparer;
        private HesitationTracker hesitationTracker;
        private SpecialOrderTracker specialOrderTracker;
        /// <summary>
        /// The ThreatCounter is supplied by the caller; BattalionFactory has no method that builds
        /// one.
        /// </summary>
        private ThreatCounter threatStatus;

        /// <summary>
        /// Stores references as given, with no null checks, so the Battalion later shares these
        /// same objects, including the side and stat set.
        /// </summary>
        public BattalionPrebuild(MilitaryUnit unit, FormationSide side, BattalionStatSet stats, DeterminationComparer determinationComparer, 
            HesitationTracker hesitationTracker, SpecialOrderTracker specialOrderTracker, ThreatCounter threatStatus)
        {
            this.unit = unit;
            this.side = side;
            this.stats = stats;
            this.determinationComparer = determinationComparer;
            this.hesitationTracker = hesitationTracker;
            this.specialOrderTracker = specialOrderTracker;
            this.threatStatus = threatStatus;
        }

        /// <summary>
        /// Battalion reads each of these properties once, in its constructor.
        /// </summary>
        public MilitaryUnit Unit => unit;
        public FormationSide Side => side;
        public BattalionStatSet Stats => stats;
        public DeterminationComparer DeterminationComparer => determinationComparer;
        public HesitationTracker HesitationTracker => hesitationTracker;
        public SpecialOrderTracker SpecialOrderTracker => specialOrderTracker;
        public ThreatCounter ThreatStatus => threatStatus;

    }
}
