using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Decides whether the signifer takes part in the individual conflicts of a clash.
    /// </summary>
    public class SigniferConflictSelector
    {
        private readonly ICombatConflictsConfiguration settings;

        public SigniferConflictSelector(ICombatConflictsConfiguration settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Away from the first line he is drawn once in SigniferToLegionariesRatio. His bravery at
        /// or above the safety requirement lets him fight; below it he must beat the scared
        /// difficulty, or he stays back and loses valor.
        /// </summary>
        public SigniferConflictParticipation EvaluateSignifer(FormationSignifer signifer)
        {
            if (!signifer.IsPresent)
            {
                return new SigniferConflictParticipation(false, 0);
            }

            IRandom random = RandomLocator.RandomGenerator;
            if (!signifer.FirstLineArbiter.IsFirstLine() && !random.RollOneInN(settings.SigniferToLegionariesRatio))
            {
                return new SigniferConflictParticipation(false, 0);
            }

            int bravery = signifer.Character.EffectiveAttributes.Bravery;
            if (bravery >= settings.SigniferSafetyRequirement
                || random.RollDice(bravery - settings.SigniferScaredDifficulty).IsSuccessful)
            {
                return new SigniferConflictParticipation(true, 0);
            }

            return new SigniferConflictParticipation(false, settings.SigniferScaredValorLoss);
        }
    }
}
