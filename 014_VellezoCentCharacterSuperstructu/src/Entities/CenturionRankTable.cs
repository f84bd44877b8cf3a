/*
 * Finds a centurion rank by id in an inspector-filled array and turns a missing id into an
 * ArgumentOutOfRangeException that names the id.
 */
using System;
using System.Linq;

using Vellezo.Cent.Common.Attributes;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class CenturionRankTable : ScriptableObject
    {
        [SerializeField]
        private CenturionRank[] ranks;

        public ICenturionRank GetById(string rankId)
        {
            try
            {
                // First returns the earliest match, so if two ranks share an id the one earlier in
                // the array wins. When nothing matches, First throws InvalidOperationException,
                // which is replaced below.
                return ranks.First(r => r.Id == rankId);
            }
            catch (InvalidOperationException)
            {
                throw new ArgumentOutOfRangeException(
                    "rankId",
                    $"No centurion rank with id \"{rankId}\" could be found"
                );
            }
        }

        private void OnValidate() => this.TriggerOnValidate();
    }
}
