/*
 * A ScriptableObject that stores the total, optional and extra training slot counts and derives
 * the mandatory count from them.
 */
using UnityEngine;

namespace Vellezo.Cent.Training
{
    public class TrainingSlotsConfiguration : ScriptableObject, ITrainingSlotsConfiguration
    {
        [SerializeField, Tooltip("Total training slots available")]
        private int total = default;

        [SerializeField, Tooltip("Optional training slots available. That is, the maximum amount of training slots that can be spared")]
        private int optional = default;
        
        [SerializeField, Tooltip("Extra training slots available. They are training slots that produce Stress if used")]
        private int extra = default;

        /// <inheritdoc />
        public int Total
        {
            get
            {
                return total;
            }
        }

        /// <inheritdoc />
        public int Mandatory
        {
            get
            {
                // Mandatory slots are whatever remains after the optional and extra ones. For
                // example, total 10, optional 3 and extra 2 give 5. Nothing clamps the result, so
                // optional plus extra above total makes it negative.
                return total - optional - extra;
            }
        }

        /// <inheritdoc />
        public int Optional
        {
            get
            {
                return optional;
            }
        }

        /// <inheritdoc />
        public int Extra
        {
            get
            {
                return extra;
            }
        }

        void OnValidate()
        {
        }
    }
}
