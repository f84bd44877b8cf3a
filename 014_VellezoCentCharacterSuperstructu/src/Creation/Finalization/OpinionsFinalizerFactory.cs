using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Levelable;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates specific opinions finalizers
    /// </summary>
    public class OpinionsFinalizerFactory : ScriptableObject
    {
        /// <summary>
        /// Values related to opinions
        /// </summary>
        [Header("Opinions")]
        [SerializeField]
        private ProgressionTable progression;

        /// <summary>
        /// Names of opinions
        /// </summary>
        [SerializeField]
        private OpinionNameTable opinionNames;

        public OpinionsFinalizer MakeFinalizer()
        {
            return new OpinionsFinalizer(new OpinionSetFactory(progression, opinionNames));
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
