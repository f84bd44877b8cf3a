/*
 * Relays events from the player, deeds, episode, battle-rout, battle-goal and variable-change
 * sources through one asset. Initialize wires each source event to a private handler, and each
 * handler re-raises the matching public event with the sender and arguments it received. Nothing
 * is relayed until Initialize has run. Raising a public event with no subscribers does nothing
 * because each handler uses the null-conditional invoke.
 */
using System;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.GlobalVars;

namespace Vellezo.Cent.Achievements
{
    /// <summary>
    /// Broadcaster of events from achievements relevant sources
    /// (decoration won, player rank change, altar built).
    /// Thanks to it, the achievement system can be attached to many sources
    /// by only one broadcaster, and this broadcaster remains unchanged.
    /// All new sources of achievement events require the same object that
    /// this broadcaster attaches to.
    /// </summary>
    public class AchievementBroadcaster : ScriptableObject
    {
        /// <summary>
        /// These source references are set in the inspector, and Initialize dereferences every one
        /// of them, so all six must be assigned before it runs.
        /// </summary>
        [SerializeField] private EntityAccessor entityAccessor = null;
        [SerializeField] private DeedsBroadcaster deedsBroadcaster = null;
        [SerializeField] private EpisodeBroadcaster episodeBroadcaster = null;
        [SerializeField] private BattleRoutBroadcaster battleRoutBroadcaster = null;
        /// <summary>
        /// This is a generic signal source; its Signalling event is exposed here under the name
        /// BattleGoalReached.
        /// </summary>
        [SerializeField] private SignalBroadcaster battleGoalReachedBroadcaster = null;
        [SerializeField] private VarChangeBroadcaster varChangeBroadcaster = null;

        /// <summary>
        /// Each public event mirrors one source event and takes the source's payload type, so
        /// PlayerCreated carries the Player and BuildingLastQualityDone carries a float.
        /// </summary>
        public event EventHandler<DecorationWonEventArgs> DecorationWonPlayer;
        public event EventHandler<DecorationWonEventArgs> DecorationWonPerson;
        public event EventHandler CivicCrownAssignedI;
        public event EventHandler OmenAriovistusDone;
        public event EventHandler CounterminingDone;
        public event EventHandler RhineBridgeHardestSucceeded;
        public event EventHandler WaterClockDone;
        public event EventHandler InlaidSilverReceived;
        public event EventHandler MessageCiceroRecovered;
        public event EventHandler AeduanLeaderCaptured;
        public event EventHandler<EnemyRoutedEventArgs> EnemyRouted;
        public event EventHandler BattleGoalReached;
        public event EventHandler<Player> PlayerCreated;
        public event EventHandler PlayerRankChanged;
        public event EventHandler AltarBuilt;
        public event EventHandler SlaveFreed;
        public event EventHandler ArtBought;
        public event EventHandler<float> BuildingLastQualityDone;


        /// <summary>
        /// Subscriptions use += with no matching unsubscribe, so a second call attaches every
        /// handler again and each event would then be raised twice per source event.
        /// </summary>
        public void Initialize()
        {
            // All five player events come from the broadcaster of this one player accessor,
            // fetched once here.
            var playerAccessor = entityAccessor.GetPlayerAccessor();
            playerAccessor.Broadcaster.PlayerCreated += PlayerBroadcaster_PlayerCreated;
            playerAccessor.Broadcaster.RankChanged += PlayerBroadcaster_RankChanged;
            playerAccessor.Broadcaster.AltarBuilt += PlayerBroadcaster_AltarBuilt;
            playerAccessor.Broadcaster.SlaveFreed += PlayerBroadcaster_SlaveFreed;
            playerAccessor.Broadcaster.ArtBought += PlayerBroadcaster_ArtBought;

            deedsBroadcaster.DecorationWonPlayer += DeedsBroadcaster_DecorationWonPlayer;
            deedsBroadcaster.DecorationWonPerson += DeedsBroadcaster_DecorationWonPerson;
            episodeBroadcaster.CivicCrownAssignedI += EpisodeBroadcaster_CivicCrownAssignedI;
            episodeBroadcaster.OmenAriovistusDone += EpisodeBroadcaster_OmenAriovistusDone;
            episodeBroadcaster.CounterminingDone += EpisodeBroadcaster_CounterminingDone;
            episodeBroadcaster.RhineBridgeHardestSucceeded += EpisodeBroadcaster_RhineBridgeHardestSucceeded;
            episodeBroadcaster.WaterClockDone += EpisodeBroadcaster_WaterClockDone;
            episodeBroadcaster.InlaidSilverReceived += EpisodeBroadcaster_InlaidSilverReceived;
            episodeBroadcaster.MessageCiceroRecovered += EpisodeBroadcaster_MessageCiceroRecovered;
            episodeBroadcaster.AeduanLeaderCaptured += EpisodeBroadcaster_AeduanLeaderCaptured;
            battleRoutBroadcaster.EnemyRouted += BattleRoutBroadcaster_EnemyRouted;
            // Unlike the other subscriptions, the source event name here differs from the public
            // one: Signalling is re-raised as BattleGoalReached.
            battleGoalReachedBroadcaster.Signalling += BattleGoalReachedBroadcaster_Signalling;
            varChangeBroadcaster.BuildingLastQualityDone += VarChangeBroadcaster_BuildingLastQualityDone;
        }

