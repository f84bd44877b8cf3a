/*
 * Implements the Unity view of the building minigame. The presenter side (IBuildingView) pushes
 * initial targets, per-turn stats, production, log messages, efficiency indicators and last-turn
 * warnings into child displays. The view raises events back: NextTurnRequested from the next-turn
 * button, ProductionModeChanged from the quality and push toggles, and DestroyRequested from the
 * close button; ProductionDepictionCompleted is forwarded from the production display. Awake hides
 * the result panel, close button and warnings and wires the listeners. DisplayFinalResult then
 * swaps the turn controls for the result panel and close button.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Building;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Modal.Alerts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building
{
    public class BuildingView : MonoBehaviour, IBuildingView, IFadeoutDestroyable
    {
        [SerializeField, Tooltip("Main CanvasGroup of this View")] private CanvasGroup cgMain;

        [Space]
        [SerializeField] private TMP_Text txtWorkDescription;
        [SerializeField] private TMP_Text txtWorkDifficulty;

        [Space]
        [SerializeField] private BuildingStatsDisplay statsDisplay;

        [Space]
        [SerializeField] private TurnDisplay turnDisplay;

        [Space]
        [SerializeField] private ProductionDisplay productionDisplay;
        [SerializeField] private DepictedProgressionControl qualityDisplay;

        [Space]
        [SerializeField] private BuildingMessageProducer messageProducer;
        [SerializeField] private LogPublisher logPublisher;

        [Space]
        [SerializeField] private Toggle tglQuality;
        [SerializeField] private Toggle tglPush;
        [SerializeField] private QualityQuadrantEfficiency quadrantEfficiencyPositive;
        [SerializeField] private QualityQuadrantEfficiency quadrantEfficiencyNegative;
        [SerializeField] private PushFullEfficiencyRemaining pushFullEfficiencyRemaining;
        [SerializeField] private PushEfficiencySlider pushEfficiencySlider;
        [SerializeField] private Button btnNextTurn;
        [SerializeField, Tooltip("Button that closes this view at the end of the minigame")] private Button btnClose;

        [Space]
        [SerializeField] private BuildingResultDisplay resultDisplay;
        
        [Space]
        [SerializeField, Tooltip("Image used to warn the user that the completion is only possible on a successful Bonus Production Roll")] private Image imgWarning;
        [SerializeField, Tooltip("Image used to warn the user that the completion is impossible")] private Image imgImpossible;

        public event EventHandler DestroyRequested;

        /// <summary>
        /// Add and remove go straight to productionDisplay, so productionDisplay must be assigned
        /// before anyone subscribes.
        /// </summary>
        public event EventHandler ProductionDepictionCompleted
        {
            add { productionDisplay.DepictionCompleted += value; }
            remove { productionDisplay.DepictionCompleted -= value; }
        }

        public event EventHandler<ProductionMode> ProductionModeChanged;

        public event EventHandler NextTurnRequested;

        public void InitProductionTarget(int productionTarget)
        {
            productionDisplay.InitProductionTarget(productionTarget);
            // The quality bar spans 0 to the same target as generic production, e.g. a target of
            // 40 gives a 0–40 interval.
            qualityDisplay.InitInterval(0, productionTarget);
        }

        public void InitTurnMax(int turnMax)
        {
            turnDisplay.InitMaxDuration(turnMax);
        }

        public void DisplayWorkDetails(string description, string difficulty)
        {
            txtWorkDescription.SetText(description);
            txtWorkDifficulty.SetText(difficulty);
        }

        public void DisplayStats(BuildingStatSet stats)
        {
            statsDisplay.DisplayStats(stats);
        }

        public void DisplayTurn(int turn)
        {
            turnDisplay.UpdateCurrentTurn(turn);
        }

        public void DisplayProduction(Production production, MinMaxInt nextTurnProduction)
        {
            productionDisplay.DisplayProduction(production.Generic, nextTurnProduction);
            // The quality depiction runs as a coroutine owned by this MonoBehaviour, so it stops
            // if this object is disabled or destroyed. Generic production is displayed
            // synchronously.
            StartCoroutine(qualityDisplay.DepictCurrentValue(production.Quality));
        }

        public void PublishMaxProductionRoll(Vellezo.Cent.Common.Rng.RollResult roll)
        {
            string rolledMaxMessage = messageProducer.ProduceMaxProductionRoll(roll);
            PublishLogMessage(rolledMaxMessage);
        }

        public void PublishTroopOpinionAlteration(int alterationXp)
        {
            string opinionAlterationMessage = messageProducer.ProduceTroopOpinionChange(alterationXp);
            PublishLogMessage(opinionAlterationMessage);
        }

        /// <summary>
        /// Quadrants one and two show the positive panel with two and one icons respectively.
        /// Quadrants three and four show the negative panel with one and two icons. Each method
        /// hides the other panel, so only one panel is visible.
        /// </summary>
        public void QualityEfficiencyQuadrantOne()
        {
            quadrantEfficiencyPositive.ShowTwoIcons();
            quadrantEfficiencyPositive.SetEnablePanel(true);
            quadrantEfficiencyNegative.SetEnablePanel(false);
        }

        public void QualityEfficiencyQuadrantTwo()
        {
            quadrantEfficiencyPositive.ShowOneIcon();
            quadrantEfficiencyPositive.SetEnablePanel(true);
            quadrantEfficiencyNegative.SetEnablePanel(false);
        }

        public void QualityEfficiencyQuadrantThree()
        {
            quadrantEfficiencyNegative.ShowOneIcon();
            quadrantEfficiencyPositive.SetEnablePanel(false);
            quadrantEfficiencyNegative.SetEnablePanel(true);
        }

        public void QualityEfficiencyQuadrantFour()
        {
            quadrantEfficiencyNegative.ShowTwoIcons();
            quadrantEfficiencyPositive.SetEnablePanel(false);
            quadrantEfficiencyNegative.SetEnablePanel(true);
        }

        public void ShowRemainingFullEfficiencyPush(int remaining)
        {
            pushFullEfficiencyRemaining.ShowRemaining(remaining);
            // The slider appears only once full-efficiency pushes are used up: remaining 0 or
            // below shows it, and remaining 2 hides it.
            pushEfficiencySlider.ShowSlider(remaining <= 0);
        }

        public void ShowPushEfficiency(float efficiency)
        {
            pushEfficiencySlider.RefreshEfficiency(efficiency);
        }

        public void WarnInsufficientProduction()
        {
            var alertModel = messageProducer.ProduceInsufficientProductionWarning();
            AlertDispatcher.Dispatch(alertModel);
        }

        public void AllowInteraction(bool allowed)
        {
            cgMain.interactable = allowed;
        }

        public void AllowQualityProduction(bool allowed)
        {
            // Setting isOn to false fires the toggle's onValueChanged if it was on. That runs
            // OnQualitySelectionChanged(false), which raises ProductionModeChanged(false, false)
            // when push is also off, before interaction is disabled.
            if (!allowed)
            {
                tglQuality.isOn = false;
            }

            tglQuality.interactable = allowed;
        }

        /// <summary>
        /// The three last-turn methods set the warning and impossible images together, so at most
        /// one of them is visible.
        /// </summary>
        public void LastTurnSafe()
        {
            imgWarning.gameObject.SetActive(false);
            imgImpossible.gameObject.SetActive(false);
        }

        public void LastTurnRisky()
        {
            imgWarning.gameObject.SetActive(true);
            imgImpossible.gameObject.SetActive(false);
        }

        public void LastTurnImpossible()
        {
            imgWarning.gameObject.SetActive(false);
            imgImpossible.gameObject.SetActive(true);
        }

        /// <summary>
        /// The result is written before its panel is activated. Turn controls, warnings and toggles
        /// are then hidden, and only the close button remains to raise DestroyRequested.
        /// </summary>
        public void DisplayFinalResult(BuildingOutcome finalResult)
        {
            resultDisplay.DisplayResult(finalResult);
            resultDisplay.gameObject.SetActive(true);

            turnDisplay.gameObject.SetActive(false);
            imgWarning.gameObject.SetActive(false);
            imgImpossible.gameObject.SetActive(false);
            btnNextTurn.gameObject.SetActive(false);
            tglQuality.gameObject.SetActive(false);
            tglPush.gameObject.SetActive(false);

            btnClose.gameObject.SetActive(true);
        }

        public void Destroy()
        {
            // The one-argument call resolves to UnityEngine.Object.Destroy, not to this
            // parameterless method, so it does not recurse.
            Destroy(gameObject);
        }

        private void Awake()
        {
            // Starts with the result panel, close button and warnings hidden, so they only appear
            // through DisplayFinalResult or the LastTurn methods. Listeners are added once here
            // and not removed in this class.
            resultDisplay.gameObject.SetActive(false);
            btnClose.gameObject.SetActive(false);

            imgWarning.gameObject.SetActive(false);
            imgImpossible.gameObject.SetActive(false);

            btnNextTurn.onClick.AddListener(OnNextTurnRequest);
            btnClose.onClick.AddListener(Close);

            tglQuality.onValueChanged.AddListener((bool isOn) =>
            {
                OnQualitySelectionChanged(isOn);
            });

            tglPush.onValueChanged.AddListener((bool isOn) =>
            {
                OnPushSelectionChanged(isOn);
            });
        }

        private void OnNextTurnRequest()
        {
            // Raised with null EventArgs, so subscribers must not read the args.
            NextTurnRequested?.Invoke(this, null);
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        private void OnQualitySelectionChanged(bool isOn)
        {
            // Turning a toggle on reports that mode alone: (true, false) for quality. Nothing here
            // turns the other toggle off.
            if (isOn)
            {
                ProductionModeChanged?.Invoke(this, new ProductionMode(true, false));
                return;
            }

            // Turning a toggle off only reports a change when both are off, yielding (false,
            // false). Otherwise no event is raised.
            CheckAllModesUnselected();
        }

        private void OnPushSelectionChanged(bool isOn)
        {
            if (isOn)
            {
                // Reports push alone as (false, true), whatever the quality toggle's state.
                ProductionModeChanged?.Invoke(this, new ProductionMode(false, true));
                return;
            }

            CheckAllModesUnselected();
        }

        private void CheckAllModesUnselected()
        {
            if (!tglQuality.isOn && !tglPush.isOn)
            {
                ProductionModeChanged?.Invoke(this, new ProductionMode(false, false));
            }
        }
        
        private void PublishLogMessage(string message)
        {
            // The publisher takes an array, so the single message is wrapped. The coroutine
            // belongs to this view and ends with it.
            string[] logMessages = { message };
            StartCoroutine(logPublisher.Publish(logMessages, false));
        }

        private void OnValidate()
        {
        }
    }
}
