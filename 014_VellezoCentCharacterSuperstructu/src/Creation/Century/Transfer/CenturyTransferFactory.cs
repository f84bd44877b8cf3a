/*
 * Unity component that runs the whole transfer in Start. It builds a CenturyTransfer from the
 * serialized data, sub-component factory and entity accessor, and performs it synchronously. Only
 * then does it tell AfterTransfer to start the narration.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    using CharacterSuperstructure.Entities.Accessors;
    using UnityEngine;

    public class CenturyTransferFactory : MonoBehaviour
    {
        [SerializeField]    private CenturyTransferData transferData;
        [SerializeField]    private CenturyTransferSubComponentFactory subComponentFactory;
        [SerializeField]    private EntityAccessor entityAccessor;
        [SerializeField]    private AfterTransfer afterTransferHandler;

        private void Start()
        {
            var process = new CenturyTransfer(this.transferData, this.entityAccessor, this.subComponentFactory);

            process.MakeTransfer();

            this.afterTransferHandler.TransferComplete();
        }

        private void OnValidate()
        {
        }
    }
}
