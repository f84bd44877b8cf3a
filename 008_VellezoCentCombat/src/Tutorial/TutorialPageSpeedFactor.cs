/*
 * Builds a one-section speed factor tutorial page. It fills the section text's PAR1 with
 * LimitActionGain and PAR2 with LimitActionLose from SpeedFactorConfiguration.
 */
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Tutorial
{
    public class TutorialPageSpeedFactor : TutorialPage
    {
        [SerializeField]
        private TutorialSection section = default;

        [Space]
        [SerializeField]
        private SpeedFactorConfiguration speedFactorSettings = default;


        public override TutorialPagePresentation GetPresentation()
        {
            var paramSetter = new LocalizationParameterSetter(section.Text);

            paramSetter.SetParam("PAR1", speedFactorSettings.LimitActionGain);
            paramSetter.SetParam("PAR2", speedFactorSettings.LimitActionLose);


            // The presentation pairs the setter's filled text with the section's own visual
            // prefab, wrapped in a one-element array.
            var sectionPres = new TutorialSectionPresentation(paramSetter.Text, section.VisualPrefab);


            return new TutorialPagePresentation(new TutorialSectionPresentation[] {
                    sectionPres
                });
        }


        // ------------ UNITY EDITOR ------------
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
