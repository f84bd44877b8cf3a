/*
 * MonoBehaviour that spawns the engagement, lull and decoration-assignment views from
 * inspector-assigned prefabs as children of its own transform. Each view is returned through its
 * interface. Close destroys the container's GameObject, and with it every view spawned under it.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.UI;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI
{
    public class BattleViewContainer : MonoBehaviour, IBattleViewContainer
    {
        [SerializeField] private EngagementView engagementViewPrefab = default;
        [SerializeField] private LullView lullViewPrefab = default;
        [SerializeField] private DecorationAssignmentView decorationViewPrefab = default;

        /// <summary>
        /// Each call creates a new instance. Earlier ones stay until they are destroyed or Close
        /// removes the container.
        /// </summary>
        public IEngagementView OpenEngagement() => Instantiate(engagementViewPrefab, transform);

        public ILullView OpenLull() => Instantiate(lullViewPrefab, transform);

        public IDecorationAssignmentView OpenDecorationAssignment() => Instantiate(decorationViewPrefab, transform);

        public void Close() => Destroy(gameObject);

        /// <summary>
        /// Editor hook with no checks.
        /// </summary>
        private void OnValidate()
        {

        }
    }
}
