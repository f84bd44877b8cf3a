/*
 * Drives the vow screen. Each view choice (refuse, one of three sacrifice tiers, building an
 * altar, or nothing) is recorded in the VowSacrificeModel, and the resulting consequences are
 * previewed back to the view along with the state of the Done button. Building an altar hands off
 * to a separate altar selection controller and resumes when that controller reports a result.
 * Nothing is applied to the player until the view confirms; then the model applies its accumulated
 * choice and Completed is raised.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// The controller tying together a <see cref="VowSacrificeModel"/> with its <see cref="IVowSacrificeView"/>.
    /// </summary>
    public class VowSacrificeController
    {
        private IVowSacrificeView view;
        private VowSacrificeModel model;
        private AltarSelectionFactory altarSelectionFactory;

        /// <summary>
        /// Money, morale and the guilt altar preview are shown before the handlers are attached, so
        /// the first screen reflects the state the model set up in its constructor.
        /// </summary>
        public VowSacrificeController(IVowSacrificeView vowSacrificeView, VowSacrificeModel vowSacrificeModel, AltarSelectionFactory altarSelectionFactory)
        {
            view = vowSacrificeView;
            model = vowSacrificeModel;
            this.altarSelectionFactory = altarSelectionFactory;

            view.InitMoney(model.PlayerMoney);
            view.InitMorale(model.PlayerMorale);
            ShowGuiltAltarPreview(); // For example if the player doesn't have enough altars, he or she will lose morale when refusing to take a vow.

            view.RefuseVowSelected += View_RefuseVowSelected;
            view.TakeVowSelected += View_TakeVowSelected;
            view.TakeVowUnselected += View_TakeVowUnselected;
            view.SacrificeCheapSelected += View_SacrificeCheapSelected;
            view.SacrificeStandardSelected += View_SacrificeStandardSelected;
            view.SacrificeExpensiveSelected += View_SacrificeExpensiveSelected;
            view.AltarSelected += View_AltarSelected;
            view.NothingSelected += View_NothingSelected;
            view.SelectionConfirmed += View_SelectionConfirmed;
        }

        /// <summary>
        /// The player's choices are probably not final until this event is raised.
        /// </summary>
        public event EventHandler Completed;

        private void View_RefuseVowSelected(object sender, EventArgs e)
        {
            // Refusing costs no money, so Done is always allowed. The preview shows the religion
            // and impetus losses the model computed from the religion level.
            model.SelectNoSacrifice();
            view.ShowSacrificeList(false);
            view.PreviewSacrificeRefusal(model.ImmediateReligionChange, model.ImmediateChoiceImpetusChange, model.ImmediateGuiltAltarImpetusChange);
            view.DoneVisibility(true);
            view.DoneAllowed(true);
        }

        private void View_TakeVowSelected(object sender, EventArgs e)
        {
            // Only shows the list; no sacrifice is chosen in the model until a tier is picked.
            view.ShowSacrificeList(true);
        }

        private void View_TakeVowUnselected(object sender, EventArgs e)
        {
            view.ShowSacrificeList(false);
        }

        private void View_SacrificeCheapSelected(object sender, EventArgs e)
        {
            model.SelectCheapSacrifice();
            ShowCurrentSacrificePreview();
            view.DoneVisibility(true);
            // Done is shown but enabled only if cash covers the price. For example, a price of 30
            // with 20 cash makes IsEnoughMoney false, so Done stays disabled.
            view.DoneAllowed(model.IsEnoughMoney);
        }

        private void View_SacrificeStandardSelected(object sender, EventArgs e)
        {
            model.SelectStandardSacrifice();
            ShowCurrentSacrificePreview();
            view.DoneVisibility(true);
            view.DoneAllowed(model.IsEnoughMoney);
        }

        private void View_SacrificeExpensiveSelected(object sender, EventArgs e)
        {
            model.SelectExpensiveSacrifice();
            ShowCurrentSacrificePreview();
            view.DoneVisibility(true);
            view.DoneAllowed(model.IsEnoughMoney);
        }

        private void View_AltarSelected(object sender, EventArgs e)
        {
            // Each altar request opens a new view and a new controller and subscribes to them.
            // Done stays hidden until the altar controller reports a result.
            IAltarSelectionView altarSelectionView = view.OpenAltarSelectionView();
            AltarSelectionController altarSelectionController = altarSelectionFactory.MakeController(altarSelectionView);
            altarSelectionController.AltarDiscarded += AltarSelectionController_AltarDiscarded;
            altarSelectionController.AltarSelected += AltarSelectionController_AltarSelected;

            view.DoneVisibility(false);
        }

        private void AltarSelectionController_AltarDiscarded(object sender, EventArgs e)
        {
            // Only the view is updated; the model keeps the selection it had.
            view.UnselectAltar();
        }

        private void AltarSelectionController_AltarSelected(object sender, IAltarSelectionResult altarFinalSelection)
        {
            // Accepting an altar clears the model's guilt altar penalty, so the preview below
            // shows no guilt loss.
            model.AcceptAltar(altarFinalSelection);
            ShowCurrentSacrificePreview();
            view.DoneVisibility(true);
            view.DoneAllowed(model.IsEnoughMoney);
        }

        private void View_NothingSelected(object sender, EventArgs e)
        {
            // Resets the model's religion change, choice impetus and pending sacrifice; any guilt
            // altar penalty stays.
            model.UnselectAll();
            view.ClearPreview();
            ShowGuiltAltarPreview(); // For example if the player doesn't have enough altars, he or she will lose morale until any future vow is taken.
            view.DoneVisibility(false);
            // Done is hidden but left enabled.
            view.DoneAllowed(true);
        }

        private void View_SelectionConfirmed(object sender, EventArgs e)
        {
            // The model applies the choice first, so Completed listeners see the player's updated
            // state.
            model.ApplyFinalChoice();
            Completed?.Invoke(this, null);
        }

        private void ShowCurrentSacrificePreview()
        {
            view.PreviewSacrifice(model.ReligionGain, model.ImmediateChoiceImpetusChange, model.ImmediateGuiltAltarImpetusChange, model.SacrificeCost);
        }

        private void ShowGuiltAltarPreview()
        {
            view.PreviewGuiltAltar(model.ImmediateGuiltAltarImpetusChange);
        }
    }
}