        /// <summary>
        /// Each handler passes the sender through, so subscribers see the original source object as
        /// sender rather than this asset.
        /// </summary>
        private void EpisodeBroadcaster_RhineBridgeHardestSucceeded(object sender, EventArgs e)
        {
            RhineBridgeHardestSucceeded?.Invoke(sender, e);
        }

        private void PlayerBroadcaster_PlayerCreated(object sender, Player e)
        {
            PlayerCreated?.Invoke(sender, e);
        }

        /// <summary>
        /// The rank, altar, freed-slave and art events carry plain EventArgs and relay them as
        /// received.
        /// </summary>
        private void PlayerBroadcaster_RankChanged(object sender, EventArgs e)
        {
            PlayerRankChanged?.Invoke(sender, e);
        }

        private void PlayerBroadcaster_AltarBuilt(object sender, EventArgs e)
        {
            AltarBuilt?.Invoke(sender, e);
        }

        private void PlayerBroadcaster_SlaveFreed(object sender, EventArgs e)
        {
            SlaveFreed?.Invoke(sender, e);
        }

        private void PlayerBroadcaster_ArtBought(object sender, EventArgs e)
        {
            ArtBought?.Invoke(sender, e);
        }

        /// <summary>
        /// Decoration wins stay split into a player event and a person event, both with the same
        /// DecorationWonEventArgs type.
        /// </summary>
        private void DeedsBroadcaster_DecorationWonPlayer(object sender, DecorationWonEventArgs e)
        {
            DecorationWonPlayer?.Invoke(sender, e);
        }
        private void DeedsBroadcaster_DecorationWonPerson(object sender, DecorationWonEventArgs e)
        {
            DecorationWonPerson?.Invoke(sender, e);
        }
        /// <summary>
        /// Each episode handler maps one episode outcome to the public event of the same name.
        /// </summary>
        private void EpisodeBroadcaster_CivicCrownAssignedI(object sender, EventArgs e)
        {
            CivicCrownAssignedI?.Invoke(sender, e);
        }
        private void EpisodeBroadcaster_OmenAriovistusDone(object sender, EventArgs e)
        {
            OmenAriovistusDone?.Invoke(sender, e);
        }
        private void EpisodeBroadcaster_CounterminingDone(object sender, EventArgs e)
        {
            CounterminingDone?.Invoke(sender, e);
        }
        private void EpisodeBroadcaster_WaterClockDone(object sender, EventArgs e)
        {
            WaterClockDone?.Invoke(sender, e);
        }
        private void EpisodeBroadcaster_InlaidSilverReceived(object sender, EventArgs e)
        {
            InlaidSilverReceived?.Invoke(sender, e);
        }
        private void EpisodeBroadcaster_MessageCiceroRecovered(object sender, EventArgs e)
        {
            MessageCiceroRecovered?.Invoke(sender, e);
        }
        private void EpisodeBroadcaster_AeduanLeaderCaptured(object sender, EventArgs e)
        {
            AeduanLeaderCaptured?.Invoke(sender, e);
        }
        /// <summary>
        /// EnemyRoutedEventArgs is handed on unchanged, so any rout details the source attached
        /// reach the subscribers.
        /// </summary>
        private void BattleRoutBroadcaster_EnemyRouted(object sender, EnemyRoutedEventArgs e)
        {
            EnemyRouted?.Invoke(sender, e);
        }
        private void BattleGoalReachedBroadcaster_Signalling(object sender, EventArgs e)
        {
            BattleGoalReached?.Invoke(sender, e);
        }
        /// <summary>
        /// The float from the variable-change source is relayed without conversion.
        /// </summary>
        private void VarChangeBroadcaster_BuildingLastQualityDone(object sender, float e)
        {
            BuildingLastQualityDone?.Invoke(sender, e);
        }
        private void OnValidate()
        {
        }
    }
}
