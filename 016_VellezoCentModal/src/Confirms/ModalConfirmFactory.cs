using Vellezo.Cent.Modal.UI.Confirms;
using UnityEngine;

namespace Vellezo.Cent.Modal.Confirms
{
    /// <summary>
    /// Opens the modal confirms, unless their stop option is on.
    /// </summary>
    public class ModalConfirmFactory : ScriptableObject
    {
        [SerializeField]
        private ModalConfirmView confirmPrefab;

        private readonly IConfirmOptionWrapper optionWrapper = new PrefConfirmOptionWrapper();

        public bool IsConfirmStopped(IConfirmData confirmData)
        {
            return optionWrapper.IsConfirmStopped(confirmData.StopShowingOptionName);
        }

        /// <summary>
        /// A stopped confirm is not asked: its OK action runs at once.
        /// </summary>
        public void MakeModalConfirm(ConfirmInitializer initializer)
        {
            if (IsConfirmStopped(initializer.Data))
            {
                initializer.OkAction?.Invoke();
                return;
            }
            Instantiate(confirmPrefab).Init(initializer, optionWrapper);
        }
    }
}
