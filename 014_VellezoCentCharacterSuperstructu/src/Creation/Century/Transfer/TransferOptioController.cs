using System;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	/// <summary>
	/// <para>
	/// Used to initialize transfer optio logic.
	/// </para>
	/// </summary>
	public class TransferOptioController
	{
		private ITransferOptioView view;
		private TransferOptioModel model;

		public TransferOptioController(ITransferOptioView view, TransferOptioModel model)
		{
			this.view = view;
			this.model = model;

			// Called before any pick, so Done starts disabled.
			RefreshAllowedDone();

			// Load data into the view.
			this.view.LoadTesserarius(model.GetTesserariusForDisplay());
			this.view.LoadEvocatus(model.GetEvocatusForDisplay());

			view.TesserariusPicked += View_TesserariusPicked;
			view.EvocatusPicked += View_EvocatusPicked;
			view.DoneRequested += View_DoneRequested;
		}

		/// <summary>
		/// <para>
		/// Logic consequent to player opting for the tesserarius.
		/// </para>
		/// </summary>
		void View_TesserariusPicked(object sender, EventArgs e)
		{
			model.PickTesserarius();
			// The view will show the upcoming opinion consequence of the decision.
			view.DisplayConsequence(model.GetOpinionChangeForTesserarius());
			RefreshAllowedDone();
		}

		/// <summary>
		/// <para>
		/// Logic consequent to player opting for the evocatus.
		/// </para>
		/// </summary>
		void View_EvocatusPicked(object sender, EventArgs e)
		{
			model.PickEvocatus();
			// The view will show the upcoming opinion consequence of the decision.
			view.DisplayConsequence(model.GetOpinionChangeForEvocatus());
			RefreshAllowedDone();
		}

		/// <summary>
		/// <para>
		/// Logic consequent to player making the final choice.
		/// </para>
		/// </summary>
		void View_DoneRequested(object sender, EventArgs e)
		{
			// Finalizing with no pick only logs a warning, and the Done state prevents that from
			// the view.
			model.FinalizeChoice();
		}

		/// <summary>
		/// <para>
		/// The Done button will be enabled only if the player has at least somewhat considered the choice.
		/// </para>
		/// </summary>
		private void RefreshAllowedDone()
		{
			view.SetEnableDone(model.PickedAnyone);
		}
	}
}
