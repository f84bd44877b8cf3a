/*
 * Lists one display per person, each built from a prefab into the container, and lets the player
 * pick that person's training specialization. Displays are kept in a dictionary by person Id, so
 * later SetSpecialization and SetIsIgnored calls reach the right one; LoadPerson must run for an
 * Id before those calls. Events from the per-person displays are raised again by this view for its
 * own listeners. Closing takes two steps: the close button only raises DestroyRequested, and
 * Destroy raises Closed before removing the object.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class SpecializationSelectionView : MonoBehaviour, ISpecializationSelectionView, IFadeoutDestroyable
	{
		[SerializeField]
		private PersonSpecializationDisplay specializationDisplayPrefab = null;
		[SerializeField]
		private ContainerTransform container = null;
		[SerializeField]
		private CenturyPersonOverviewDisplay personOverviewDisplayPrefab = null;

		[SerializeField]
		private Button btnClose = null;


		public event EventHandler DestroyRequested;
		public event EventHandler Closed;
		public event EventHandler<ActivateSpecializationEventArgs> SpecializationActivating;
		public event EventHandler<long> AllSpecializationsDectivating;
		public event EventHandler<long> PersonOverviewRequested;


		/// <summary>
		/// Keyed by the person Id from SpecializationDisplayData; indexing an Id that was never
		/// loaded throws KeyNotFoundException.
		/// </summary>
		private Dictionary<long, PersonSpecializationDisplay> peopleDisplays = new Dictionary<long, PersonSpecializationDisplay>();

		public void LoadPerson(SpecializationDisplayData displayData)
		{
			var newDisplay = Instantiate(specializationDisplayPrefab, container.Transform);
			newDisplay.InitPersonData(displayData);
			// Dictionary.Add throws if the same Id is loaded twice, and in that case the handlers
			// below are not attached.
			peopleDisplays.Add(displayData.Id, newDisplay);
			newDisplay.SpecializationActivating += DisplayConcrete_SpecializationActivating;
			newDisplay.AllSpecializationsDectivating += DisplayConcrete_AllSpecializationsDectivating;
			newDisplay.DetailsRequested += DisplayConcrete_DetailsRequested;
		}

		public void SetSpecialization(long personId, Specialization specialization)
		{
			peopleDisplays[personId].SetSpecialization(specialization);
		}

		public void SetIsIgnored(long personId, bool isIgnored)
		{
			peopleDisplays[personId].SetIgnoredWarning(isIgnored);
		}

		public ICenturyPersonOverviewDisplay OpenPersonOverviewDisplay()
		{
			return Instantiate(personOverviewDisplayPrefab);
		}

		public void Destroy()
		{
			// Closed is raised while the object still exists, so listeners can still use it.
			Closed?.Invoke(this, null);
			Destroy(gameObject);
		}

		private void Awake()
		{
			btnClose.onClick.AddListener(Close);
		}

		private void DisplayConcrete_AllSpecializationsDectivating(object sender, long personId)
		{
			AllSpecializationsDectivating?.Invoke(this, personId);
		}

		/// <summary>
		/// The per-person display is passed on as sender, not this view, unlike the
		/// all-deactivating relay above.
		/// </summary>
		private void DisplayConcrete_SpecializationActivating(object sender, ActivateSpecializationEventArgs e)
		{
			SpecializationActivating?.Invoke(sender, e);
		}

		private void DisplayConcrete_DetailsRequested(object sender, long personId)
		{
			PersonOverviewRequested?.Invoke(sender, personId);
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
