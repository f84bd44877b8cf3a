/*
 * Serializable pairing of a descriptor id with its localizable name, filled in the inspector and
 * exposed read-only.
 */
using System;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Modifiers
{
    [Serializable]
    public class ModifierDescriptor
    {
        [SerializeField]
        private string id;

        [SerializeField]
        private LocalizableText descriptorName;

        public string Id => id;
        public LocalizableText DescriptorName => descriptorName;
    }
}
