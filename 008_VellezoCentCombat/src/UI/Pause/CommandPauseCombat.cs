/*
 * Command wrapper whose execution toggles combat pause through the assigned CombatPauser, whether
 * that pauses or resumes.
 */
using UnityEngine;

using Vellezo.Cent.Common.Commands;

namespace Vellezo.Cent.Combat.UI.Pause
{
    public class CommandPauseCombat : MonoBehaviour, ICommand
    {
        [SerializeField] private CombatPauser pauser;

        public void Execute()
        {
            pauser.TogglePause();
        }

        private void OnValidate()
        {
        }
    }
}
