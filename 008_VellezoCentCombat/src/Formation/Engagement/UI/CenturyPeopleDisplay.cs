/*
 * Builds the century roster panel from a player formation. LoadCentury sets up the leader position
 * selector, instantiates one summary per person into the centurion, signifer, first-line and
 * back-line containers, and loads the century size. UnloadCentury clears all of them again. Every
 * created summary is indexed by character Id in summariesById, so the pivot icon can be attached
 * to the right summary when the special-order group reports a pivot. Summary clicks go out as two
 * events: the centurion's as PlayerOverviewRequested, everyone else's as PersonOverviewRequested
 * with the person's Id. LoadCentury needs UnloadCentury to run between loads, since the Id map
 * rejects repeated Ids.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Formation.Engagement.Special.UI;
using Vellezo.Cent.Combat.Formation.UI;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class CenturyPeopleDisplay : MonoBehaviour
    {
        [SerializeField]
        private LeaderPositionSelector leaderPositionSelector;

        [Header("Containers")]
        [SerializeField]
        private PersonSummaryContainer centurionContainer;
        [SerializeField]
        private PersonSummaryContainer signiferContainer;
        [SerializeField]
        private PeopleSummaryContainer firstLineContainer;
        [SerializeField]
        private PeopleSummaryContainer backLinesContainer;

        [Header("Prefabs")]
        [SerializeField]
        private PersonSummary standardPrefab;
        [SerializeField, Tooltip("The prefab used for the centurion and the signifer")]
        private PersonSummary officerPrefab;
        [SerializeField]
        private PersonSummary backLinerPrefab;
        [SerializeField, Tooltip("Icon indicating the current pivot")]
        private Image pivotIconPrefab;

        [Header("External components")]
        [SerializeField]
        private SpecialOrderGroup specialOrderMainControl;
        [SerializeField]
        private CenturySizeDisplay centurySizeDisplay;

        /// <summary>
        /// The single pivot icon currently shown, or null; only one is tracked, and it lives as a
        /// child of a summary's transform.
        /// </summary>
        private Image pivotIconInUse;

        /// <summary>
        /// Filled by PopulateSummary for each summary created during LoadCentury and emptied only
        /// by UnloadCentury; the pivot handler looks characters up here, so a pivot who is not in
        /// the loaded century gets no icon.
        /// </summary>
        private Dictionary<long, PersonSummary> summariesById = new Dictionary<long, PersonSummary>();

        public event EventHandler PlayerOverviewRequested;
        public event EventHandler<long> PersonOverviewRequested;

        /// <summary>
        /// Creation order sets the order of children in each container: the centurion first, then
        /// the signifer if the formation has one, then first liners and back liners in the order
        /// the formation enumerates them. The leader's summary is the only one created with
        /// isPlayer set, so only its clicks raise PlayerOverviewRequested.
        /// </summary>
        public void LoadCentury(PlayerFightingUnit playerFormation)
        {
            leaderPositionSelector.LoadLeader(playerFormation.PlayerLeader);

            CreateSummary(playerFormation.PlayerLeader.Character, centurionContainer, officerPrefab, true);

            // With no signifer, signiferContainer is left untouched.
            if (playerFormation.CenturyPeople.Signifer != null)
            {
                CreateSummary(playerFormation.CenturyPeople.Signifer.Legionary.ContainedCharacter,
                    signiferContainer, officerPrefab);
            }

            foreach (Character character in playerFormation.GetFirstLiners(false))
            {
                CreateSummary(character, firstLineContainer, standardPrefab);
            }

            foreach (var character in playerFormation.GetBackLiners())
            {
                CreateSummary(character, backLinesContainer, backLinerPrefab);
            }

            centurySizeDisplay.LoadCenturySize(playerFormation.CenturySize);
        }

        /// <summary>
        /// Clears the containers and the Id map, so that a later LoadCentury can register the same
        /// Ids again.
        /// </summary>
        public void UnloadCentury()
        {
            leaderPositionSelector.UnloadLeader();

            centurionContainer.UnloadSummary();
            signiferContainer.UnloadSummary();

            firstLineContainer.UnloadSummaries();
            backLinesContainer.UnloadSummaries();

            summariesById.Clear();

            centurySizeDisplay.UnloadCenturySize();
        }

        public void LeaderPositionChangeable(bool enable)
        {
            leaderPositionSelector.AllowChange(enable);
        }

        /// <summary>
        /// Subscribed in Awake rather than on load, so pivot changes are followed for as long as
        /// this component exists, loaded century or not.
        /// </summary>
        private void Awake()
        {
            specialOrderMainControl.PivotActivated += SpecialOrderMainControl_PivotActivated;
            specialOrderMainControl.PivotDeactivated += SpecialOrderMainControl_PivotDeactivated;
        }

        /// <summary>
        /// The icon is made first sibling under the pivot's summary, so it is drawn behind that
        /// summary's other children and comes first in any layout group on it.
        /// </summary>
        private void SpecialOrderMainControl_PivotActivated(object sender, Character pivot)
        {
            if (summariesById.ContainsKey(pivot.Id))
            {
                pivotIconInUse = Instantiate(pivotIconPrefab,
                    summariesById[pivot.Id].transform);
                pivotIconInUse.transform.SetAsFirstSibling();
            }
        }

        /// <summary>
        /// Destroys the tracked icon and clears the reference; does nothing when no icon is shown.
        /// </summary>
        private void SpecialOrderMainControl_PivotDeactivated(object sender, EventArgs e)
        {
            if (pivotIconInUse != null)
            {
                Destroy(pivotIconInUse.gameObject);
                pivotIconInUse = null;
            }
        }

        /// <summary>
        /// The player Id passed by the summary is dropped; listeners get only EventArgs.Empty.
        /// </summary>
        private void Player_OverviewRequested(object sender, long playerId)
        {
            PlayerOverviewRequested?.Invoke(this, EventArgs.Empty);
        }

        private void Summary_OverviewRequested(object sender, long personId)
        {
            PersonOverviewRequested?.Invoke(this, personId);
        }

        /// <summary>
        /// Overload for single-slot containers: LoadSummary places the summary in the container's
        /// one slot, and isPlayer chooses which outward event its clicks raise.
        /// </summary>
        private void CreateSummary(Character character, PersonSummaryContainer container,
            PersonSummary prefab, bool isPlayer = false)
        {
            var summary = CreateSummary(character, container.Transform, prefab);

            container.LoadSummary(summary);

            if (isPlayer)
            {
                summary.OverviewRequested += Player_OverviewRequested;
            }
            else
            {
                summary.OverviewRequested += Summary_OverviewRequested;
            }
        }

        /// <summary>
        /// Overload for multi-slot containers: AddSummary appends the summary, and its clicks
        /// always go out as PersonOverviewRequested.
        /// </summary>
        private void CreateSummary(Character character, PeopleSummaryContainer container, PersonSummary prefab)
        {
            var summary = CreateSummary(character, container.Transform, prefab);

            container.AddSummary(summary);

            summary.OverviewRequested += Summary_OverviewRequested;
        }

        /// <summary>
        /// Shared step for both overloads: instantiates the prefab under the given transform and
        /// fills it, so every summary is registered in summariesById before a container receives
        /// it.
        /// </summary>
        private PersonSummary CreateSummary(Character character, Transform transform, PersonSummary prefab)
        {
            var result = Instantiate(prefab, transform);

            PopulateSummary(character, result);

            return result;
        }

        private void PopulateSummary(Character character, PersonSummary personSummary)
        {
            personSummary.LoadPerson(character);
            // Dictionary.Add throws ArgumentException if this Id is already present, for example
            // when one character appears in two of the lists or LoadCentury runs twice without
            // UnloadCentury.
            summariesById.Add(character.Id, personSummary);
        }


        private void OnValidate()
        {
            
        }
    }
}
