/*
 * Reads and writes combat options in PlayerPrefs, keyed by the Ids of serialized OptionName
 * assets, and passes two on/off option assets through unchanged. Combat speed falls back to 1 when
 * nothing has been stored, and setting it both saves the value and raises CombatSpeedChanged with
 * it.
 */
using Vellezo.Cent.Common.Options;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Options
{
    public class PrefCombatOptionsWrapper : ScriptableObject, IPrefCombatOptionsWrapper
    {
        [SerializeField]
        private OptionName combatSpeedOptionName;

        [SerializeField]
        private OptionName clickForDetailsTipName;

        [SerializeField]
        private OptionOnOff combatHideAnimatedRolls;

        [SerializeField]
        private OptionOnOff tutorialOption;

        public event EventHandler<float> CombatSpeedChanged;

        public float CurrentCombatSpeed
        {
            get
            {
                if (!PlayerPrefs.HasKey(combatSpeedOptionName.Id))
                {
                    return 1;
                }
                return PlayerPrefs.GetFloat(combatSpeedOptionName.Id);
            }
            set
            {
                // The value is saved before the event, so handlers that read CurrentCombatSpeed
                // see the new value.
                PlayerPrefs.SetFloat(combatSpeedOptionName.Id, value);
                CombatSpeedChanged?.Invoke(this, value);
            }
        }

        public IOptionOnOff CombatHideAnimatedRolls => combatHideAnimatedRolls;

        public IOptionOnOff TutorialOption => tutorialOption;

        /// <summary>
        /// On the first call with no stored key, 1 is written, so the tip counts as enabled by
        /// default and the key exists from then on; any stored nonzero int reads as enabled.
        /// </summary>
        public bool IsClickForDetailTipEnabled()
        {
            if (PlayerPrefs.HasKey(clickForDetailsTipName.Id) == false)
            {
                this.EnableClickForDetailsTip();
            }
            return PlayerPrefs.GetInt(clickForDetailsTipName.Id) != 0;
        }

        public void EnableClickForDetailsTip()
        {
            PlayerPrefs.SetInt(clickForDetailsTipName.Id, 1);
        }

        public void DisableClickForDetailsTip()
        {
            PlayerPrefs.SetInt(clickForDetailsTipName.Id, 0);
        }

        private void OnValidate()
        {
        }
    }
}
