/*
 * Inspector-configured set of three per-year rank assortments for the previous career, plus the
 * localized text shown once all three years are chosen. PreviousCareer picks the current year's
 * assortment through the interface this class implements.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class PreviousCareerAssortment : ScriptableObject, IPreviousCareerAssortment
    {

        [SerializeField]
        private CareerAssortmentYear firstYearSelection;
        [SerializeField]
        private CareerAssortmentYear secondYearSelection;
        [SerializeField]
        private CareerAssortmentYear thirdYearSelection;
        
        [SerializeField]
        [Tooltip("Description text shown at the end of the player's previous career selection.")]
        private LocalizableText previousCareerEndDescription;

        public ICareerAssortmentYear FirstYearSelection => firstYearSelection;

        public ICareerAssortmentYear SecondYearSelection => secondYearSelection;

        public ICareerAssortmentYear ThirdYearSelection => thirdYearSelection;

        /// <summary>
        /// Calls GetLocalizedText on every read instead of caching the result.
        /// </summary>
        public string PreviousCareerEndDescription => previousCareerEndDescription.GetLocalizedText();
        
        void OnValidate()
        {
        }
    }
}
