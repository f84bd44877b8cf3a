/*
 * Drives the century creation scene as two screens in sequence. On Awake it builds the summary
 * model, wraps it in a CenturyCreationSelection, and makes and opens the optio selection
 * controller, then makes the summary controller, which starts closed. Accepting the optio screen
 * closes it and opens the summary, canceling the summary returns to the optio screen, and
 * canceling the optio screen loads the main destination scene. Accepting the summary hands the
 * shared selection to the CenturyCreator and then loads the prologue scene.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.Common.Management;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CenturyCreationMain : MonoBehaviour
    {
        [Header("Factories")]
        [SerializeField]
        private OptioSelectionFactory optioSelectionFactory;
        [SerializeField]
        private CenturySummaryFactory summaryFactory;
        [Header("Creator")]
        [SerializeField]
        private CenturyCreator centuryCreator;
        [Header("Scene Destinations")]
        [SerializeField]
        private SceneChanger backToMain;
        [SerializeField]
        private SceneChanger prologue;

        private CenturySummaryData centurySummaryData;
        private CenturyCreationSelection centuryCreationData;
        private CenturySummaryController summaryController;
        private OptioSelectionController optioSelectionController;

        /// <summary>
        /// Every serialized reference must be assigned in the inspector; a missing factory throws
        /// here, and a missing creator or scene changer throws in the handler that uses it.
        /// </summary>
        private void Awake()
        {
            centurySummaryData = summaryFactory.CreateCenturyModel();

            // The selection takes its identity and abilities from the same summary data that the
            // summary controller receives below.
            centuryCreationData = new CenturyCreationSelection(centurySummaryData);

            optioSelectionController = optioSelectionFactory.MakeOptioSelectionController(centuryCreationData);
            optioSelectionController.Open();
            optioSelectionController.Accepted += OptioSelectionController_Accepted;
            optioSelectionController.Canceled += OptioSelectionController_Canceled;

            summaryController = summaryFactory.MakeCenturySummaryController(centurySummaryData);
            summaryController.Accepted += SummaryController_Accepted;
            summaryController.Canceled += SummaryController_Canceled;
        }

        private void OptioSelectionController_Canceled(object sender, EventArgs e)
        {
            backToMain.GoToDestinationScene();
        }

        private void OptioSelectionController_Accepted(object sender, EventArgs e)
        {
            optioSelectionController.Close();
            summaryController.Open();
        }

        private void SummaryController_Canceled(object sender, EventArgs e)
        {
            summaryController.Close();
            optioSelectionController.Open();
        }

        private void SummaryController_Accepted(object sender, EventArgs e)
        {
            centuryCreator.CreateCenturyWithOptio(centuryCreationData);
            prologue.GoToDestinationScene();
        }

        private void OnValidate()
        {
        }
    }
}
