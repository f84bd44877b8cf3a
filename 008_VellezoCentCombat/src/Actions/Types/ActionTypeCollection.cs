/*
 * Serialized list of ActionType assets, returned as the same List instance, so callers can change
 * its contents in place.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public class ActionTypeCollection : ScriptableObject
    {
        [SerializeField]
        private List<ActionType> actions;

        public List<ActionType> Actions => actions;
    }
}
