/*
 * Asset mapping fatigue levels to icons: each FatigueIcon pairs a level number with a sprite.
 * FatigueIconSet keeps a list of these pairs, exposed only as a read-only collection.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    [Serializable]
    public class FatigueIcon
    {
        /// <summary>
        /// FatigueLevelDisplay takes the first entry whose level matches, so a later entry with the
        /// same level is never shown.
        /// </summary>
        [SerializeField] private int level;
        
        public int Level => level;

        [SerializeField] private Sprite icon;

        public Sprite Icon => icon;
    }

    public class FatigueIconSet : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Contains the icons for each level of fatigue")]
        private List<FatigueIcon> fatigueIcons;

        public IReadOnlyCollection<FatigueIcon> Icons => fatigueIcons;

        private void OnValidate()
        {
            fatigueIcons.ThrowExceptionIfNull();
        }
    }
}
