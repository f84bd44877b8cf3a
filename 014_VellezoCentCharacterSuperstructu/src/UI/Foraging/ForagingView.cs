/*
 * Main view of a Foraging mission. Setup runs through the Init methods: the distance, risk and
 * disposition selection groups, the centurion flag, the supplies target, the turn limit and the
 * discontent meter. During play the caller pushes turns, supplies, turn messages, popups and the
 * final result in. Selections, the supplies depiction, centurion presence and the next-turn,
 * ambush and close buttons are only reported outward as events. Awake sets the starting state and
 * hooks the buttons. DisplayFinalResult swaps the turn controls for the close button, whose click
 * raises DestroyRequested; Destroy then removes the GameObject.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* View for the Foraging mission. */
    public class ForagingView : MonoBehaviour, IForagingView, IFadeoutDestroyable
    {
        [Space]

        [SerializeField]
        private TMP_Text txtMissionDescription = null;

        [SerializeField]
        private TMP_Text txtCoeffDescriptionSupplies = null;
        [SerializeField]
        private TMP_Text txtCoeffDescriptionAmbush = null;


        [SerializeField]
        private ForagingSelectionGroup selectionDistance = null;

        [SerializeField]
        private ForagingSelectionGroup selectionRisk = null;

        [SerializeField]
        private ForagingSelectionGroup selectionDisposition = null;


        [SerializeField]
        private FlagControl fctCenturionPresence = null;


        [Space]

        [SerializeField]
        // The progress bar that shows as it gets filled how much supplies have been gathered
        private DepictedProgressionSlider suppliesDisplay = null;

        [SerializeField]
        [Tooltip("The Image containing the icon indicating whether the gathered supplies are sufficient or not")]
        private Image imgSupplies = null;

        [SerializeField]
        [Tooltip("Icon indicating that the current supplies are insufficient")]
        private Sprite iconInsufficient = null;

        [SerializeField]
        [Tooltip("Icon indicating that the current supplies are abundant")]
        private Sprite iconAbundant = null;


        [SerializeField]
        private DiscontentDisplay discontentDisplay = null;


        [Space]

        [SerializeField]
        private TurnDisplay turnDisplay = null;


        [SerializeField]
        private Button btnSummaries = null;

        [SerializeField]
        private Button btnNextTurn = null;

        [SerializeField]
        private Button btnClose = null;

        [SerializeField]
        [Tooltip("Main CanvasGroup of this View")]
        private CanvasGroup cgMain = null;


        [Space]

        [SerializeField]
        private Button btnAmbushLauncher = null;

        [SerializeField]
        private CanvasGroup cgAmbushLauncher = null;


        /// <summary>
        /// Builds the text of each turn's messages, which logPublisher then shows.
        /// </summary>
        [SerializeField]
        private ForagingMessageProducer messageProducer = null;


        [SerializeField]
        //  Low-level log publisher
        [Tooltip("The low-level log publisher")]
        private LogPublisher logPublisher = null;


        [SerializeField]
        [Tooltip("Used to produce quick popup messages")]
        private ForagingPopupProducer popupProducer = null;


        [Space]

        [SerializeField]
        private ForagingResultDisplay resultDisplay = null;


        [Space]

        [SerializeField]
        private ReinforcementPublisherAlert reinforcementPublisher = null;

        [SerializeField]
        private Image imgReinforcementDenied = null;


        [Space]

        [SerializeField]
        private GameContextDetector gameContextDetector = null;


        [Header("Sub Views")]
        
        [SerializeField]
        private SubViewOpenerSummaries openerSummaries = default;

        
        // ======


        public event EventHandler DestroyRequested;

        /// <summary>
        /// Raised whenever gameContextDetector reports that the game context resumed; the
        /// subscription lasts from Awake to OnDestroy.
        /// </summary>
        public event EventHandler Resumed;


        public event EventHandler<short> DistanceSelected
        {
            // The three selection events forward handlers to the groups, which pass the toggle as
            // sender and the selected element id as argument.
            add => selectionDistance.Selected += value;

            remove => selectionDistance.Selected -= value;
        }

        public event EventHandler<short> RiskSelected
        {
            add => selectionRisk.Selected += value;

            remove => selectionRisk.Selected -= value; 
        }

        public event EventHandler<short> DispositionSelected
        {
            add => selectionDisposition.Selected += value;

            remove => selectionDisposition.Selected -= value; 
        }


        public event EventHandler SuppliesDepictionCompleted
        {
            // Handlers attach to suppliesDisplay's own DepictionCompleted, so that component
            // decides when this fires relative to the coroutine started by DisplaySupplies.
            add => suppliesDisplay.DepictionCompleted += value;

            remove => suppliesDisplay.DepictionCompleted -= value;
        }


        /// <summary>
        /// Carries the flag's new IsOn value, read after FlagControl raises Changed.
        /// </summary>
        public event EventHandler<bool> CenturionPresenceChanged;


        public event EventHandler NextTurnRequested;


        public event EventHandler AmbushLaunchRequested;
        

        /// <summary>
        /// Exposed only through their interfaces, so callers reach the reinforcement publisher and
        /// the summaries opener without the concrete components.
        /// </summary>
        public IReinforcementPublisher ReinforcementPublisher => reinforcementPublisher;


        public ISubViewOpenerSummaries OpenerSummaries => openerSummaries;

        
        /// <summary>
        /// Each group gets its elements through GetOrdered, so toggle order follows that ordering;
        /// calling this again adds another set of toggles to each group.
        /// </summary>
        public void InitSelectables(ForagingSelectableGroup distances, ForagingSelectableGroup risks, ForagingSelectableGroup dispositions)
        {
            selectionDistance.Init(distances.GetOrdered());
            selectionRisk.Init(risks.GetOrdered());
            selectionDisposition.Init(dispositions.GetOrdered());
        }


        public void InitCenturionPresence(bool isPresent)
        {
            if(isPresent)
                fctCenturionPresence.SetOn();
            else fctCenturionPresence.SetOff();
        }


        public void InitMaxTarget(int maxSuppliesTarget)
        {
            // The bar's interval always starts at 0, with maxSuppliesTarget as its upper end.
            suppliesDisplay.InitInterval(0, maxSuppliesTarget);
        }


        public void InitTurnMax(int turnMax)
        {
            turnDisplay.InitMaxDuration(turnMax);
        }


        public void InitDiscontent(DiscontentMeter discontentMeter)
        {
            discontentDisplay.LoadDiscontent(discontentMeter);
        }


        /// <summary>
        /// The three texts are set exactly as passed; any localization or formatting is left to the
        /// caller.
        /// </summary>
        public void DisplayMissionDetails(string description, string coefficientDescrSupplies, string coefficientDescrAmbush)
        {
            txtMissionDescription.SetText(description);
            txtCoeffDescriptionSupplies.SetText(coefficientDescrSupplies);
            txtCoeffDescriptionAmbush.SetText(coefficientDescrAmbush);
        }


        public void DisplayTurn(int turn)
        {
            // Updates only the current turn; the limit comes from InitTurnMax.
            turnDisplay.UpdateCurrentTurn(turn);
        }


        public void DisplaySupplies(IGatheredSupplies currentSupplies)
        {
            // The depiction runs as a coroutine on this view, so it stops if this GameObject is
            // deactivated or destroyed; only SuppliesTotal is shown.
            StartCoroutine(suppliesDisplay.DepictCurrentValue(currentSupplies.SuppliesTotal));
        }


        public void ShowAmbushLauncher()
        {
            // The launcher is hidden again in OnAmbushLaunchRequest, so each show allows one
            // launch click.
            AmbushLauncherActivate();
        }


        public void SetSufficientSupplies()
        {
            // Only switches to the abundant icon; nothing here switches back, because the
            // insufficient icon is set only in Awake.
            imgSupplies.sprite = iconAbundant;
        }


        public void ShowTurnConsequence(ForagingTurnConsequence consequence)
        {
            // Messages are collected in a fixed order: the individual find, the humanitas change,
            // then every conflicted-morale-loss message and every discontent message. They are
            // published together by one coroutine on logPublisher.
            List<string> messages = new List<string>();

            messages.Add(messageProducer.ProduceIndividualFind(consequence));
            messages.Add(messageProducer.ProduceHumanitasChange(consequence));
            messages.AddRange(messageProducer.ProduceConflictedMoraleLoss(consequence));
            messages.AddRange(messageProducer.ProduceMessagesDiscontent(consequence));
            StartCoroutine(logPublisher.Publish(messages));
        }


        public void ShowIndividualFind(IndividualFindResult individualFindResult)
        {
            popupProducer.ProduceIndividualFind();
        }

        
        public void AllowInteraction(bool allowed)
        {
            // Child controls under the main CanvasGroup, such as buttons and toggles, stop
            // responding while this is false; nothing is hidden.
            cgMain.interactable = allowed;
        }


        public void DisplayReinforcementDenied(bool display)
        {
            imgReinforcementDenied.gameObject.SetActive(display);
        }


        public void DisplayFinalResult(ForagingOutcome finalResult)
        {
            // The result is filled in before its panel is activated. The turn display and
            // next-turn button are hidden, so no further turn can be requested from this view, and
            // the close button appears.
            resultDisplay.DisplayResult(finalResult);

            resultDisplay.gameObject.SetActive(true);

            turnDisplay.gameObject.SetActive(false);
            btnNextTurn.gameObject.SetActive(false);
            btnClose.gameObject.SetActive(true);
        }
        

        public void Destroy()
        {
            // Removing the GameObject runs OnDestroy and its unsubscriptions.
            Destroy(gameObject);
        }


        void Awake()
        {
            // Subscribed here and removed in OnDestroy, so the detector does not keep calling a
            // destroyed view.
            gameContextDetector.ContextResumed += GameContextDetector_ContextResumed;

            imgSupplies.sprite = iconInsufficient;
            resultDisplay.gameObject.SetActive(false);

            btnClose.gameObject.SetActive(false);
            AmbushLauncherDeactivate();

            btnNextTurn.onClick.AddListener(OnNextTurnRequest);
            btnAmbushLauncher.onClick.AddListener(OnAmbushLaunchRequest);

            // Because the close button is hidden until DisplayFinalResult, DestroyRequested can
            // come from a click only once the result is shown.
            btnClose.onClick.AddListener(Close);
            fctCenturionPresence.Changed += FctCenturionPresence_Changed;
        }


        void OnDestroy()
        {
            gameContextDetector.ContextResumed -= GameContextDetector_ContextResumed;

            // Releases the discontent meter loaded by InitDiscontent.
            discontentDisplay.UnloadDiscontent();
        }


        private void GameContextDetector_ContextResumed(object sender, EventArgs e)
        {
            Resumed?.Invoke(this, null);
        }


        private void FctCenturionPresence_Changed(object sender, EventArgs e)
        {
            // Reads IsOn at event time rather than from the event arguments, which are plain
            // EventArgs.
            CenturionPresenceChanged?.Invoke(this, fctCenturionPresence.IsOn);
        }


        private void OnNextTurnRequest()
        {
            NextTurnRequested?.Invoke(this, null);
        }


        private void OnAmbushLaunchRequest()
        {
            // Hiding the launcher before raising the event keeps a second click from raising
            // AmbushLaunchRequested twice.
            AmbushLauncherDeactivate();
            AmbushLaunchRequested?.Invoke(this, null);
        }


        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }


        private void AmbushLauncherActivate()
        {
            // Both the button's GameObject and its CanvasGroup are switched, and
            // AmbushLauncherDeactivate reverses both.
            btnAmbushLauncher.gameObject.SetActive(true);
            CanvasGroupManipulator.Show(cgAmbushLauncher);
        }


        private void AmbushLauncherDeactivate()
        {
            btnAmbushLauncher.gameObject.SetActive(false);
            CanvasGroupManipulator.Hide(cgAmbushLauncher);
        }


        /// <summary>
        /// Checks in the editor that every serialized reference of the view is assigned, including
        /// btnSummaries and openerSummaries.
        /// </summary>
        void OnValidate()
        {
            this.AssertFieldNotNull(nameof(txtMissionDescription), txtMissionDescription);

            this.AssertFieldNotNull(nameof(txtCoeffDescriptionSupplies), txtCoeffDescriptionSupplies);

            this.AssertFieldNotNull(nameof(txtCoeffDescriptionAmbush), txtCoeffDescriptionAmbush);


            this.AssertFieldNotNull(nameof(selectionDistance), selectionDistance);

            this.AssertFieldNotNull(nameof(selectionRisk), selectionRisk);

            this.AssertFieldNotNull(nameof(selectionDisposition), selectionDisposition);


            this.AssertFieldNotNull(nameof(fctCenturionPresence), fctCenturionPresence);
            

            this.AssertFieldNotNull(nameof(suppliesDisplay), suppliesDisplay);

            this.AssertFieldNotNull(nameof(imgSupplies), imgSupplies);

            this.AssertFieldNotNull(nameof(iconInsufficient), iconInsufficient);

            this.AssertFieldNotNull(nameof(iconAbundant), iconAbundant);


            this.AssertFieldNotNull(nameof(discontentDisplay), discontentDisplay);


            this.AssertFieldNotNull(nameof(turnDisplay), turnDisplay);


            this.AssertFieldNotNull(nameof(btnSummaries), btnSummaries);

            this.AssertFieldNotNull(nameof(btnNextTurn), btnNextTurn);

            this.AssertFieldNotNull(nameof(btnClose), btnClose);

            this.AssertFieldNotNull(nameof(cgMain), cgMain);


            this.AssertFieldNotNull(nameof(btnAmbushLauncher), btnAmbushLauncher);

            this.AssertFieldNotNull(nameof(cgAmbushLauncher), cgAmbushLauncher);

            
            this.AssertFieldNotNull(nameof(messageProducer), messageProducer);
            
            this.AssertFieldNotNull(nameof(logPublisher), logPublisher);
            
            this.AssertFieldNotNull(nameof(popupProducer), popupProducer);


            this.AssertFieldNotNull(nameof(resultDisplay), resultDisplay);


            this.AssertFieldNotNull(nameof(reinforcementPublisher), reinforcementPublisher);

            this.AssertFieldNotNull(nameof(imgReinforcementDenied), imgReinforcementDenied);
            

            this.AssertFieldNotNull(nameof(gameContextDetector), gameContextDetector);


            this.AssertFieldNotNull(nameof(openerSummaries), openerSummaries);
        }
    }
}
