/*
 * Opener that instantiates the archived wealth view prefab and returns it as IArchivedWealthView
 * for the caller to fill.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class SubViewOpenerArchivedWealth : SubViewOpener, ISubViewOpenerArchivedWealth
    {
        [SerializeField]
        private ArchivedWealthView viewArchivedWealthPrefab;

        public IArchivedWealthView OpenArchivedWealth()
        => Instantiate(viewArchivedWealthPrefab);

        /// <summary>
        /// Adds nothing to the base validation.
        /// </summary>
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
