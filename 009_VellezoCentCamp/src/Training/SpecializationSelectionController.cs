/*
 * Mediates between the specialization screen and its model. Construction loads every person's
 * display row into the view and subscribes to both sides. User requests from the view go to the
 * model; the model's change events are pushed back into the view; closing the view raises
 * Finished.
 */
using System;

namespace Vellezo.Cent.Camp.Training
{
	public class SpecializationSelectionController
	{
		private readonly ISpecializationSelectionView view;
		private readonly SpecializationSelectionModel model;

		public event EventHandler Finished;

		public SpecializationSelectionController(ISpecializationSelectionView view, SpecializationSelectionModel model)
		{
			this.view = view;
			this.model = model;

			// Rows are loaded before any handler is attached.
			foreach (var displayData in model.GetAllDisplayData())
			{
				view.LoadPerson(displayData);
			}

			// The view is updated only from these model events, never directly from its own
			// requests, so it shows what the model actually applied.
			this.model.SpecializationChanged += Model_SpecializationChanged;
			this.model.IgnoreSpecializationChanged += Model_IgnoreSpecializationChanged;

			this.view.SpecializationActivating += View_SpecializationActivating;
			this.view.AllSpecializationsDectivating += View_AllSpecializationsDectivating;
			this.view.PersonOverviewRequested += View_PersonOverviewRequested;
			this.view.Closed += View_Closed;
		}
		
		private void Model_SpecializationChanged(object sender, ActivateSpecializationEventArgs e)
		{
			view.SetSpecialization(e.PersonId, e.Specialization);
		}

		private void Model_IgnoreSpecializationChanged(object sender, IgnoreSpecializationEventArgs e)
		{
			view.SetIsIgnored(e.PersonId, e.IsIgnored);
		}

		private void View_SpecializationActivating(object sender, ActivateSpecializationEventArgs e)
		{
			model.ActivateSpecialization(e.PersonId, e.Specialization);
		}

		private void View_AllSpecializationsDectivating(object sender, long personId)
		{
			model.DeactivateSpecialization(personId);
		}

		private void View_PersonOverviewRequested(object sender, long personId)
		{
			var summary = model.GetPersonOverview(personId);
			// A null summary means no overview, so no display is opened.
			if (summary != null)
			{
				view.OpenPersonOverviewDisplay().InitOverview(summary);
			}
		}

		private void View_Closed(object sender, EventArgs e)
		{
			// Finished is raised with null instead of EventArgs.Empty.
			Finished?.Invoke(this, null);
		}
	}
}
