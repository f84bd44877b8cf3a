/*
 * Component base whose subclasses produce a read-only collection of validation messages.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public abstract class ValidationOutput : MonoBehaviour
    {
        public abstract IReadOnlyCollection<string> GenerateMessages();
    }
}
