/*
 * Summarises one century member for display: the legionary with its levelable sets, morale
 * stability and valor, plus rank details when the member is a principalis.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class CenturyPersonOverview {
        private readonly Legionary legionary;
        private readonly IAttributeSetLevelable attributesLevelable;
        private readonly ISkillSetLevelable skillsLevelable;
        private readonly Stability moraleStability;
        private readonly ILevelableTrait valor;
        private readonly PrincipalisInfo principalisInfo;

        /// <summary>
        /// Used for ordinary legionaries; PrincipalisInfo stays null on this path.
        /// </summary>
        public CenturyPersonOverview(Legionary legionary) {
            this.legionary = legionary;

            attributesLevelable = legionary.TrainablePerson.Attributes;
            skillsLevelable = legionary.TrainablePerson.Skills;

            moraleStability = legionary.MoraleStability;

            valor = legionary.Valor;
        }

        /// <summary>
        /// Chains to the legionary constructor for the shared fields, then adds the rank and the
        /// improver's overview improvements.
        /// </summary>
        public CenturyPersonOverview(Principalis principalis): this(principalis.Legionary) {
            principalisInfo = new PrincipalisInfo(principalis.Rank, principalis.Improver.GetOverviewImprovements());
        }

        public Legionary Legionary => legionary;

        public IAttributeSetLevelable AttributesLevelable => attributesLevelable;
        public ISkillSetLevelable SkillsLevelable => skillsLevelable;

        public Stability MoraleStability => moraleStability;

        public ILevelableTrait Valor => valor;

        public PrincipalisInfo PrincipalisInfo => principalisInfo;
    }
}
