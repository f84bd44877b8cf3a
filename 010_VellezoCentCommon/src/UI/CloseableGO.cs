/*
 * Destroys its GameObject when the assigned close button is clicked. Subclasses can override Close
 * to change that reaction.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public class CloseableGO : MonoBehaviour
    {
        [SerializeField]
        private Button btnClose;

        private void Awake()
        {
            // Wired in Awake, so btnClose must be assigned by then.
            btnClose.onClick.AddListener(Close);
        }

        protected virtual void Close()
        {
            Destroy(this.gameObject);
        }

        private void OnValidate()
        {

        }
    }
}
