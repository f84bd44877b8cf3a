/*
 * Destroys its GameObject once the linked PopupFader reports that its fade-out has finished.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using UnityEngine;

    public class PopupDestroyer : MonoBehaviour
    {
        [SerializeField]
        private PopupFader fader = null;

        private void Awake()
        {
            this.fader.Faded += Fader_Faded;
        }

        private void Fader_Faded(object sender, System.EventArgs e)
        {
            Destroy(this.gameObject);
        }

        private void OnValidate()
        {
        }
    }
}
