/*
 * Serializable set of six localizable texts, one per skill, exposed as strings through
 * IInitialSkillsDescription. CenturySummaryController passes each one to the view beside that
 * skill's values.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using Vellezo.Cent.Localization;
    using System;
    using UnityEngine;

    [Serializable]
    public class InitialSkillsDescription : IInitialSkillsDescription
    {
        [SerializeField]    private LocalizableText artillery;
        [SerializeField]    private LocalizableText discipline;
        [SerializeField]    private LocalizableText engineering;
        [SerializeField]    private LocalizableText javelin;
        [SerializeField]    private LocalizableText shield;
        [SerializeField]    private LocalizableText shortSword;

        /// <summary>
        /// Each getter calls GetLocalizedText on every read rather than storing a string, so the
        /// text follows whatever GetLocalizedText returns when the summary is displayed.
        /// </summary>
        public string Artillery => this.artillery.GetLocalizedText();
        public string Discipline => this.discipline.GetLocalizedText();
        public string Engineering => this.engineering.GetLocalizedText();
        public string Javelin => this.javelin.GetLocalizedText();
        public string Shield => this.shield.GetLocalizedText();
        public string ShortSword => this.shortSword.GetLocalizedText();
    }
}
