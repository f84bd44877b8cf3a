/*
 * Unity asset holding inspector-set localized texts for the sure and impossible outcomes, each in
 * a long and a short form. The properties call GetLocalizedText on every access rather than
 * caching the result.
 */
using Vellezo.Cent.Localization;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Modifiers {

    public class PotentialOutcomesDescriptorSet: ScriptableObject, IPotentialOutcomesDescriptorSet {

        [SerializeField]
        private LocalizableText impossible;

        [SerializeField]
        private LocalizableText impossibleShort;

        [SerializeField]
        private LocalizableText sure;

        [SerializeField]
        private LocalizableText sureShort;

        public string Impossible {
            get {
                return impossible.GetLocalizedText();
            }
        }

        public string ImpossibleShort {
            get {
                return impossibleShort.GetLocalizedText();
            }
        }

        public string Sure {
            get {
                return sure.GetLocalizedText();
            }
        }

        public string SureShort {
            get {
                return sureShort.GetLocalizedText();
            }
        }

        /// <summary>
        /// isShort selects the short variant. Any outcome other than Sure or Impossible, such as
        /// Roll, throws ArgumentException, so callers must filter those out first.
        /// </summary>
        public string GetDescriptor(PotentialOutcomes possibleOutcome, bool isShort) {

            string descriptor = possibleOutcome switch {

                PotentialOutcomes.Sure => isShort ? SureShort : Sure,

                PotentialOutcomes.Impossible => isShort ? ImpossibleShort : Impossible,

                _ => throw new ArgumentException("Invalid potential outcome type", nameof(possibleOutcome))
            };

            return descriptor;
        }

        private void OnValidate() {
        }
    }

}
