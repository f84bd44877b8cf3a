/*
 * Snapshot of a legion and cohort pair taken by CenturyAffiliation.CreateMemento. It exposes only
 * the localization keys, not localized text, so reading it gives the same values whatever the
 * current language is.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    /// <summary>
    /// @memento:
    /// - memento object for the <see cref="CenturyAffiliation"/> class
    /// </summary>
    public class CenturyAffiliationMemento
    {
        private LocalizableText legion;
        private LocalizableText cohort;

        public CenturyAffiliationMemento(LocalizableText legion, LocalizableText cohort)
        {
            this.legion = legion;
            this.cohort = cohort;
        }

        public string LegionLocKey => legion.LocalizationKey;

        public string CohortLocKey => cohort.LocalizationKey;
    }
}
