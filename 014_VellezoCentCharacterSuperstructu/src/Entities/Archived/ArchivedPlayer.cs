/*
 * Holds the final state of a player character: name, ability sets, plain trait and opinion levels,
 * inventory, property, altars, rank, backstory, deeds, past centuries and the cause of knockout.
 * The constructor sets all of these once and they are exposed read-only. IsWinner and IsDemoted
 * are the only settable flags and stay false unless a factory assigns them. ArchivedPlayerFactory
 * and ArchivedPlayerFactoryFromRecord both produce it, and ArchivedPlayerRecord converts it for
 * saving.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedPlayer
    {
        private PlayerName playerName;
        private IAttributeSet attributes;
        private ISkillSet skills;
        /// <summary>
        /// Traits and opinions are plain level values rather than the live sets, so the archive
        /// holds numbers instead of objects that can keep changing.
        /// </summary>
        private PlainTraitSet traits;
        private PlainOpinionSet opinions;
        private CharInventory inventory;
        private PersonalProperty personalProperty;
        private ErectedAltarsHistory altars;
        private ICenturionRank rank;
        private PlayerBackstory backstory;

        /// <summary>
        /// Defaults to false; ArchivedPlayerFactory does not set it, and only the record-based
        /// factory restores it.
        /// </summary>
        private bool isWinner = false;

        private bool isDemoted = false;

        private WoundedEnemiesRegister woundedEnemies;
        private DecorationCase decorations;
        private ArchivedCenturySet pastCenturies;
        private IHealthLossCause koCause;



        /// <summary>
        /// Assigns every argument directly, with no null checks or copying.
        /// </summary>
        public ArchivedPlayer(PlayerName playerName,
                              IAttributeSet attributes,
                              ISkillSet skills,
                              PlainTraitSet traits,
                              PlainOpinionSet opinions,
                              CharInventory inventory,
                              PersonalProperty personalProperty,
                              ErectedAltarsHistory altars,
                              ICenturionRank rank,
                              PlayerBackstory backstory,
                              WoundedEnemiesRegister woundedEnemies,
                              DecorationCase decorations,
                              ArchivedCenturySet pastCenturies,
                              IHealthLossCause koCause)
        {
            this.playerName = playerName;
            this.attributes = attributes;
            this.skills = skills;
            this.traits = traits;
            this.opinions = opinions;
            this.inventory = inventory;
            this.personalProperty = personalProperty;
            this.altars = altars;
            this.rank = rank;
            this.backstory = backstory;
            this.woundedEnemies = woundedEnemies;
            this.decorations = decorations;
            this.pastCenturies = pastCenturies;
            this.koCause = koCause;
        }



        /// <summary>
        /// Settable after construction so factories can assign them in an object initializer;
        /// ArchivedPlayerFactory sets IsDemoted, and the record-based factory sets both.
        /// </summary>
        public bool IsWinner { get => isWinner; set => isWinner = value; }
        public bool IsDemoted { get => isDemoted; set => isDemoted = value; }

        public PlayerName PlayerName => playerName;
        public IAttributeSet Attributes => attributes;
        public ISkillSet Skills => skills;
        public PlainTraitSet Traits => traits;
        public PlainOpinionSet Opinions => opinions;
        public CharInventory Inventory => inventory;
        public PersonalProperty PersonalProperty => personalProperty;
        public ErectedAltarsHistory Altars => altars;
        public ICenturionRank Rank => rank;
        public PlayerBackstory Backstory => backstory;
        public WoundedEnemiesRegister WoundedEnemies => woundedEnemies;
        public DecorationCase Decorations => decorations;
        public ArchivedCenturySet PastCenturies => pastCenturies;
        public IHealthLossCause KoCause => koCause;
    }
}
