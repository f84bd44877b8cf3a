/*
 * Exposes game-state changes to Dialogue System Lua scripts. On enable it registers dozens of
 * named functions that conversation scripts can call, and on disable it removes the same names.
 * Most functions act on one of three targets: the dialogue's lead character from the
 * main-characters storage, the player, or the century unit and each of its people, all reached
 * through the entity accessor. Lua numbers arrive as doubles and are turned into integers through
 * LuaUtils before they reach any stat. After a change, most functions build a text through the
 * alteration output composer and queue it in the notice buffer, so one call can queue several
 * notices in a fixed order. Every health loss goes through one path that checks for a knockout,
 * gives back suspended equipment, hands the lead to the KO handler and has the main characters
 * cleared.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.RangedHit;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Management;
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Database;
using Vellezo.Cent.Items.Weapons;
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;
using IHealth = Vellezo.Cent.Characters.NonAbilities.IHealth;
using Localization = Vellezo.Cent.Localization;
using Object = UnityEngine.Object;
using PlayerAccessor = Vellezo.Cent.CharacterSuperstructure.Entities.Accessors.PlayerAccessor;
using CenturyAccessor = Vellezo.Cent.CharacterSuperstructure.Entities.Accessors.CenturyAccessor;
using Stress = Vellezo.Cent.Characters.NonAbilities.Stress;
using Vellezo.Cent.Characters.Anatomy;
using PixelCrushers.DialogueSystem;
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{

    // in this project to have a reference to DSU
    public class LuaEntities : MonoBehaviour
    {
        /// <summary>
        /// Gives access to the player and century accessors. Every player, century and legionary
        /// lookup below goes through it, either directly or via GetPlayerAccessor and
        /// GetCenturyAccessor.
        /// </summary>
        [SerializeField]
        private EntityAccessor entityLayer;
        /// <summary>
        /// Holds Lead, the character the current dialogue acts on. Nearly every single-character
        /// function reads Lead again on each call, so it must be set before a script calls them.
        /// </summary>
        [SerializeField]
        private MainCharactersStorage mainCharactersStorage;
        /// <summary>
        /// Used only in CheckLeadIsAlive after a knockout, where it is called after every other use
        /// of Lead.
        /// </summary>
        [SerializeField]
        private DelayedMainCharactersClearer mainCharactersClearer;
        /// <summary>
        /// Keeps suspended equipment and lost-shield records keyed by character id, and handles the
        /// century's typical equipment. It is also consulted on knockout so that suspended gear is
        /// given back.
        /// </summary>
        [SerializeField]
        private EqSuspensionTracker eqSuspensionTracker;

        // Combat
        [Space]
        [SerializeField]
        private HitByRangedFactory hitByRangedFactory;
        /// <summary>
        /// Turns a HitByRangedResult into the plain text that RangedHit queues. The factory above
        /// supplies a new HitByRanged for each call.
        /// </summary>
        [SerializeField]
        private HitByRangedOutput hitByRangedOutput;

        // Traits
        [Space]
        [SerializeField]
        private TraitConfiguration traitSettings;

        // Items
        [Space]
        [SerializeField]
        private ItemFactory itemFactory;
        /// <summary>
        /// Item definitions are looked up here by id and then built into inventory instances by the
        /// item factory above, in GiveWeapon and GiveArmor.
        /// </summary>
        [SerializeField]
        private ItemDatabase itemDB;

        // Other
        [Space]
        [SerializeField]
        private AlterationOutputComposer outputComposer;
        /// <summary>
        /// Collects the texts built by the output composer. Each function here adds to it only
        /// through AddPostNotice and never reads it back.
        /// </summary>
        [SerializeField]
        private NoticeBuffer noticeBuffer;
        /// <summary>
        /// Receives the knocked-out lead together with the final flag saying whether the
        /// conversation should close.
        /// </summary>
        [Space]
        [SerializeField]
        private InDialogueKoHandler koHandler;

        /// <summary>
        /// Binds each Lua name to a method on this instance. The lambdas only let
        /// SymbolExtensions.GetMethodInfo pick the method, so their placeholder arguments are never
        /// used at run time. Lua names often differ from method names: for example, Fatigue maps to
        /// AlterFatigue and Loot maps to GetLootShare. Every name added here also needs a matching
        /// removal in OnDisable.
        /// </summary>
        private void OnEnable()
        {
            // Numeric parameters are double because Lua numbers reach C# as doubles. Each method
            // converts its own arguments.
            Lua.RegisterFunction("HealthDamage", this, SymbolExtensions.GetMethodInfo(() => HealthDamage(0, string.Empty, false)));
            Lua.RegisterFunction("InstaKo", this, SymbolExtensions.GetMethodInfo(() => InstaKo(string.Empty, false)));
            Lua.RegisterFunction("RangedHit", this, SymbolExtensions.GetMethodInfo(() => RangedHit(string.Empty, 0, 0, 0, false, string.Empty, false)));
            Lua.RegisterFunction("HealBeforeBattle", this, SymbolExtensions.GetMethodInfo(() => HealBeforeBattle()));
            Lua.RegisterFunction("HealAfterBattle", this, SymbolExtensions.GetMethodInfo(() => HealBeforeBattle()));
            Lua.RegisterFunction("Heal", this, SymbolExtensions.GetMethodInfo(() => Heal(0)));
            Lua.RegisterFunction("TotalRest", this, SymbolExtensions.GetMethodInfo(() => TotalRest()));
            Lua.RegisterFunction("TotalRestSilent", this, SymbolExtensions.GetMethodInfo(() => TotalRestSilent()));
            Lua.RegisterFunction("MediumRest", this, SymbolExtensions.GetMethodInfo(() => MediumRest()));
            Lua.RegisterFunction("BriefRest", this, SymbolExtensions.GetMethodInfo(() => BriefRest()));
            Lua.RegisterFunction("ModifyLT", this, SymbolExtensions.GetMethodInfo(() => ModifyLongTermFatigue(0)));
            Lua.RegisterFunction("ModifyLTLead", this, SymbolExtensions.GetMethodInfo(() => ModifyLongTermFatigueLead(0)));
            Lua.RegisterFunction("Fatigue", this, SymbolExtensions.GetMethodInfo(() => AlterFatigue(0)));
            Lua.RegisterFunction("FatigueCentury", this, SymbolExtensions.GetMethodInfo(() => AlterFatigueCentury(0)));
            Lua.RegisterFunction("FatigueCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterFatigueCenturyExclusive(0)));
            Lua.RegisterFunction("Morale", this, SymbolExtensions.GetMethodInfo(() => AlterMorale(0)));
            Lua.RegisterFunction("MoraleCentury", this, SymbolExtensions.GetMethodInfo(() => AlterMoraleCentury(0)));
            Lua.RegisterFunction("MoraleCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterMoraleCenturyExclusive(0)));
            Lua.RegisterFunction("Impetus", this, SymbolExtensions.GetMethodInfo(() => AlterImpetus(0)));
            Lua.RegisterFunction("ImpetusCentury", this, SymbolExtensions.GetMethodInfo(() => AlterImpetusCentury(0)));
            Lua.RegisterFunction("ImpetusCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterImpetusCenturyExclusive(0)));
            Lua.RegisterFunction("ConvertImpetus", this, SymbolExtensions.GetMethodInfo(() => ConvertImpetus()));
            Lua.RegisterFunction("Stress", this, SymbolExtensions.GetMethodInfo(() => AlterStress(0)));
            Lua.RegisterFunction("StressCentury", this, SymbolExtensions.GetMethodInfo(() => AlterStressCentury(0)));
            Lua.RegisterFunction("StressCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterStressCenturyExclusive(0)));
            Lua.RegisterFunction("Discipline", this, SymbolExtensions.GetMethodInfo(() => AlterDiscipline(0)));
            Lua.RegisterFunction("DisciplineCentury", this, SymbolExtensions.GetMethodInfo(() => AlterDisciplineCentury(0)));
            Lua.RegisterFunction("DisciplineCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterDisciplineCenturyExclusive(0)));
            Lua.RegisterFunction("ArtilleryCentury", this, SymbolExtensions.GetMethodInfo(() => AlterArtilleryCentury(0)));
            // PotentialDisciplineCentury takes a signed amount, while the Incr variant registered
            // next always passes 1.
            Lua.RegisterFunction
                ("PotentialDisciplineCentury", this, SymbolExtensions.GetMethodInfo(() => PotentialAlterDisciplineCentury(0)));
            Lua.RegisterFunction("PotentialIncrDisciplineCentury", this, SymbolExtensions.GetMethodInfo(() => PotentialIncrDisciplineCentury()));
            Lua.RegisterFunction("PotentialIncrEngineering", this, SymbolExtensions.GetMethodInfo(() => PotentialIncrEngineering()));
            Lua.RegisterFunction("PotentialIncrArtillery", this, SymbolExtensions.GetMethodInfo(() => PotentialIncrArtillery()));
            Lua.RegisterFunction("Endurance", this, SymbolExtensions.GetMethodInfo(() => AlterEndurance(0)));
            Lua.RegisterFunction("EnduranceCentury", this, SymbolExtensions.GetMethodInfo(() => AlterEnduranceCentury(0)));
            Lua.RegisterFunction("EnduranceCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterEnduranceCenturyExclusive(0)));
            Lua.RegisterFunction("BaseIncrCharisma", this, SymbolExtensions.GetMethodInfo(() => BaseIncrCharisma()));
            Lua.RegisterFunction("Valor", this, SymbolExtensions.GetMethodInfo(() => AlterValor(0)));
            Lua.RegisterFunction("ValorByJavelin", this, SymbolExtensions.GetMethodInfo(() => ValorByJavelin(0, 0, 0, false)));
            Lua.RegisterFunction("Humanitas", this, SymbolExtensions.GetMethodInfo(() => AlterHumanitas(0)));
            Lua.RegisterFunction("Integrity", this, SymbolExtensions.GetMethodInfo(() => AlterIntegrity(0)));
            Lua.RegisterFunction("Religion", this, SymbolExtensions.GetMethodInfo(() => AlterReligion(0)));
            Lua.RegisterFunction("StainIntegrity", this, SymbolExtensions.GetMethodInfo(() => StainIntegrity()));
            Lua.RegisterFunction("OpinionTroop", this, SymbolExtensions.GetMethodInfo(() => AlterOpinionTroop(0)));
            Lua.RegisterFunction("OpinionCaesar", this, SymbolExtensions.GetMethodInfo(() => AlterOpinionCaesar(0)));
            Lua.RegisterFunction("KoTroop", this, SymbolExtensions.GetMethodInfo(() => KoTroop()));
            Lua.RegisterFunction("KoTroops", this, SymbolExtensions.GetMethodInfo(() => KoTroops(0)));
            Lua.RegisterFunction("Money", this, SymbolExtensions.GetMethodInfo(() => AlterMoney(0)));
            Lua.RegisterFunction("Loot", this, SymbolExtensions.GetMethodInfo(() => GetLootShare(0)));
            Lua.RegisterFunction("SuspendEq", this, SymbolExtensions.GetMethodInfo(() => SuspendEq()));
            Lua.RegisterFunction("RestoreEq", this, SymbolExtensions.GetMethodInfo(() => RestoreEq()));
            Lua.RegisterFunction("LoseShield", this, SymbolExtensions.GetMethodInfo(() => LoseShield()));
            Lua.RegisterFunction("RestoreShield", this, SymbolExtensions.GetMethodInfo(() => RestoreShield()));
            Lua.RegisterFunction("ForgetLostShield", this, SymbolExtensions.GetMethodInfo(() => ForgetLostShield()));
            Lua.RegisterFunction("IsShieldLost", this, SymbolExtensions.GetMethodInfo(() => IsShieldLost()));
            Lua.RegisterFunction("SuspendEqCentury", this, SymbolExtensions.GetMethodInfo(() => SuspendEqCentury()));
            Lua.RegisterFunction("RestoreEqCentury", this, SymbolExtensions.GetMethodInfo(() => RestoreEqCentury()));
            Lua.RegisterFunction("GiveWeapon", this, SymbolExtensions.GetMethodInfo(() => GiveWeapon(string.Empty)));
            Lua.RegisterFunction("GiveArmor", this, SymbolExtensions.GetMethodInfo(() => GiveArmor(string.Empty)));
        }

        /// <summary>
        /// Mirrors OnEnable name for name. A function added there needs its own line here, or that
        /// name is never removed when this component is disabled.
        /// </summary>
        private void OnDisable()
        {
            Lua.UnregisterFunction("HealthDamage");
            Lua.UnregisterFunction("InstaKo");
            Lua.UnregisterFunction("RangedHit");
            Lua.UnregisterFunction("HealBeforeBattle");
            Lua.UnregisterFunction("HealAfterBattle");
            Lua.UnregisterFunction("Heal");
            Lua.UnregisterFunction("TotalRest");
            Lua.UnregisterFunction("TotalRestSilent");
            Lua.UnregisterFunction("MediumRest");
            Lua.UnregisterFunction("BriefRest");
            Lua.UnregisterFunction("ModifyLT");
            Lua.UnregisterFunction("ModifyLTLead");
            Lua.UnregisterFunction("Fatigue");
            Lua.UnregisterFunction("FatigueCentury");
            Lua.UnregisterFunction("FatigueCenturyOnly");
            Lua.UnregisterFunction("Morale");
            Lua.UnregisterFunction("MoraleCentury");
            Lua.UnregisterFunction("MoraleCenturyOnly");
            Lua.UnregisterFunction("Impetus");
            Lua.UnregisterFunction("ImpetusCentury");
            Lua.UnregisterFunction("ImpetusCenturyOnly");
            Lua.UnregisterFunction("ConvertImpetus");
            Lua.UnregisterFunction("Stress");
            Lua.UnregisterFunction("StressCentury");
            Lua.UnregisterFunction("StressCenturyOnly");
            Lua.UnregisterFunction("Discipline");
            Lua.UnregisterFunction("DisciplineCentury");
            Lua.UnregisterFunction("DisciplineCenturyOnly");
            Lua.UnregisterFunction("ArtilleryCentury");
            Lua.UnregisterFunction("PotentialDisciplineCentury");
            Lua.UnregisterFunction("PotentialIncrDisciplineCentury");
            Lua.UnregisterFunction("PotentialIncrEngineering");
            Lua.UnregisterFunction("PotentialIncrArtillery");
            Lua.UnregisterFunction("Endurance");
            Lua.UnregisterFunction("EnduranceCentury");
            Lua.UnregisterFunction("EnduranceCenturyOnly");
            Lua.UnregisterFunction("BaseIncrCharisma");
            Lua.UnregisterFunction("Valor");
            Lua.UnregisterFunction("ValorByJavelin");
            Lua.UnregisterFunction("Humanitas");
            Lua.UnregisterFunction("Integrity");
            Lua.UnregisterFunction("Religion");
            Lua.UnregisterFunction("StainIntegrity");
            Lua.UnregisterFunction("OpinionTroop");
            Lua.UnregisterFunction("OpinionCaesar");
            Lua.UnregisterFunction("KoTroop");
            Lua.UnregisterFunction("KoTroops");
            Lua.UnregisterFunction("Money");
            Lua.UnregisterFunction("Loot");
            Lua.UnregisterFunction("SuspendEq");
            Lua.UnregisterFunction("RestoreEq");
            Lua.UnregisterFunction("LoseShield");
            Lua.UnregisterFunction("RestoreShield");
            Lua.UnregisterFunction("ForgetLostShield");
            Lua.UnregisterFunction("IsShieldLost");
            Lua.UnregisterFunction("SuspendEqCentury");
            Lua.UnregisterFunction("RestoreEqCentury");
            Lua.UnregisterFunction("GiveWeapon");
            Lua.UnregisterFunction("GiveArmor");
        }

        /// <summary>
        /// Health loss on the lead, with the amount printed as a notice. It returns true when the
        /// lead is no longer alive afterwards, which a script can branch on.
        /// </summary>
        private bool HealthDamage(double healthLoss, string locKeyCause, bool closeDialogueOnKo)
        {
            return ApplyHealthDamage(LuaUtils.IntegerValue(healthLoss), locKeyCause, true, closeDialogueOnKo);
        }

        /// <summary>
        /// Removes as much health as the lead's maximum and prints no amount notice. Whether the
        /// lead is knocked out is still read from IsAlive afterwards, so any KO notice comes from
        /// the shared path.
        /// </summary>
        private bool InstaKo(string locKeyCause, bool closeDialogueOnKo)
        {
            int maxHealth = mainCharactersStorage.Lead.NonAbilityStats.Health.MaxHealth;
            return ApplyHealthDamage(maxHealth, locKeyCause, false, closeDialogueOnKo);
        }

        /// <summary>
        /// Every health loss here goes through this method. A lead who is already down is left
        /// untouched and the method just returns true. Otherwise the health is lowered, and the
        /// optional amount notice is queued before the KO check so that it comes before any KO
        /// notice. The result is read only after CheckLeadIsAlive has run.
        /// </summary>
        private bool ApplyHealthDamage(int healthLoss, string locKeyCause, bool printLossMessage, bool closeDialogueOnKo)
        {
            IHealth health = mainCharactersStorage.Lead.NonAbilityStats.Health;
            if (health.IsAlive)
            {
                // The key is wrapped in a LocalizableText and is not resolved to text here.
                IHealthLossCause cause = new HealthLossCauseLocalizable(new Cent.Localization.LocalizableText(locKeyCause));
                health.LoseHealth(healthLoss, cause);
                if (printLossMessage)
                {
                    string notice = outputComposer.HealthDamageMessage(GetLeadName(), healthLoss);
                    noticeBuffer.AddPostNotice(notice);
                }
                // Runs only when the lead was alive before this loss. KO handling therefore
                // happens once, on the call that brings the lead down, and not again on later
                // calls.
                CheckLeadIsAlive(closeDialogueOnKo);
            }
            // Example: a lead alive both before and after the loss returns false. A lead knocked
            // out by this loss, or already down beforehand, returns true.
            return !health.IsAlive;
        }

        /// <summary>
        /// Resolves one ranged attack on the lead in this order. First a body part is chosen from
        /// the attacker's skill, then the hit is computed and its description queued. Next any
        /// fatigue damage is applied, and finally the armor-reduced effective damage goes through
        /// the shared health path without a separate amount notice. The return is true when the
        /// lead is down after the hit.
        /// </summary>
        private bool RangedHit(string rangedWpnId, double attackerSkill, double attackerStrength, double distance, bool excludeLowerBody, string locKeyKoCause, bool closeDialogueOnKo)
        {
            int skill = LuaUtils.IntegerValue(attackerSkill);

            HitByRanged hit = hitByRangedFactory.MakeHitByRanged();
            Character target = mainCharactersStorage.Lead;
            // excludeLowerBody only affects which part is chosen; Hit then receives the part
            // already picked.
            IBodyPart bodyPart = hit.SelectBodyPart(mainCharactersStorage.Lead, skill, excludeLowerBody);
            HitByRangedResult hitResult = hit.Hit(target, bodyPart, rangedWpnId, skill, LuaUtils.IntegerValue(attackerStrength), LuaUtils.IntegerValue(distance));

            // The hit description is queued before the health damage, so any KO notice comes after
            // it.
            string notice = outputComposer.PrepareExistingMessage(hitByRangedOutput.GetPlainText(hitResult));
            noticeBuffer.AddPostNotice(notice);

            // Only positive fatigue damage is applied. Zero or negative values leave short-term
            // fatigue as it is.
            if (hitResult.FatigueDamage > 0)
            {
                target.NonAbilityStats.Fatigue.ModifyShortTermFatigue(hitResult.FatigueDamage);
            }

            // An effective damage of zero still goes through this call, which still runs the KO
            // check if the lead was alive.
            return ApplyHealthDamage(hitResult.ArmorReducedDamage.EffectiveDamage, locKeyKoCause, false, closeDialogueOnKo);
        }

        /// <summary>
        /// Heals with a fixed fraction of 0.5 for the player and century people, by way of Heal.
        /// </summary>
        private void HealBeforeBattle()
        {
            Heal(recoveryFraction: 0.5f);
        }

        /// <summary>
        /// Recovers a fraction of health for the player and every century person, skipping anyone
        /// who is not wounded. One partial-heal notice is queued only if at least one character was
        /// healed. The fraction arrives as a Lua double and is converted to float for each
        /// character.
        /// </summary>
        private void Heal(double recoveryFraction)
        {
            bool TryRecoverHealth(Character character)
            {
                IHealth health = character.NonAbilityStats.Health;
                if (!health.IsWounded)
                {
                    return false;
                }
                health.RecoverHealth(LuaUtils.FloatValue(recoveryFraction));
                return true;
            }

            bool isHealedParty = TryRecoverHealth(GetPlayerAccessor().GetCharacter());
            foreach (Character character in GetAllCenturyPeople())
            {
                // The non-short-circuit |= calls TryRecoverHealth for every character, even after
                // one has returned true. With || instead, healing would stop after the first
                // wounded character.
                isHealedParty |= TryRecoverHealth(character);
            }

            // No notice is queued when nobody was wounded, for example right after a full heal.
            if (isHealedParty)
            {
                string notice = outputComposer.PartialHeal();
                noticeBuffer.AddPostNotice(notice);
            }
        }

        /// <summary>
        /// Applies the long-term rest and then announces it. TotalRestSilent does the same without
        /// the notice.
        /// </summary>
        private void TotalRest()
        {
            TotalRestApplier();
            string notice = outputComposer.LongTermRest();
            noticeBuffer.AddPostNotice(notice);
        }

        private void TotalRestSilent()
        {
            TotalRestApplier();
        }

        /// <summary>
        /// Order: the player, then each century person, then the century unit's own fatigue. The
        /// per-character step reuses the static ApplyLongTermRest at the end of the class.
        /// </summary>
        private void TotalRestApplier()
        {
            ApplyLongTermRest(GetPlayerAccessor().GetCharacter());
            foreach (Character character in GetAllCenturyPeople())
            {
                ApplyLongTermRest(character);
            }
            GetCenturyAccessor().GetUnit().Fatigue.ApplyLongTermRest();
        }

        /// <summary>
        /// Same three-step pattern as TotalRestApplier, using medium-term rest and the static
        /// ApplyMediumTermRest. It queues no notice.
        /// </summary>
        private void MediumRest()
        {
            ApplyMediumTermRest(GetPlayerAccessor().GetCharacter());
            foreach (Character character in GetAllCenturyPeople())
            {
                ApplyMediumTermRest(character);
            }
            GetCenturyAccessor().GetUnit().Fatigue.ApplyMediumTermRest();
        }

        /// <summary>
        /// Brief-rest counterpart of the same pattern: player, each century person, then the unit.
        /// It queues no notice.
        /// </summary>
        private void BriefRest()
        {
            void ApplyBriefTermRest(Character character)
            {
                character.NonAbilityStats.Fatigue.ApplyBriefRest();
            }
            ApplyBriefTermRest(GetPlayerAccessor().GetCharacter());
            foreach (Character character in GetAllCenturyPeople())
            {
                ApplyBriefTermRest(character);
            }
            GetCenturyAccessor().GetUnit().Fatigue.ApplyBriefRest();
        }

        /// <summary>
        /// Converts the amount once, then applies the same signed long-term change to the player,
        /// each century person and the century unit. No notice is queued.
        /// </summary>
        private void ModifyLongTermFatigue(double alteration)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            void ApplyChangeLT(Character character)
            {
                character.NonAbilityStats.Fatigue.ModifyLongTermFatigue(convertedAlteration);
            }

            ApplyChangeLT(GetPlayerAccessor().GetCharacter());
            foreach (Character character in GetAllCenturyPeople())
            {
                ApplyChangeLT(character);
            }
            GetCenturyAccessor().GetUnit().Fatigue.ModifyLongTermFatigue(convertedAlteration);
        }

        /// <summary>
        /// Lead-only counterpart. The player and the century are affected only if one of them is
        /// the lead.
        /// </summary>
        private void ModifyLongTermFatigueLead(double alteration)
        {
            Character lead = mainCharactersStorage.Lead;
            lead.NonAbilityStats.Fatigue.ModifyLongTermFatigue(LuaUtils.IntegerValue(alteration));
        }

        /// <summary>
        /// Short-term fatigue change for the lead only, with no notice.
        /// </summary>
        private void AlterFatigue(double alteration)
        {
            Character lead = mainCharactersStorage.Lead;
            lead.NonAbilityStats.Fatigue.ModifyShortTermFatigue(LuaUtils.IntegerValue(alteration));
        }

        /// <summary>
        /// Changes the unit's short-term fatigue through the exclusive variant, then applies the
        /// same amount to each century person. Unlike morale or impetus, no notice is queued.
        /// </summary>
        private void AlterFatigueCentury(double alteration)
        {
            AlterFatigueCenturyExclusive(alteration);
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            foreach (Character character in GetAllCenturyPeople())
            {
                character.NonAbilityStats.Fatigue.ModifyShortTermFatigue(convertedAlteration);
            }
        }

        /// <summary>
        /// Touches only the century unit's fatigue, not the people in it.
        /// </summary>
        private void AlterFatigueCenturyExclusive(double alteration)
        {
            GetCenturyAccessor().GetUnit().Fatigue.ModifyShortTermFatigue(LuaUtils.IntegerValue(alteration));
        }

        /// <summary>
        /// Adds the converted amount to the lead's basic morale and queues a notice naming the
        /// lead.
        /// </summary>
        private void AlterMorale(double alteration)
        {
            mainCharactersStorage.Lead.NonAbilityStats.Morale.BasicMorale += LuaUtils.IntegerValue(alteration);
            ComposeOutputMorale(alteration, GetLeadName());
        }

        /// <summary>
        /// Notice order: the century notice from the exclusive variant comes first, then the people
        /// are changed, then one general notice that the century and its people were affected.
        /// </summary>
        private void AlterMoraleCentury(double alteration)
        {
            AlterMoraleCenturyExclusive(alteration);
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            foreach (Character character in GetAllCenturyPeople())
            {
                character.NonAbilityStats.Morale.BasicMorale += convertedAlteration;
            }
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Changes the unit's basic morale and queues a notice with the short century name. The
        /// century-wide variant calls this first.
        /// </summary>
        private void AlterMoraleCenturyExclusive(double alteration)
        {
            GetCenturyAccessor().GetUnit().Morale.BasicMorale += LuaUtils.IntegerValue(alteration);
            ComposeOutputMorale(alteration, GetCenturyName());
        }

        /// <summary>
        /// Same as AlterMorale but for the lead's impetus.
        /// </summary>
        private void AlterImpetus(double alteration)
        {
            mainCharactersStorage.Lead.NonAbilityStats.Morale.Impetus += LuaUtils.IntegerValue(alteration);
            ComposeOutputImpetus(alteration, GetLeadName());
        }

        /// <summary>
        /// Same order of changes and notices as AlterMoraleCentury, applied to impetus.
        /// </summary>
        private void AlterImpetusCentury(double alteration)
        {
            AlterImpetusCenturyExclusive(alteration);
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            foreach (Character character in GetAllCenturyPeople())
            {
                character.NonAbilityStats.Morale.Impetus += convertedAlteration;
            }
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Changes the unit's impetus and queues a notice with the century name.
        /// </summary>
        private void AlterImpetusCenturyExclusive(double alteration)
        {
            GetCenturyAccessor().GetUnit().Morale.Impetus += LuaUtils.IntegerValue(alteration);
            ComposeOutputImpetus(alteration, GetCenturyName());
        }

        /// <summary>
        /// Asks the player, each century person and the century unit to convert their impetus, then
        /// queues one notice. The number passed to the composer is fixed and does not depend on any
        /// amount converted.
        /// </summary>
        private void ConvertImpetus()
        {
            void Convert(Character character)
            {
                character.NonAbilityStats.Morale.ConvertImpetus();
            }
            Convert(GetPlayerAccessor().GetCharacter());
            foreach (Character character in GetAllCenturyPeople())
            {
                Convert(character);
            }
            GetCenturyAccessor().GetUnit().Morale.ConvertImpetus();

            string notice = outputComposer.ConvertImpetus(4);
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// Wrappers like this one bind the message builder, so callers pass only the amount and the
        /// name.
        /// </summary>
        private void ComposeOutputMorale(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.MoraleAlterationMessage);
        }

        private void ComposeOutputImpetus(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.ImpetusAlterationMessage);
        }

        /// <summary>
        /// Stress lives in separate trackers. The player's tracker comes from the player accessor;
        /// for any other lead it belongs to the legionary found by id among the century people.
        /// </summary>
        private void AlterStress(double alteration)
        {
            long id = mainCharactersStorage.Lead.Id;
            Stress toAlter;
            if (entityLayer.GetPlayerAccessor().IsPlayer(id))
            {
                toAlter = entityLayer.GetPlayerAccessor().GetStressTracker();
            }
            else
            {
                // The lead's id, not the Character object, is used to find the legionary that owns
                // the stress tracker.
                entityLayer.GetCenturyAccessor().GetCenturyPeople().TryGetById(id, out Legionary legionary);
                toAlter = legionary.StressTracker;
            }

            // The change goes through the CurrentStress setter, so any range checks live in
            // Stress, not here.
            toAlter.CurrentStress += LuaUtils.IntegerValue(alteration);
            ComposeOutputStress(alteration, GetLeadName());
        }

        /// <summary>
        /// Iterates legionaries instead of plain characters because StressTracker is reached
        /// through Legionary. The notice order matches the morale variant.
        /// </summary>
        private void AlterStressCentury(double alteration)
        {
            AlterStressCenturyExclusive(alteration);
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            foreach (Legionary character in GetAllCenturyPeopleAsLegionaries())
            {
                character.StressTracker.CurrentStress += convertedAlteration;
            }
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// The century has its own stress tracker, reached through the accessor rather than through
        /// the unit.
        /// </summary>
        private void AlterStressCenturyExclusive(double alteration)
        {
            GetCenturyAccessor().GetStressTracker().CurrentStress += LuaUtils.IntegerValue(alteration);
            ComposeOutputStress(alteration, GetCenturyName());
        }

        private void ComposeOutputStress(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.StressAlterationMessage);
        }

        /// <summary>
        /// Adds discipline experience to the lead. The delegate picks which skill to change out of
        /// the lead's levelable skill set, which lets AlterSkill serve any skill.
        /// </summary>
        private void AlterDiscipline(double alteration)
        {
            AlterSkill(LuaUtils.IntegerValue(alteration), delegate (ISkillSetLevelable skills)
            { return skills.LevelableDiscipline; }, outputComposer.DisciplineAlterationMessage);
        }

        /// <summary>
        /// Century discipline changes first, with its notice; then each legionary's discipline
        /// experience changes; then the shared inclusion notice is queued.
        /// </summary>
        private void AlterDisciplineCentury(double alteration)
        {
            AlterDisciplineCenturyExclusive(alteration);
            AlterSkillCenturyPeople(alteration, delegate (ISkillSetLevelable skills)
            { return skills.LevelableDiscipline; });
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Adds experience only to the century unit's discipline and queues the century-named
        /// notice.
        /// </summary>
        private void AlterDisciplineCenturyExclusive(double alteration)
        {
            GetCenturyAccessor().GetSkillsLevelable().LevelableDiscipline.ModifyXp(LuaUtils.IntegerValue(alteration));
            ComposeOutputDiscipline(alteration, GetCenturyName());
        }

        /// <summary>
        /// Binds the discipline message to the shared notice builder.
        /// </summary>
        private void ComposeOutputDiscipline(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.DisciplineAlterationMessage);
        }

        /// <summary>
        /// Artillery is taken from the century-specific skill set, so only the unit changes and no
        /// inclusion notice is queued.
        /// </summary>
        private void AlterArtilleryCentury(double alteration)
        {
            GetCenturyAccessor().GetCenturySpecificSkillsLevelable().LevelableArtillery.ModifyXp(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, GetCenturyName(), outputComposer.ArtilleryAlterationMessage);
        }

        /// <summary>
        /// Shortcut that passes 1 to the signed version.
        /// </summary>
        private void PotentialIncrDisciplineCentury()
        {
            PotentialAlterDisciplineCentury(1);
        }

        /// <summary>
        /// Changes the discipline potential, not the experience, of the century and of each
        /// legionary by the same converted amount. It then queues the century notice followed by
        /// the inclusion notice. Example: 2 is passed to AlterPotential on the unit and on every
        /// legionary, and the notice shows 2.
        /// </summary>
        private void PotentialAlterDisciplineCentury(double alteration)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            GetCenturyAccessor().GetSkillsLevelable().LevelableDiscipline.AlterPotential(convertedAlteration);
            foreach (Legionary legionary in GetAllCenturyPeopleAsLegionaries())
            {
                legionary.TrainablePerson.Skills.LevelableDiscipline.AlterPotential(convertedAlteration);
            }
            ComposeAlterationOutput(alteration, GetCenturyName(), outputComposer.PotentialDisciplineAlterationMessage);
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// IncreasePotential takes no amount, so the notice is built with a fixed 1.
        /// </summary>
        private void PotentialIncrEngineering()
        {
            GetCenturyAccessor().GetCenturySpecificSkillsLevelable().LevelableEngineering.IncreasePotential();
            ComposeAlterationOutput(1, GetCenturyName(), outputComposer.PotentialEngineeringAlterationMessage);
        }

        /// <summary>
        /// Same as PotentialIncrEngineering but for the century's artillery potential.
        /// </summary>
        private void PotentialIncrArtillery()
        {
            GetCenturyAccessor().GetCenturySpecificSkillsLevelable().LevelableArtillery.IncreasePotential();
            ComposeAlterationOutput(1, GetCenturyName(), outputComposer.PotentialArtilleryAlterationMessage);
        }

        /// <summary>
        /// Generic path for lead skills. It resolves the lead's levelable skill set, lets getSkill
        /// pick one skill and adds experience to it, then queues a notice with the lead's name and
        /// the amount.
        /// </summary>
        private void AlterSkill(int alteration, Func<ISkillSetLevelable, ILevelableSkill> getSkill, Func<string, int, string> messageComposition)
        {
            getSkill.Invoke(GetLeadLevelableSkills()).ModifyXp(alteration);
            ComposeAlterationOutput(alteration, GetLeadName(), messageComposition);
        }

        /// <summary>
        /// Handles only the century people and queues no notice, leaving that to the caller.
        /// </summary>
        private void AlterSkillCenturyPeople(double alteration, Func<ISkillSetLevelable, ILevelableSkill> getSkill)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            foreach (Legionary character in GetAllCenturyPeopleAsLegionaries())
            {
                getSkill.Invoke(character.TrainablePerson.Skills).ModifyXp(convertedAlteration);
            }
        }

        /// <summary>
        /// Returns the player's levelable skills when the lead's id is the player's. Otherwise it
        /// returns the trainable skills of the legionary with that id.
        /// </summary>
        private ISkillSetLevelable GetLeadLevelableSkills()
        {
            long id = mainCharactersStorage.Lead.Id;
            if (entityLayer.GetPlayerAccessor().IsPlayer(id))
            {
                return entityLayer.GetPlayerAccessor().GetSkillsLevelable();
            }
            entityLayer.GetCenturyAccessor().GetCenturyPeople().TryGetById(id, out Legionary legionary);
            return legionary.TrainablePerson.Skills;
        }

        /// <summary>
        /// Attribute counterpart of AlterDiscipline: the delegate picks endurance from the lead's
        /// levelable attributes.
        /// </summary>
        private void AlterEndurance(double alteration)
        {
            AlterAttribute(LuaUtils.IntegerValue(alteration), delegate (IAttributeSetLevelable attributes)
            { return attributes.LevelableEndurance; }, outputComposer.EnduranceAlterationMessage);
        }

        /// <summary>
        /// Changes the century's endurance first, with its notice, then each legionary's endurance,
        /// then queues the inclusion notice.
        /// </summary>
        private void AlterEnduranceCentury(double alteration)
        {
            AlterEnduranceCenturyExclusive(alteration);
            AlterAttributeCenturyPeople(alteration, delegate (IAttributeSetLevelable attributes)
            { return attributes.LevelableEndurance; });
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Adds experience only to the century unit's endurance and queues the century-named
        /// notice. The century-wide variant calls this first.
        /// </summary>
        private void AlterEnduranceCenturyExclusive(double alteration)
        {
            GetCenturyAccessor().GetAttributesLevelable().LevelableEndurance.ModifyXp(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, GetCenturyName(), outputComposer.EnduranceAlterationMessage);
        }

        /// <summary>
        /// Calls IncreaseBase on the lead's charisma instead of adding experience; the notice
        /// reports 1.
        /// </summary>
        private void BaseIncrCharisma()
        {
            BaseIncrAttribute(delegate (IAttributeSetLevelable attrs)
            { return attrs.LevelableCharisma; }, outputComposer.BaseCharismaAlterationMessage);
        }

        /// <summary>
        /// Same shape as AlterSkill, working on the lead's levelable attributes.
        /// </summary>
        private void AlterAttribute(int alteration, Func<IAttributeSetLevelable, ILevelableAttribute> getAttribute, Func<string, int, string> messageComposition)
        {
            getAttribute.Invoke(GetLeadLevelableAttributes()).ModifyXp(alteration);
            ComposeAlterationOutput(alteration, GetLeadName(), messageComposition);
        }

        /// <summary>
        /// Handles only the legionaries' attributes and queues no notice.
        /// </summary>
        private void AlterAttributeCenturyPeople(double alteration, Func<IAttributeSetLevelable, ILevelableAttribute> getAttribute)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            foreach (Legionary character in GetAllCenturyPeopleAsLegionaries())
            {
                getAttribute.Invoke(character.TrainablePerson.Attributes).ModifyXp(convertedAlteration);
            }
        }

        /// <summary>
        /// Base-value path shared by attribute increases. The amount in the notice is always 1
        /// because IncreaseBase takes none.
        /// </summary>
        private void BaseIncrAttribute(Func<IAttributeSetLevelable, ILevelableAttribute> getAttribute, Func<string, int, string> messageComposition)
        {
            getAttribute.Invoke(GetLeadLevelableAttributes()).IncreaseBase();
            ComposeAlterationOutput(1, GetLeadName(), messageComposition);
        }

        /// <summary>
        /// Returns the player's levelable attributes when the lead's id is the player's. Otherwise
        /// it returns the trainable attributes of the legionary with that id.
        /// </summary>
        private IAttributeSetLevelable GetLeadLevelableAttributes()
        {
            long id = mainCharactersStorage.Lead.Id;
            if (entityLayer.GetPlayerAccessor().IsPlayer(id))
            {
                return entityLayer.GetPlayerAccessor().GetAttributesLevelable();
            }
            entityLayer.GetCenturyAccessor().GetCenturyPeople().TryGetById(id, out Legionary legionary);
            return legionary.TrainablePerson.Attributes;
        }

        /// <summary>
        /// Valor depends on who the lead is. For the player it comes from the player traits and
        /// goes through AlterTrait, whose message takes only the amount. For a legionary, the
        /// legionary's own Valor is changed here and the two-argument message names the lead. An id
        /// that matches no legionary changes nothing and logs a warning.
        /// </summary>
        private void AlterValor(double alteration)
        {
            long id = mainCharactersStorage.Lead.Id;
            if (entityLayer.GetPlayerAccessor().IsPlayer(id))
            {
                AlterTrait(GetPlayerAccessor().GetTraits().Valor, alteration, outputComposer.ValorAlterationMessage);
                return;
            }
            entityLayer.GetCenturyAccessor().GetCenturyPeople().TryGetById(id, out Legionary legionary);
            if (legionary != null)
            {
                int convertedAlteration = LuaUtils.IntegerValue(alteration);
                legionary.Valor.ModifyXp(convertedAlteration);
                string notice = outputComposer.ValorAlterationMessage(GetLeadName(), convertedAlteration);
                noticeBuffer.AddPostNotice(notice);
            }
            else
            {
                Debug.LogWarning($"Id '{id}' not found while trying to add Valor.");
            }
        }

        /// <summary>
        /// Awards valor experience from javelin skill to each legionary, and first to the player
        /// when includePlayer is set. Only a skill strictly above the threshold counts, and the
        /// gain is (skill − reduction) × multiplier. Example: threshold 5, reduction 3, multiplier
        /// 2: javelin 8 gives (8 − 3) × 2 = 10, while javelin 5 gives nothing. Each award queues
        /// its own notice with that character's name.
        /// </summary>
        private void ValorByJavelin(double skillThreshold, double reduction, double multiplier, bool includePlayer)
        {
            int convertedThreshold = LuaUtils.IntegerValue(skillThreshold);
            int convertedReduction = LuaUtils.IntegerValue(reduction);
            int convertedMult = LuaUtils.IntegerValue(multiplier);

            void AttemptAddValor(Character character, ILevelableTrait valor)
            {
                if (character.Skills.Javelin > convertedThreshold)
                {
                    // A reduction above the skill gives a negative gain. Example: threshold 2,
                    // reduction 5, multiplier 1 and javelin 3 give (3 − 5) × 1 = −2.
                    int valorGain = (character.Skills.Javelin - convertedReduction) * convertedMult;
                    valor.ModifyXp(valorGain);
                    string notice = outputComposer.ValorAlterationMessage(character.CharacterNameContainer.GetSimplifiedName(), valorGain);
                    noticeBuffer.AddPostNotice(notice);
                }
            }

            if (includePlayer)
            {
                AttemptAddValor(GetPlayerAccessor().GetCharacter(), GetPlayerAccessor().GetTraits().Valor);
            }
            foreach (Legionary character in GetAllCenturyPeopleAsLegionaries())
            {
                // ContainedCharacter supplies the javelin skill and the name, while the legionary
                // holds the Valor trait itself.
                AttemptAddValor(character.ContainedCharacter, character.Valor);
            }
        }

        /// <summary>
        /// Humanitas, Integrity and Religion always act on the player's traits, whoever the lead
        /// is, and their messages carry only the amount.
        /// </summary>
        private void AlterHumanitas(double alteration)
        {
            AlterTrait(GetPlayerAccessor().GetTraits().Humanitas, alteration, outputComposer.HumanitasAlterationMessage);
        }

        private void AlterIntegrity(double alteration)
        {
            AlterTrait(GetPlayerAccessor().GetTraits().Integrity, alteration, outputComposer.IntegrityAlterationMessage);
        }

        private void AlterReligion(double alteration)
        {
            AlterTrait(GetPlayerAccessor().GetTraits().Religion, alteration, outputComposer.ReligionAlterationMessage);
        }

        /// <summary>
        /// A StainIntegrityApplier built from the trait configuration applies the stain to the
        /// player's integrity and returns the change. A nonzero change queues the stain notice
        /// followed by the amount notice; zero queues nothing.
        /// </summary>
        private void StainIntegrity()
        {
            int integrityDelta = new StainIntegrityApplier(traitSettings)
                                            .ApplyStain(GetPlayerAccessor().GetTraits().Integrity);
            if (integrityDelta != 0)
            {
                string messageStained = outputComposer.StainIntegrityMessage();
                string messageDecrease = outputComposer.IntegrityAlterationMessage(integrityDelta);
                noticeBuffer.AddPostNotice(messageStained);
                noticeBuffer.AddPostNotice(messageDecrease);
            }
        }

        /// <summary>
        /// Converts the amount once, so the trait and the message both receive the same integer.
        /// </summary>
        private void AlterTrait(ILevelableTrait trait, double alteration, Func<int, string> messageComposition)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            trait.ModifyXp(convertedAlteration);
            string notice = messageComposition.Invoke(convertedAlteration);
            noticeBuffer.AddPostNotice(notice);
        }

        private void AlterOpinionTroop(double alteration)
        {
            AlterOpinion(GetPlayerAccessor().GetOpinions().Troop, alteration, outputComposer.TroopOpinionAlterationMessage);
        }

        private void AlterOpinionCaesar(double alteration)
        {
            AlterOpinion(GetPlayerAccessor().GetOpinions().Caesar, alteration, outputComposer.CaesarOpinionAlterationMessage);
        }

        /// <summary>
        /// Same shape as AlterTrait, but for opinions, and it is public.
        /// </summary>
        public void AlterOpinion(ILevelableOpinion opinion, double alteration, Func<int, string> messageComposition)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            opinion.ModifyXp(convertedAlteration);
            string notice = messageComposition.Invoke(convertedAlteration);
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// Shortcut for a single loss.
        /// </summary>
        private void KoTroop()
        {
            KoTroops(1);
        }

        /// <summary>
        /// Queues non-character losses on the century size rather than removing anyone here, then
        /// announces the converted count.
        /// </summary>
        private void KoTroops(double losses)
        {
            int convertedLosses = LuaUtils.IntegerValue(losses);
            GetCenturyAccessor().GetSize().EnqueueNonCharacterKo(convertedLosses);
            string notice = outputComposer.TroopsLossMessage(convertedLosses);
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// Changes money by the converted signed amount. The notice is chosen from the sign of the
        /// raw double: positive gives the gain message, and negative gives the loss message with
        /// the amount negated so it reads as a positive number. Zero gives no notice. Example: −15
        /// removes 15 and reports a loss of 15.
        /// </summary>
        private void AlterMoney(double alteration)
        {
            int convertedAlteration = LuaUtils.IntegerValue(alteration);
            GetPlayerAccessor().GetInventory().Money.ChangeMoney(convertedAlteration);

            // Print results
            if (alteration > 0)
            {
                ComposeAlterationOutput(alteration, outputComposer.MoneyGainMessage);
            }
            else if (alteration < 0)
            {
                ComposeAlterationOutput(-alteration, outputComposer.MoneyLossMessage);
            }
        }

        /// <summary>
        /// Queues the loot notice first, so it comes before the gain or loss notice from
        /// AlterMoney.
        /// </summary>
        private void GetLootShare(double alteration)
        {
            noticeBuffer.AddPostNotice(outputComposer.LootMessage());
            AlterMoney(alteration);
        }

        /// <summary>
        /// Hands the lead's id and inventory to the tracker, which keys its records by id.
        /// RestoreEq passes the same pair back.
        /// </summary>
        public void SuspendEq()
        {
            Character character = mainCharactersStorage.Lead;
            eqSuspensionTracker.SuspendEq(character.Id, character.Inventory);
        }

        /// <summary>
        /// The century versions work on the unit's typical equipment instead of a character
        /// inventory.
        /// </summary>
        public void SuspendEqCentury()
        {
            eqSuspensionTracker.SuspendEqCentury(GetCenturyAccessor().GetUnit().Inventory.TypicalEquipment);
        }

        public void RestoreEq()
        {
            Character character = mainCharactersStorage.Lead;
            eqSuspensionTracker.RestoreEq(character.Id, character.Inventory);
        }

        public void RestoreEqCentury()
        {
            eqSuspensionTracker.RestoreEqCentury(GetCenturyAccessor().GetUnit().Inventory.TypicalEquipment);
        }

        /// <summary>
        /// Shield loss goes through the same tracker, keyed by the lead's id, with the lead's
        /// inventory.
        /// </summary>
        public void LoseShield()
        {
            Character character = mainCharactersStorage.Lead;
            eqSuspensionTracker.LoseShield(character.Id, character.Inventory);
        }

        public void RestoreShield()
        {
            Character character = mainCharactersStorage.Lead;
            eqSuspensionTracker.RestoreShield(character.Id, character.Inventory);
        }

        /// <summary>
        /// Only the id is passed, because no inventory is touched.
        /// </summary>
        public void ForgetLostShield()
        {
            eqSuspensionTracker.ForgetLostShield(mainCharactersStorage.Lead.Id);
        }

        /// <summary>
        /// A read-only query that scripts can use as a condition, reporting the tracker's state for
        /// the current lead's id.
        /// </summary>
        public bool IsShieldLost()
        {
            return eqSuspensionTracker.IsCharacterShieldLost(mainCharactersStorage.Lead.Id);
        }

        /// <summary>
        /// Looks the definition up by id in the item database, builds a new weapon through the
        /// factory, stores it in the lead's inventory and announces it by its display name.
        /// </summary>
        public void GiveWeapon(string itemId)
        {
            IWeapon weapon = itemFactory.MakeWeapon(itemDB.GetWeapon(itemId));
            mainCharactersStorage.Lead.Inventory.StoreWeapon(weapon);

            string notice = outputComposer.ItemReceivedMessage(GetLeadName(), weapon.DisplayName);
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// Armor counterpart of GiveWeapon, following the same lookup, build, store and notice
        /// steps.
        /// </summary>
        public void GiveArmor(string itemId)
        {
            Items.Armors.IArmor armor = itemFactory.MakeArmor(itemDB.GetArmor(itemId));
            mainCharactersStorage.Lead.Inventory.StoreArmor(armor);

            string notice = outputComposer.ItemReceivedMessage(GetLeadName(), armor.DisplayName);
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// Runs the knockout sequence only when the lead is no longer alive. Suspended equipment is
        /// given back first. If the lead is the player, the dialogue closes whatever the caller
        /// asked. A KO notice is queued, the KO handler receives the lead and the final flag, and
        /// the main characters are cleared last.
        /// </summary>
        private void CheckLeadIsAlive(bool closeDialogueIfNotAlive)
        {
            if (!mainCharactersStorage.Lead.NonAbilityStats.Health.IsAlive)
            {
                if (eqSuspensionTracker.IsCharacterEqSuspended(mainCharactersStorage.Lead.Id))
                {
                    eqSuspensionTracker.RestoreEq(mainCharactersStorage.Lead.Id, mainCharactersStorage.Lead.Inventory);
                }
                // Overrides the caller's flag: a knocked-out player closes the dialogue even when
                // a script passed false.
                if (entityLayer.GetPlayerAccessor().IsPlayer(mainCharactersStorage.Lead))
                {
                    closeDialogueIfNotAlive = true;
                }
                string notice = outputComposer.KoMessage(GetLeadName());
                noticeBuffer.AddPostNotice(notice);
                koHandler.ManageLeadCharacterKo(mainCharactersStorage.Lead, closeDialogueIfNotAlive);
                // Called after every use of Lead in this method.
                mainCharactersClearer.DelayedClear();
            }
        }

        private PlayerAccessor GetPlayerAccessor()
        {
            return entityLayer.GetPlayerAccessor();
        }

        private CenturyAccessor GetCenturyAccessor()
        {
            return entityLayer.GetCenturyAccessor();
        }

        /// <summary>
        /// Century people as Character, for stats that every character has. The Legionary version
        /// below is used where legionary members such as StressTracker, TrainablePerson or Valor
        /// are needed.
        /// </summary>
        private IReadOnlyCollection<Character> GetAllCenturyPeople()
        {
            return GetCenturyAccessor().GetCenturyPeople().GetAllCharacters();
        }

        private IReadOnlyCollection<Legionary> GetAllCenturyPeopleAsLegionaries()
        {
            return GetCenturyAccessor().GetCenturyPeople().GetAllLegionaries();
        }

        private string GetPlayerName()
        {
            return entityLayer.GetPlayerAccessor().GetSimplifiedName();
        }

        /// <summary>
        /// Looks a legionary up by a Lua numeric id converted to long. An unknown id gives a
        /// placeholder text instead of null.
        /// </summary>
        private string GetPersonName(double personId)
        {
            entityLayer.GetCenturyAccessor().GetCenturyPeople().TryGetById(LuaUtils.LongValue(personId), out Legionary person);
            if (person != null)
            {
                return person.LegionaryName.GetSimplifiedName();
            }
            return "[Name?]";
        }

        /// <summary>
        /// Short century name used in every century-level notice.
        /// </summary>
        private string GetCenturyName()
        {
            return entityLayer.GetCenturyAccessor().GetNameShort();
        }

        /// <summary>
        /// Simplified lead name used in notices about the lead.
        /// </summary>
        private string GetLeadName()
        {
            return mainCharactersStorage.Lead.CharacterNameContainer.GetSimplifiedName();
        }

        /// <summary>
        /// Variant for messages that take only an amount, used by the money notices.
        /// </summary>
        private void ComposeAlterationOutput(double alteration, Func<int, string> messageComposition)
        {
            string notice = messageComposition.Invoke(LuaUtils.IntegerValue(alteration));
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// Converts the Lua double first; the converted value selects the int overload below.
        /// </summary>
        private void ComposeAlterationOutput(double alteration, string entityName, Func<string, int, string> messageComposition)
        {
            ComposeAlterationOutput(LuaUtils.IntegerValue(alteration), entityName, messageComposition);
        }

        /// <summary>
        /// Builds the text from the name and amount and queues it.
        /// </summary>
        private void ComposeAlterationOutput(int alteration, string entityName, Func<string, int, string> messageComposition)
        {
            string notice = messageComposition.Invoke(entityName, alteration);
            noticeBuffer.AddPostNotice(notice);
        }

        /// <summary>
        /// General notice that both the century and its people were affected. It is always queued
        /// after the century-specific notice.
        /// </summary>
        private void ComposeCenturyPeopleInclusion()
        {
            noticeBuffer.AddPostNotice(outputComposer.CenturyAndPeopleMessage());
        }

        private void OnValidate()
        {
        }

        /// <summary>
        /// Static and internal, so other classes in the assembly can apply the same rest to a
        /// character; TotalRestApplier uses it for each character.
        /// </summary>
        internal static void ApplyLongTermRest(Character character)
        {
            character.NonAbilityStats.Fatigue.ApplyLongTermRest();
        }

        /// <summary>
        /// Used by MediumRest for the player and each century person.
        /// </summary>
        internal static void ApplyMediumTermRest(Character character)
        {
            character.NonAbilityStats.Fatigue.ApplyMediumTermRest();
        }
    }
}
