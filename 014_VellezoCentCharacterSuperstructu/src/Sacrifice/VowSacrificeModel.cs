using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// Model of the <see cref="VowSacrificeController"/>. Takes care of accumulating player choices.
    /// </summary>
    public class VowSacrificeModel
    {
        private PlayerAccessor playerAccessor;
        private ISacrificeConfiguration settings;
        private VowConsequence immediateVowConsequence;
        private PendingSacrifice pendingSacrifice;
        private bool insufficientAltars;

        public VowSacrificeModel(PlayerAccessor playerAccessor, ISacrificeConfiguration sacrificeSettings)
        {
            this.playerAccessor = playerAccessor;
            settings = sacrificeSettings;
            int altarCount = playerAccessor.GetPreviousAltars().Altars.Count;
            int religionLevel = playerAccessor.GetTraits().Religion.GetLevel();
            // Integer division, e.g. religion 9, subtractor 1, divisor 4: (9 - 1) / 4 = 2 altars
            // are needed; holding 1 flags the shortfall.
            insufficientAltars = (religionLevel - settings.GuiltAltarSubtractor) / settings.GuiltAltarDivisor > altarCount;

            immediateVowConsequence = new VowConsequence();

            // Altars do not impact the controller until a new one is confirmed.
            EvaluateGuiltAltar(false);
        }

        public event EventHandler AltarSelectionRequested;

        public MoneyPouch PlayerMoney
        {
            get
            {
                return playerAccessor.GetInventory().Money;
            }
        }

        public Morale PlayerMorale
        {
            get
            {
                return playerAccessor.GetCharacter().NonAbilityStats.Morale;
            }
        }

        public int ImmediateChoiceImpetusChange
        {
            get
            {
                return immediateVowConsequence.ChoiceImpetusChange;
            }
        }

        public int ImmediateGuiltAltarImpetusChange
        {
            get
            {
                return immediateVowConsequence.GuiltAltarImpetusChange;
            }
        }

        public int ImmediateReligionChange
        {
            get
            {
                return immediateVowConsequence.ReligionXpChange;
            }
        }

        public int SacrificeCost
        {
            get
            {
                return pendingSacrifice == null ? 0 : pendingSacrifice.Price;
            }
        }

        public int ReligionGain
        {
            get
            {
                return pendingSacrifice == null ? 0 : pendingSacrifice.ReligionXp;
            }
        }

        public bool IsEnoughMoney
        {
            get
            {
                // With no pending sacrifice the cost is 0, so any non-negative cash counts as
                // enough.
                return PlayerMoney.Cash >= SacrificeCost;
            }
        }

        /// <summary>
        /// Applies consequences based on taking no vow. Consequences will depend on the player's religion level.
        /// </summary>
        public void SelectNoSacrifice()
        {
            int religionLevel = playerAccessor.GetTraits().Religion.GetLevel();
            // Players at or below the low religion threshold lose the "high" amount; everyone else
            // loses the base amount.
            int religionLoss = religionLevel <= settings.NoSacrificeLowReligion ? settings.NoSacrificeLossHigh : settings.NoSacrificeLossBase;

            // Negative religion levels are clamped to 0, so refusing never raises Impetus; e.g.
            // level 3 gives -3.
            immediateVowConsequence.ChoiceImpetusChange = -Mathf.Max(religionLevel, 0);
            immediateVowConsequence.ReligionXpChange = -religionLoss;

            pendingSacrifice = null;

            EvaluateGuiltAltar(false);
        }

        /// <summary>
        /// Removes all consequences.
        /// </summary>
        public void UnselectAll()
        {
            immediateVowConsequence.ReligionXpChange = 0;
            immediateVowConsequence.ChoiceImpetusChange = 0;

            pendingSacrifice = null;

            EvaluateGuiltAltar(false);
        }

        /// <summary>
        /// Applies consequences based on a cheap vow selection.
        /// </summary>
        public void SelectCheapSacrifice()
        {
            SetSacrificeSelection(settings.SacrificeCheap);

            EvaluateGuiltAltar(false);
        }

        /// <summary>
        /// Applies consequences based on a standard vow selection.
        /// </summary>
        public void SelectStandardSacrifice()
        {
            SetSacrificeSelection(settings.SacrificeStandard);

            EvaluateGuiltAltar(false);
        }

        /// <summary>
        /// Applies consequences based on an expensive vow selection.
        /// </summary>
        public void SelectExpensiveSacrifice()
        {
            SetSacrificeSelection(settings.SacrificeExpensive);

            EvaluateGuiltAltar(false);
        }

        /// <summary>
        /// Notifies the selection of an Altar of Hope.
        /// </summary>
        public void SelectAltar()
        {
            AltarSelectionRequested?.Invoke(this, null); // The controller will eventually inform of the final altar choice.
        }

        /// <summary>
        /// Notifies that the selection of an Altar of Hope is final.
        /// </summary>
        /// <param name="altarConstruction">Selection result from the <see cref="AltarSelectionController"/>.</param>
        public void AcceptAltar(IAltarSelectionResult altarConstruction)
        {
            SetSacrificeSelection(
                settings.SacrificeAltar.Id,
                altarConstruction.Price,
                altarConstruction.ReligionChange,
                altarConstruction.ImpetusBonus);

            pendingSacrifice.SetDeityIds(altarConstruction.DeityIds);

            // True resets the guilt change to 0; a later non-altar selection passes false and
            // restores the loss if altars are insufficient.
            EvaluateGuiltAltar(true); // Building new altars will always lift the Guilt Altar curse.
        }

        /// <summary>
        /// Applies consequences affecting Impetus and <see cref="PlayerAccessor"/>.
        /// </summary>
        public void ApplyFinalChoice()
        {
            // ImpetusChange is read from the consequence as a whole, which holds both the choice
            // and the guilt altar parts.
            playerAccessor.GetCharacter().NonAbilityStats.Morale.Impetus += immediateVowConsequence.ImpetusChange;
            playerAccessor.GetTraits().Religion.ModifyXp(ImmediateReligionChange);
            // A null pending sacrifice is stored when the vow was refused or nothing was selected.
            playerAccessor.SetPendingSacrifice(pendingSacrifice);
        }

        private void SetSacrificeSelection(ISacrificeCategory sacrifice)
        {
            SetSacrificeSelection(
                sacrifice.Id,
                sacrifice.Price,
                sacrifice.ReligionIncrement,
                sacrifice.ImpetusBonus);
        }

        private void SetSacrificeSelection(string sacrificeId, int price, int religionIncrement, int impetusChange)
        {
            pendingSacrifice = new PendingSacrifice(sacrificeId, price, religionIncrement);

            immediateVowConsequence.ChoiceImpetusChange = impetusChange;
            // Taking a vow costs no immediate religion; the gain is carried by the pending
            // sacrifice instead.
            immediateVowConsequence.ReligionXpChange = 0;
        }

        private void EvaluateGuiltAltar(bool buildingAltar)
        {
            // When the player is not short of altars, the guilt change is left untouched, which is
            // 0 since nothing else sets it.
            if (buildingAltar)
            {
                immediateVowConsequence.GuiltAltarImpetusChange = 0;
            }
            else if (insufficientAltars)
            {
                immediateVowConsequence.GuiltAltarImpetusChange = -settings.GuiltAltarImpetusLoss;
            }
        }
    }
}
