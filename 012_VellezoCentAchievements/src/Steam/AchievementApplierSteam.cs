/*
 * Unlocks achievements on Steam. Each interface method passes its own name to Unlock, which sets
 * that achievement and then stores the stats.
 */
using System.Runtime.CompilerServices;
using Steamworks;
using UnityEngine;

namespace Vellezo.Cent.Achievements.Steam
{
    public class AchievementApplierSteam : MonoBehaviour, IAchievementApplier
    {
        /// <summary>
        /// CallerMemberName supplies the method's name, so ArmillaeSilver() sets the achievement
        /// "ArmillaeSilver"; renaming a method changes which achievement it unlocks.
        /// </summary>
        public void ArmillaeSilver() => Unlock();
        public void ArmillaeGold() => Unlock();
        public void TorquesSilver() => Unlock();
        public void TorquesGold() => Unlock();
        public void CrownGold() => Unlock();
        public void CrownVallary() => Unlock();
        public void CrownMural() => Unlock();
        public void CrownCivicI() => Unlock();
        public void ArmillaePerson() => Unlock();
        public void TorquesPerson() => Unlock();
        public void CrownFullSet() => Unlock();
        public void BattleGoalMin() => Unlock();
        public void BattleRout() => Unlock();
        public void Promoted() => Unlock();
        public void PilusPrior() => Unlock();
        public void AltarFirst() => Unlock();
        public void AltarFullSet() => Unlock();
        public void FreeSlave() => Unlock();
        public void Art() => Unlock();
        public void BuildingQuality() => Unlock();
        public void BuildingBridgeHardestSuccess() => Unlock();
        public void OmenAriovistus() => Unlock();
        public void Countermining() => Unlock();
        public void WaterClock() => Unlock();
        public void InlaidSilver() => Unlock();
        public void MessageCiceroRecovery() => Unlock();
        public void AeduanLeaderCapture() => Unlock();

        /// <summary>
        /// The achievement's name on the storefront is the name of the calling method. Nothing is sent
        /// while the storefront is not initialized.
        /// </summary>
        private void Unlock([CallerMemberName] string achievementName = null)
        {
            if (SteamManager.Initialized)
            {
                // SetAchievement only marks the achievement locally, and StoreStats then uploads
                // it, so storing must follow setting for the new unlock to be sent.
                SteamUserStats.SetAchievement(achievementName);
                // Stats are stored on every call, so repeated unlock requests from the listener
                // each trigger an upload.
                SteamUserStats.StoreStats();
            }
        }
    }
}
