using UnityEngine.Events;

namespace Vellezo.Cent.Modal.Confirms
{
    /// <summary>
    /// A confirm to ask: its data and what each answer does.
    /// </summary>
    public class ConfirmInitializer
    {
        public ConfirmInitializer(IConfirmData data)
        {
            Data = data;
        }

        public IConfirmData Data { get; private set; }
        public UnityAction OkAction { get; set; }
        public UnityAction CancelAction { get; set; }
    }
}
