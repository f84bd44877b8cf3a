/*
 * Presents a century's three principalis slots (optio, signifer, tesserarius), a list of notable
 * individual slots and the century's valor. Awake subscribes to every slot's request events and
 * re-raises them as this view's own events, so a caller listens in one place instead of on each
 * slot. The caller fills the slots through the Set methods and opens modals that are instantiated
 * from serialized prefabs and returned through their interfaces. Closed tells the caller that the
 * view's object has been destroyed.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Nickname;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Nickname;
using Vellezo.Cent.Common.Utils;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturyPeopleView : MonoBehaviour, ICenturyPeopleView
	{
		[SerializeField]
		private PrincipalisSlot slotOptio = null;
		[SerializeField]
		private PrincipalisSlot slotSignifer = null;
		[SerializeField]
		private PrincipalisSlot slotTesserarius = null;

		/// <summary>
		/// List order matters: SetNotableIndividuals fills these slots in order and grants
		/// generation to the first empty ones.
		/// </summary>
		[SerializeField]
		private List<NotableIndividualSlot> notableIndividualSlots = null;

		[SerializeField]
		private TMP_Text txtCenturyValor = null;

		[Header("SubViews")]
		[SerializeField]
		private SubViewOpenerFallenPeople openerFallenPeople = null;
		[SerializeField]
		private SubViewOpenerArchivedCenturies openerArchivedCenturies = null;

		[SerializeField]
		private CenturyPersonModalContainer centuryPersonModalPrefab = null;
		[SerializeField]
		private DeedsModalView deedsModalPrefab = null;
		[SerializeField]
		private NicknameEditorModalView nicknameEditorModalPrefab = null;

		public event EventHandler Closed;
		public event EventHandler<long> PersonDetailsRequested;
		public event EventHandler<long> PersonDeedsRequested;
		public event EventHandler<long> NicknameEditorRequested;
		public event EventHandler<PersonGenerationRequestedEventArgs> PersonGenerationRequested;
		public event EventHandler<IPrincipalisRank> AppointRequested;

		/// <summary>
		/// The sub-view openers are exposed through interfaces, so callers can drive them without
		/// the concrete components.
		/// </summary>
		public ISubViewOpenerFallenPeople OpenerFallenPeople => openerFallenPeople;
		public ISubViewOpenerArchivedCenturies OpenerArchivedCenturies => openerArchivedCenturies;

		/// <summary>
		/// Locks every principalis slot and every notable individual slot. What a locked slot still
		/// allows is decided by each slot type.
		/// </summary>
		public void DisableChanges()
		{
			slotOptio.DisableChanges();
			slotSignifer.DisableChanges();
			slotTesserarius.DisableChanges();

			foreach (var slot in notableIndividualSlots)
			{
				slot.DisableChanges();
			}

		}

		public void SetOptio(Principalis optio)
		{
			slotOptio.LoadPrincipalis(optio);
		}

		public void SetSignifer(Principalis signifer)
		{
			slotSignifer.LoadPrincipalis(signifer);
		}

		public void SetTesserarius(Principalis tesserarius)
		{
			slotTesserarius.LoadPrincipalis(tesserarius);
		}

		/// <summary>
		/// Fills the slots in three passes: load each individual, clear the slots left over, then
		/// hand out pending generations to empty slots.
		/// </summary>
		public void SetNotableIndividuals(IEnumerable<Legionary> individuals, int pending)
		{
			int currentSlotIndex = 0;
			foreach (var individual in individuals)
			{
				// Indexing past the end of the list throws ArgumentOutOfRangeException. Catching
				// it logs a warning for each individual beyond the slot count and keeps the loop
				// going, so currentSlotIndex can end larger than the slot count and the clearing
				// pass then does nothing.
				try
				{
					notableIndividualSlots[currentSlotIndex].LoadIndividual(individual);
				}
				catch (ArgumentOutOfRangeException)
				{
					Debug.LogWarning($"Could not show Notable Individual with id {individual.ContainedCharacter.Id} because there are not enough slots");
				}
				currentSlotIndex++;
			}

			// Clears slots still holding data from an earlier call. With four slots and two
			// individuals, the slots at index 2 and 3 are loaded with null.
			for (int i = currentSlotIndex; i < notableIndividualSlots.Count; i++)
			{
				notableIndividualSlots[i].LoadIndividual(null);
			}

			// pending is handed out to slots reporting IsEmpty in list order. With three empty
			// slots and pending 2, the first two allow generation and the third does not.
			foreach (var slot in notableIndividualSlots)
			{
				bool isPending = slot.IsEmpty && pending > 0;
				slot.AllowGenerate(isPending);
				if (isPending)
				{
					pending--;
				}
			}
		}

		public void SetCenturyValor(int valor)
		{
			txtCenturyValor.SetText(ReadableValue.NumberToString(valor));
		}

		/// <summary>
		/// Each Open method instantiates a new modal from its prefab with no parent and returns it
		/// through its interface. The caller then manages that instance.
		/// </summary>
		public ICenturyPersonModalContainer OpenCenturyPerson()
		{
			return Instantiate(centuryPersonModalPrefab);
		}

		public IDeedsView OpenPersonDeeds()
		{
			return Instantiate(deedsModalPrefab);
		}

		public INicknameEditorView OpenNicknameEditor()
		{
			return Instantiate(nicknameEditorModalPrefab);
		}

		/// <summary>
		/// Only the three principalis slots receive the appoint block; notable individual slots
		/// raise no appoint requests.
		/// </summary>
		public void DisplayAppointBlock(bool isBlock)
		{
			slotOptio.SetAppointBlock(isBlock);
			slotSignifer.SetAppointBlock(isBlock);
			slotTesserarius.SetAppointBlock(isBlock);
		}

		public void DisableArchivedCenturiesOpener()
		{
			openerArchivedCenturies.gameObject.SetActive(false);
		}

		/// <summary>
		/// Principalis slots forward appoint requests and notable individual slots forward
		/// generation requests. Details, deeds and nickname requests come from both kinds of slot.
		/// </summary>
		private void Awake()
		{
			slotOptio.PersonDetailsRequested += SlotPerson_PersonDetailsRequested;
			slotOptio.PersonDeedsRequested += SlotPerson_PersonDeedsRequested;
			slotOptio.AppointRequested += SlotPerson_AppointRequested;
			slotOptio.NicknameEditorRequested += SlotPerson_NicknameEditorRequested;

			slotSignifer.PersonDetailsRequested += SlotPerson_PersonDetailsRequested;
			slotSignifer.PersonDeedsRequested += SlotPerson_PersonDeedsRequested;
			slotSignifer.AppointRequested += SlotPerson_AppointRequested;
			slotSignifer.NicknameEditorRequested += SlotPerson_NicknameEditorRequested;

			slotTesserarius.PersonDetailsRequested += SlotPerson_PersonDetailsRequested;
			slotTesserarius.PersonDeedsRequested += SlotPerson_PersonDeedsRequested;
			slotTesserarius.AppointRequested += SlotPerson_AppointRequested;
			slotTesserarius.NicknameEditorRequested += SlotPerson_NicknameEditorRequested;

			foreach (var slot in notableIndividualSlots)
			{
				slot.PersonDetailsRequested += SlotPerson_PersonDetailsRequested;
				slot.PersonDeedsRequested += SlotPerson_PersonDeedsRequested;
				slot.PersonGenerationRequested += SlotPerson_PersonGenerationRequested;
				slot.NicknameEditorRequested += SlotPerson_NicknameEditorRequested;
			}
		}

		/// <summary>
		/// Closed is raised from OnDestroy, so it fires whenever the object is destroyed, including
		/// when its scene is unloaded.
		/// </summary>
		private void OnDestroy()
		{
			Closed?.Invoke(this, null);
		}

		/// <summary>
		/// Details, deeds and nickname requests keep the slot as sender, so listeners can tell
		/// which slot asked. Appoint and generation requests are re-raised with this view as
		/// sender.
		/// </summary>
		private void SlotPerson_PersonDetailsRequested(object sender, long id)
		{
			PersonDetailsRequested?.Invoke(sender, id);
		}
		
		private void SlotPerson_PersonDeedsRequested(object sender, long id)
		{
			PersonDeedsRequested?.Invoke(sender, id);
		}

		private void SlotPerson_NicknameEditorRequested(object sender, long e)
		{
			NicknameEditorRequested?.Invoke(sender, e);
		}

		private void SlotPerson_AppointRequested(object sender, IPrincipalisRank e)
		{
			AppointRequested?.Invoke(this, e);
		}

		private void SlotPerson_PersonGenerationRequested(object sender, PersonGenerationRequestedEventArgs e)
		{
			PersonGenerationRequested?.Invoke(this, e);
		}

		private void OnValidate()
		{
			
		}
	}
}
