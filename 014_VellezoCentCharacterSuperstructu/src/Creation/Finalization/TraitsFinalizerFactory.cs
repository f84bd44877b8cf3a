using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates specific traits finalizers
    /// </summary>
    public class TraitsFinalizerFactory : ScriptableObject
    {
        /// <summary>
        /// Values related to traits
        /// </summary>
        [SerializeField]
        private ProgressionTable traitsProgression;

        /// <summary>
        /// Names of traits
        /// </summary>
        [SerializeField]
        private TraitNameTable traitNames;

        public TraitsFinalizer MakeFinalizer()
        {
            return new TraitsFinalizer(new TraitSetFactory(traitsProgression, traitNames));
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
