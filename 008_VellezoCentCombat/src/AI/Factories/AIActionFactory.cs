/*
 * Abstract ScriptableObject base whose subclasses build the available AI actions from the given
 * initialization data.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factories
{
    public abstract class AIActionFactory : ScriptableObject, IAIActionFactory
    {
        public abstract AIActionsAvailable CreateActions(IAIInitData aiInitData);
    }
}
