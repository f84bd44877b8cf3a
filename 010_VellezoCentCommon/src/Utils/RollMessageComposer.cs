using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Common.Utils
{
    /// <summary>
    /// Fills localized roll templates with the numbers from a RollResult.
    /// </summary>
    public static class RollMessageComposer
    {
        /// <summary>
        /// Format example:
        /// [Combat threshold: ROLL MODIFIER = TOTAL]
        /// ${ROLL} ${MODIFIER} = ${TOTAL}
        /// 
        /// OUTPUT:
        /// "Combat threshold: 18 +4 = 22"
        /// </summary>
        public static string ComposeLogRoll(string rollTitle, string logRollTpl, RollResult rollData)
        {
            // The title and the filled template are joined by a single space.
            string logRoll = ComposeLogRoll(logRollTpl, rollData);
            return rollTitle + " " + logRoll;
        }

        /// <summary>
        /// Format example:
        /// [ROLL MODIFIER = TOTAL]
        /// ${ROLL} ${MODIFIER} = ${TOTAL}
        /// 
        /// OUTPUT:
        /// "18 +4 = 22"
        /// </summary>
        public static string ComposeLogRoll(string logRollTpl, RollResult rollData)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logRollTpl);
            setter.SetParam("ROLL", rollData.ActiveRoll.Total);
            // The modifier always carries its sign, for example "+4", so it reads as an addition
            // after the roll.
            setter.SetParam("MODIFIER", ReadableValue.NumberToString(rollData.Modifier, true));
            setter.SetParam("TOTAL", rollData.TotalActiveRoll);
            // Every parameter is set whether or not the template uses it, so one template can
            // choose which values to show.
            setter.SetParam("DIFFICULTY_ROLL", rollData.AntagonistRoll.Total);
            return setter.Text;
        }
    }
}
