/*
 * Opener that instantiates the archived centuries view prefab and returns it through its
 * interface, leaving setup to the caller.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class SubViewOpenerArchivedCenturies : SubViewOpener, ISubViewOpenerArchivedCenturies
    {
        [SerializeField]
        private ArchivedCenturiesView viewArchivedCenturiesPrefab;

        public IArchivedCenturiesView OpenArchivedCenturies()
        => Instantiate(viewArchivedCenturiesPrefab);

        /// <summary>
        /// Only defers to the base validation.
        /// </summary>
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
