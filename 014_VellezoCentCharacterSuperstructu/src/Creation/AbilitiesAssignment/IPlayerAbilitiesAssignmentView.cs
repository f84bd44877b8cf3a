/*
 * Contract for the screen where the player sets attributes. For each of eight attributes, it
 * raises an increase event, a decrease event and a cost-request event. In return it accepts
 * displayed values, costs, and permission to increase or decrease each attribute. Bravery and the
 * point balance are displayed but have no matching events, costs or permissions, so this contract
 * offers no way to request changes to them.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
    public interface IPlayerAbilitiesAssignmentView
    {
        event EventHandler DecreasingAwareness;
        event EventHandler DecreasingCharisma;
        event EventHandler DecreasingConstitution;
        event EventHandler DecreasingCoordination;
        event EventHandler DecreasingEndurance;
        event EventHandler DecreasingIntellect;
        event EventHandler DecreasingQuickness;
        event EventHandler DecreasingStrength;

        event EventHandler IncreasingAwareness;
        event EventHandler IncreasingCharisma;
        event EventHandler IncreasingConstitution;
        event EventHandler IncreasingCoordination;
        event EventHandler IncreasingEndurance;
        event EventHandler IncreasingIntellect;
        event EventHandler IncreasingQuickness;
        event EventHandler IncreasingStrength;

        /// <summary>
        /// Cost requests are separate from the change events, and each attribute has a matching
        /// DisplayCost method below.
        /// </summary>
        event EventHandler IncrementCostRequestingStrength;
        event EventHandler IncrementCostRequestingEndurance;
        event EventHandler IncrementCostRequestingConstitution;
        event EventHandler IncrementCostRequestingQuickness;
        event EventHandler IncrementCostRequestingCoordination;
        event EventHandler IncrementCostRequestingCharisma;
        event EventHandler IncrementCostRequestingAwareness;
        event EventHandler IncrementCostRequestingIntellect;

        /// <summary>
        /// Supplies the shared continue and cancel events.
        /// </summary>
        ICreationNavigator Navigator { get; }

        void Open();
        void Close();

        /// <summary>
        /// Takes the lower and upper ability limits shown in the introduction.
        /// </summary>
        void DisplayIntro(int abilitiesLowerLimit, int abilitiesUpperLimit);
        void DisplayAwareness(int value);
        void DisplayBravery(int value);
        void DisplayCharisma(int value);
        void DisplayConstitution(int value);
        void DisplayCoordination(int value);
        void DisplayEndurance(int value);
        void DisplayIntellect(int value);
        void DisplayPoints(int value);
        void DisplayQuickness(int value);
        void DisplayStrength(int value);

        void DisplayCostAwareness(int value);
        void DisplayCostCharisma(int value);
        void DisplayCostConstitution(int value);
        void DisplayCostCoordination(int value);
        void DisplayCostEndurance(int value);
        void DisplayCostIntellect(int value);
        void DisplayCostQuickness(int value);
        void DisplayCostStrength(int value);

        /// <summary>
        /// Each call enables or disables one attribute's control. There are eight decrease and
        /// eight increase switches, matching the attributes with events above.
        /// </summary>
        void SetAllowDecreaseAwareness(bool allow);
        void SetAllowDecreaseCharisma(bool allow);
        void SetAllowDecreaseConstitution(bool allow);
        void SetAllowDecreaseCoordination(bool allow);
        void SetAllowDecreaseEndurance(bool allow);
        void SetAllowDecreaseIntellect(bool allow);
        void SetAllowDecreaseQuickness(bool allow);
        void SetAllowDecreaseStrength(bool allow);

        void SetAllowIncreaseAwareness(bool allow);
        void SetAllowIncreaseCharisma(bool allow);
        void SetAllowIncreaseConstitution(bool allow);
        void SetAllowIncreaseCoordination(bool allow);
        void SetAllowIncreaseEndurance(bool allow);
        void SetAllowIncreaseIntellect(bool allow);
        void SetAllowIncreaseQuickness(bool allow);
        void SetAllowIncreaseStrength(bool allow);
    }
}
