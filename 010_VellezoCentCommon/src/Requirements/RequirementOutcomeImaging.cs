/*
 * Editor-assigned asset holding the two sprites for showing a requirement as satisfied or
 * unsatisfied; it only exposes them and evaluates no requirement itself.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Requirements
{
    public class RequirementOutcomeImaging : ScriptableObject
    {
        [SerializeField]
        private Sprite satisfied;
        [SerializeField]
        private Sprite unsatisfied;

        public Sprite Satisfied
        {
            get
            {
                return satisfied;
            }
        }

        public Sprite Unsatisfied
        {
            get
            {
                return unsatisfied;
            }
        }
    }
}
