/*
 * Inspector asset bundling the two sub-controller factories that the summaries controller uses for
 * the reputation and century people tabs. Both are exposed read-only.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public class SummariesSubControllersFactory : ScriptableObject
    {
        [SerializeField] private ReputationBrowsingFactory reputationBrowsingFactory;
        [SerializeField] private CenturyPeopleBrowsingFactory centuryPeopleBrowsingFactory;

        public ReputationBrowsingFactory ReputationBrowsingFactory => reputationBrowsingFactory;
        public CenturyPeopleBrowsingFactory CenturyPeopleBrowsingFactory => centuryPeopleBrowsingFactory;

        private void OnValidate()
        {
        }
    }
}
