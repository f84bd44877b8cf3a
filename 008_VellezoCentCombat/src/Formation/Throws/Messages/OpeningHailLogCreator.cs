/*
 * Builds the text log of the opening hail phase from localized templates. LoadParticipants stores
 * the three names that entries mention, and it must run before any Produce method, since each one
 * reads those names. Each Produce method returns a new collection of finished strings, with roll
 * lines composed from the shared roll template. Which name appears as actor or target follows the
 * isPlayer or IsPlayerThrowing flag of the input.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws.Messages
{
  public class OpeningHailLogCreator : MonoBehaviour
  {
    [SerializeField]
    private HailLogMessageSet logMessages;
    [SerializeField]
    private TraitNameTable traitNames;

    private string playerCharacterName;
    private string playerFormationName;
    private string enemyFormationName;

    public void LoadParticipants(string playerCharacterName, string playerFormationName, string enemyFormationName)
    {
      this.playerCharacterName = playerCharacterName;
      this.playerFormationName = playerFormationName;
      this.enemyFormationName = enemyFormationName;
    }

    public IEnumerable<string> ProduceStandardOpeningMessage()
    {
      return new string[] { StandardOpening() };
    }

    public IEnumerable<string> ProduceLogDirectInitiative(bool isPlayer)
    {
      // Only the side flag picks the formation name, and no roll line is added, unlike the other
      // initiative logs.
      return new string[] { DirectInitiativeEntry(isPlayer? playerFormationName : enemyFormationName) };
    }

    public IEnumerable<string> ProduceLogActInAdvance(RollResult roll)
    {
      // Acting in advance names the player character, and the normal attempt below names the
      // player formation; each gives an attempt line and then a roll line.
      return InitiativeEntries(roll, logMessages.ActInAdvance, playerCharacterName);
    }

    public IEnumerable<string> ProduceLogNormalInitiative(RollResult roll)
    {
      return InitiativeEntries(roll, logMessages.NormalInitiative, playerFormationName);
    }

    /// <summary>
    /// Example: the player throws, the roll fails and damage is 0. The log is the attempt line with
    /// the Failure outcome, the ThrowFailed line, the roll line, then the damage line showing 0. No
    /// reduced or full line appears, because that line needs damage above zero.
    /// </summary>
    public IEnumerable<string> ProduceLogThrow(ResultThrow result)
    {
      List<string> log = new List<string>();
      log.AddRange(ThrowAttempt(result.Roll, result.IsPlayerThrowing? playerFormationName : enemyFormationName));
      var rollEntry = RollMessageComposer.ComposeLogRoll(logMessages.Roll, result.Roll);
      log.Add(rollEntry);
      // The defender is always the side opposite the thrower.
      log.AddRange(Damage(result.Damage, result.IsReducedDamage, result.IsPlayerThrowing? enemyFormationName : playerFormationName));
      return log;
    }

    public IEnumerable<string> ProduceLogIndividualThrows(ResultThrow result)
    {
      string IndividualThrowMessage(IndividualThrowForDisplay individualThrowData, string throwMsgTemplate)
      {
        // The valor change is first written into the generic alteration template, and that text is
        // then inserted as ALTERATION into the throw template.
        var alterationSetter = new LocalizationParameterSetter(logMessages.GenericXpAlterationLog);
        alterationSetter.SetParam("NAME", traitNames.Valor.GetLocalizedText());
        alterationSetter.SetParam("VAL", ReadableValue.NumberToString(individualThrowData.ValorChange, true));
        var throwSetter = new LocalizationParameterSetter(throwMsgTemplate);
        throwSetter.SetParam("PERFORMER", individualThrowData.CharacterName);
        throwSetter.SetParam("ALTERATION", alterationSetter.Text);
        return throwSetter.Text;
      }

      var log = new List<string>();

      // Every formidable throw is logged before any fiasco throw; with both collections empty the
      // log is empty.
      foreach (var individualThrowData in result.FormidableIndividualThrows)
      {
        log.Add(IndividualThrowMessage(individualThrowData, logMessages.IndividualThrowFormidable));
      }

      foreach (var individualThrowData in result.FiascoIndividualThrows)
      {
        log.Add(IndividualThrowMessage(individualThrowData, logMessages.IndividualThrowFiasco));
      }

      return log;
    }

    public IEnumerable<string> ProduceLogKills(ResultKills result)
    {
      var log = new List<string>();
      log.Add(KillsNumber(result.Kills));
      var rollEntry = RollMessageComposer.ComposeLogRoll(logMessages.Roll, result.Roll);
      log.Add(rollEntry);
      // Always three entries; the last is string.Empty when the kills caused no formation damage.
      log.Add(KillsFormationDamage(result.FormationDamageByKills, result.IsPlayerThrowing? enemyFormationName : playerFormationName));
      return log;
    }

    private string StandardOpening()
    {
      return logMessages.StandardOpening;
    }

    private string DirectInitiativeEntry(string performer)
    {
      var setter = new LocalizationParameterSetter(logMessages.DirectInitiative);
      setter.SetParam("PERFORMER", performer);
      return setter.Text;
    }

    private IEnumerable<string> InitiativeEntries(RollResult roll, string messageTemplate, string performer)
    {
      var log = new List<string>();
      var attemptSetter = new LocalizationParameterSetter(messageTemplate);
      attemptSetter.SetParam("PERFORMER", performer);
      attemptSetter.SetParam("OUTCOME", OutcomeString(roll.IsSuccessful));
      log.Add(attemptSetter.Text);
      var rollEntry = RollMessageComposer.ComposeLogRoll(logMessages.Roll, roll);
      log.Add(rollEntry);
      return log;
    }

    private IEnumerable<string> ThrowAttempt(RollResult roll, string performer)
    {
      var log = new List<string>();
      var attemptSetter = new LocalizationParameterSetter(logMessages.ThrowHail);
      attemptSetter.SetParam("PERFORMER", performer);
      attemptSetter.SetParam("OUTCOME", OutcomeString(roll.IsSuccessful));
      log.Add(attemptSetter.Text);
      // The failed-hail line follows the attempt line only when the roll is unsuccessful.
      if (!roll.IsSuccessful)
      {
        log.Add(logMessages.ThrowFailed);
      }
      return log;
    }

    private IEnumerable<string> Damage(int damage, bool isDamageReduced, string defender)
    {
      var log = new List<string>();
      if (damage > 0)
      {
        // The flag picks reduced or full wording, and the chosen template names the defender.
        var setter = new LocalizationParameterSetter(isDamageReduced? logMessages.DamageReduced : logMessages.DamageFull);
        setter.SetParam("DEFENDER", defender);
        log.Add(setter.Text);
      }
      var damageSetter = new LocalizationParameterSetter(logMessages.Damage);
      damageSetter.SetParam("DAMAGE", damage);
      log.Add(damageSetter.Text);
      return log;
    }

    private string KillsNumber(int kills)
    {
      var damageSetter = new LocalizationParameterSetter(logMessages.Kills);
      damageSetter.SetParam("DAMAGE", kills);
      return damageSetter.Text;
    }

    private string KillsFormationDamage(int damage, string victim)
    {
      // Zero damage yields an empty string in place of a message.
      if (damage == 0)
      {
        return string.Empty;
      }
      var setter = new LocalizationParameterSetter(logMessages.KillsDamage);
      setter.SetParam("DAMAGE", damage);
      setter.SetParam("FORMATION", victim);
      return setter.Text;
    }

    private string OutcomeString(bool isSuccessful)
    {
      return isSuccessful? logMessages.Success : logMessages.Failure;
    }

    private void OnValidate()
    {

    }
  }
}
