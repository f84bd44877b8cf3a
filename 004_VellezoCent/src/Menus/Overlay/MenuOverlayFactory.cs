/*
 * ScriptableObject that creates a menu overlay on demand. It instantiates the view prefab and
 * applies the permissions. It then builds a model from its serialized persistence, abandonment and
 * main-menu references, and returns a controller joining them. Each call makes a new view
 * instance.
 */
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Options;
using UnityEngine;

namespace Vellezo.Cent.Menus.Overlay
{
    //// ReSharper disable once InconsistentNaming
    public class MenuOverlayFactory : ScriptableObject
    {
        [SerializeField] private PersistenceInvoker persistenceInvoker;
        [SerializeField] private SignalBroadcaster gameAbandonedBroadcaster;
        [SerializeField] private SceneChanger toMainMenu;

        [SerializeField] private OptionsMainFactory optionsMainFactory;

        [SerializeField] private UI.Menus.Overlay.MenuOverlayView viewPrefab;

        public MenuOverlayController MakeMenuOverlay(OverlayPermissionSet permissions)
        {
            UI.Menus.Overlay.MenuOverlayView view = Instantiate(viewPrefab);
            // Permissions are applied before the controller is created and subscribes to the
            // view's events.
            view.SetPermissions(permissions);

            MenuOverlayModel model = new MenuOverlayModel(persistenceInvoker, gameAbandonedBroadcaster, toMainMenu);
            return new MenuOverlayController(view, model, optionsMainFactory);
        }

        void OnValidate()
        {
        }
    }
}
