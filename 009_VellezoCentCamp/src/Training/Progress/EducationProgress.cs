/*
 * Designer-edited asset holding the education settings. It stores the normal mental and humanitas
 * gains while education is active, a divisor for trainees whose schedule is full, and a humanitas
 * penalty triggered after a number of turns without education. Each serialized value is exposed
 * unchanged through a read-only property of IEducationProgress. The values are not checked or
 * combined here; combining the divisor with the gains is left to the consumer.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class EducationProgress : ScriptableObject, IEducationProgress
    {
        [SerializeField, Header("Progress")]
        [Tooltip("Progress to mental Attributes applied normally when Education is active")]
        int mentalProgress;

        [SerializeField]
        [Tooltip("Progress to Humanitas applied normally when Education is active")]
        int humanitasProgress;

        [SerializeField]
        [Tooltip("Divisor applied to normal Progress when the training schedule of the trainee is full")]
        int fullScheduleDivisor;

        [SerializeField, Header("Penalty")]
        [Tooltip("Penalty to humanitas applied when a certain number of turns without Education pass")]
        int noEducationHumanitas;

        [SerializeField]
        [Tooltip("How many turns without Education must pass to trigger a penalty")]
        int noEducationTurns;

        public int MentalProgress => mentalProgress;
        public int HumanitasProgress => humanitasProgress;
        public int FullScheduleDivisor => fullScheduleDivisor;
        public int NoEducationHumanitas => noEducationHumanitas;
        public int NoEducationTurns => noEducationTurns;

        void OnValidate()
        {
        }
    }
}
