using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Modal.Confirms;

namespace Vellezo.Cent.Demo
{
    /// <summary>
    /// Ends the demo at the end of its last Operation: once the player confirms, the game is
    /// abandoned and the main menu opens. The scene that would follow is never opened.
    /// </summary>
    public class DemoCloser
    {
        private IDemoCloseData demoCloseData;

        /// <param name="nextScene">The scene the full game goes on to; the demo never opens it.</param>
        public DemoCloser(IDemoCloseData demoCloseData, SceneChanger nextScene)
        {
            this.demoCloseData = demoCloseData;
        }

        /// <summary>
        /// Cancelling leaves the player in the Operation; the next Continue asks again.
        /// </summary>
        public void DemoCloseConfirming()
        {
            demoCloseData.ConfirmFactory.MakeModalConfirm(new ConfirmInitializer(demoCloseData.CloseConfirm) { OkAction = CloseDemo });
        }

        private void CloseDemo()
        {
            demoCloseData.GameAbandonedBroadcaster.OnSignal();
            demoCloseData.ToMainMenu.GoToDestinationScene();
        }
    }
}
