/*
 * Turns a HitByRangedResult into display text by filling a localizable template. Each call builds
 * a new parameter setter from the template. It sets DEFENDER to the victim's simplified name,
 * BODY_PART to the part name, DAMAGE to the effective damage and ARMOR to the effective reduction.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class HitByRangedOutput : ScriptableObject
    {
        [SerializeField]
        private LocalizableText messageTemplate;

        public string GetPlainText(HitByRangedResult hitResult)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(messageTemplate);
            
            setter.SetParam("DEFENDER", hitResult.Victim.CharacterNameContainer.GetSimplifiedName());
            setter.SetParam("BODY_PART", hitResult.BpTarget.BodyPartName);
            setter.SetParam("DAMAGE", hitResult.ArmorReducedDamage.EffectiveDamage);
            setter.SetParam("ARMOR", hitResult.ArmorReducedDamage.EffectiveReduction);

            return setter.Text;
        }

        private void OnValidate()
        {
        }
    }
}
