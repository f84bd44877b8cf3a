/*
 * Assembles one trading-misc screen from serialized assets. It builds an attribute-based price
 * applier for the player's character, the model from the configuration and rule sets, and the
 * sound-effect hook, and finally returns the controller bound to the given view. Each call creates
 * new instances, and only the FunTracker and the view come from the caller.
 */
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class TradingMiscFactory : ScriptableObject
    {
        [SerializeField]
        private TradingMiscConfiguration tradingMiscSettings;
        [SerializeField]
        private AttributePriceConfiguration attributePriceSettings;

        [Space]
        [SerializeField]
        private RankPrivilegeSet centurionRankPrivileges;
        [SerializeField]
        private StabilityModifierSet stabilityModifiers;
        [SerializeField]
        private AdditionalCostSet additionalFixedCosts;

        [Space]
        [SerializeField]
        private EntityAccessor entityAccessor;

        [Header("Audio")]
        [SerializeField]
        private AudioService audioService;
        [SerializeField]
        private AudioEvent moneySound;
        [SerializeField]
        private AudioEvent slaveFreed;

        /// <summary>
        /// The applier is given the Attributes of the player's character as found at call time,
        /// together with the attribute price settings.
        /// </summary>
        public TradingMiscController MakeTradingMisc(FunTracker funTracker, ITradingMiscView view)
        {
            AttributePriceApplier attributePriceApplier = new AttributePriceApplier(
                entityAccessor.GetPlayerAccessor().GetCharacter().Attributes, attributePriceSettings);
            TradingMiscModel tradingMiscModel = new TradingMiscModel(funTracker, attributePriceApplier, tradingMiscSettings, centurionRankPrivileges, stabilityModifiers, additionalFixedCosts, entityAccessor);
            // TradingMiscSfx receives the model, the SFX player and both sounds, and the factory
            // keeps no reference to it. It is created before the controller.
            new TradingMiscSfx(tradingMiscModel, audioService.SfxPlayer, moneySound, slaveFreed);

            return new TradingMiscController(view, tradingMiscModel);
        }

        private void OnValidate() { }
    }
}
