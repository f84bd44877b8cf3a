/*
 * Connects an altar selection view to its model. Selecting or unselecting a deity in the view
 * changes the model, and every model change pushes impetus, price and accept state back to the
 * view. Cancel and accept are passed on as this controller's own events.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class AltarSelectionController {

		private IAltarSelectionView view;
		private AltarSelectionModel model;

		public event EventHandler<IAltarSelectionResult> AltarSelected;
		public event EventHandler AltarDiscarded;

		/// <summary>
		/// The view gets its limit, past altars and initial values before any handler is attached,
		/// so the first refresh is called directly rather than through the model event.
		/// </summary>
		public AltarSelectionController(IAltarSelectionView selectionView, AltarSelectionModel selectionModel) {
			view = selectionView;
			model = selectionModel;
			view.SetSelectionLimit(model.MaxDeitiesSelection);
			view.DisplayPreviouslyBuiltAltars(model.PreviouslyBuiltAltars);
			RefreshChangesOnView();
			model.DeitiesSelectionChanged += Model_DeitiesSelectionChanged;
			view.DeitySelected += View_DeitySelected;
			view.DeityUnselected += View_DeityUnselected;
			view.SelectionCancelled += View_SelectionCancelled;
			view.SelectionAccepted += View_SelectionAccepted;
		}

		private void Model_DeitiesSelectionChanged(object sender, EventArgs e) {
			RefreshChangesOnView();
		}

		private void View_DeitySelected(object sender, string deityId) {
			model.AddDeity(deityId);
		}

		private void View_DeityUnselected(object sender, string deityId) {
			model.RemoveDeity(deityId);
		}

		private void View_SelectionCancelled(object sender, EventArgs e) {
			AltarDiscarded?.Invoke(this, null);
		}

		private void View_SelectionAccepted(object sender, EventArgs e) {
			// The live model is passed as the result, so subscribers read its current deity ids
			// and totals.
			AltarSelected?.Invoke(this, model);
		}

		private void RefreshChangesOnView() {
			view.PublishMoraleBonus(model.ImpetusBonus);
			view.PublishPrice(model.Price);
			view.AllowAccept(model.DeityIds.Count > 0);
		}

	}

}
