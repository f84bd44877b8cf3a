/*
 * Asset that turns a legion or cohort name into a display label by localizing a template and
 * filling its PAR1 parameter with the name. Both public methods go through ComposeLabel and differ
 * only in which serialized template they use.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturyLabelPublisher : ScriptableObject
    {
        [SerializeField]
        private LocalizableText templateLegion;
        [SerializeField]
        private LocalizableText templateCohort;

        public string ComposeLabelLegion(string legion)
        {
            return ComposeLabel(templateLegion, legion);
        }

        public string ComposeLabelCohort(string cohort)
        {
            return ComposeLabel(templateCohort, cohort);
        }

        private string ComposeLabel(LocalizableText template, string unitName)
        {
            // The parameter is filled in the already localized template, so each language's
            // template text needs the PAR1 placeholder.
            var setter = new LocalizationParameterSetter(template.GetLocalizedText());
            setter.SetParam("PAR1", unitName);

            return setter.Text;
        }

        private void OnValidate()
        {
            // Do nothing
        }
    }
}
