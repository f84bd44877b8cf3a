/*
 * Binds one fighter to its UI slot. LoadFighter passes the fighter's signaller to the depictor,
 * and the fighter to the info panel and details launcher. It also enables the details button and
 * listens for the character's KO. A KO or the end of combat runs UnloadFighter, which shows the KO
 * panel if the fighter is dead, disables the button and detaches everything; IsFree then reports
 * the slot as empty.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Details;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Common.UI.Fading;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI
{
    public class FighterUI : MonoBehaviour
    {
        [SerializeField] private FighterDepictor combatEventsDepictor = null;
        [SerializeField] private FighterInfo fighterInfo = null;

        [Header("Ko representation"), SerializeField, Tooltip("The fader regulating the panel appearing on OK")] private PlainFader koPanelFader = null;

        [Header("Details launch"), SerializeField, Tooltip("The component responsible for launching the fighter details window")] private FighterDetailsLauncher detailsLauncher = null;
        [SerializeField, Tooltip("The button used to open the fighter details window")] private Button btnDetailsLauncher = null;

        public event EventHandler Loaded;
        public event EventHandler Unloaded;

        /// <summary>
        /// Free means no fighter is loaded. FighterPlacement also requires that no load is in
        /// progress.
        /// </summary>
        public bool IsFree => CurrentFighter == null;

        public IFighter CurrentFighter { get; private set; }

        public void RegisterPerformanceTracker(CombatPerformance performance, FighterPositionTracker positionTracker)
        {
            fighterInfo.RegisterPerformanceTracker(performance);
            detailsLauncher.RegisterPerformanceTracker(performance, positionTracker);
        }

        public void LoadFighter(IFighter fighter)
        {
            CurrentFighter = fighter;
            combatEventsDepictor.LoadDepictionSignaller(CurrentFighter.DepictionSignaller);
            fighterInfo.LoadFighter(CurrentFighter);
            detailsLauncher.LoadFighter(CurrentFighter);
            // Hides any KO panel left over from a previous fighter in this slot.
            koPanelFader.InstantHide();
            btnDetailsLauncher.interactable = true;

            CurrentFighter.Character.Ko += Character_Ko;

            Loaded?.Invoke(this, null);
        }

        public void UnloadFighter()
        {
            // Guards against a second call: once a KO has unloaded the fighter, the CombatFinished
            // call arrives here and returns.
            if (IsFree)
            {
                return;
            }

            // Health is read before the fighter is cleared. Only a dead fighter fades the KO panel
            // in, so a living fighter unloaded at combat end shows none.
            if (!CurrentFighter.Character.NonAbilityStats.Health.IsAlive)
            {
                StartCoroutine(koPanelFader.Show());
            }

            btnDetailsLauncher.interactable = false;
            combatEventsDepictor.UnloadDepictionSignaller();
            fighterInfo.UnloadFighter();
            detailsLauncher.UnloadFighter();

            CurrentFighter.Character.Ko -= Character_Ko;

            // Cleared before Unloaded fires, so listeners see IsFree as true.
            CurrentFighter = null;

            Unloaded?.Invoke(this, null);
        }

        public bool ContainsFighter(long id)
        {
            if (CurrentFighter == null)
            {
                return false;
            }

            return CurrentFighter.Id == id;
        }

        private void Awake()
        {
            // The click listener is added once for the component's whole life; the interactable
            // flag alone gates the button between load and unload.
            btnDetailsLauncher.onClick.AddListener(() =>
            {
                detailsLauncher.LaunchFighterDetails();
            });
        }

        private void Character_Ko(object sender, Characters.CharacterKoEventArgs e)
        {
            UnloadFighter();
        }

        private void OnValidate()
        {
        }
    }
}
