/*
 * Fills three loss divisor tooltip strategies with their content once, in Awake. The superior
 * stance tooltip gets a plain localized message. The easy and very easy attack tooltips share one
 * template whose MODIFIER parameter is filled with the matching value from the stance loss
 * settings. The texts are fixed at that point, and until this Awake has run the strategies have no
 * content.
 */
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class LossDivisorTooltipInitializer : MonoBehaviour
  {
    [SerializeField] private TooltipStrategyLossDivisor superiorStance;
    [SerializeField] private TooltipStrategyLossDivisor easyAttack;
    [SerializeField] private TooltipStrategyLossDivisor veryEasyAttack;
    [Space(10f)]
    [SerializeField] private LocalizableText superiorStanceMessage;
    [SerializeField] private LocalizableText highModifierMessage;
    [Space(10f)]
    [SerializeField] private StanceLossConfiguration lossSettings;

    private void Awake() 
    {
      superiorStance.SetTooltipContent(superiorStanceMessage.GetLocalizedText());

      string easyAttackContent = ComposeParametrizedMessage(highModifierMessage, lossSettings.EasyAttack);
      easyAttack.SetTooltipContent(easyAttackContent);

      string veryEasyAttackContent = ComposeParametrizedMessage(highModifierMessage, lossSettings.VeryEasyAttack);
      veryEasyAttack.SetTooltipContent(veryEasyAttackContent);
    }

    private string ComposeParametrizedMessage(LocalizableText baseMessage, int modifier)
    {
      // Each call builds a fresh setter from freshly localized text, so the first substitution
      // does not carry into the second message.
      LocalizationParameterSetter parameterSetter = new LocalizationParameterSetter(baseMessage.GetLocalizedText());
      parameterSetter.SetParam("MODIFIER", ReadableValue.NumberToString(modifier, true));
      return parameterSetter.Text;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(superiorStance);
      Debugs.CheckIsFilled(easyAttack);
      Debugs.CheckIsFilled(veryEasyAttack);
      Debugs.CheckIsFilled(superiorStanceMessage);
      Debugs.CheckIsFilled(highModifierMessage);
      Debugs.CheckIsFilled(lossSettings);
    }
  }
}
