using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Credits.UI
{
    /// <summary>
    /// Opens the credits view by instantiating its prefab.
    /// </summary>
    public class SubViewOpenerCredits : SubViewOpener, ISubViewOpenerCredits
    {
        [SerializeField]
        private CreditsView viewCreditsPrefab;

        public void OpenCredits()
        {
            Instantiate(viewCreditsPrefab);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
