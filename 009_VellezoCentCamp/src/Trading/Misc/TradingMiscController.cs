/*
 * Connects the miscellaneous trading view to its model. On construction it pushes morale, slave
 * count, art collection and prices to the view, sets which options the selector offers, and then
 * subscribes to selector and view events. Selecting an option asks the model for a
 * PurchasePreview, enables confirmation only if the model reports enough money for its price, and
 * prompts the view with it. Confirming performs the purchase on the model and refreshes the
 * availability and counters that purchase can change. Every confirm also redraws the morale and
 * stability display.
 */
using System;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class TradingMiscController
    {
        private ITradingMiscView view;
        private TradingMiscModel model;

        /// <summary>
        /// Display and availability are set before any handler is attached, so the first handled
        /// selection starts from a view that already shows the model's state.
        /// </summary>
        public TradingMiscController(ITradingMiscView tradingMiscView,
            TradingMiscModel tradingMiscModel)
        {
            view = tradingMiscView;
            model = tradingMiscModel;

            view.InitMorale(model.Morale, model.MoraleStability);
            RefreshSlavesCount();
            RefreshArtCollection();
            view.DisplayPriceSlave(model.GetSlavePrice());
            view.DisplayPriceLuxury(model.GetLuxuryPrice());
            view.DisplayPriceArt(model.GetArtPrice());
            view.DisplayPriceFun(model.GetFunPlayerPrice(), model.GetFunTroopPrice());

            ITransactionSelector selector = view.SelectionMaker;
            RefreshSlavesSelectionAvailability();
            selector.SetAvailableArt(model.CanBuyArt());
            selector.SetAvailableFunSelf(model.CanHaveFunPlayer());
            selector.SetAvailableFunTroop(model.CanHaveFunTroop());

            selector.SlaveBuySelected += Selector_SlaveBuySelected;
            selector.SlaveBuyConfirmed += Selector_SlaveBuyConfirmed;
            selector.SlaveResellSelected += Selector_SlaveResellSelected;
            selector.SlaveResellConfirmed += Selector_SlaveResellConfirmed;
            selector.SlaveFreeSelected += Selector_SlaveFreeSelected;
            selector.SlaveFreeConfirmed += Selector_SlaveFreeConfirmed;
            selector.LuxurySelected += Selector_LuxurySelected;
            selector.LuxuryConfirmed += Selector_LuxuryConfirmed;
            selector.ArtSelected += Selector_ArtSelected;
            selector.ArtConfirmed += Selector_ArtConfirmed;
            selector.FunSelfSelected += Selector_FunSelfSelected;
            selector.FunSelfConfirmed += Selector_FunSelfConfirmed;
            selector.FunTroopSelected += Selector_FunTroopSelected;
            selector.FunTroopConfirmed += Selector_FunTroopConfirmed;
            selector.NothingSelected += Selector_NothingSelected;

            view.PurchaseConfirmRequested += View_PurchaseConfirmRequested;
        }

        /// <summary>
        /// The preview is computed once and used both for the confirm check and the prompt, so the
        /// enabled state matches the shown cost. IndividualSlaveFixedCosts feeds the recurring-cost
        /// line.
        /// </summary>
        private void Selector_SlaveBuySelected(object sender, EventArgs e)
        {
            var consequence = model.SlaveBuyConsequence();
            RefreshConfirmAvailability(consequence);
            view.PromptSlaveBuy(consequence, model.IndividualSlaveFixedCosts);
        }
        /// <summary>
        /// Buying changes the slave count, so the buy, resell and free availability and the count
        /// label are refreshed before stability.
        /// </summary>
        private void Selector_SlaveBuyConfirmed(object sender, EventArgs e)
        {
            model.BuySlave();
            RefreshSlavesSelectionAvailability();
            RefreshSlavesCount();
            view.RefreshStability(model.Morale, model.MoraleStability);
        }
        /// <summary>
        /// Resale enables confirmation without a money check, unlike the options that go through
        /// RefreshConfirmAvailability.
        /// </summary>
        private void Selector_SlaveResellSelected(object sender, EventArgs e)
        {
            view.SetConfirmAvailability(true);
            view.PromptSlaveResell(model.GetSlaveResellPrice());
        }
        private void Selector_SlaveResellConfirmed(object sender, EventArgs e)
        {
            model.ResellSlave();
            RefreshSlavesSelectionAvailability();
            RefreshSlavesCount();
            view.RefreshStability(model.Morale, model.MoraleStability);
        }
        private void Selector_SlaveFreeSelected(object sender, EventArgs e)
        {
            var consequence = model.SlaveFreeConsequence();
            RefreshConfirmAvailability(consequence);
            view.PromptSlaveFree(consequence);
        }
        /// <summary>
        /// Besides the usual slave refreshes, freeing is the only slave action here that re-reads
        /// art availability from the model.
        /// </summary>
        private void Selector_SlaveFreeConfirmed(object sender, EventArgs e)
        {
            model.FreeSlave();
            RefreshSlavesSelectionAvailability();
            view.SelectionMaker.SetAvailableArt(model.CanBuyArt());
            RefreshSlavesCount();
            view.RefreshStability(model.Morale, model.MoraleStability);
        }

        private void Selector_LuxurySelected(object sender, EventArgs e)
        {
            var consequence = model.LuxuryConsequence();
            RefreshConfirmAvailability(consequence);
            view.PromptLuxury(consequence);
        }
        /// <summary>
        /// Luxury has no availability to refresh after purchase, so only morale and stability are
        /// redrawn.
        /// </summary>
        private void Selector_LuxuryConfirmed(object sender, EventArgs e)
        {
            model.BuyLuxury();
            view.RefreshStability(model.Morale, model.MoraleStability);
        }
        private void Selector_ArtSelected(object sender, EventArgs e)
        {
            var consequence = model.ArtConsequence();
            RefreshConfirmAvailability(consequence);
            view.PromptArt(consequence);
        }
        private void Selector_ArtConfirmed(object sender, EventArgs e)
        {
            model.BuyArt();
            RefreshArtCollection();
            view.RefreshStability(model.Morale, model.MoraleStability);
        }
        private void Selector_FunSelfSelected(object sender, EventArgs e)
        {
            var consequence = model.FunPlayerConsequence();
            RefreshConfirmAvailability(consequence);
            view.PromptFunSelf(consequence);
        }
        /// <summary>
        /// Fun availability is re-read from the model after each use, because the model decides
        /// whether further uses are allowed.
        /// </summary>
        private void Selector_FunSelfConfirmed(object sender, EventArgs e)
        {
            model.BuyFunPlayer();
            view.SelectionMaker.SetAvailableFunSelf(model.CanHaveFunPlayer());
            view.RefreshStability(model.Morale, model.MoraleStability);
        }
        private void Selector_FunTroopSelected(object sender, EventArgs e)
        {
            var consequence = model.FunTroopConsequence();
            RefreshConfirmAvailability(consequence);
            view.PromptFunTroop(consequence);
        }
        private void Selector_FunTroopConfirmed(object sender, EventArgs e)
        {
            model.BuyFunTroop();
            view.SelectionMaker.SetAvailableFunTroop(model.CanHaveFunTroop());
            view.RefreshStability(model.Morale, model.MoraleStability);
        }
        private void Selector_NothingSelected(object sender, EventArgs e)
        {
            view.StopPrompting();
        }

        /// <summary>
        /// The view only reports the request, and the confirm action itself is left to the
        /// selector's OnConfirm.
        /// </summary>
        private void View_PurchaseConfirmRequested(object sender, EventArgs e)
        {
            view.SelectionMaker.OnConfirm();
        }

        /// <summary>
        /// Only the price is checked, so a preview's stat effects never block confirmation.
        /// </summary>
        private void RefreshConfirmAvailability(PurchasePreview consequence)
        {
            view.SetConfirmAvailability(model.HasEnoughMoney(consequence.Price));
        }
        /// <summary>
        /// Resell and free share the single HasSlaves condition, while buying depends separately on
        /// CanAddMoreSlaves.
        /// </summary>
        private void RefreshSlavesSelectionAvailability()
        {
            view.SelectionMaker.SetAvailableSlaveBuy(model.CanAddMoreSlaves());
            bool thereAreSlaves = model.HasSlaves();
            view.SelectionMaker.SetAvailableSlaveResell(thereAreSlaves);
            view.SelectionMaker.SetAvailableSlaveFree(thereAreSlaves);
        }
        private void RefreshSlavesCount()
        {
            view.RefreshSlavesCount(model.SlavesCount);
        }
        private void RefreshArtCollection()
        {
            view.RefreshArtCollection(model.ArtCollectionValue);
        }

    }
}
