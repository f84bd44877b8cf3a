/*
 * Warning panel that LullView.BisWarn reveals. ShowWarning only activates this GameObject, and
 * this class has no matching method to hide it.
 */
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class BisWarningContainer : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtWarning;

        public void ShowWarning()
        {
            this.gameObject.SetActive(true);
        }

        private void OnValidate()
        {

        }
    }
}
