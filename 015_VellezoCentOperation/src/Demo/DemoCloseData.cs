/*
 * Lets the demo-ending data be authored as a Unity asset, created from the Cent/Demo menu. Four
 * serialized references are exposed read-only through IDemoCloseData. DemoCloser uses them to ask
 * the closing confirm and, on OK, to signal that the game is abandoned before changing to the
 * main-menu scene.
 */
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Modal.Confirms;
using UnityEngine;

namespace Vellezo.Cent.Demo
{
    /// <summary>
    /// Asset of the end of the demo, set on the last Operation phase the demo holds.
    /// </summary>
    [CreateAssetMenu(fileName = "Demo Close Data", menuName = "Cent/Demo/Close Data")]
    public class DemoCloseData : ScriptableObject, IDemoCloseData
    {
        [SerializeField, Tooltip("The confirm telling the player the demo is over")] private ConfirmData closeConfirm;
        [SerializeField] private ModalConfirmFactory confirmFactory;
        [SerializeField] private SceneChanger toMainMenu;
        [SerializeField] private SignalBroadcaster gameAbandonedBroadcaster;

        public IConfirmData CloseConfirm => closeConfirm;
        public ModalConfirmFactory ConfirmFactory => confirmFactory;
        public SceneChanger ToMainMenu => toMainMenu;
        public SignalBroadcaster GameAbandonedBroadcaster => gameAbandonedBroadcaster;
    }
}
