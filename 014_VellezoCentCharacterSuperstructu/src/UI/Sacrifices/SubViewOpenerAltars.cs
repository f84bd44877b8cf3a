/*
 * Opens the altar-history window by instantiating its prefab with no parent transform and
 * returning it as IErectedAltarsHistoryView.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Sacrifices;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    public class SubViewOpenerAltars : SubViewOpener, ISubViewOpenerAltars
    {
        [SerializeField]
        private ErectedAltarsHistoryView viewAltarsPrefab;

        public IErectedAltarsHistoryView OpenAltarsHistory()
        {
            return Instantiate(viewAltarsPrefab);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
