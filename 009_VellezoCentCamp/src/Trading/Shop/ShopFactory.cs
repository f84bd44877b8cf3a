/*
 * Assembles a working shop for a catalog and a view. It fetches the player character and builds a
 * price calculator from the player's attributes and the configured price settings. It then wraps
 * the catalog, the player's inventory and the calculator in a ShopModel, hooks the money sound to
 * that model, and returns a controller bound to the view.
 */
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    public class ShopFactory : ScriptableObject
    {

        [SerializeField]
        private ShopPriceConfiguration priceSettings;

        [SerializeField]
        private EntityAccessor entityAccessor;

        [Header("Audio")]
        [SerializeField]
        private AudioService audioService;
        [SerializeField]
        private AudioEvent moneySound;

        public ShopController MakeShop(ShopCatalog catalog, IShopView view)
        {

            var player = entityAccessor.GetPlayerAccessor().GetCharacter();

            var priceCalculator = new ShopPriceCalculator(
                new AttributePriceApplier(player.Attributes, priceSettings.AttributePriceSettings),
                priceSettings.SellPriceSettings
                );
            var model = new ShopModel(catalog, player.Inventory, priceCalculator);

            // The instance is not stored. It stays reachable through its subscription to the
            // model's TransactionCompleted event, whose delegate references it.
            new ShopSfx(model, audioService.SfxPlayer, moneySound);

            return new ShopController(view, model);
        }

        private void OnValidate() { }

    }

}
