/*
 * Window that hosts one summary tab at a time. Each Open method clears the tab container,
 * instantiates a fresh copy of the matching tab prefab into it, connects that copy to the input
 * listener connector and returns it through its interface. The century people tab's person
 * generation and appoint events are relayed through this view's own events, so callers can
 * subscribe on the window. The close button only raises DestroyRequested; Destroy removes the
 * whole window.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class SummariesView : MonoBehaviour, ISummariesView, IFadeoutDestroyable
    {
        [SerializeField] private SummariesSelector tabSelector;

        [SerializeField, Tooltip("The component that allows direct navigation to a specific summary")]
        private NavigableToggleSet navigableToggles;

        [SerializeField, Tooltip("Contains the current tab of this view")]
        private ContainerTransform currentTabContainer;

        [Header("Tabs")]
        [SerializeField] private PlayerOverviewDisplay playerOverviewTab;
        [SerializeField] private ReputationView playerReputationTab;
        [SerializeField] private CenturyOverviewDisplay centuryOverviewTab;
        [SerializeField] private CenturyPeopleView centuryPeopleTab;

        [Header("Input Listening")]
        [SerializeField] private ConnectorInputListener listenersConnector;

        [Header("Controls")]
        [SerializeField] private Button btnClose;

        public ISummariesSelector TabSelector => tabSelector;
        
        public INavigableTabContainer NavigableTabContainer => navigableToggles;

        public event EventHandler<PersonGenerationRequestedEventArgs> PersonGenerationRequested;
        public event EventHandler<IPrincipalisRank> AppointRequested;
        public event EventHandler DestroyRequested;

        public IPlayerOverviewDisplay OpenPlayerOverview()
        {
            return OpenTab(playerOverviewTab);
        }

        public ICenturyOverviewDisplay OpenCenturyOverview()
        {
            return OpenTab(centuryOverviewTab);
        }

        public ICenturyPeopleView OpenCenturyPeople()
        {
            var view = OpenTab(centuryPeopleTab);
            
            // Subscriptions are made on the new instance only, so each opening wires its own copy.
            view.PersonGenerationRequested += CenturyPeopleTab_PersonGenerationRequested;
            view.AppointRequested += CenturyPeopleTab_AppointRequested;

            return view;
        }

        public IReputationView OpenReputation()
        {
            return OpenTab(playerReputationTab);
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        private void CenturyPeopleTab_PersonGenerationRequested(object sender, PersonGenerationRequestedEventArgs e)
        {
            // Keeps the original sender and args instead of substituting this view, so listeners
            // see the object that raised the request.
            PersonGenerationRequested?.Invoke(sender, e);
        }

        private void CenturyPeopleTab_AppointRequested(object sender, IPrincipalisRank e)
        {
            AppointRequested?.Invoke(sender, e);
        }

        private T OpenTab<T>(T tab) where T : MonoBehaviour
        {
            // Clearing first keeps a single tab in the container; the new instance is then hooked
            // into the window's input listener connector before being returned.
            currentTabContainer.ClearContainer();
            
            var instance = Instantiate(tab, currentTabContainer.Transform);

            listenersConnector.ConnectToListener(instance.gameObject);

            return instance;
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {
            
        }
    }
}
