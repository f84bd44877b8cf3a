/*
 * Designer-edited asset describing a run of training turns assumed to have happened before the
 * player took over the century. It records how many turns, at what intensity, and with which
 * stress and nurturing efficiencies.
 */
using Vellezo.Cent.Camp.Training.Progress;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class PreGameTrainingBatch : ScriptableObject, IPreGameTrainingBatch
    {
        [SerializeField]
        [Tooltip("Imaginary turns of this training batch that passed before the century came under the control of the player")]
        int turns;

        [SerializeField]
        [Tooltip("The training intensity for these turn")]
        Intensity intensity;

        [SerializeField]
        [Tooltip("The training Stress efficiency for these turns")]
        float stressEfficiency;

        [SerializeField]
        [Tooltip("The training Nurturing efficiency for these turns")]
        float nurturingEfficiency;

        public int Turns => turns;
        /// <summary>
        /// Exposes only the level of the referenced intensity asset, not the asset itself.
        /// </summary>
        public int Intensity => intensity.Level;
        public float StressEfficiency => stressEfficiency;
        public float NurturingEfficiency => nurturingEfficiency;

        void OnValidate()
        {
        }
    }
}
