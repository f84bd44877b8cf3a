/*
 * Get-only integer settings for a lull selection conduct, each given once for cohesion and once
 * for impetus: tolerance, partial weight and full weight.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    public interface ILullSelectableConduct
    {
        int ToleranceCohesion { get; }
        int ToleranceImpetus { get; }
        
        int PartialWeightCohesion { get; }
        int PartialWeightImpetus { get; }
        int FullWeightCohesion { get; }
        int FullWeightImpetus { get; }
    }
}
