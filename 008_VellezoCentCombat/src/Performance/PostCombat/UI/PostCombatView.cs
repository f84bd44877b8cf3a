/*
 * Lists post-combat results grouped by the fighter who performed them, with one fighter display
 * per performer, and manages closing. The close button only raises DestroyRequested. Closed is
 * raised from Destroy just before the game object is destroyed, so listeners of Closed run only
 * once something calls Destroy.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Performance.PostCombat.UI
{
    public class PostCombatView : MonoBehaviour, IPostCombatView, IFadeoutDestroyable
    {
        [SerializeField]
        private PostCombatFighterDisplay fighterDisplayPrefab;

        [SerializeField, Tooltip("The container of each fighter displayed as performer")]
        private ContainerTransform fighterPerformersContainer;

        [Space]
        [SerializeField]
        private Button btnClose;

        public event EventHandler Closed;
        public event EventHandler DestroyRequested;

        public void Display(IReadOnlyCollection<PerformanceResult> results, bool isFromFormation)
        {
            // Groups by PerformerId and takes the Performer of the first result in each group. The
            // filter below then matches on Character.Id, so the two ids must agree for a fighter's
            // results to appear.
            foreach (Fighter fighter in results.GroupBy(r => r.PerformerId).Select(r => r.FirstOrDefault().Performer))
            {
                var element = Instantiate(fighterDisplayPrefab, fighterPerformersContainer.Transform);
                element.DisplayFighterResults(fighter.Character.Name, 
                    results.Where(r => r.PerformerId == fighter.Character.Id).ToArray(), isFromFormation);
            }
        }

        public void Destroy()
        {
            Closed?.Invoke(this, null);
            Destroy(gameObject);
        }

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {
        }
    }
}
