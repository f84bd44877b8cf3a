/*
 * Holds two designer-set fallback values, an intensity and an efficiency, which retroactive
 * training reads when a recorded history has no entry for a turn.
 */
using Vellezo.Cent.Camp.Training.Progress;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class DefaultRetroTraining : ScriptableObject, IDefaultRetroTraining
    {
        [SerializeField] private Intensity defaultIntensity;
        [SerializeField] private float defaultEfficiency;


        public Intensity DefaultIntensity { get { return defaultIntensity; } }
        public float DefaultEfficiency { get { return defaultEfficiency; } }


        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
