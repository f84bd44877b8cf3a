/*
 * Unity ScriptableObject asset exposing three on/off tutorial options for battle: engagement,
 * individual conflicts and the opening hail. Their OptionOnOff objects are assigned in the
 * inspector, and each stays null until assigned there.
 */
using UnityEngine;
using Vellezo.Cent.Common.Options;

namespace Vellezo.Cent.Combat.Formation.Options {
    public class PrefBattleOptionsWrapper : ScriptableObject, IPrefBattleOptionsWrapper {
        [SerializeField]
        private OptionOnOff tutorialEngagementOption = null;

        [SerializeField]
        private OptionOnOff tutorialIndividualConflictsOption = null;

        [SerializeField]
        private OptionOnOff tutorialOpeningHailOption = null;

        public IOptionOnOff TutorialEngagementOption => tutorialEngagementOption;
        public IOptionOnOff TutorialIndividualConflictsOption => tutorialIndividualConflictsOption;
        public IOptionOnOff TutorialOpeningHailOption => tutorialOpeningHailOption;

        private void OnValidate() {
        }
    }
}
