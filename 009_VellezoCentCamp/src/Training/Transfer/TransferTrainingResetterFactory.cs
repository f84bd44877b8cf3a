/*
 * Asset that assembles a TransferTrainingResetter from its serialized settings. A saver and a
 * loader are built around the same training accessor, with the loader also getting a
 * specialization finder and the intensity settings. The chores settings go straight to the
 * resetter.
 */
using Vellezo.Cen.Camp.Training;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Progress;

using UnityEngine;
using Vellezo.Cent.Transfer;

namespace Vellezo.Cent.Camp.Training.Transfer
{
    public class TransferTrainingResetterFactory : ScriptableObject
    {
        [Header("For Training Resetter")]
        [SerializeField] private TrainingAccessor trainingAccessor;

        [SerializeField] private IntensityConfiguration intensitySettings;
        [SerializeField] private SpecializationConfiguration specializationSettings;
        [SerializeField] private ChoresConfiguration choresSettings;


        /// <summary>
        /// Builds a new saver, finder and loader on each call; returned resetters share only the
        /// accessor and the configuration assets.
        /// </summary>
        public TransferTrainingResetter MakeTrainingResetter()
        {
            TrainingDataSaver saver = new TrainingDataSaver(trainingAccessor);
            SpecializationFinder specFinder = new SpecializationFinder(specializationSettings);
            TrainingDataLoader loader = new TrainingDataLoader(trainingAccessor, specFinder, intensitySettings);

            return new TransferTrainingResetter(trainingAccessor, saver, loader, choresSettings);
        }


        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
