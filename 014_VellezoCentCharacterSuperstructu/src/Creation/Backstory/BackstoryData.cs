/*
 * A Unity asset that bundles the four configured backstories and the previous-career assortment.
 * It exposes them as interfaces and finds a backstory from a saved id.
 */
using System;
using Vellezo.Cent.Characters;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class BackstoryData : ScriptableObject, IBackstoryData
    {
        [SerializeField, Tooltip("Empty default background")]
        private Backstory empty;
        [SerializeField, Tooltip("Direct commission background. This is the default background")]
        private Backstory direct;
        [SerializeField, Tooltip("Background of the soldier who rose through the ranks.")]
        private Backstory soldier;
        [SerializeField, Tooltip("Background of a former minor town magistrate.")]
        private Backstory magistrate;

        [SerializeField, Tooltip("Assortment of ranks available on a year by year basis for the soldier backstory")]
        private PreviousCareerAssortment prevCareerAssortment;

        public IBackstory Empty { get => empty; }

        public IBackstory Direct { get => direct; }

        public IBackstory Soldier { get => soldier; }
        public IBackstory Magistrate { get => magistrate; }

        public IPreviousCareerAssortment PrevCareerAssortment { get => prevCareerAssortment; }

        /// <summary>
        /// Compares the id against direct, then soldier, then magistrate, and returns the first
        /// match. The empty backstory is never compared, so its id, like any unknown id, ends in
        /// ArgumentOutOfRangeException unless it equals one of those three. If two assets share an
        /// id, the earlier one in this order wins.
        /// </summary>
        public IBackstory SelectById(string id)
        {
            if (direct.Id == id)
            {
                return direct;
            }

            if (soldier.Id == id)
            {
                return soldier;
            }

            if (magistrate.Id == id)
            {
                return magistrate;
            }

            throw new ArgumentOutOfRangeException("id", $"Requested id {id} was not found for player character's background.");
        }

        private void OnValidate()
        {
            
        }
    }
}
