/*
 * Collects pending CheckModifiers until a check reads them. Peek returns the general modifiers
 * (CheckResponseId 0 or below) plus, when a positive id is given, those tied to that response.
 * Consume does the same and then empties the whole list, including modifiers meant for other
 * responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    // This inherits from ScriptableObject as a convenient way to use the Unity Inspector.
    // It does not store any data to be persisted.
    public class CheckModifierCarrier : ScriptableObject
    {
        [NonSerialized]
        private List<CheckModifier> modifiers = new List<CheckModifier>();

        public void Add(CheckModifier modifier)
        {
            modifiers.Add(modifier);
        }

        public IReadOnlyCollection<CheckModifier> Peek(int responseCheckId)
        {
            if (modifiers.Count == 0)
                return Array.Empty<CheckModifier>();
            List<CheckModifier> resulting = new List<CheckModifier>();
            // Example: modifiers with ids {0, 3, 5} peeked with 3 give the 0 and 3 entries; peeked
            // with 0 they give only the 0 entry.
            resulting.AddRange(modifiers.Where(m => m.CheckResponseId <= 0));
            if (responseCheckId > 0)
                resulting.AddRange(modifiers.Where(m => m.CheckResponseId == responseCheckId));
            return resulting;
        }

        public IReadOnlyCollection<CheckModifier> Consume(int responseCheckId)
        {
            IReadOnlyCollection<CheckModifier> resulting = Peek(responseCheckId);
            ClearAll();
            return resulting;
        }

        public void ClearAll()
        {
            modifiers.Clear();
        }
    }
}
