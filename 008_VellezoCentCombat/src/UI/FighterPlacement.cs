/*
 * Runs one slot where fighters appear in combat. Init creates a hidden FighterUI child and hands
 * it to the IFighterContainer. LoadFighter records the slot's position number in the shared
 * FighterPositionTracker. It then fades a new fighter in, or, if the UI is already showing, fades
 * out, swaps the fighter and fades back in. While either coroutine runs the slot is not free, and
 * FighterLoaded fires once the fade finishes.
 */
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Performance;
using System;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    [RequireComponent(typeof(IFighterContainer))]
    public class FighterPlacement : MonoBehaviour, IFinishCombatListener
    {
        [SerializeField, Tooltip("Fader to animate a new fighter entry in combat")] private PlainFader fader = null;
        [SerializeField, Tooltip("This number indicates the order in which to show the fighter occupying this placement in a list, so that it can be easily recognized")] private int positionNumber = 0;

        [Space(10f), SerializeField, Tooltip("Pause before a new character enters combat")] private float pauseBeforeEnter = 0.0f;
        [SerializeField, Tooltip("Pause after a new character enters combat")] private float pauseAfterEnter = 0.0f;

        public event EventHandler FighterLoaded;

        private FighterUI fighterUI = null;
        private IFighterContainer fighterContainer = null;

        private FighterPositionTracker positionTracker = null;

        /// <summary>
        /// True from LoadFighter until the entry or swap coroutine ends. This keeps IsFree false
        /// during the fades, even though FighterUI already holds the fighter.
        /// </summary>
        private bool isLoadingFighter = false;

        public bool IsFree => !isLoadingFighter && fighterUI.IsFree;

        /// <summary>
        /// Must run before any other method, since fighterUI and positionTracker start as null. The
        /// UI is deactivated here, so the first LoadFighter takes the EnterFighter path.
        /// </summary>
        public void Init(FighterUI fighterUIPrefab, FighterPositionTracker positionTracker)
        {
            this.positionTracker = positionTracker;

            fighterContainer = GetComponent<IFighterContainer>();
            fighterUI = Instantiate(fighterUIPrefab, transform);
            fighterContainer.SetUp(fighterUI);
            fighterUI.gameObject.SetActive(false);
        }

        public void RegisterPerformanceTracker(CombatPerformance performance)
        {
            fighterUI.RegisterPerformanceTracker(performance, positionTracker);
        }

        public void LoadFighter(IFighter fighter)
        {
            isLoadingFighter = true;
            // Dictionary.Add throws if this character is already tracked.
            positionTracker.AddFighterCharacter(fighter.Character, positionNumber);

            // FighterUI stays active after a KO unload, so a replacement for a downed fighter
            // takes the swap path.
            if (fighterUI.gameObject.activeInHierarchy)
            {
                StartCoroutine(SubstituteFighter(fighter));
            }
            else
            {
                StartCoroutine(EnterFighter(fighter));
            }
        }

        public void CombatFinished()
        {
            fighterUI.UnloadFighter();
        }

        private IEnumerator SubstituteFighter(IFighter fighter)
        {
            yield return StartCoroutine(fader.Hide());

            fighterUI.LoadFighter(fighter);

            yield return StartCoroutine(fader.Show());
            OnFighterLoadFinished();
        }

        private IEnumerator EnterFighter(IFighter fighter)
        {
            // Starts hidden, so the following Show fades the fighter in from nothing.
            fader.InstantHide();

            fighterUI.LoadFighter(fighter);
            gameObject.SetActive(true);
            fighterUI.gameObject.SetActive(true);
            yield return new WaitForSeconds(pauseBeforeEnter);

            yield return StartCoroutine(fader.Show());
            yield return new WaitForSeconds(pauseAfterEnter);

            OnFighterLoadFinished();
        }

        private void OnFighterLoadFinished()
        {
            // Raised before the flag clears, so listeners still see IsFree as false.
            FighterLoaded?.Invoke(this, null);
            isLoadingFighter = false;
        }

        private void OnValidate()
        {
        }
    }
}
