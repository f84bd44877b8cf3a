/*
 * Implements the character-creation view for spreading points across eight attributes. Each
 * attribute has a ValueAdjustement control, whose Increasing and Decreasing events are re-raised
 * as per-attribute view events, and a HoverTrigger, whose Hovered event becomes an
 * IncrementCostRequesting event. A listener answers a cost request by calling the matching
 * DisplayCost method. The presenter drives all state through the SetAllow, Display and
 * DisplayPoints methods, and the view holds no attribute values itself. Awake makes every
 * subscription and hides the cost panel.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment;
using Vellezo.Cent.Common.UI;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.AbilitiesAssignment
{
    public class PlayerAbilitiesAssignmentView : MonoBehaviour, IPlayerAbilitiesAssignmentView
    {
        /// <summary>
        /// Each adjustment field is paired in Awake with one cost requester and with the Increasing
        /// and Decreasing events of the same attribute.
        /// </summary>
        [Header("Attributes")]
        [SerializeField] private ValueAdjustement strength;
        [SerializeField] private ValueAdjustement endurance;
        [SerializeField] private ValueAdjustement constitution;
        [SerializeField] private ValueAdjustement quickness;
        [SerializeField] private ValueAdjustement coordination;
        [SerializeField] private ValueAdjustement charisma;
        [SerializeField] private ValueAdjustement awareness;
        [SerializeField] private ValueAdjustement intellect;
        [Space(5)]
        [SerializeField] private TMP_Text txtBravery;

        [Header("Cost requesters")]
        [SerializeField] private HoverTrigger strCostRequester;
        [SerializeField] private HoverTrigger edrCostRequester;
        [SerializeField] private HoverTrigger conCostRequester;
        [SerializeField] private HoverTrigger qckCostRequester;
        [SerializeField] private HoverTrigger crdCostRequester;
        [SerializeField] private HoverTrigger chaCostRequester;
        [SerializeField] private HoverTrigger awaCostRequester;
        [SerializeField] private HoverTrigger intCostRequester;

        [Header("Intro")]
        [SerializeField] private TMP_Text txtIntro;
        [SerializeField] private AssignmentMessageMaker messageMaker;

        [Header("Points")]
        [SerializeField] private TMP_Text txtRemainingPoints;
        /// <summary>
        /// Shared by all eight attributes. It shows whichever DisplayCost call came last and does
        /// not name the attribute.
        /// </summary>
        [SerializeField, Tooltip("Shows the cost to increment the currently focused attribute")] private TMP_Text txtCurrentCost;
        /// <summary>
        /// Hidden in Awake and shown by the first cost display. Nothing here hides it again, so
        /// after the first hover it stays visible with the last cost.
        /// </summary>
        [SerializeField, Tooltip("The panel containing the current cost")] private CanvasGroup cgCurrentCost;

        [Header("Navigation")]
        [SerializeField] private CreationNavigator navigator;
        [SerializeField, Tooltip("The root element of this view")] private Canvas viewContainer;

        /// <summary>
        /// Every event below is raised with this view as sender and null EventArgs, whichever
        /// control triggered it.
        /// </summary>
        public event EventHandler IncreasingStrength;
        public event EventHandler DecreasingStrength;
        public event EventHandler IncreasingEndurance;
        public event EventHandler DecreasingEndurance;
        public event EventHandler IncreasingConstitution;
        public event EventHandler DecreasingConstitution;
        public event EventHandler IncreasingQuickness;
        public event EventHandler DecreasingQuickness;
        public event EventHandler IncreasingCoordination;
        public event EventHandler DecreasingCoordination;
        public event EventHandler IncreasingCharisma;
        public event EventHandler DecreasingCharisma;
        public event EventHandler IncreasingAwareness;
        public event EventHandler DecreasingAwareness;
        public event EventHandler IncreasingIntellect;
        public event EventHandler DecreasingIntellect;

        /// <summary>
        /// Raised when the pointer hovers the attribute's trigger, not on click. The view then
        /// expects the listener to reply with the matching DisplayCost method.
        /// </summary>
        public event EventHandler IncrementCostRequestingStrength;
        public event EventHandler IncrementCostRequestingEndurance;
        public event EventHandler IncrementCostRequestingConstitution;
        public event EventHandler IncrementCostRequestingQuickness;
        public event EventHandler IncrementCostRequestingCoordination;
        public event EventHandler IncrementCostRequestingCharisma;
        public event EventHandler IncrementCostRequestingAwareness;
        public event EventHandler IncrementCostRequestingIntellect;

        /// <summary>
        /// Exposes the serialized CreationNavigator only through its interface.
        /// </summary>
        public ICreationNavigator Navigator => navigator;

        /// <summary>
        /// Open and Close toggle the inspector-assigned root canvas object, not the object this
        /// component sits on.
        /// </summary>
        public void Close()
        {
            viewContainer.gameObject.SetActive(false);
        }

        public void Open()
        {
            viewContainer.gameObject.SetActive(true);
        }

        /// <summary>
        /// The intro text is built entirely by messageMaker from the lower and upper limits. This
        /// view only places the result.
        /// </summary>
        public void DisplayIntro(int abilitiesLowerLimit, int abilitiesUpperLimit)
        {
            txtIntro.SetText(messageMaker.MakeIntro(abilitiesLowerLimit, abilitiesUpperLimit));
        }

        /// <summary>
        /// Forwards the presenter's decision to the control. The view checks no limits or remaining
        /// points, so the presenter must call these after each change to keep the buttons
        /// consistent.
        /// </summary>
        public void SetAllowIncreaseStrength(bool allow)
        {
            strength.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseStrength(bool allow)
        {
            strength.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseEndurance(bool allow)
        {
            endurance.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseEndurance(bool allow)
        {
            endurance.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseConstitution(bool allow)
        {
            constitution.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseConstitution(bool allow)
        {
            constitution.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseQuickness(bool allow)
        {
            quickness.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseQuickness(bool allow)
        {
            quickness.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseCoordination(bool allow)
        {
            coordination.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseCoordination(bool allow)
        {
            coordination.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseCharisma(bool allow)
        {
            charisma.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseCharisma(bool allow)
        {
            charisma.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseAwareness(bool allow)
        {
            awareness.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseAwareness(bool allow)
        {
            awareness.SetAllowDecrease(allow);
        }

        public void SetAllowIncreaseIntellect(bool allow)
        {
            intellect.SetAllowIncrease(allow);
        }

        public void SetAllowDecreaseIntellect(bool allow)
        {
            intellect.SetAllowDecrease(allow);
        }

        /// <summary>
        /// Each Display method passes the value straight to its control, with no range check here.
        /// </summary>
        public void DisplayStrength(int value)
        {
            strength.DisplayValue(value);
        }

        public void DisplayEndurance(int value)
        {
            endurance.DisplayValue(value);
        }

        public void DisplayConstitution(int value)
        {
            constitution.DisplayValue(value);
        }

        public void DisplayQuickness(int value)
        {
            quickness.DisplayValue(value);
        }

        public void DisplayCoordination(int value)
        {
            coordination.DisplayValue(value);
        }

        public void DisplayCharisma(int value)
        {
            charisma.DisplayValue(value);
        }

        public void DisplayAwareness(int value)
        {
            awareness.DisplayValue(value);
        }

        public void DisplayIntellect(int value)
        {
            intellect.DisplayValue(value);
        }

        /// <summary>
        /// Bravery and remaining points are written through the text property with plain ToString,
        /// unlike the attribute controls, which format their own values.
        /// </summary>
        public void DisplayBravery(int value)
        {
            txtBravery.text = value.ToString();
        }

        /// <summary>
        /// All eight DisplayCost methods differ only in name: each writes to the same shared cost
        /// field through DisplayCurrentCost.
        /// </summary>
        public void DisplayCostStrength(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostEndurance(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostConstitution(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostQuickness(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostCoordination(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostCharisma(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostAwareness(int value)
        {
            DisplayCurrentCost(value);
        }

        public void DisplayCostIntellect(int value)
        {
            DisplayCurrentCost(value);
        }

        /// <summary>
        /// Shows the remaining point count as given. A negative value would be displayed as is.
        /// </summary>
        public void DisplayPoints(int value)
        {
            txtRemainingPoints.text = value.ToString();
        }

        private void Awake()
        {
            // Hiding here means no cost is visible until the first hover-triggered DisplayCost
            // call.
            CanvasGroupManipulator.Hide(cgCurrentCost);

            // The subscriptions are made once and never removed in this class, so the controls and
            // triggers should live no longer than this view.
            strength.Increasing += Strength_Increasing;
            strength.Decreasing += Strength_Decreasing;
            strCostRequester.Hovered += Strength_IncreaseCostRequesting;

            endurance.Increasing += Endurance_Increasing;
            endurance.Decreasing += Endurance_Decreasing;
            edrCostRequester.Hovered += Endurance_IncreaseCostRequesting;

            constitution.Increasing += Constitution_Increasing;
            constitution.Decreasing += Constitution_Decreasing;
            conCostRequester.Hovered += Constitution_IncreaseCostRequesting;

            quickness.Increasing += Quickness_Increasing;
            quickness.Decreasing += Quickness_Decreasing;
            qckCostRequester.Hovered += Quickness_IncreaseCostRequesting;

            coordination.Increasing += Coordination_Increasing;
            coordination.Decreasing += Coordination_Decreasing;
            crdCostRequester.Hovered += Coordination_IncreaseCostRequesting;

            charisma.Increasing += Charisma_Increasing;
            charisma.Decreasing += Charisma_Decreasing;
            chaCostRequester.Hovered += Charisma_IncreaseCostRequesting;

            awareness.Increasing += Awareness_Increasing;
            awareness.Decreasing += Awareness_Decreasing;
            awaCostRequester.Hovered += Awareness_IncreaseCostRequesting;

            intellect.Increasing += Intellect_Increasing;
            intellect.Decreasing += Intellect_Decreasing;
            intCostRequester.Hovered += Intellect_IncreaseCostRequesting;
        }

        /// <summary>
        /// The cost handlers drop the trigger's sender and args and re-raise the event with this
        /// view as sender.
        /// </summary>
        private void Strength_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingStrength?.Invoke(this, null);
        }

        private void Endurance_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingEndurance?.Invoke(this, null);
        }

        private void Constitution_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingConstitution?.Invoke(this, null);
        }

        private void Quickness_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingQuickness?.Invoke(this, null);
        }

        private void Coordination_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingCoordination?.Invoke(this, null);
        }

        private void Charisma_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingCharisma?.Invoke(this, null);
        }

        private void Awareness_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingAwareness?.Invoke(this, null);
        }

        private void Intellect_IncreaseCostRequesting(object sender, EventArgs e)
        {
            IncrementCostRequestingIntellect?.Invoke(this, null);
        }

        /// <summary>
        /// The increase and decrease handlers likewise replace the control's sender with this view,
        /// so listeners cannot tell which control instance fired.
        /// </summary>
        private void Strength_Increasing(object sender, EventArgs e)
        {
            IncreasingStrength?.Invoke(this, null);
        }

        private void Strength_Decreasing(object sender, EventArgs e)
        {
            DecreasingStrength?.Invoke(this, null);
        }

        private void Endurance_Increasing(object sender, EventArgs e)
        {
            IncreasingEndurance?.Invoke(this, null);
        }

        private void Endurance_Decreasing(object sender, EventArgs e)
        {
            DecreasingEndurance?.Invoke(this, null);
        }

        private void Constitution_Increasing(object sender, EventArgs e)
        {
            IncreasingConstitution?.Invoke(this, null);
        }

        private void Constitution_Decreasing(object sender, EventArgs e)
        {
            DecreasingConstitution?.Invoke(this, null);
        }

        private void Quickness_Increasing(object sender, EventArgs e)
        {
            IncreasingQuickness?.Invoke(this, null);
        }

        private void Quickness_Decreasing(object sender, EventArgs e)
        {
            DecreasingQuickness?.Invoke(this, null);
        }

        private void Coordination_Increasing(object sender, EventArgs e)
        {
            IncreasingCoordination?.Invoke(this, null);
        }

        private void Coordination_Decreasing(object sender, EventArgs e)
        {
            DecreasingCoordination?.Invoke(this, null);
        }

        private void Charisma_Increasing(object sender, EventArgs e)
        {
            IncreasingCharisma?.Invoke(this, null);
        }

        private void Charisma_Decreasing(object sender, EventArgs e)
        {
            DecreasingCharisma?.Invoke(this, null);
        }

        private void Awareness_Increasing(object sender, EventArgs e)
        {
            IncreasingAwareness?.Invoke(this, null);
        }

        private void Awareness_Decreasing(object sender, EventArgs e)
        {
            DecreasingAwareness?.Invoke(this, null);
        }

        private void Intellect_Increasing(object sender, EventArgs e)
        {
            IncreasingIntellect?.Invoke(this, null);
        }

        private void Intellect_Decreasing(object sender, EventArgs e)
        {
            DecreasingIntellect?.Invoke(this, null);
        }

        /// <summary>
        /// Show is called on every cost display, not only the first. The panel is made visible
        /// before the new value is written.
        /// </summary>
        private void DisplayCurrentCost(int value)
        {
            CanvasGroupManipulator.Show(cgCurrentCost);
            txtCurrentCost.text = value.ToString();
        }

        private void OnValidate()
        {
        }
    }
}
