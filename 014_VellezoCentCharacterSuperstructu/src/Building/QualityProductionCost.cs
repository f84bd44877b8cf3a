/*
 * Turns an Engineering value into a production factor through three bands taken from
 * IQualityConfiguration, then applies it to a production count, rounding down. BuildingProducer
 * uses it to derive generic output from the quality output.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class QualityProductionCost
    {
        private IQualityConfiguration settings;

        public QualityProductionCost(IQualityConfiguration settings)
        {
            this.settings = settings;
        }

        // Public methods ----------------------------------------------------------------------------------------------

        public int ApplyQualityCost(int engineering, int fullProduction)
        {
            float cost = CalculateFactor(engineering);
            // Mathf.FloorToInt drops the fraction: 25 at factor 0.7 gives 17.
            return Mathf.FloorToInt(fullProduction * cost);
        }

        public float CalculateFactor(int engineering)
        {
            if (engineering <= settings.BottomEngineering)
            {
                return settings.BottomEngineeringProductionFactor * ((float)engineering / (float)settings.BottomEngineering);
            }
            else if (engineering < settings.MiddleEngineering)
            {
                // Example: bottom 20 at factor 0.4 and middle 60 at factor 0.8. Engineering 40
                // gives progress 0.5 and factor 0.6. Progress stays within 0 to 1 when the
                // thresholds ascend.
                int totalLevelsToGo = (settings.MiddleEngineering - settings.BottomEngineering);
                int levelsAlreadyGone = engineering - settings.BottomEngineering;
                float progress = (float)levelsAlreadyGone / (float)totalLevelsToGo;

                return Mathf.Lerp(settings.BottomEngineeringProductionFactor, settings.MiddleEngineeringProductionFactor, progress);
            }
            else
            {
                int totalLevelsToGo = (settings.TopEngineering - settings.MiddleEngineering);
                int levelsAlreadyGone = engineering - settings.MiddleEngineering;
                float progress = (float)levelsAlreadyGone / (float)totalLevelsToGo;

                // Mathf.Lerp clamps progress to 1, so Engineering above TopEngineering keeps the
                // top factor.
                return Mathf.Lerp(settings.MiddleEngineeringProductionFactor, settings.TopEngineeringProductionFactor, progress);
            }
        }
    }
}
