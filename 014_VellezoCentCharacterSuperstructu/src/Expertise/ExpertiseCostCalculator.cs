/*
 * Computes the expertise cost of an ability increase from the configured settings. Increases up to
 * the base threshold cost the base cost; later ones cost their ordinal number divided by the
 * divisor.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseCostCalculator
    {
        private IExpertiseCostConfiguration costSettings;

        public ExpertiseCostCalculator(
            IExpertiseCostConfiguration costSettings
        )
        {
            this.costSettings = costSettings;
        }

        /// <summary>
        /// previousUses counts the increases already made, so the next increase is number
        /// previousUses + 1.
        /// </summary>
        public int GetIncreaseCost(int previousUses)
        {
            return GetCurrentCost(previousUses + 1);
        }

        public int GetCurrentCost(int increaseNumber)
        {
            if (increaseNumber <= costSettings.BaseThreshold)
            {
                return costSettings.BaseCost;
            }

            // This is integer division. Example with threshold 5, base cost 1 and divisor 2:
            // increases 1 to 5 cost 1, the 6th and 7th cost 3, and the 8th costs 4.
            return increaseNumber / costSettings.HighCostDivisor;
        }
    }
}
