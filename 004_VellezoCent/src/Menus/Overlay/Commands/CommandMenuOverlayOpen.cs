/*
 * Command that opens the in-game menu overlay with the permission set assigned in the inspector,
 * so each instance can allow or forbid loading and saving.
 */
using Vellezo.Cent.Common.Commands;
using UnityEngine;

namespace Vellezo.Cent.Menus.Overlay.Commands
{
    public class CommandMenuOverlayOpen : MonoBehaviour, ICommand
    {
        [SerializeField] private MenuOverlayFactory menuOverlayFactory;
        [SerializeField] private OverlayPermissionSet permissions;

        public void Execute()
        {
            menuOverlayFactory.MakeMenuOverlay(permissions);
        }

        void OnValidate()
        {
        }
    }
}
