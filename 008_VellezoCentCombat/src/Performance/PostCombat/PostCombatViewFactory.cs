/*
 * Asset that creates post-combat views: each MakeView call instantiates a new copy of the
 * serialized view prefab.
 */
using Vellezo.Cent.Combat.Performance.PostCombat.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatViewFactory : ScriptableObject, IPostCombatViewFactory
    {
        [SerializeField] private PostCombatView viewPrefab;

        public IPostCombatView MakeView() => Instantiate(viewPrefab);

        private void OnValidate()
        {
        }
    }
}
