/*
 * Holds a serialized engagement cohort value together with localizable text, which is resolved to
 * a string each time Description is read.
 */
using Vellezo.Cent.Localization;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    [Serializable]
    public class EngagementCohortStatus
    {
        [SerializeField] EngagementCohort engagement;
        public EngagementCohort Engagement => engagement;

        [SerializeField] LocalizableText description;
        public string Description => description.GetLocalizedText();
    }
}
