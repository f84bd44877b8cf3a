/*
 * Base asset for per-action settings. Each subclass inherits the main combat configuration and the
 * stat interpreter set, exposed through IActionSupportData, plus an empty OnValidate that
 * subclasses override and chain.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public abstract class ActionSupportData : ScriptableObject, IActionSupportData
    {
        [SerializeField] private MainCombatConfiguration mainSettings;
        [SerializeField] private StatInterpreterSet statInterpreters;

        public IMainCombatConfiguration MainSettings => mainSettings;

        public StatInterpreterSet StatInterpreters => statInterpreters;

        protected virtual void OnValidate() { }
    }
}
