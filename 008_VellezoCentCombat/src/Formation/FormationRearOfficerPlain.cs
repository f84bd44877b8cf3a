/*
 * Inspector-edited rear officer defined by fixed numbers instead of a character. Only awareness
 * reacts to equipment, lowered by the helmet's awareness penalty.
 */
using System;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Items.Armors;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    [Serializable]
    public class FormationRearOfficerPlain : IFormationRearOfficer
    {
        [SerializeField] private bool isPresent;
        [SerializeField] private int charisma;
        [SerializeField] private int awareness;
        [SerializeField] private int discipline;
        [Space(10)]
        [SerializeField] private ArmorData helmet;

        public bool IsPresent => isPresent;

        public int EffectiveCharisma => charisma;

        /// <summary>
        /// With awareness 10 and a helmet awareness penalty of 2 this gives 8. A null helmet or
        /// null penalties subtract nothing.
        /// </summary>
        public int EffectiveAwareness => awareness - (helmet?.Penalties?.Awareness ?? 0);

        public int Charisma => charisma;

        public int Awareness => awareness;

        public int Discipline => discipline;

        /// <summary>
        /// Valid when a present officer has all three values above zero, or an absent one has all
        /// three at exactly zero and no helmet. For example, absent with charisma 3 fails.
        /// </summary>
        public bool IsValid() => ((isPresent && charisma > 0 && awareness > 0 && discipline > 0) || (!isPresent && charisma == 0 && awareness == 0 && discipline == 0)) &&
            (isPresent || helmet == null);
    }
}
