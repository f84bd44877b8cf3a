/*
 * Warns when a loaded save's training plans put melee intensity at or above the stress threshold.
 * The player's plan is checked first, and the troop's only if the player's plan does not qualify,
 * so at most one message is produced, with MeleeHigh inserted into the localized text.
 */
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Persistence.VersionComparison
{
    public class OldSaveMessageMeleeStress : OldSaveMessage
    {
        [SerializeField]
        private StressConfiguration stressSettings;

        [SerializeField]
        private LocalizableText message;

        public override List<string> ProduceMessage(SavedGame gameDataLoaded)
        {
            bool HasMeleeTrainingAboveThreshold(TrainingPlanBaseRecord planRecord)
            {
                // A plan qualifies when either sword or shield intensity is not below MeleeHigh;
                // with MeleeHigh 3, sword 2 and shield 3 qualifies.
                return planRecord.IntensitySword >= stressSettings.MeleeHigh || !(planRecord.IntensityShield < stressSettings.MeleeHigh);
            }
            var messages = new List<string>();
            bool produceMessage = false;

            if (HasMeleeTrainingAboveThreshold(gameDataLoaded.TrainingData.Player.TrainingPlan))
            {
                produceMessage = true;
            }
            else if (HasMeleeTrainingAboveThreshold(gameDataLoaded.TrainingData.Troop.TrainingPlan))
            {
                produceMessage = true;
            }

            if (produceMessage)
            {
                messages.Add(PlaceholderComposer.SingleParamSet(message, ReadableValue.NumberToString(stressSettings.MeleeHigh, false)));
            }

            return messages;
        }

        protected override void OnValidate()
        {
        }
    }
}
