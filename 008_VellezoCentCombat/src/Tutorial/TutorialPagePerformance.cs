/*
 * Builds the performance tutorial page as two sections in fixed order. The intro text gets its
 * PAR1 and PAR2 parameters filled from the performance configuration, and the display section
 * follows unchanged.
 */
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Tutorial
{
    public class TutorialPagePerformance : TutorialPage
    {
        [SerializeField]
        private TutorialSection intro = default;

        [SerializeField]
        private TutorialSection display = default;

        [Space]
        [SerializeField]
        private PerformanceConfiguration performanceSettings = default;


        public override TutorialPagePresentation GetPresentation()
        {
            List<TutorialSectionPresentation> pagePres = new List<TutorialSectionPresentation>();


            // PAR1 receives PointsPerStance and PAR2 PointsPerHealthPercent. The section then uses
            // the setter's Text, read after both calls, together with the intro's own visual
            // prefab.
            var paramSetter = new LocalizationParameterSetter(intro.Text);

            paramSetter.SetParam("PAR1", performanceSettings.PointsPerStance);
            paramSetter.SetParam("PAR2", performanceSettings.PointsPerHealthPercent);

            pagePres.Add(new TutorialSectionPresentation(paramSetter.Text, intro.VisualPrefab));




            pagePres.Add(new TutorialSectionPresentation(display.Text, display.VisualPrefab));


            return new TutorialPagePresentation(pagePres);
        }


        // ------------ UNITY EDITOR ------------
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
