using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Modal.Confirms;

namespace Vellezo.Cent.Demo
{
    /// <summary>
    /// What the demo closer needs: the closing confirm and the way back to the main menu.
    /// </summary>
    public interface IDemoCloseData
    {
        IConfirmData CloseConfirm { get; }
        ModalConfirmFactory ConfirmFactory { get; }
        SceneChanger ToMainMenu { get; }
        SignalBroadcaster GameAbandonedBroadcaster { get; }
    }
}
