/*
 * Defines a selectable bonus feature as a Unity asset: an id, a localized name, attribute
 * requirements, modifiers and the features it cannot be combined with. The selection controller
 * calls IsAvailable on both candidate and already chosen features, and calls
 * IsReqSatisfiedWithoutSelf on chosen ones.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    [CreateAssetMenu(fileName = "Bonus Feature", menuName = "Cent/Creation/Player/Bonus Feature")]
    public class BonusFeature : ScriptableObject
    {
        [SerializeField]
        private string id;
        [SerializeField] private LocalizableText featureName;
        [SerializeField] private RequirementSet requirements;
        [SerializeField] private List<BonusFeature> incompatibleFeatures;
        [SerializeField] private ModifierSet modifiers;

        /// <summary>
        /// Looks up the localized text on every read rather than caching it.
        /// </summary>
        public string FeatureName => featureName.GetLocalizedText();
        public RequirementSet Requirements => requirements;
        public IReadOnlyCollection<BonusFeature> IncompatibleFeatures => incompatibleFeatures;
        public ModifierSet Modifiers => modifiers;
        public string Id => id;

        public bool IsAvailable(IAttributeSet attributes, IEnumerable<BonusFeature> selectedFeatures)
        {
            if (!Requirements.IsSatisfied(attributes))
                return false;

            // Incompatibility is matched by Id, not by reference. If this feature lists B and any
            // selected feature has B's Id, the result is false; an empty incompatibility list
            // never blocks.
            return !IncompatibleFeatures.Any(incF => selectedFeatures.Any(sf => sf.Id == incF.Id));
        }

        public bool IsReqSatisfiedWithoutSelf(IAttributeSet attributes)
        {
            // Passes this feature's own modifiers to the requirement set along with the
            // attributes.
            return Requirements.IsSatisfiedWithoutModifiers(attributes, modifiers);
        }


        private void OnValidate()
        {
        }
    }
}
