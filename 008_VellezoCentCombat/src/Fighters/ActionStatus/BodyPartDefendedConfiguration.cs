/*
 * ScriptableObject asset that holds the list of rounds-passed and bonus entries. It exposes them
 * only as an enumerable, which the body-part defended tracker searches when it computes a bonus.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class BodyPartDefendedConfiguration : ScriptableObject, IBodyPartDefendedConfiguration
    {
        [SerializeField] private List<BodyPartDefendedBonus> defenseBonuses;

        public IEnumerable<BodyPartDefendedBonus> DefenseBonuses => defenseBonuses;

        private void OnValidate()
        {

        }
    }
}
