/*
 * Abstract asset whose subclasses supply an integer aggressiveness value on request.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts {
    public abstract class AggressivenessBase : ScriptableObject {
        public abstract int GetAggressiveness();
    }
}
