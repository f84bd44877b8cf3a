/*
 * Builds the stats tutorial page from five inspector-assigned sections in fixed order: intro,
 * health, stance, fatigue and mutual. Only the health text goes through parameter filling. The
 * others are passed on with their text and visual prefab as they are.
 */
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using UnityEngine;


namespace Vellezo.Cent.Combat.Tutorial
{
    public class TutorialPageStats : TutorialPage
    {
        [SerializeField]
        private TutorialSection intro = default;

        [SerializeField]
        private TutorialSection health = default;

        [SerializeField]
        private TutorialSection stance = default;

        [SerializeField]
        private TutorialSection fatigue = default;

        [SerializeField]
        private TutorialSection mutual = default;


        public override TutorialPagePresentation GetPresentation()
        {
            List<TutorialSectionPresentation> pagePres = new List<TutorialSectionPresentation>();


            pagePres.Add(new TutorialSectionPresentation(intro.Text, intro.VisualPrefab));


            // PAR1 in the health text gets the literal 2 rather than a configuration value, so
            // changing the shown number means editing this call.
            var paramSetter = new LocalizationParameterSetter(health.Text);

            paramSetter.SetParam("PAR1", 2);

            pagePres.Add(new TutorialSectionPresentation(paramSetter.Text, health.VisualPrefab));


            pagePres.Add(new TutorialSectionPresentation(stance.Text, stance.VisualPrefab));

            pagePres.Add(new TutorialSectionPresentation(fatigue.Text, fatigue.VisualPrefab));
            pagePres.Add(new TutorialSectionPresentation(mutual.Text, mutual.VisualPrefab));




            return new TutorialPagePresentation(pagePres);
        }


        // ------------ UNITY EDITOR ------------
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
