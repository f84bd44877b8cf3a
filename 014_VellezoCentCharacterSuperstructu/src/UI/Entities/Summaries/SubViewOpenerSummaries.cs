/*
 * Opener that instantiates a fresh summaries view from its prefab, with no parent, on every
 * OpenSummaries call and returns it through its interface.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class SubViewOpenerSummaries : SubViewOpener, ISubViewOpenerSummaries
    {
        [SerializeField] private SummariesView viewSummariesPrefab;

        public ISummariesView OpenSummaries()
        {
            return Instantiate(viewSummariesPrefab);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
