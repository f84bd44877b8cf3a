/*
 * Finishes a century transfer: TransferComplete starts the after-transfer narration, and once the
 * game context detector reports that the context has resumed, the scene changer moves to its
 * destination scene. The resume handler is attached in Awake, which Unity runs before
 * CenturyTransferFactory's Start calls TransferComplete.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    using System;
    using UnityEngine;
    using Vellezo.Cent.Common.Management;
    using Vellezo.Cent.Common.General;

    [RequireComponent(typeof(IGameContext))]
    public class AfterTransfer : MonoBehaviour
    {
        [SerializeField]    private NarrationAbstract afterTransferNarration;
        [SerializeField]    private SceneChanger nextScene;
        [SerializeField]    private GameContextDetector gameContextDetector;

        public void TransferComplete()
        {
            this.afterTransferNarration.StartNarration();
        }

        private void Awake()
        {
            this.gameContextDetector.ContextResumed += this.GameContextDetector_ContextResumed;
        }

        private void GameContextDetector_ContextResumed(object sender, EventArgs e)
        {
            this.nextScene.GoToDestinationScene();
        }

        private void OnValidate()
        {
        }
    }
}
