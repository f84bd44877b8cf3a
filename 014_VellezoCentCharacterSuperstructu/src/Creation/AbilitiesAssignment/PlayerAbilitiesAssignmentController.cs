/*
 * Runs the attribute point-buy step of character creation. The view raises increase, decrease and
 * cost-query events for each of eight attributes, and the controller responds to each one: it
 * checks the limits, moves points between the model's pool and the attribute, redraws the view and
 * re-evaluates which buttons stay enabled. Each attribute is wrapped in a ControllerAttribute that
 * pairs model delegates (read, increment, decrement) with view delegates (enable toggles, display,
 * cost display). This lets the shared rules in IncreaseAttribute and DecreaseAttribute serve all
 * eight attributes. A step costs basicCost, or basicCost times the multiplier once the value is at
 * or above the threshold. The navigator's continue and cancel requests are re-raised as Accepted
 * and Canceled.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
  public class PlayerAbilitiesAssignmentController
  {
    /// <summary>
    /// Owns the point pool and the attribute values; the delegates built in the Init methods read
    /// and change it directly, so every view refresh shows its current state.
    /// </summary>
    private IPlayerAbilitiesAssignmentView assignmentView;
    private IPlayerAbilitiesAssignment assignmentModel;
    /// <summary>
    /// Supplies the start value, maximum drop, upper limit, cost threshold and multiplier used by
    /// every limit and cost rule below.
    /// </summary>
    private IPlayerAbilitiesInitData initData;
    /// <summary>
    /// Taken from the view in the constructor rather than passed in; Open and Close subscribe to
    /// and unsubscribe from its continue and cancel events.
    /// </summary>
    private ICreationNavigator navigator;
    
    /// <summary>
    /// One bundle per attribute, created by the matching Init method; the shared handlers and the
    /// Verify methods reach an attribute only through these fields.
    /// </summary>
    private ControllerAttribute controllerStrength;
    private ControllerAttribute controllerEndurance;
    private ControllerAttribute controllerConstitution;
    private ControllerAttribute controllerQuickness;
    private ControllerAttribute controllerCoordination;
    private ControllerAttribute controllerCharisma;
    private ControllerAttribute controllerAwareness;
    private ControllerAttribute controllerIntellect;

    /// <summary>
    /// Raised when the navigator asks to continue or cancel; the controller itself does not close
    /// the view in either case.
    /// </summary>
    public event EventHandler Accepted;
    public event EventHandler Canceled;

    /// <summary>
    /// Order matters here: the Init methods must fill the controller fields before
    /// InitDisplayValues invokes their Display delegates, and navigator must be read from the view
    /// before Open subscribes to it.
    /// </summary>
    public PlayerAbilitiesAssignmentController (IPlayerAbilitiesAssignmentView assignmentView, IPlayerAbilitiesAssignment assignmentModel, IPlayerAbilitiesInitData initData)
    {
      this.assignmentView = assignmentView;
      this.assignmentModel = assignmentModel;
      this.initData = initData;

      InitStrength ();
      InitEndurance ();
      InitConstitution ();
      InitQuickness ();
      InitCoordination ();
      InitCharisma ();
      InitAwareness ();
      InitIntellect ();

      InitDisplayValues ();
      
      navigator = this.assignmentView.Navigator;

      // The view is therefore opened and wired to the navigator as soon as the controller exists.
      Open ();
    }

    /// <summary>
    /// Undoes only the navigator subscriptions that Open made, then closes the view.
    /// </summary>
    public void Close ()
    {
      navigator.ContinueRequested -= Navigator_ContinueRequested;
      navigator.CancelRequested -= Navigator_CancelRequested;

      assignmentView.Close ();
    }

    /// <summary>
    /// Each call adds one more subscription to each navigator event and Close removes one, so Open
    /// and Close must alternate for Accepted and Canceled to be raised once per request.
    /// </summary>
    public void Open ()
    {
      assignmentView.Open ();
      // The intro shows the allowed range: for example, start value 10 with maximum drop 3 and
      // limit 15 gives 7 to 15.
      assignmentView.DisplayIntro (LowerLimit, initData.AttributeLimit);
      // Continue is enabled however many points are left unspent.
      navigator.SetEnableContinue (true);

      navigator.ContinueRequested += Navigator_ContinueRequested;
      navigator.CancelRequested += Navigator_CancelRequested;
    }

    /// <summary>
    /// Inits the values of the view to the values of the model.
    /// </summary>
    private void InitDisplayValues ()
    {
      // The Display delegates read the model on each call, so this shows the values the model
      // starts with.
      assignmentView.DisplayPoints (assignmentModel.Points);

      controllerStrength.AttrForView.Display.Invoke ();
      controllerEndurance.AttrForView.Display.Invoke ();
      controllerConstitution.AttrForView.Display.Invoke ();
      controllerQuickness.AttrForView.Display.Invoke ();
      controllerCoordination.AttrForView.Display.Invoke ();
      controllerCharisma.AttrForView.Display.Invoke ();
      controllerAwareness.AttrForView.Display.Invoke ();
      controllerIntellect.AttrForView.Display.Invoke ();

      // Bravery is shown here but has no increase or decrease path in this controller.
      assignmentView.DisplayBravery (assignmentModel.Attributes.Bravery);
    }

    /// <summary>
    /// The model delegates capture this controller and read assignmentModel.Attributes on every
    /// call, so they always act on the live value. The other seven Init methods repeat this pattern
    /// for their own attribute.
    /// </summary>
    private void InitStrength ()
    {
      // Increment and decrement change only the value by one; the point bookkeeping is left to
      // IncreaseAttribute and DecreaseAttribute.
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Strength; },
                           () => { assignmentModel.Attributes.Strength++; },
                           () => { assignmentModel.Attributes.Strength--; }
                         );

      // Building the view bundle already calls SetAllowIncreaseStrength(true) and
      // SetAllowDecreaseStrength(true), because its constructor sets both flags from their default
      // of false.
      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseStrength (value); },
                          (value) => { assignmentView.SetAllowDecreaseStrength (value); },
                          () => { assignmentView.DisplayStrength (assignmentModel.Attributes.Strength); },
                          (cost) => { assignmentView.DisplayCostStrength (cost); }
                        );

      controllerStrength = new ControllerAttribute (attrForModel, attrForView);

      // Close does not remove these subscriptions, so a later Open resumes with the same handlers
      // attached.
      assignmentView.IncreasingStrength += AssignmentView_IncreasingStrength;
      assignmentView.DecreasingStrength += AssignmentView_DecreasingStrength;
      assignmentView.IncrementCostRequestingStrength += AssignmentView_IncrementCostRequestingStrength;
    }

    private void InitEndurance ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Endurance; },
                           () => { assignmentModel.Attributes.Endurance++; },
                           () => { assignmentModel.Attributes.Endurance--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseEndurance (value); },
                          (value) => { assignmentView.SetAllowDecreaseEndurance (value); },
                          () => { assignmentView.DisplayEndurance (assignmentModel.Attributes.Endurance); },
                          (cost) => { assignmentView.DisplayCostEndurance (cost); }
                        );

      controllerEndurance = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingEndurance += AssignmentView_IncreasingEndurance;
      assignmentView.DecreasingEndurance += AssignmentView_DecreasingEndurance;
      assignmentView.IncrementCostRequestingEndurance += AssignmentView_IncrementCostRequestingEndurance;
    }

    private void InitConstitution ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Constitution; },
                           () => { assignmentModel.Attributes.Constitution++; },
                           () => { assignmentModel.Attributes.Constitution--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseConstitution (value); },
                          (value) => { assignmentView.SetAllowDecreaseConstitution (value); },
                          () => { assignmentView.DisplayConstitution (assignmentModel.Attributes.Constitution); },
                          (cost) => { assignmentView.DisplayCostConstitution (cost); }
                        );

      controllerConstitution = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingConstitution += AssignmentView_IncreasingConstitution;
      assignmentView.DecreasingConstitution += AssignmentView_DecreasingConstitution;
      assignmentView.IncrementCostRequestingConstitution += AssignmentView_IncrementCostRequestingConstitution;
    }

    private void InitQuickness ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Quickness; },
                           () => { assignmentModel.Attributes.Quickness++; },
                           () => { assignmentModel.Attributes.Quickness--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseQuickness (value); },
                          (value) => { assignmentView.SetAllowDecreaseQuickness (value); },
                          () => { assignmentView.DisplayQuickness (assignmentModel.Attributes.Quickness); },
                          (cost) => { assignmentView.DisplayCostQuickness (cost); }
                        );

      controllerQuickness = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingQuickness += AssignmentView_IncreasingQuickness;
      assignmentView.DecreasingQuickness += AssignmentView_DecreasingQuickness;
      assignmentView.IncrementCostRequestingQuickness += AssignmentView_IncrementCostRequestingQuickness;
    }

    private void InitCoordination ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Coordination; },
                           () => { assignmentModel.Attributes.Coordination++; },
                           () => { assignmentModel.Attributes.Coordination--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseCoordination (value); },
                          (value) => { assignmentView.SetAllowDecreaseCoordination (value); },
                          () => { assignmentView.DisplayCoordination (assignmentModel.Attributes.Coordination); },
                          (cost) => { assignmentView.DisplayCostCoordination (cost); }
                        );

      controllerCoordination = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingCoordination += AssignmentView_IncreasingCoordination;
      assignmentView.DecreasingCoordination += AssignmentView_DecreasingCoordination;
      assignmentView.IncrementCostRequestingCoordination += AssignmentView_IncrementCostRequestingCoordination;
    }

    private void InitCharisma ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Charisma; },
                           () => { assignmentModel.Attributes.Charisma++; },
                           () => { assignmentModel.Attributes.Charisma--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseCharisma (value); },
                          (value) => { assignmentView.SetAllowDecreaseCharisma (value); },
                          () => { assignmentView.DisplayCharisma (assignmentModel.Attributes.Charisma); },
                          (cost) => { assignmentView.DisplayCostCharisma (cost); }
                        );

      controllerCharisma = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingCharisma += AssignmentView_IncreasingCharisma;
      assignmentView.DecreasingCharisma += AssignmentView_DecreasingCharisma;
      assignmentView.IncrementCostRequestingCharisma += AssignmentView_IncrementCostRequestingCharisma;
    }

    private void InitAwareness ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Awareness; },
                           () => { assignmentModel.Attributes.Awareness++; },
                           () => { assignmentModel.Attributes.Awareness--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseAwareness (value); },
                          (value) => { assignmentView.SetAllowDecreaseAwareness (value); },
                          () => { assignmentView.DisplayAwareness (assignmentModel.Attributes.Awareness); },
                          (cost) => { assignmentView.DisplayCostAwareness (cost); }
                        );

      controllerAwareness = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingAwareness += AssignmentView_IncreasingAwareness;
      assignmentView.DecreasingAwareness += AssignmentView_DecreasingAwareness;
      assignmentView.IncrementCostRequestingAwareness += AssignmentView_IncrementCostRequestingAwareness;
    }

    private void InitIntellect ()
    {
      var attrForModel = new ControllerAttributeForModel (
                           () => { return assignmentModel.Attributes.Intellect; },
                           () => { assignmentModel.Attributes.Intellect++; },
                           () => { assignmentModel.Attributes.Intellect--; }
                         );

      var attrForView = new ControllerAttributeForView (
                          (value) => { assignmentView.SetAllowIncreaseIntellect (value); },
                          (value) => { assignmentView.SetAllowDecreaseIntellect (value); },
                          () => { assignmentView.DisplayIntellect (assignmentModel.Attributes.Intellect); },
                          (cost) => { assignmentView.DisplayCostIntellect (cost); }
                        );

      controllerIntellect = new ControllerAttribute (attrForModel, attrForView);

      assignmentView.IncreasingIntellect += AssignmentView_IncreasingIntellect;
      assignmentView.DecreasingIntellect += AssignmentView_DecreasingIntellect;
      assignmentView.IncrementCostRequestingIntellect += AssignmentView_IncrementCostRequestingIntellect;
    }

    #region AssignmentView event handlers

    /// <summary>
    /// Each increase and decrease handler only selects its attribute's bundle; all limit, cost and
    /// enable logic lives in IncreaseAttribute and DecreaseAttribute.
    /// </summary>
    private void AssignmentView_IncreasingStrength(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerStrength.AttrForView, controllerStrength.AttrForModel);
    }

    private void AssignmentView_DecreasingStrength(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerStrength.AttrForView, controllerStrength.AttrForModel);
    }

    private void AssignmentView_IncreasingEndurance(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerEndurance.AttrForView, controllerEndurance.AttrForModel);
    }

    private void AssignmentView_DecreasingEndurance(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerEndurance.AttrForView, controllerEndurance.AttrForModel);
    }

    private void AssignmentView_IncreasingConstitution(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerConstitution.AttrForView, controllerConstitution.AttrForModel);
    }

    private void AssignmentView_DecreasingConstitution(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerConstitution.AttrForView, controllerConstitution.AttrForModel);
    }

    private void AssignmentView_IncreasingQuickness(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerQuickness.AttrForView, controllerQuickness.AttrForModel);
    }

    private void AssignmentView_DecreasingQuickness(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerQuickness.AttrForView, controllerQuickness.AttrForModel);
    }

    private void AssignmentView_IncreasingCoordination(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerCoordination.AttrForView, controllerCoordination.AttrForModel);
    }

    private void AssignmentView_DecreasingCoordination(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerCoordination.AttrForView, controllerCoordination.AttrForModel);
    }

    private void AssignmentView_IncreasingCharisma(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerCharisma.AttrForView, controllerCharisma.AttrForModel);
    }

    private void AssignmentView_DecreasingCharisma(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerCharisma.AttrForView, controllerCharisma.AttrForModel);
    }

    private void AssignmentView_IncreasingAwareness(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerAwareness.AttrForView, controllerAwareness.AttrForModel);
    }

    private void AssignmentView_DecreasingAwareness(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerAwareness.AttrForView, controllerAwareness.AttrForModel);
    }

    private void AssignmentView_IncreasingIntellect(object sender, EventArgs e)
    {
      IncreaseAttribute(controllerIntellect.AttrForView, controllerIntellect.AttrForModel);
    }

    private void AssignmentView_DecreasingIntellect(object sender, EventArgs e)
    {
      DecreaseAttribute(controllerIntellect.AttrForView, controllerIntellect.AttrForModel);
    }

    /// <summary>
    /// Answers the view's cost query with the price of the next increase, without changing points
    /// or value: with threshold 10 and multiplier 2, the cost is 1 at value 9 and 2 at value 10.
    /// </summary>
    private void AssignmentView_IncrementCostRequestingStrength(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerStrength.AttrForModel);
      assignmentView.DisplayCostStrength(cost);
    }

    private void AssignmentView_IncrementCostRequestingEndurance(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerEndurance.AttrForModel);
      assignmentView.DisplayCostEndurance(cost);
    }

    private void AssignmentView_IncrementCostRequestingConstitution(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerConstitution.AttrForModel);
      assignmentView.DisplayCostConstitution(cost);
    }

    private void AssignmentView_IncrementCostRequestingQuickness(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerQuickness.AttrForModel);
      assignmentView.DisplayCostQuickness(cost);
    }

    private void AssignmentView_IncrementCostRequestingCoordination(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerCoordination.AttrForModel);
      assignmentView.DisplayCostCoordination(cost);
    }

    private void AssignmentView_IncrementCostRequestingCharisma(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerCharisma.AttrForModel);
      assignmentView.DisplayCostCharisma(cost);
    }

    private void AssignmentView_IncrementCostRequestingAwareness(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerAwareness.AttrForModel);
      assignmentView.DisplayCostAwareness(cost);
    }

    private void AssignmentView_IncrementCostRequestingIntellect(object sender, EventArgs e)
    {
      int cost = GetIncrementCost(controllerIntellect.AttrForModel);
      assignmentView.DisplayCostIntellect(cost);
    }

    #endregion

    #region Navigator event handlers

    private void Navigator_ContinueRequested(object sender, EventArgs e)
    {
      // Null is passed as the event args, so handlers must not rely on e.
      Accepted?.Invoke(this, null);
    }

    private void Navigator_CancelRequested(object sender, EventArgs e)
    {
      Canceled?.Invoke(this, null);
    }

    #endregion
    #region Utilities
    
    /// <summary>
    /// Applies one increase. It rejects the step at the upper limit or when the pool cannot pay;
    /// otherwise it spends the step cost, raises the value, redraws, and updates the enable flags
    /// of this attribute and the others.
    /// </summary>
    private void IncreaseAttribute (ControllerAttributeForView attributeForView, ControllerAttributeForModel attributeForModel)
    {
      // The request is ignored without notice, even if the view's button was still enabled.
      if (LimitReached (attributeForModel.ReadAttributeValue ()))
        return;

      // The price comes from the value before the increase: with threshold 10 and multiplier 2,
      // going from 10 to 11 costs 2.
      int incrementCost = GetIncrementCost(attributeForModel);
      if (incrementCost > assignmentModel.Points)
        return;

      // Captured before incrementing. A value at or below the lower limit had its decrease button
      // disabled, and that button must be re-enabled once the value rises.
      bool belowLowerLimit = LowerLimitReached (attributeForModel.ReadAttributeValue ());

      // Points are spent before the value is raised, so the DisplayPoints call below already shows
      // the reduced pool.
      assignmentModel.SpendPoints (incrementCost);
      attributeForModel.AttributeIncrement();

      attributeForView.Display();
      assignmentView.DisplayPoints(assignmentModel.Points);
      // Shows the price of the next step, which jumps to the multiplied cost if the value has just
      // reached the threshold.
      attributeForView.DisplayCost(GetIncrementCost(attributeForModel));

      // Only this attribute's increase is checked against the upper limit here; the pool-dependent
      // checks for all attributes follow.
      if (LimitReached (attributeForModel.ReadAttributeValue ()))
        attributeForView.IsIncreaseEnabled = false;

      // The smaller pool may now be too small for some or all attributes, so their increase
      // buttons are disabled.
      VerifyDisablingIncrements ();

      // Only this attribute's decrease can have been disabled by its own lower limit, so no other
      // attribute is touched here.
      if (belowLowerLimit)
        attributeForView.IsDecreaseEnabled = true;

    }

    /// <summary>
    /// Reverses one step: refunds the price that step cost, lowers the value, redraws, re-enables
    /// the increases the refunded pool can pay for, and disables decrease once the lower limit is
    /// reached.
    /// </summary>
    private void DecreaseAttribute (ControllerAttributeForView attributeForView, ControllerAttributeForModel attributeForModel)
    {
      if (LowerLimitReached (attributeForModel.ReadAttributeValue ()))
        return;

      // The refund mirrors GetIncrementCost one step lower, since the multiplied price is refunded
      // only when the value is strictly above the threshold. With threshold 10 and multiplier 2,
      // going from 11 to 10 refunds 2 and going from 10 to 9 refunds 1, matching what the forward
      // steps cost.
      int cost = (attributeForModel.ReadAttributeValue () > initData.AttributeIncreasedCostThreshold) ? basicCost * initData.AttributeIncreasedCostMultiplier : basicCost;
      assignmentModel.RegainPoints (cost);
      attributeForModel.AttributeDecrement();

      attributeForView.Display();
      assignmentView.DisplayPoints(assignmentModel.Points);
      // Recomputed from the lowered value, so falling back below the threshold drops the shown
      // price to the basic cost.
      attributeForView.DisplayCost(GetIncrementCost(attributeForModel));

      // This also re-enables this attribute's own increase if it had been disabled at the upper
      // limit.
      VerifyEnablingIncrements ();

      // Checked after the decrement, so the button turns off as soon as the value lands on the
      // lower limit.
      if (LowerLimitReached (attributeForModel.ReadAttributeValue()))
        attributeForView.IsDecreaseEnabled = false;

    }

    /// <summary>
    /// Called after a spend; it only disables and never enables. With multiplier 2: a pool of 2 or
    /// more changes nothing, a pool of 1 disables attributes at or above the threshold, and a pool
    /// of 0 disables every increase.
    /// </summary>
    private void VerifyDisablingIncrements ()
    {
      // A pool that covers the multiplied price can still pay for any step on any attribute.
      if (assignmentModel.Points >= (basicCost * initData.AttributeIncreasedCostMultiplier))
        return;

      // The pool is enough for a basic step only, so just the attributes whose next step is
      // multiplied are disabled.
      if (assignmentModel.Points >= basicCost)
      {
        DisableIncrementIfThresholdReached (controllerStrength);
        DisableIncrementIfThresholdReached (controllerEndurance);
        DisableIncrementIfThresholdReached (controllerConstitution);
        DisableIncrementIfThresholdReached (controllerQuickness);
        DisableIncrementIfThresholdReached (controllerCoordination);
        DisableIncrementIfThresholdReached (controllerCharisma);
        DisableIncrementIfThresholdReached (controllerAwareness);
        DisableIncrementIfThresholdReached (controllerIntellect);
      }
      else
      {
        // The pool is below the basic price, so no increase anywhere is affordable.
        controllerStrength.AttrForView.IsIncreaseEnabled = false;
        controllerEndurance.AttrForView.IsIncreaseEnabled = false;
        controllerConstitution.AttrForView.IsIncreaseEnabled = false;
        controllerQuickness.AttrForView.IsIncreaseEnabled = false;
        controllerCoordination.AttrForView.IsIncreaseEnabled = false;
        controllerCharisma.AttrForView.IsIncreaseEnabled = false;
        controllerAwareness.AttrForView.IsIncreaseEnabled = false;
        controllerIntellect.AttrForView.IsIncreaseEnabled = false;
      }
    }

    /// <summary>
    /// Called after a refund; it only enables, never disables, and skips attributes at the upper
    /// limit. With multiplier 2: a pool of 0 changes nothing, a pool of 1 enables attributes below
    /// the threshold, and a pool of 2 or more enables every attribute below the limit.
    /// </summary>
    private void VerifyEnablingIncrements ()
    {
      if (assignmentModel.Points < basicCost)
        return;

      // The pool covers a basic step but not a multiplied one.
      if (assignmentModel.Points < (basicCost * initData.AttributeIncreasedCostMultiplier))
      {
        EnableIncrementBelowThreshold (controllerStrength);
        EnableIncrementBelowThreshold (controllerEndurance);
        EnableIncrementBelowThreshold (controllerConstitution);
        EnableIncrementBelowThreshold (controllerQuickness);
        EnableIncrementBelowThreshold (controllerCoordination);
        EnableIncrementBelowThreshold (controllerCharisma);
        EnableIncrementBelowThreshold (controllerAwareness);
        EnableIncrementBelowThreshold (controllerIntellect);
      }
      else
      {
        // The pool covers even a multiplied step, so only the upper limit decides whether an
        // increase is re-enabled.
        EnableIncrementBelowLimit (controllerStrength);
        EnableIncrementBelowLimit (controllerEndurance);
        EnableIncrementBelowLimit (controllerConstitution);
        EnableIncrementBelowLimit (controllerQuickness);
        EnableIncrementBelowLimit (controllerCoordination);
        EnableIncrementBelowLimit (controllerCharisma);
        EnableIncrementBelowLimit (controllerAwareness);
        EnableIncrementBelowLimit (controllerIntellect);
      }
    }

    /// <summary>
    /// The threshold test uses &gt;= to match GetIncrementCost, where a value equal to the
    /// threshold already pays the multiplied price.
    /// </summary>
    private void DisableIncrementIfThresholdReached (ControllerAttribute controllerAttribute)
    {
      if (controllerAttribute.AttrForModel.ReadAttributeValue () >= initData.AttributeIncreasedCostThreshold)
        controllerAttribute.AttrForView.IsIncreaseEnabled = false;
    }

    /// <summary>
    /// Enables only the attributes whose next step costs the basic price and that are still below
    /// the upper limit.
    /// </summary>
    private void EnableIncrementBelowThreshold (ControllerAttribute controllerAttribute)
    {
      var attributeValue = controllerAttribute.AttrForModel.ReadAttributeValue ();
      if (!LimitReached (attributeValue) && attributeValue < initData.AttributeIncreasedCostThreshold)
        controllerAttribute.AttrForView.IsIncreaseEnabled = true;
    }

    private void EnableIncrementBelowLimit (ControllerAttribute controllerAttribute)
    {
      if (!LimitReached (controllerAttribute.AttrForModel.ReadAttributeValue ()))
        controllerAttribute.AttrForView.IsIncreaseEnabled = true;
    }

    /// <summary>
    /// The upper limit is itself a reachable value: increases stop once the value equals
    /// AttributeLimit.
    /// </summary>
    private bool LimitReached (int attributeValue)
    {
      return (attributeValue >= initData.AttributeLimit);
    }

    /// <summary>
    /// The lower limit is reachable but cannot be passed: decreases stop once the value equals
    /// LowerLimit.
    /// </summary>
    private bool LowerLimitReached (int attributeValue)
    {
      return (attributeValue <= LowerLimit);
    }

    /// <summary>
    /// Computed from initData on each read: start value 10 and maximum drop 3 give 7.
    /// </summary>
    private int LowerLimit
    {
      get { return (initData.StartValueAttribute - initData.AttributeMaxDrop); }
    }

    /// <summary>
    /// The price of the next increase from the current value; because of the &gt;= comparison, the
    /// step away from the threshold value is the first one at the multiplied price.
    /// </summary>
    private int GetIncrementCost (ControllerAttributeForModel attributeForModel)
    {
      return (attributeForModel.ReadAttributeValue () >= initData.AttributeIncreasedCostThreshold) ? basicCost * initData.AttributeIncreasedCostMultiplier : basicCost;
    }

    /// <summary>
    /// The unit price of one step; the multiplied price and every pool comparison in the Verify
    /// methods are expressed in it.
    /// </summary>
    private static readonly int basicCost = 1;

    #endregion
    #region Controller attribute

    /// <summary>
    /// The model side of one attribute: delegates that read, raise and lower its value, with no
    /// knowledge of points or limits.
    /// </summary>
    private sealed class ControllerAttributeForModel
    {
      public ControllerAttributeForModel (Func<int> readAttributeValue, Action attributeIncrement, Action attributeDecrement)
      {
        ReadAttributeValue = readAttributeValue;
        AttributeIncrement = attributeIncrement;
        AttributeDecrement = attributeDecrement;
      }

      public Func<int> ReadAttributeValue { get; private set; }
      public Action AttributeIncrement { get; private set; }
      public Action AttributeDecrement { get; private set; }
    }

    /// <summary>
    /// The view side of one attribute: enable toggles, value display and cost display, plus cached
    /// enable flags.
    /// </summary>
    private sealed class ControllerAttributeForView
    {
      public ControllerAttributeForView (Action<bool> increaseSetEnable, Action<bool> decreaseSetEnable, Action display, Action<int> displayCost)
      {
        IncreaseSetEnable = increaseSetEnable;
        DecreaseSetEnable = decreaseSetEnable;
        Display = display;
        DisplayCost = displayCost;

        // Because the backing fields default to false, these assignments pass the change check and
        // push true to the view at construction.
        IsIncreaseEnabled = true;
        IsDecreaseEnabled = true;
      }

      private bool isIncreaseEnabled;
      public bool IsIncreaseEnabled
      {
        get
        {
          return isIncreaseEnabled;
        }
        set
        {
          // The view is called only when the flag changes, so these properties must stay the only
          // way the buttons are set, or the cached flag and the view drift apart.
          if (isIncreaseEnabled == value)
            return;

          IncreaseSetEnable (value);
          isIncreaseEnabled = value;
        }
      }

      private bool isDecreaseEnabled;
      public bool IsDecreaseEnabled
      {
        get
        {
          return isDecreaseEnabled;
        }
        set
        {
          if (isDecreaseEnabled == value)
            return;

          DecreaseSetEnable (value);
          isDecreaseEnabled = value;
        }
      }

      public Action Display { get; private set; }

      public Action<int> DisplayCost { get; private set; }

      private Action<bool> IncreaseSetEnable { get; set; }

      private Action<bool> DecreaseSetEnable { get; set; }
    }

    /// <summary>
    /// Pairs the model and view bundles of one attribute, so the helpers can take either side from
    /// a single field.
    /// </summary>
    private sealed class ControllerAttribute
    {
      public ControllerAttribute (ControllerAttributeForModel attrForModel, ControllerAttributeForView attrForView)
      {
        this.AttrForModel = attrForModel;
        this.AttrForView = attrForView;
      }

      public ControllerAttributeForModel AttrForModel { get; private set; }
      public ControllerAttributeForView AttrForView { get; private set; }
    }

    #endregion
  }
}
