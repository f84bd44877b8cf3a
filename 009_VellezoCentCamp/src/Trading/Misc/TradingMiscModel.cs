/*
 * Runs the camp's Misc trades: buying, reselling and freeing slaves, buying luxury and art, and
 * paid fun for the player or for the whole troop. Each Consequence method builds a PurchasePreview
 * from configured values and the current price. FreeSlave and the luxury, art and fun purchases
 * rebuild that same preview and apply it through the player and century accessors, so what is
 * shown and what is applied come from the same code. Every previewed or charged price first goes
 * through GetAdjustedPrice. Trades raise TransactionCompleted, while freeing raises SlaveFreed
 * instead. funTracker holds the counters and flags that both the previews and the Can checks read.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Levelable;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class TradingMiscModel
    {
        public event EventHandler TransactionCompleted;
        public event EventHandler SlaveFreed;

        /// <summary>
        /// Shared usage state: UsesPlayer counts player fun purchases, and HasUsedTurnPlayer and
        /// HasUsedCampTroop are set by the two fun purchases and read by CanHaveFunPlayer and
        /// CanHaveFunTroop.
        /// </summary>
        private FunTracker funTracker;
        private AttributePriceApplier attributePriceApplier;
        private ITradingMiscConfiguration settings;
        private IRankPrivilegeSet rankPrivileges;
        private IStabilityModifierSet stabilityModifiers;
        private IAdditionalCostSet additionalCosts;
        /// <summary>
        /// Both accessors are resolved once in the constructor. Every property below calls through
        /// them again, so it returns current state rather than a cached value.
        /// </summary>
        private PlayerAccessor playerAccessor;
        private CenturyAccessor centuryAccessor;

        public Morale Morale => playerAccessor.GetCharacter().NonAbilityStats.Morale;
        public Stability MoraleStability => playerAccessor.GetMoraleStability();

        public int SlavesCount => playerAccessor.GetPersonalProperty().Slaves;
        public int IndividualSlaveFixedCosts => additionalCosts.Slaves.Cost;
        public int ArtCollectionValue => playerAccessor.GetPersonalProperty().ArtCollectionValue;

        public TradingMiscModel(FunTracker funTracker, AttributePriceApplier attributePriceApplier, ITradingMiscConfiguration settings, IRankPrivilegeSet rankPrivileges, IStabilityModifierSet stabilityModifiers, IAdditionalCostSet additionalCosts, EntityAccessor entityAccessor)
        {
            this.funTracker = funTracker;
            this.attributePriceApplier = attributePriceApplier;
            this.settings = settings;
            this.rankPrivileges = rankPrivileges;
            this.stabilityModifiers = stabilityModifiers;
            this.additionalCosts = additionalCosts;
            playerAccessor = entityAccessor.GetPlayerAccessor();
            centuryAccessor = entityAccessor.GetCenturyAccessor();
        }

        public int GetSlavePrice()
        {
            return GetAdjustedPrice(settings.Prices.Slave);
        }

        public int GetSlaveResellPrice()
        {
            return GetAdjustedPrice(settings.Prices.SlaveReselling);
        }

        public int GetLuxuryPrice()
        {
            return GetAdjustedPrice(settings.Prices.Luxury);
        }

        public int GetArtPrice()
        {
            return GetAdjustedPrice(settings.Prices.Art);
        }

        public int GetFunPlayerPrice()
        {
            return GetAdjustedPrice(settings.Prices.FunPlayer);
        }

        public int GetFunTroopPrice()
        {
            // Counts the men above TroopsForPriceMin, capped at the width of the range. With min
            // 10, max 50 and 30 remaining men, this is clamp(20, 0, 40) = 20; 5 men give 0 and 80
            // men give 40.
            int numberOfRelevantTroop = Mathf.Clamp(centuryAccessor.GetSize().RemainingMen - settings.Prices.TroopsForPriceMin, 0, settings.Prices.TroopsForPriceMax - settings.Prices.TroopsForPriceMin);
            int numberOfRelevantTroopMax = settings.Prices.TroopsForPriceMax - settings.Prices.TroopsForPriceMin;
            // Linear interpolation between the two troop prices. With FunTroopPriceMin 100 and
            // FunTroopPriceMax 300, 20 of 40 gives 0.5 * 200 + 100 = 200, which is floored to an
            // int before the adjustment is applied.
            int price = MathHelper.AccurateFloor((float)numberOfRelevantTroop / numberOfRelevantTroopMax * (settings.Prices.FunTroopPriceMax - settings.Prices.FunTroopPriceMin) + settings.Prices.FunTroopPriceMin);
            return GetAdjustedPrice(price);
        }

        public PurchasePreview SlaveBuyConsequence()
        {
            return new PurchasePreview(GetSlavePrice())
            {
                Stability = stabilityModifiers.Slaves.Modifier
            };
        }

        public PurchasePreview SlaveFreeConsequence()
        {
            // Freeing costs nothing; the preview carries only the Humanitas XP gain.
            return new PurchasePreview(0)
            {
                Humanitas = settings.SlaveFreeHumanitas
            };
        }

        public PurchasePreview LuxuryConsequence()
        {
            return new PurchasePreview(GetLuxuryPrice())
            {
                Morale = settings.LuxuryMorale,
                Discipline = settings.LuxuryDiscipline
            };
        }

        public PurchasePreview ArtConsequence()
        {
            // Morale scales with the Humanitas level, and Max stops it from going below 0. For
            // example, level 3 with multiplier 2 gives 6.
            int artMorale = Mathf.Max(playerAccessor.GetTraits().Humanitas.GetLevel() * settings.ArtHumanitasMultiplier, 0);
            return new PurchasePreview(GetArtPrice())
            {
                Morale = artMorale
            };
        }

        public PurchasePreview FunPlayerConsequence()
        {
            // UsesPlayer counts earlier purchases, so the first purchase (count 0) gets
            // FunPlayerMoraleFirst and every later one gets FunPlayerMoraleFurther.
            int moraleChange = funTracker.UsesPlayer > 0 ? settings.FunPlayerMoraleFurther : settings.FunPlayerMoraleFirst;
            PurchasePreview preview = new PurchasePreview(GetFunPlayerPrice())
            {
                Morale = moraleChange
            };
            // Penalties begin once the count of earlier uses reaches FunNonExcessiveUses. With
            // that setting at 2, the first two purchases carry none, and the third and later ones
            // add the discipline and integrity XP changes.
            if (funTracker.UsesPlayer >= settings.FunNonExcessiveUses)
            {
                preview.Discipline = settings.FunPerExcessDiscipline;
                preview.Integrity = settings.FunPerExcessIntegrity;
            }
            return preview;
        }

        public PurchasePreview FunTroopConsequence()
        {
            return new PurchasePreview(GetFunTroopPrice())
            {
                Morale = settings.FunTroopMorale,
                TroopOpinion = settings.FunTroopOpinion
            };
        }

        public void BuySlave()
        {
            // AddSlave receives the current morale stability and wage, and the current adjusted
            // price is charged afterwards. This method checks neither the slave limit nor cash
            // itself; CanAddMoreSlaves and HasEnoughMoney are separate queries.
            playerAccessor.GetPersonalProperty().AddSlave(MoraleStability, playerAccessor.GetWage());
            playerAccessor.GetInventory().Money.ChangeMoney(-GetSlavePrice());
            TransactionCompleted?.Invoke(this, null);
        }

        public void ResellSlave()
        {
            // With no slaves, nothing changes and no event is raised.
            if (playerAccessor.GetPersonalProperty().Slaves > 0)
            {
                playerAccessor.GetPersonalProperty().RemoveSlave(MoraleStability, playerAccessor.GetWage());
                playerAccessor.GetInventory().Money.ChangeMoney(GetSlaveResellPrice());
                TransactionCompleted?.Invoke(this, null);
            }
        }

        public void FreeSlave()
        {
            if (playerAccessor.GetPersonalProperty().Slaves > 0)
            {
                // Freeing pays nothing, increases the SlavesFreed tally and raises SlaveFreed
                // rather than TransactionCompleted.
                PurchasePreview preview = SlaveFreeConsequence();
                playerAccessor.GetPersonalProperty().RemoveSlave(MoraleStability, playerAccessor.GetWage());
                playerAccessor.GetPersonalProperty().SlavesFreed++;
                playerAccessor.GetTraits().Humanitas.ModifyXp(preview.Humanitas);
                SlaveFreed?.Invoke(this, null);
            }
        }

        public void BuyLuxury()
        {
            // Rebuilding the preview here keeps the applied morale, discipline XP and charge
            // identical to what LuxuryConsequence showed.
            PurchasePreview preview = LuxuryConsequence();
            playerAccessor.GetCharacter().NonAbilityStats.Morale.BasicMorale += preview.Morale;
            playerAccessor.GetSkillsLevelable().LevelableDiscipline.ModifyXp(preview.Discipline);
            playerAccessor.GetInventory().Money.ChangeMoney(-preview.Price);
            TransactionCompleted?.Invoke(this, null);
        }

        public void BuyArt()
        {
            PurchasePreview preview = ArtConsequence();
            playerAccessor.GetCharacter().NonAbilityStats.Morale.BasicMorale += preview.Morale;
            // The collection value grows by the configured art price, not by the adjusted price
            // charged below.
            playerAccessor.GetPersonalProperty().ArtCollectionValue += settings.Prices.Art;
            playerAccessor.GetInventory().Money.ChangeMoney(-preview.Price);
            TransactionCompleted?.Invoke(this, null);
        }

        public void BuyFunPlayer()
        {
            // The preview is built before UsesPlayer is incremented, so this purchase is judged by
            // the count of earlier ones. Moving the increment above this line would apply the
            // further-morale value and the excess penalties one purchase early.
            PurchasePreview preview = FunPlayerConsequence();
            playerAccessor.GetCharacter().NonAbilityStats.Morale.BasicMorale += preview.Morale;
            playerAccessor.GetSkillsLevelable().LevelableDiscipline.ModifyXp(preview.Discipline);
            playerAccessor.GetTraits().Integrity.ModifyXp(preview.Integrity);
            funTracker.UsesPlayer++;
            // This flag blocks more player fun through CanHaveFunPlayer, while UsesPlayer keeps
            // counting for the morale and penalty thresholds.
            funTracker.HasUsedTurnPlayer = true;
            playerAccessor.GetInventory().Money.ChangeMoney(-preview.Price);
            TransactionCompleted?.Invoke(this, null);
        }

        public void BuyFunTroop()
        {
            PurchasePreview preview = FunTroopConsequence();
            // The same morale change goes to the unit's own morale and to each character in the
            // century.
            centuryAccessor.GetUnit().Morale.BasicMorale += preview.Morale;
            foreach (var man in centuryAccessor.GetCenturyPeople().GetAllCharacters())
            {
                man.NonAbilityStats.Morale.BasicMorale += preview.Morale;
            }
            playerAccessor.GetOpinions().Troop.ModifyXp(preview.TroopOpinion);
            // Within this class, only this method sets the flag that CanHaveFunTroop reads.
            funTracker.HasUsedCampTroop = true;
            playerAccessor.GetInventory().Money.ChangeMoney(-preview.Price);
            TransactionCompleted?.Invoke(this, null);
        }

        public bool CanAddMoreSlaves()
        {
            // A rank with no privilege entry gets a limit of 0, so no slaves can be added.
            RankPrivilege privilege = rankPrivileges.GetById(playerAccessor.GetRank().Id); ;
            int maxSlaves = (privilege != null) ? privilege.MaxSlaves : 0;
            return SlavesCount < maxSlaves;
        }

        public bool HasSlaves()
        {
            return SlavesCount > 0;
        }

        public bool CanBuyArt()
        {
            // Matches ArtConsequence: at Humanitas level 0 or below, the art morale would be
            // clamped to 0.
            return playerAccessor.GetTraits().Humanitas.GetLevel() > 0;
        }

        public bool CanHaveFunPlayer()
        {
            return !funTracker.HasUsedTurnPlayer;
        }

        public bool CanHaveFunTroop()
        {
            return !funTracker.HasUsedCampTroop;
        }

        public bool HasEnoughMoney(int price)
        {
            // Cash equal to the price is enough.
            return playerAccessor.GetInventory().Money.Cash >= price;
        }

        private int GetAdjustedPrice(int originalPrice)
        {
            return attributePriceApplier.GetInfluencedPrice(originalPrice);
        }
    }
}
