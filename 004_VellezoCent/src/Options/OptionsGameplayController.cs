/*
 * Connects the gameplay options panel to its model. The constructor first pushes each current
 * model value into the view, then subscribes one handler per view change event, and each handler
 * writes the new value straight into the matching model property. The model reads and writes the
 * preference wrappers directly, so a change takes effect as soon as the view raises its event. No
 * controller state is kept besides the two references.
 */
namespace Vellezo.Cent.Options
{
    public class OptionsGameplayController
    {
        private IOptionsGameplayView view;
        private OptionsGameplayModel model;

        public OptionsGameplayController(IOptionsGameplayView combatView, OptionsGameplayModel combatModel)
        {
            view = combatView;
            model = combatModel;

            // Display calls run before the subscriptions below, so any change event the view
            // raises while showing these initial values reaches no handler and is not written back
            // to the model.
            view.DisplayCombatSpeed(model.CombatSpeed);
            view.DisplayCombatHideAnimatedRolls(model.CombatHideAnimatedRolls);
            view.DisplayHideCheckRequirement(model.HideCheckRequirement);
            view.DisplayOperationShowHints(model.OperationShowHints);
            view.DisplayTradingStopConfirmBuy(model.StopConfirmBuy);
            view.DisplayTradingStopConfirmSell(model.StopConfirmSell);

            view.SpeedChanged += View_SpeedChanged;
            view.CombatHideAnimatedRollsChanged += View_CombatHideAnimatedRollsChanged;
            view.HideCheckRequirementChanged += View_HideCheckRequirementChanged;
            view.OperationShowHintsChanged += View_OperationShowHintsChanged;
            view.TradingStopConfirmBuyChanged += View_TradingStopConfirmBuyChanged;
            view.TradingStopConfirmSellChanged += View_TradingStopConfirmSellChanged;
        }

        private void View_SpeedChanged(object sender, float speed)
        {
            model.CombatSpeed = speed;
        }
        /// <summary>
        /// Each boolean handler passes the view's flag through unchanged, so the meaning of true,
        /// hide or show, is fixed by the model property it sets.
        /// </summary>
        private void View_CombatHideAnimatedRollsChanged(object sender, bool enable)
        {
            model.CombatHideAnimatedRolls = enable;
        }
        private void View_HideCheckRequirementChanged(object sender, bool enable)
        {
            model.HideCheckRequirement = enable;
        }
        private void View_OperationShowHintsChanged(object sender, bool enable)
        {
            model.OperationShowHints = enable;
        }

        private void View_TradingStopConfirmBuyChanged(object sender, bool enable)
        {
            model.StopConfirmBuy = enable;
        }

        private void View_TradingStopConfirmSellChanged(object sender, bool enable)
        {
            model.StopConfirmSell = enable;
        }
    }
}
