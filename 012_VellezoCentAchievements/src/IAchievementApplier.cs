namespace Vellezo.Cent.Achievements
{
    /// <summary>
    /// Receives one call per achievement earned. The listener may call a method more than once for
    /// the same achievement, for example CrownFullSet after each later crown, or AltarFullSet after
    /// each later altar, so implementations should tolerate repeated calls for an achievement
    /// already unlocked.
    /// </summary>
    public interface IAchievementApplier
    {

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void ArmillaeSilver();

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void ArmillaeGold();

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void TorquesSilver();

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void TorquesGold();


        /// <summary>
        /// Decoration achievement
        /// </summary>
        void CrownGold();

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void CrownVallary();

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void CrownMural();

        /// <summary>
        /// Decoration achievement
        /// </summary>
        void CrownCivicI();

        /// <summary>
        /// Person awarded Armillae
        /// </summary>
        void ArmillaePerson();

        /// <summary>
        /// Person awarded Torques
        /// </summary>
        void TorquesPerson();

        /// <summary>
        /// Collect all three unique Crowns
        /// </summary>
        void CrownFullSet();   

        /// <summary>
        /// Battle goal impact
        /// </summary>
        void BattleGoalMin();

        /// <summary>
        /// Enemy routed without being flanked
        /// </summary>
        void BattleRout();

        /// <summary>
        /// Achieve beyond the lowest centurion rank
        /// </summary>
        void Promoted();

        /// <summary>
        /// Reached cohort commander (Pilus Prior) rank
        /// </summary>
        void PilusPrior();

        /// <summary>
        /// First Altar Erected
        /// </summary>
        void AltarFirst();

        /// <summary>
        /// 100% set of Altar types
        /// </summary>
        void AltarFullSet();

        /// <summary>
        /// Slave removed from captivity.
        /// </summary>
        void FreeSlave();

        /// <summary>
        /// Collect art objects
        /// </summary>
        void Art();

        /// <summary>
        /// Build quality structure
        /// </summary>
        void BuildingQuality();

        /// <summary>
        /// Build bridge hardest success
        /// </summary>
        void BuildingBridgeHardestSuccess();

        /// <summary>
        /// Omen Ariovistus passed
        /// </summary>
        void OmenAriovistus();

        /// <summary>
        /// Countermining
        /// </summary>
        void Countermining();

        /// <summary>
        /// Water Clock
        /// </summary>
        void WaterClock();

        /// <summary>
        /// Inlaid Silver
        /// </summary>
        void InlaidSilver();

        /// <summary>
        /// Message Cicero Recovery
        /// </summary>
        void MessageCiceroRecovery();

        /// <summary>
        /// Aeduan Leader Capture
        /// </summary>
        void AeduanLeaderCapture();
    }
}
