/*
 * Designer-edited asset that supplies ChoreTraining with its per-turn decay and its per-intensity
 * step. ChoreTraining multiplies the step by the intensity and may alter the decay.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class ChoreProgress : ScriptableObject, IChoreProgress
    {
        [SerializeField]
        [Tooltip("Every turn, this decay is applied to the score")]
        int decay;

        [SerializeField]
        [Tooltip("Each intesity point modifies the progress by this value")]
        int step;

        public int Decay => decay;
        public int Step => step;

        void OnValidate()
        {
        }
    }
}
