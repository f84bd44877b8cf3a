/*
 * Dialog for appointing a person to a principalis rank. InitForRank fills the title and
 * descriptive texts from the rank. Each DisplayPerson call adds one AppointSlot, with principales
 * in one container and notable legionaries in another. Button clicks in a slot come up as the
 * person's id. Detail requests are forwarded at once, while appoint requests pass through a modal
 * confirm before AppointRequested is raised. The close button and RequestClose only raise
 * DestroyRequested; the object is removed when its owner calls Destroy.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Modal;

using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Localization;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People
{
    public class AppointSlot : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtRank;
        [SerializeField]
        private TMP_Text txtName;
        [SerializeField]
        private TMP_Text txtUneligible;

        [SerializeField]
        private Button btnDetails;
        [SerializeField]
        private Button btnAppoint;

        /// <summary>
        /// Taken from the legionary's contained character, so both buttons report the same id.
        /// </summary>
        private long personId;

        public event EventHandler<long> DetailsRequested;
        public event EventHandler<long> AppointRequested;

        /// <summary>
        /// Ineligible principales show the ineligible label instead of the details and appoint
        /// buttons.
        /// </summary>
        public void InitPerson(Principalis principalis, bool isEligible)
        {
            txtRank.SetText(principalis.Rank.RankName, true);
            InitLegionary(principalis.Legionary);

            btnDetails.gameObject.SetActive(isEligible);
            btnAppoint.gameObject.SetActive(isEligible);
            txtUneligible.gameObject.SetActive(!isEligible);
        }
        /// <summary>
        /// The rank text and the ineligible label are hidden, but the buttons keep whatever active
        /// state the prefab gives them.
        /// </summary>
        public void InitPerson(Legionary legionary)
        {
            txtRank.gameObject.SetActive(false);
            InitLegionary(legionary);

            txtUneligible.gameObject.SetActive(false);
        }

        private void Awake()
        {
            // Wired once in Awake; the id sent is whatever InitLegionary stored last.
            btnDetails.onClick.AddListener(OnDetailsRequested);
            btnAppoint.onClick.AddListener(OnAppointRequested);
        }

        private void InitLegionary(Legionary legionary)
        {
            personId = legionary.ContainedCharacter.Id;
            txtName.SetText(legionary.ContainedCharacter.Name, true);
        }

        private void OnDetailsRequested()
        {
            DetailsRequested?.Invoke(this, personId);
        }

        private void OnAppointRequested()
        {
            AppointRequested?.Invoke(this, personId);
        }

        private void OnValidate()
        {

        }
        
    }


    public class AppointView : MonoBehaviour, IAppointView, IFadeoutDestroyable
    {
        [SerializeField]
        private TMP_Text txtTitle;
        [SerializeField]
        private LocalizableText titleTemplate;
        [Space]
        [SerializeField]
        private TMP_Text txtRankDescription;
        [SerializeField]
        private TMP_Text txtRankDesiderata;

        [Space]
        [SerializeField]
        private Button btnToGenerate;
        [SerializeField]
        private TMP_Text txtToGenerateDescription;
        [SerializeField]
        private LocalizableText toGenerateDescriptionTemplate;

        [Space]
        [SerializeField]
        private ContainerTransform principalesContainer;
        [SerializeField]
        private ContainerTransform notableIndividualsContainer;
        [SerializeField]
        private AppointSlot appointSlotPrefab;

        [Space]
        [SerializeField]
        private ModalConfirmFactory confirmFactory;
        [SerializeField]
        private ConfirmData appointConfirmData;

        [Space]
        [SerializeField]
        private CenturyPersonModalContainer modalContainerPrefab;

        [Space]
        [SerializeField]
        private Button btnClose;

        public event EventHandler ToGenerateRequested;
        public event EventHandler<long> DetailsRequested;
        public event EventHandler<long> AppointRequested;
        public event EventHandler DestroyRequested;

        /// <summary>
        /// Both the title and the generate description replace the "PAR1" parameter in a localized
        /// template with the rank name.
        /// </summary>
        public void InitForRank(IPrincipalisRank rank)
        {
            LocalizationParameterSetter titleSetter = new LocalizationParameterSetter(titleTemplate.GetLocalizedText());
            titleSetter.SetParam("PAR1", rank.RankName);
            txtTitle.SetText(titleSetter.Text, true);

            LocalizationParameterSetter toGenerateSetter = new LocalizationParameterSetter(toGenerateDescriptionTemplate.GetLocalizedText());
            toGenerateSetter.SetParam("PAR1", rank.RankName);
            txtToGenerateDescription.SetText(toGenerateSetter.Text, true);

            txtRankDescription.SetText(rank.RankDescription, true);
            txtRankDesiderata.SetText(rank.RankDesiderata, true);
        }
        public void DisplayPerson(Principalis principalis, bool isElibigle)
        {
            // A null principalis is skipped with no slot; the legionary overload has no such
            // check.
            if (principalis == null) return;

            CreateSlot(principalesContainer.Transform).InitPerson(principalis, isElibigle);
        }
        public void DisplayPerson(Legionary legionary)
        {
            CreateSlot(notableIndividualsContainer.Transform).InitPerson(legionary);
        }

        /// <summary>
        /// The modal container is instantiated without a parent, and the returned instance is left
        /// to the caller.
        /// </summary>
        public ICenturyPersonModalContainer OpenPersonDetails()
        {
            return Instantiate(modalContainerPrefab);
        }

        public void RequestClose()
        {
            // Goes through the same DestroyRequested path as the close button, so the owner
            // decides when Destroy is called.
            Close();
        }
        public void Destroy()
        {
            // The argument makes this the static UnityEngine.Object.Destroy, not a recursive call
            // to this method.
            Destroy(gameObject);
        }

        private void Awake()
        {
            btnToGenerate.onClick.AddListener(OnToGenerateRequested);
            btnClose.onClick.AddListener(Close);
        }

        private AppointSlot CreateSlot(Transform parent)
        {
            // Every slot is subscribed here, so DisplayPerson needs no event wiring of its own.
            AppointSlot newSlot = Instantiate(appointSlotPrefab, parent);
            newSlot.DetailsRequested += Slot_DetailsRequested;
            newSlot.AppointRequested += Slot_AppointRequested;

            return newSlot;
        }

        private void OnToGenerateRequested()
        {
            ToGenerateRequested?.Invoke(this, null);
        }

        private void OnAppointConfirm(long personId)
        {
            AppointRequested?.Invoke(this, personId);
        }

        private void Close()
        {
            // Raises the event without hiding or destroying anything itself.
            DestroyRequested?.Invoke(this, null);
        }

        private void Slot_DetailsRequested(object sender, long personId)
        {
            DetailsRequested?.Invoke(this, personId);
        }
        /// <summary>
        /// Appointment is raised after confirmation; if the confirm is stopped, it is raised at once
        /// without asking.
        /// </summary>
        private void Slot_AppointRequested(object sender, long personId)
        {
            if (confirmFactory.IsConfirmStopped(appointConfirmData))
            {
                OnAppointConfirm(personId);
                return;
            }

            // personId is captured by the lambda, so OK appoints the slot that asked even if other
            // slots are clicked in the meantime.
            ConfirmInitializer newConfirmData = new ConfirmInitializer(appointConfirmData)
            {
                OkAction = () =>
                {
                    OnAppointConfirm(personId);
                }
            };
            confirmFactory.MakeModalConfirm(newConfirmData);
        }

        private void OnValidate()
        {

        }
    }
}
