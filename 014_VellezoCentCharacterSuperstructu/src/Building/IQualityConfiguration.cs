/*
 * Quality production settings. Three Engineering thresholds with their factors are read by
 * QualityProductionCost.CalculateFactor. Four quadrant coefficients are picked by
 * BuildingProducer.ApplyQuality according to the quadrant number.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public interface IQualityConfiguration
    {
        int BottomEngineering { get; }
        float BottomEngineeringProductionFactor { get; }
        int MiddleEngineering { get; }
        float MiddleEngineeringProductionFactor { get; }
        int TopEngineering { get; }
        float TopEngineeringProductionFactor { get; }
        float QuadrantCoefficientFirst { get; }
        float QuadrantCoefficientSecond { get; }
        float QuadrantCoefficientThird { get; }
        float QuadrantCoefficientFourth { get; }
    }
}
