/*
 * Tuning for an AI special order conduct: fixed integer weights, integer and float multipliers,
 * and three lookups that turn a value into a weight.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    public interface ISpecialOrderConduct
    {
        int FixedWeight { get; }
        int FatigueLevelMultiplier { get; }
        int OpponentFatigueLevelMultiplier { get; }
        int OpponentMomentumMultiplier { get; }
        int NoDeterminationWeight { get; }
        float FormationDepthMultiplier { get; }
        float RelevantFactorMultiplier { get; }
        int FormationLooseWeight { get; }
        
        /// <summary>
        /// Unlike the fixed properties above, these three take a momentum or commitment value as
        /// input and return an integer weight for it.
        /// </summary>
        int GetSpecificOpponentMomentumWeight(int momentum);
        int GetSpecificOpponentCommitmentWeight(int commitment);
        int GetOwnCommitmentWeight(int commitment);
    }
}
