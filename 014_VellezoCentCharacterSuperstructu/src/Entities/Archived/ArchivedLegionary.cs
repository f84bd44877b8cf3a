/*
 * An archived copy of a legionary's data for browsing past centuries. It has three constructors.
 * The Legionary one takes the legionary's id, name, attributes, skills, previous ranks, wounds,
 * decorations and KO cause, and keeps valor only as its level number. The value one starts with
 * empty rank, wound and decoration sets. The Principalis one chains to the Legionary constructor
 * and then records the rank. Only that last path sets PrincipalisRank, which
 * ArchivedCenturiesModel uses to separate staff from notable individuals.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Characters.NonAbilities.Info;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedLegionary
    {
        private long characterId;
        private LegionaryName legionaryName;
        private IAttributeSet attributes;
        private ISkillSet skills;
        private int valor;
        private IPrincipalisRank principalisRank;
        private PreviousRankSet previousRanks;
        private WoundedEnemiesRegister woundedEnemies;
        private DecorationCase decorations;
        private IHealthLossCause koCause;
        public long CharacterId { get => characterId; }
        public LegionaryName LegionaryName { get => legionaryName; }
        public IAttributeSet Attributes { get => attributes; }
        public ISkillSet Skills { get => skills; }
        public int Valor { get => valor; }
        /// <summary>
        /// The only settable member. A null rank makes the legionary a notable individual rather
        /// than staff in ArchivedCenturiesModel.
        /// </summary>
        public IPrincipalisRank PrincipalisRank { get => principalisRank; set => principalisRank = value; }
        public PreviousRankSet PreviousRanks { get => previousRanks; }
        public WoundedEnemiesRegister WoundedEnemies { get => woundedEnemies; }
        public DecorationCase Decorations { get => decorations; }
        public IHealthLossCause KoCause { get => koCause; }

        public ArchivedLegionary(Legionary legionary)
        {
            characterId = legionary.ContainedCharacter.Id;
            legionaryName = legionary.LegionaryName;
            attributes = legionary.ContainedCharacter.Attributes;
            skills = legionary.ContainedCharacter.Skills;
            // Valor is kept as the integer from GetLevel, not as the valor object.
            valor = legionary.Valor.GetLevel();
            previousRanks = legionary.PreviousPrincipalisRanks;
            woundedEnemies = legionary.WoundedEnemies;
            decorations = legionary.Decorations;
            koCause = legionary.KoCause;
        }

        public ArchivedLegionary(long characterId, LegionaryName legionaryName, IAttributeSet attributes,
            ISkillSet skills, int valor, IHealthLossCause koCause)
        {
            this.characterId = characterId;
            this.legionaryName = legionaryName;
            this.attributes = attributes;
            this.skills = skills;
            this.valor = valor;
            this.koCause = koCause;
            // Fresh empty sets, so these getters don't return null for legionaries built from
            // plain values.
            this.previousRanks = new PreviousRankSet();
            this.woundedEnemies = new WoundedEnemiesRegister();
            this.decorations = new DecorationCase();
        }

        /// <summary>
        /// The chained constructor runs first and the rank is assigned afterwards. A legionary
        /// built straight from a Legionary keeps a null rank.
        /// </summary>
        public ArchivedLegionary(Principalis principalis) : this(principalis.Legionary)
        {
            this.principalisRank = principalis.Rank;
        }
    }
}
