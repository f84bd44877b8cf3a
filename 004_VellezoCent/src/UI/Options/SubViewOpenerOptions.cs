/*
 * Opens the options window: each OpenOptions call instantiates a new copy of the serialized prefab
 * at the scene root and returns it as its interface, leaving its lifetime to the caller.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Options;
using UnityEngine;

namespace Vellezo.Cent.UI.Options
{
    public class SubViewOpenerOptions : SubViewOpener, ISubViewOpenerOptions
    {
        [SerializeField]
        private OptionsMainView viewOptionsPrefab;

        public IOptionsMainView OpenOptions()
        {
            return Instantiate(viewOptionsPrefab);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
