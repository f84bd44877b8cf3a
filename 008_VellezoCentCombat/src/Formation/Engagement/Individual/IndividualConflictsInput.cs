using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// What a round of individual conflicts starts from: the clash data, the attack support, the
    /// turn's consequences and how many conflicts open.
    /// </summary>
    public class IndividualConflictsInput
    {
        private readonly IndividualConflictsBasicData basicData;
        private readonly FormationAttackSupport formationAttack;
        private readonly EndOfTurnConsequenceSet endOfTurnConsequences;
        private readonly int individualConflicts;

        public IndividualConflictsInput(IndividualConflictsBasicData basicData, FormationAttackSupport formationAttack,
            EndOfTurnConsequenceSet endOfTurnConsequences, int individualConflicts)
        {
            this.basicData = basicData;
            this.formationAttack = formationAttack;
            this.endOfTurnConsequences = endOfTurnConsequences;
            this.individualConflicts = individualConflicts;
        }

        public IndividualConflictsBasicData BasicData => basicData;
        public FormationAttackSupport FormationAttack => formationAttack;
        public EndOfTurnConsequenceSet EndOfTurnConsequences => endOfTurnConsequences;
        public int IndividualConflicts => individualConflicts;
    }
}
