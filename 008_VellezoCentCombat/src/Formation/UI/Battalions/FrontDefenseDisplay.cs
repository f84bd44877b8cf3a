/*
 * Shows a battalion's front defense bonus as text and keeps it current. LoadBattalion stores the
 * battalion's cohesiveness, determination, commitment tracker, special order tracker and influence
 * calculator. It computes the bonus once, then subscribes to four change events, and each of them
 * recomputes the whole value. UnloadBattalion removes those same handlers and clears the
 * references, so it must follow a LoadBattalion call. Unload the previous battalion before loading
 * another, or the old handlers stay attached.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the Front Defense value of a battalion, based on its determination and
  /// <see cref="Vellezo.Cent.Combat.Formation.Battalions.Stats.IndividualInfluenceCalculator"/>
  /// </summary>
  public class FrontDefenseDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private TMP_Text txtBonus = default;

    #endregion


    private IndividualInfluenceCalculator calculator;
    /// <summary>
    /// Cohesiveness and determination are kept only as event sources, so their handlers can be
    /// detached later; RefreshBonus does not read them.
    /// </summary>
    private Cohesiveness currentCohesiveness;
    private Determination currentDetermination;
    private CommitmentTracker currentCommitmentStatus;
    private SpecialOrderTracker currentSpecialOrderStatus;

    /// <summary>
    /// Connects the display with the Battalion's events
    /// </summary>
    /// <param name="battalion"></param>
    public void LoadBattalion(Battalion battalion) {
      currentCohesiveness = battalion.BattalionStats.Cohesiveness; // connect to properties
      currentDetermination = battalion.BattalionStats.Determination;
      currentCommitmentStatus = battalion.CommitmentStatus;
      currentSpecialOrderStatus = battalion.SpecialOrderStatus;
      // Every reference is assigned before the first refresh, because RefreshBonus reads the
      // calculator and both trackers.
      calculator = battalion.IndividualInfluenceCalculator;

      RefreshBonus();

      // Subscribing after the initial refresh means the text already holds a value when the first
      // event arrives.
      currentCohesiveness.FrontChanged += CurrentCohesiveness_FrontChanged; // connect to events
      currentDetermination.DeterminationChanged += CurrentDetermination_DeterminationChanged;
      currentCommitmentStatus.CommitmentChanged += CurrentCommitmentStatus_CommitmentChanged;
      currentSpecialOrderStatus.FuryChanged += CurrentSpecialOrderStatus_FuryChanged;
    }

    /// <summary>
    /// Resets the Battalion's connections to the events used to update the display
    /// </summary>
    public void UnloadBattalion() {
      currentCohesiveness.FrontChanged -= CurrentCohesiveness_FrontChanged; // disconnect events
      currentDetermination.DeterminationChanged -= CurrentDetermination_DeterminationChanged;
      currentCommitmentStatus.CommitmentChanged -= CurrentCommitmentStatus_CommitmentChanged;
      currentSpecialOrderStatus.FuryChanged -= CurrentSpecialOrderStatus_FuryChanged;

      currentCohesiveness = null; // disconnect properties
      currentDetermination = null;
      currentCommitmentStatus = null;
      currentSpecialOrderStatus = null;
      calculator = null;
    }

    private void CurrentCohesiveness_FrontChanged(object sender,
                                                  Common.General.ValueChangeEventArgs<int> e) {
      RefreshBonus();
    }

    private void CurrentDetermination_DeterminationChanged(object sender, int e) {
      RefreshBonus();
    }

    private void CurrentCommitmentStatus_CommitmentChanged(object sender, System.EventArgs e) {
      RefreshBonus();
    }

    private void CurrentSpecialOrderStatus_FuryChanged(object sender, System.EventArgs e) {
      RefreshBonus();
    }

    /// <summary>
    /// The bonus is computed from scratch on each event instead of being adjusted by the event's
    /// change, so the event arguments are ignored and the order in which events arrive does not
    /// matter.
    /// </summary>
    private void RefreshBonus() {
      int defense =
       calculator.FrontDefenseBonus(currentCommitmentStatus.Commitment, currentSpecialOrderStatus);

      txtBonus.text = ReadableValue.NumberToString(defense);
    }

    private void OnValidate() {
    }
  }
}
