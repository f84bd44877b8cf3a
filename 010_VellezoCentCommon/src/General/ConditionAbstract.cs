/*
 * Asset base for a condition; subclasses decide in IsSatisfied whether it holds.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public abstract class ConditionAbstract : ScriptableObject
    {
        public abstract bool IsSatisfied();
    }
}
