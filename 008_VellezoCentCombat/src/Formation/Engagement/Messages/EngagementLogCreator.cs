/*
 * Turns engagement results into localized, colored combat log lines. LoadParticipants must run
 * first, because almost every message fills a FORMATION or PERFORMER parameter from the stored
 * names. Each public Produce method picks templates from ClashLogMessageSet and fills named
 * parameters through LocalizationParameterSetter. Most helpers return an empty string for a zero
 * value, so the lists they return can hold empty entries rather than fewer items. LogMomentum and
 * LogAdvantage bundle the strings for the momentum and advantage phases so the caller can place
 * each kind separately.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Clash.Messages;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Messages {
    public class EngagementLogCreator : MonoBehaviour {
        [SerializeField] private ClashLogMessageSet clashLogMessages;
        [SerializeField] private OpinionNameTable opinionNames;
        [SerializeField] private TraitNameTable traitNames;

        [Header("Colors")]
        [SerializeField] private TextColorConverter textColorant;
        [SerializeField] private SharedColor colorSuccess;
        [SerializeField] private SharedColor colorFailure;
        
        /// <summary>
        /// These three names are set only by LoadParticipants and stay null until it runs.
        /// </summary>
        private string playerCharacterName;
        private string playerFormationName;
        private string enemyFormationName;

        public void LoadParticipants(string playerCharacterName, string playerFormationName, string enemyFormationName) {
            this.playerCharacterName = playerCharacterName;
            this.playerFormationName = playerFormationName;
            this.enemyFormationName = enemyFormationName;
        }

        /// <summary>
        /// Always returns three lines: a header, the player change and the enemy change.
        /// FormationValueAlteration does not skip zero, so a zero change still gets its own line.
        /// </summary>
        public IEnumerable<string> ProduceLogAfterHail(EndOfHailConsequence consequence) {
            List<string> messages = new List<string>();
            
            messages.Add(clashLogMessages.DeterminationByHail);
            messages.Add(FormationValueAlteration(playerFormationName, consequence.DeterminationChangePlayer));
            messages.Add(FormationValueAlteration(enemyFormationName, consequence.DeterminationChangeEnemy));
            
            return messages;
        }
        
        /// <summary>
        /// Wraps the single roll in a list and always treats the player as the active side, so
        /// FORMATION is the player formation name.
        /// </summary>
        public IEnumerable<string> ProduceLogInitiative(RollResult result) {
            return AttemptMessages(true, new List<RollResult>{result}, clashLogMessages.InitiativeAttempt);
        }

        /// <summary>
        /// A clash fills Attempts and Damage, and no clash fills NoClash and NoClashMomentum. The
        /// fields of the other case stay as the LogMomentum constructor left them. The imbalance,
        /// commitment shift, pivot and determination fields are filled in both cases, and pivot
        /// damage is reported only for the player formation.
        /// </summary>
        public LogMomentum ProduceLogMomentum(ResultMomentum result) {
            LogMomentum log = new LogMomentum();
            
            if (result.IsClash) {
                log.Attempts = AttemptMessages(result.IsPlayerActive, result.Rolls, clashLogMessages.MomentumAttempt);
                log.Damage = Damage(result.CohesionDamage);
            }
            else {
                log.NoClash = clashLogMessages.NoClash;
                log.NoClashMomentum = NoClashMomentum(result.IsPlayerActive, result.MomentumGained);
            }
            
            log.DamageByImbalancePlayer = DamageByImbalance(playerFormationName, result.LossByImbalancePlayer);
            log.DamageByImbalanceEnemy = DamageByImbalance(enemyFormationName, result.LossByImbalanceEnemy);
            log.DamageByCommitmentShift = DamageByCommitmentShift(result.IsPlayerActive, result.LossByCommitmentShift);
            log.DamageByPivot = DamageByPivot(playerFormationName, result.LossByPivotPlayer);
            
            DeterminationMomentumResult determinationChanges = result.DeterminationChanges;
            
            log.DeterminationByCommitment = DeterminationByCommitment(determinationChanges.DeterminationByCommitmentPlayer, determinationChanges.DeterminationByCommitmentEnemy);
            log.DeterminationByImbalancePlayer = DeterminationLossByImbalance(playerFormationName, determinationChanges.LossByImbalancePlayer);
            log.DeterminationByImbalanceEnemy = DeterminationLossByImbalance(enemyFormationName, determinationChanges.LossByImbalanceEnemy);

            return log;
        }

        public LogAdvantage ProduceLogAdvantage(ResultAdvantage result) {
            LogAdvantage log = new LogAdvantage(AttemptMessages(result.IsPlayerActive, result.Rolls, clashLogMessages.AdvantageAttempt));
            log.Damage = Damage(result.CohesionDamage);
            
            return log;
        }

        /// <summary>
        /// Each loss is labeled by side through ActiveFormationName. Example: with IsPlayerAttacker
        /// false and AttackerLoss 3, the first line names the enemy formation with 3, and the
        /// DefenderLoss line names the player formation. Either entry is empty when its loss is 0.
        /// </summary>
        public IEnumerable<string> ProduceLogIndividualConflictDamage(AccumulatedDamage damage) {
            List<string> messages = new List<string>();
            
            messages.Add(DamageByIndividualConflict(damage.IsPlayerAttacker, damage.AttackerLoss));
            messages.Add(DamageByIndividualConflict(!damage.IsPlayerAttacker, damage.DefenderLoss));
            
            return messages;
        }

        /// <summary>
        /// Returns a one-element array whose single entry is empty when valorLoss is 0.
        /// </summary>
        public IEnumerable<string> ProduceLogIndividualConflictSignifer(int valorLoss) {
            return new[]{ SigniferScared(valorLoss) };
        }

        /// <summary>
        /// SigniferKo has no zero check, so a message is produced even for zero determination
        /// damage, and it always names the player formation.
        /// </summary>
        public IEnumerable<string> ProduceLogSigniferKo(int determinationDamage) {
            return new[] { SigniferKo(determinationDamage) };
        }
        
        /// <summary>
        /// The header and both determination lines are always filled. Each morale line is empty
        /// when its impetus loss is 0.
        /// </summary>
        public IEnumerable<string> ProduceLogEndOfRound(EndOfRoundConsequence consequence) {
            List<string> messages = new List<string>();
            
            messages.Add(clashLogMessages.DeterminationByDamage);
            messages.Add(FormationValueAlteration(playerFormationName, consequence.DeterminationChangePlayer));
            messages.Add(FormationValueAlteration(enemyFormationName, consequence.DeterminationChangeEnemy));
            messages.Add(MoraleLoss(playerFormationName, consequence.ImpetusLossPlayer));
            messages.Add(MoraleLoss(enemyFormationName, consequence.ImpetusLossEnemy));

            return messages;
        }

        /// <summary>
        /// Returns an empty list when AnyPenalty is false. Otherwise the opinion and Valor
        /// penalties are negated so they read as losses. Example: PenaltyValor 2 is passed as -2.
        /// LeaderValueAlteration leaves an entry empty when its penalty is 0.
        /// </summary>
        public IEnumerable<string> ProduceLogCraven(CravenPenalty penalty) {
            List<string> messages = new List<string>();

            if (penalty.AnyPenalty) {
                messages.Add(LeaderCraven());
                messages.Add(MoraleLoss(playerFormationName, penalty.PenaltyImpetus));
                messages.Add(LeaderValueAlteration(opinionNames.Troop.GetLocalizedText(), -penalty.PenaltyTroopOpinion));
                messages.Add(LeaderValueAlteration(opinionNames.Caesar.GetLocalizedText(), -penalty.PenaltyCaesarOpinion));
                messages.Add(LeaderValueAlteration(traitNames.Valor.GetLocalizedText(), -penalty.PenaltyValor));
            }

            return messages;
        }

        /// <summary>
        /// Builds one message per roll. The filled template, a line break and the roll breakdown
        /// from RollMessageComposer are joined, and the whole text is colored green or red by the
        /// roll's success through colorSuccess or colorFailure. Each roll gets its own setter built
        /// from the raw template.
        /// </summary>
        private List<string> AttemptMessages(bool isPlayerActive, IEnumerable<RollResult> rolls, string messageTemplate) {
            List<string> messages = new List<string>();
            
            foreach (RollResult roll in rolls) {
                LocalizationParameterSetter setter = new LocalizationParameterSetter(messageTemplate);
                setter.SetParam("FORMATION", ActiveFormationName(isPlayerActive));
                setter.SetParam("OUTCOME", OutcomeString(roll.IsSuccessful));

                string composedRoll = RollMessageComposer.ComposeLogRoll(clashLogMessages.RollString, roll);
            
                string message = setter.Text + " \n " + composedRoll;
                message = textColorant.ColorText(message, roll.IsSuccessful ? colorSuccess.Color : colorFailure.Color);
                
                messages.Add(message);
            }

            return messages;
        }

        /// <summary>
        /// Unlike the imbalance and pivot variants, this message names no formation, only the
        /// amount.
        /// </summary>
        private string Damage(int damage) {
            if (damage == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.Damage);
            setter.SetParam("DAMAGE", damage);

            return setter.Text;
        }
        
        private string NoClashMomentum(bool isPlayerActive, int momentumGained) {
            if (momentumGained == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.NoClashMomentum);
            setter.SetParam("FORMATION", ActiveFormationName(isPlayerActive));
            setter.SetParam("ALTERATION", momentumGained);
            
            return setter.Text;
        }

        private string DamageByImbalance(string formationName, int damage) {
            if (damage == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.DamageByImbalance);
            setter.SetParam("FORMATION", formationName);
            setter.SetParam("DAMAGE", damage);
            
            return setter.Text;
        }

        /// <summary>
        /// Only the Effective part of the shift damage is checked and shown.
        /// </summary>
        private string DamageByCommitmentShift(bool isPlayerActive, CommitmentShiftDamage damage) {
            if (damage.Effective == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.DamageByCommitmentShift);
            setter.SetParam("FORMATION", ActiveFormationName(isPlayerActive));
            setter.SetParam("REDUCTION", damage.Effective);
            
            return setter.Text;
        }

        private string DamageByPivot(string formationName, int damage) {
            if (damage == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.DamageByPivot);
            setter.SetParam("FORMATION", formationName);
            setter.SetParam("DAMAGE", damage);
            
            return setter.Text;
        }

        private string DamageByIndividualConflict(bool isPlayerActive, int damage) {
            if (damage == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.DamageByIndividualConflicts);
            setter.SetParam("FORMATION", ActiveFormationName(isPlayerActive));
            setter.SetParam("DAMAGE", damage);

            return setter.Text;
        }
        
        /// <summary>
        /// Returns an empty list only when both changes are 0. If either is nonzero, the header and
        /// both formation lines are added, so a zero change on one side is still printed.
        /// </summary>
        private List<string> DeterminationByCommitment(int playerChange, int enemyChange) {
            if (playerChange == 0 && enemyChange == 0) return Enumerable.Empty<string>().ToList();
            
            List<string> messages = new List<string>();
            
            messages.Add(clashLogMessages.DeterminationByCommitment);
            messages.Add(FormationValueAlteration(playerFormationName, playerChange));
            messages.Add(FormationValueAlteration(enemyFormationName, enemyChange));

            return messages;
        }
        
        private string DeterminationLossByImbalance(string formationName, int loss) {
            if (loss == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.DeterminationByImbalance);
            setter.SetParam("FORMATION", formationName);
            setter.SetParam("DAMAGE", loss);
            
            return setter.Text;
        }

        private string MoraleLoss(string formationName, int loss) {
            if (loss == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.MoraleLoss);
            setter.SetParam("FORMATION", formationName);
            setter.SetParam("DAMAGE", loss);
            
            return setter.Text;
        }
        
        /// <summary>
        /// Maps the active-side flag to a formation name. Several helpers use it so that a true
        /// value means the player formation.
        /// </summary>
        private string ActiveFormationName(bool isPlayerActive) {
            return isPlayerActive ? playerFormationName : enemyFormationName;
        }

        private string OutcomeString(bool isSuccessful) {
            return isSuccessful ? clashLogMessages.Success : clashLogMessages.Failure;
        }

        /// <summary>
        /// Has no zero check, because ProduceLogCraven calls it only when some penalty exists.
        /// </summary>
        private string LeaderCraven() {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.LeaderCowardMessage);
            setter.SetParam("PERFORMER", playerCharacterName);
            
            return setter.Text;
        }
        
        private string SigniferScared(int valorLoss) {
            if (valorLoss == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.SigniferScared);
            setter.SetParam("DAMAGE", valorLoss);

            return setter.Text;
        }

        public string SigniferKo(int determinationDamage) {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.StandardBearerKo);
            setter.SetParam("FORMATION", playerFormationName);
            setter.SetParam("DAMAGE", determinationDamage);
            
            return setter.Text;
        }
        
        /// <summary>
        /// Unlike LeaderValueAlteration, this skips no zero values, so callers always get a filled
        /// line.
        /// </summary>
        private string FormationValueAlteration(string formationName, int alteration) {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.FormationValueAlteration);
            setter.SetParam("FORMATION", formationName);
            setter.SetParam("ALTERATION", ReadableValue.NumberToString(alteration, true));

            return setter.Text;
        }

        private string LeaderValueAlteration(string valueName, int alteration) {
            if (alteration == 0) return string.Empty;
            
            LocalizationParameterSetter setter = new LocalizationParameterSetter(clashLogMessages.LeaderValueAlteration);
            setter.SetParam("NAME", valueName);
            setter.SetParam("VAL", ReadableValue.NumberToString(alteration, true));

            return setter.Text;
        }

        private void OnValidate() {
        }
    }

    /// <summary>
    /// Holds the attempt lines fixed at construction. Damage stays null until it is set and is
    /// empty when the cohesion damage was 0.
    /// </summary>
    public class LogAdvantage {
        private IEnumerable<string> attempts;
        private string damage;

        public LogAdvantage(List<string> attempts) {
            this.attempts = attempts;
        }

        public IEnumerable<string> Attempts { get { return attempts; } }
        
        public string Damage {
            get { return damage; }
            set { damage = value; }
        }
    }

    /// <summary>
    /// Holds the strings for one momentum phase. Only Attempts and DeterminationByCommitment start
    /// as empty lists, so they are non-null even when ProduceLogMomentum does not set them. The
    /// string fields stay null unless set, for example Damage when there is no clash and NoClash
    /// when there is one.
    /// </summary>
    public class LogMomentum {
        private IEnumerable<string> attempts;
        private string damage;
        
        private string noClash;
        private string noClashMomentum;

        private string damageByImbalancePlayer;
        private string damageByImbalanceEnemy;
        private string damageByCommitmentShift;
        private string damageByPivot;
        
        private List<string> determinationByCommitment;
        private string determinationByImbalancePlayer;
        private string determinationByImbalanceEnemy;

        public LogMomentum() {
            attempts = new List<string>();
            determinationByCommitment = new List<string>();
        }

        public IEnumerable<string> Attempts {
            get { return attempts; }
            set { attempts = value; }
        }

        public string Damage {
            get { return damage; }
            set { damage = value; }
        }

        public string NoClash {
            get { return noClash; }
            set { noClash = value; }
        }
        public string NoClashMomentum {
            get { return noClashMomentum; }
            set { noClashMomentum = value; }
        }
        
        public string DamageByImbalancePlayer {
            get { return damageByImbalancePlayer; }
            set { damageByImbalancePlayer = value; }
        }
        public string DamageByImbalanceEnemy {
            get { return damageByImbalanceEnemy; }
            set { damageByImbalanceEnemy = value; }
        }
        public string DamageByCommitmentShift {
            get { return damageByCommitmentShift; }
            set { damageByCommitmentShift = value; }
        }
        public string DamageByPivot {
            get { return damageByPivot; }
            set { damageByPivot = value; }
        }
        
        public string DeterminationByImbalancePlayer {
            get { return determinationByImbalancePlayer; }
            set { determinationByImbalancePlayer = value; }
        }
        public string DeterminationByImbalanceEnemy {
            get { return determinationByImbalanceEnemy; }
            set { determinationByImbalanceEnemy = value; }
        }
        public List<string> DeterminationByCommitment {
            get { return determinationByCommitment; }
            set { determinationByCommitment = value; }
        }
    }
}
