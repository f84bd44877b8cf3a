/*
 * Asset listing the selectable dispositions. The serialized array is handed out directly as a
 * read-only collection of the disposition interface.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DispositionConfigurationGroup : ScriptableObject, IDispositionConfigurationGroup
    {
        [SerializeField] private DispositionConfiguration[] dispositions;

        public IReadOnlyCollection<IDispositionConfiguration> Dispositions => dispositions;

        private void OnValidate()
        {
        }
    }
}
