/*
 * Unity asset that assembles the trading controller. It builds a model from the camp storage and
 * the player's money pouch, read through the entity accessor, and passes the serialized shop and
 * misc factories on to the controller.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading
{
    public class TradingFactory : ScriptableObject
    {
        [SerializeField] private Shop.ShopFactory shopFactory;
        [SerializeField] private Misc.TradingMiscFactory miscFactory;
        [SerializeField] private EntityAccessor entityAccessor;

        public TradingController MakeController(ITradingView view, TradingCampStorage tradingCampData)
        {
            // The player accessor and its inventory must already exist here, since they are
            // dereferenced.
            TradingModel model = new TradingModel(tradingCampData, entityAccessor.GetPlayerAccessor().GetInventory().Money);

            return new TradingController(view, model, new TradingSubControllerFactorySet(shopFactory, miscFactory));
        }

        private void OnValidate()
        {
        }
    }
}
