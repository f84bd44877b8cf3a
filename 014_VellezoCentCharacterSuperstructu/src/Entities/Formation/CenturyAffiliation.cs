/*
 * Holds a century's legion and cohort names as localizable texts, giving localized strings for
 * display and localization keys for storage. Only the cohort can change after construction.
 * CreateMemento copies the current references, so a later cohort replacement leaves an existing
 * memento unchanged.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturyAffiliation
    {
        private LocalizableText legion;
        private LocalizableText cohort;

        public CenturyAffiliation(LocalizableText legion, LocalizableText cohort)
        {
            this.legion = legion;
            this.cohort = cohort;
        }

        public string Legion => legion.GetLocalizedText();

        public string LegionLocKey => legion.LocalizationKey;

        public string Cohort => cohort.GetLocalizedText();

        public string CohortLocKey => cohort.LocalizationKey;

        /// <summary>
        /// Reassigns the field rather than editing the old text object.
        /// </summary>
        public void ReplaceCohortName(LocalizableText newCohort)
        {
            cohort = newCohort;
        }

        public CenturyAffiliationMemento CreateMemento()
        {
            return new CenturyAffiliationMemento(legion, cohort);
        }
    }
}
