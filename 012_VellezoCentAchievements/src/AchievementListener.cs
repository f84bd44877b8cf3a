/*
 * Turns game events raised by a broadcaster into unlock calls on an achievement applier. The
 * constructor builds three helper objects from the configuration and subscribes one handler to
 * each event. Most handlers forward straight to a single applier method. The decoration, rout,
 * building-quality, rank and altar handlers first test a condition. Decoration ids are compared
 * with configured ids, while the rank and altar checks read the player's current state through the
 * entity accessor rather than from event data. The only state that changes between events is the
 * first-altar flag kept on the altar helper.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Combat.Formation;
using System;
using UnityEngine;

namespace Vellezo.Cent.Achievements
{

    /// <summary>
    /// Listens to interesting game events to determine if an achievement is earned.
    /// 
    /// *Note: Do not name the AchievementManager class. This has a special significance in Unity!
    /// </summary>
    public class AchievementListener
    {
        #region variables
        private IAchievementApplier applier;
        /// <summary>
        /// Supplies the decoration ids matched in the player decoration handler and is shared with
        /// all three support helpers.
        /// </summary>
        private IAchievementConfiguration settings;
        private AchievementDecorationSupport decorationSupport;
        private AchievementRankSupport rankSupport;
        private AchievementAltarSupport altarSupport;
        /// <summary>
        /// Used only by the rank and altar checks, which query the player's current state.
        /// </summary>
        private EntityAccessor entityAccessor;
        #endregion variables

        #region setup
        /// <summary>
        /// Subscribe to event that require performing an achievement.
        /// </summary>
        public AchievementListener(AchievementBroadcaster broadcaster, IAchievementApplier applier, IAchievementConfiguration settings, EntityAccessor entityAccessor)
        {
            // These fields are set before any subscription below, so no handler can run while they
            // are unassigned.
            this.applier = applier;
            this.settings = settings;
            this.entityAccessor = entityAccessor;

            decorationSupport = new AchievementDecorationSupport(settings);
            rankSupport = new AchievementRankSupport(settings);
            // Each helper is created once per listener; the altar helper carries its first-altar
            // flag between events, so replacing it would let AltarFirst fire again.
            altarSupport = new AchievementAltarSupport(settings);

            // Nothing in this class unsubscribes, so the broadcaster's event lists keep this
            // listener alive for as long as the broadcaster exists.
            broadcaster.DecorationWonPlayer += AchievementBroadcaster_DecorationWonPlayer;
            broadcaster.DecorationWonPerson += AchievementBroadcaster_DecorationWonPerson;
            broadcaster.CivicCrownAssignedI += Broadcaster_CivicCrownAssignedI;
            broadcaster.OmenAriovistusDone += Broadcaster_OmenAriovistusDone;
            broadcaster.CounterminingDone += Broadcaster_CounterminingDone;
            broadcaster.RhineBridgeHardestSucceeded += Broadcaster_RhineBridgeHardestSucceeded;
            broadcaster.WaterClockDone += Broadcaster_WaterClockDone;
            broadcaster.InlaidSilverReceived += Broadcaster_InlaidSilverReceived;
            broadcaster.MessageCiceroRecovered += Broadcaster_MessageCiceroRecovered;
            broadcaster.AeduanLeaderCaptured += Broadcaster_AeduanLeaderCaptured;
            broadcaster.BattleGoalReached += Broadcaster_BattleGoalReached;
            broadcaster.EnemyRouted += Broadcaster_EnemyRouted;
            broadcaster.PlayerCreated += Broadcaster_PlayerCreated;
            broadcaster.PlayerRankChanged += Broadcaster_PlayerRankChanged;
            broadcaster.AltarBuilt += Broadcaster_AltarBuilt;
            broadcaster.SlaveFreed += Broadcaster_SlaveFreed;
            broadcaster.ArtBought += Broadcaster_ArtBought;

            broadcaster.BuildingLastQualityDone += Broadcaster_BuildingLastQualityDone;
        }
        #endregion setup

        #region events
        /// <summary>
        /// The else-if chain matches at most one configured id; an id with no branch, such as the
        /// bronze armillae id, unlocks nothing.
        /// </summary>
        private void AchievementBroadcaster_DecorationWonPlayer(object sender, DecorationWonEventArgs e)
        {
            if (e.DecorationId == settings.DecorationArmillaeSilverId)
            {
                applier.ArmillaeSilver();
            }
            else if (e.DecorationId == settings.DecorationArmillaeGoldId)
            {
                applier.ArmillaeGold();
            }
            else if (e.DecorationId == settings.DecorationTorquesSilverId)
            {
                applier.TorquesSilver();
            }
            else if (e.DecorationId == settings.DecorationTorquesGoldId)
            {
                applier.TorquesGold();
            }
            else if (e.DecorationId == settings.DecorationCrownGoldId)
            {
                applier.CrownGold();
                // Each crown win also rechecks the full set, using the decoration case carried by
                // the event.
                CrownReceived(e.DecorationCase);
            }
            else if (e.DecorationId == settings.DecorationCrownVallaryId)
            {
                applier.CrownVallary();
                CrownReceived(e.DecorationCase);
            }
            else if (e.DecorationId == settings.DecorationCrownMuralId)
            {
                applier.CrownMural();
                CrownReceived(e.DecorationCase);
            }
            else if (e.DecorationId == settings.DecorationCrownCivicId)
            {
                // The civic crown only triggers the full-set check here; its own unlock arrives
                // through CivicCrownAssignedI.
                CrownReceived(e.DecorationCase);
            }
        }

        private void AchievementBroadcaster_DecorationWonPerson(object sender, DecorationWonEventArgs e)
        {
            // Uses category tests from the decoration helper instead of single ids; the two ifs
            // are independent, so an id in both categories would unlock both.
            if (decorationSupport.IsArmillae(e.DecorationId))
            {
                applier.ArmillaePerson();
            }
            if (decorationSupport.IsTorques(e.DecorationId))
            {
                applier.TorquesPerson();
            }
        }

        private void Broadcaster_CivicCrownAssignedI(object sender, EventArgs e)
        {
            applier.CrownCivicI();
        }

        private void Broadcaster_OmenAriovistusDone(object sender, EventArgs e)
        {
            applier.OmenAriovistus();
        }

        private void Broadcaster_CounterminingDone(object sender, EventArgs e)
        {
            applier.Countermining();
        }

        private void Broadcaster_WaterClockDone(object sender, EventArgs e)
        {
            applier.WaterClock();
        }

        private void Broadcaster_InlaidSilverReceived(object sender, EventArgs e)
        {
            applier.InlaidSilver();
        }

        private void Broadcaster_MessageCiceroRecovered(object sender, EventArgs e)
        {
            applier.MessageCiceroRecovery();
        }

        private void Broadcaster_AeduanLeaderCaptured(object sender, EventArgs e)
        {
            applier.AeduanLeaderCapture();
        }

        private void Broadcaster_BattleGoalReached(object sender, EventArgs e)
        {
            applier.BattleGoalMin();
        }

        private void Broadcaster_EnemyRouted(object sender, EnemyRoutedEventArgs e)
        {
            if (!e.EnemyFlanked)
            {
                applier.BattleRout();
            }
        }
        /// <summary>
        /// Approximately rejects values indistinguishable from zero and the sign test rejects
        /// negatives; for example, 0.5 unlocks, while 0 or -0.2 does not.
        /// </summary>
        private void Broadcaster_BuildingLastQualityDone(object sender, float qualityRatio)
        {
            // verifies ratio is positive and not approximately zero
            if (!UnityEngine.Mathf.Approximately(qualityRatio, 0f) && qualityRatio > 0f)
            {
                applier.BuildingQuality();
            }
        }

        private void Broadcaster_RhineBridgeHardestSucceeded(object sender, EventArgs e)
        {
            applier.BuildingBridgeHardestSuccess();
        }

        private void Broadcaster_PlayerCreated(object sender, Player e)
        {
            // The created Player is ignored; the rank is read fresh through the accessor, as it is
            // for a rank change.
            VerifyRankPlayer();
        }

        private void Broadcaster_PlayerRankChanged(object sender, EventArgs e)
        {
            VerifyRankPlayer();
        }
        private void Broadcaster_AltarBuilt(object sender, EventArgs e)
        {
            VerifyAltars();
        }

        private void Broadcaster_SlaveFreed(object sender, EventArgs e)
        {
            applier.FreeSlave();
        }

        private void Broadcaster_ArtBought(object sender, EventArgs e)
        {
            applier.Art();
        }
        #endregion events

        #region helpers
        /// <summary>
        /// If all three crowns received, check for full set achievement.
        /// </summary>
        private void CrownReceived(DecorationCase decorationCase)
        {
            // Checked on every crown win, so CrownFullSet can be requested again after the set is
            // already complete.
            if (decorationSupport.IsCrownFullSet(decorationCase))
            {
                applier.CrownFullSet();
            }
        }

        private void VerifyRankPlayer()
        {
            // A null rank would throw in the first check below, so the accessor must return a
            // player with a rank.
            ICenturionRank rank = entityAccessor.GetPlayerAccessor().GetRank();

            // The two checks are independent: a cohort commander above the lowest status triggers
            // both Promoted and PilusPrior, and both repeat on every later rank event.
            if (rankSupport.AboveMinimumRank(rank))
            {
                applier.Promoted();
            }

            if (rank.IsCohortCommander)
            {
                applier.PilusPrior();
            }
        }

        private void VerifyAltars()
        {
            // The full history is read each time rather than altars being counted from events.
            ErectedAltarsHistory erected = entityAccessor.GetPlayerAccessor().GetPreviousAltars();

            // The flag limits AltarFirst to one call per altar helper; it is set only after the
            // unlock, and only once at least one altar is recorded.
            if (!altarSupport.AppliedFirstAltar && erected.Altars.Count > 0)
            {
                applier.AltarFirst();
                altarSupport.AppliedFirstAltar = true;
            }

            // No flag guards the full-set check, so AltarFullSet is requested on every altar built
            // after the set is complete.
            if (altarSupport.IsAltarFullSet(erected))
            {
                applier.AltarFullSet();
            }
        }
        #endregion helpers

    }
}
