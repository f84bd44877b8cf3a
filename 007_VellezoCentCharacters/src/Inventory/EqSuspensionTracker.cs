/*
 * Holds equipment taken away from characters so it can be given back later, in three in-memory
 * stores: suspensions keyed by character id, a single separate century suspension, and shields
 * lost per character id. Suspending hands the inventory to a new AsideEquipment, and restoring
 * calls Restore on that same object and then drops the record. Suspend and restore calls raise
 * EqSuspensionChanged, while the shield calls raise none. A game-abandoned signal clears all three
 * stores without restoring anything.
 */
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Characters.Inventory
{
    public class EqSuspensionTracker : ScriptableObject
    {
        [SerializeField][Tooltip("The broadcaster used to signal that the current game has been abandoned")]
        private SignalBroadcaster gameAbandonedBroadcaster;

        /// <summary>
        /// [NonSerialized] keeps these stores out of the asset's saved data, so they exist only in
        /// memory.
        /// </summary>
        [NonSerialized]
        private Dictionary<long, IAsideEquipment> suspendedEquipments = new Dictionary<long, IAsideEquipment>();
        [NonSerialized]
        private IAsideEquipment suspendedEquipmentCentury;
        [NonSerialized]
        private Dictionary<long, IShield> shieldsLost = new Dictionary<long, IShield>();

        public event EventHandler EqSuspensionChanged;

        /// <summary>
        /// The guard checks for any pending suspension, not only this id, so at most one character
        /// is suspended at a time. For example, suspending id 5 and then id 7, or id 5 twice,
        /// throws until RestoreEq(5) runs.
        /// </summary>
        public void SuspendEq(long characterId, CharInventory inventory)
        {
            if (suspendedEquipments.Count > 0)
            {
                throw new InvalidOperationException("Error: trying to suspend the eq of a character without restoring the previous one.");
            }
            IAsideEquipment aside = new AsideEquipment();
            aside.PutAside(inventory);
            suspendedEquipments.Add(characterId, aside);
            OnSuspensionChanged();
        }

        /// <summary>
        /// There is no guard here, so a second call replaces the pending century suspension without
        /// restoring it.
        /// </summary>
        public void SuspendEqCentury(CharInventory inventory)
        {
            suspendedEquipmentCentury = new AsideEquipment();
            suspendedEquipmentCentury.PutAside(inventory);
            OnSuspensionChanged();
        }

        /// <summary>
        /// Throws KeyNotFoundException when this id has no suspension. The record is removed only
        /// after Restore returns.
        /// </summary>
        public void RestoreEq(long characterId, CharInventory inventory)
        {
            suspendedEquipments[characterId].Restore(inventory);
            suspendedEquipments.Remove(characterId);
            OnSuspensionChanged();
        }

        public void RestoreEqCentury(CharInventory inventory)
        {
            suspendedEquipmentCentury.Restore(inventory);
            suspendedEquipmentCentury = null;
            OnSuspensionChanged();
        }

        /// <summary>
        /// Both checks run before DiscardCurrent, so nothing is discarded when there is no shield
        /// or when a lost shield is already recorded for this id.
        /// </summary>
        public void LoseShield(long characterId, CharInventory inventory)
        {
            IShield shield = inventory.Shield.HeldShield;
            if (shield == null)
            {
                Debug.LogWarning($"Character with id {characterId} cannot lose a non-existent shield");
                return;
            }
            if (shieldsLost.ContainsKey(characterId))
            {
                Debug.LogWarning($"Character with id {characterId} has already lost a shield");
                return;
            }
            inventory.Shield.DiscardCurrent();
            shieldsLost.Add(characterId, shield);
        }

        /// <summary>
        /// Throws KeyNotFoundException if no shield is recorded for this id.
        /// </summary>
        public void RestoreShield(long characterId, CharInventory inventory)
        {
            inventory.Shield.Hold(shieldsLost[characterId]);
            shieldsLost.Remove(characterId);
        }

        public void ForgetLostShield(long characterId)
        {
            shieldsLost.Remove(characterId);
        }

        public bool IsCharacterEqSuspended(long characterId)
        {
            return suspendedEquipments.ContainsKey(characterId);
        }

        public bool IsCenturyEqSuspended ()
        {
            return suspendedEquipmentCentury != null;
        }

        public bool IsCharacterShieldLost(long characterId)
        {
            return shieldsLost.ContainsKey(characterId);
        }

        /// <summary>
        /// Returns a live view of the keys, not a snapshot.
        /// </summary>
        public IReadOnlyCollection<long> GetSuspendedEquipments()
        {
            return suspendedEquipments.Keys;
        }

        private void OnEnable()
        {
            gameAbandonedBroadcaster.Signalling += GameAbandonedBroadcaster_Signalling;
        }

        private void OnDisable()
        {
            gameAbandonedBroadcaster.Signalling -= GameAbandonedBroadcaster_Signalling;

        }

        /// <summary>
        /// Records are dropped rather than restored into any inventory, and no EqSuspensionChanged
        /// event is raised.
        /// </summary>
        private void GameAbandonedBroadcaster_Signalling(object sender, EventArgs e)
        {
            if (suspendedEquipments.Count > 0)
            {
                Debug.LogWarning("Warning: abandoning game with suspended equipment not restored. The suspended eq data will be cleared.");
                suspendedEquipments.Clear();
            }
            if (suspendedEquipmentCentury != null)
            {
                Debug.LogWarning("Warning: abandoning game with suspended century equipment not restored. The suspended eq data will be cleared.");
                suspendedEquipmentCentury = null;
            }
            if (shieldsLost.Count > 0)
            {
                shieldsLost.Clear();
            }
        }

        private void OnSuspensionChanged()
        {
            EqSuspensionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnValidate()
        {

        }
    }

}
