/*
 * Serializable description of one camp turn: its tags, an optional fixed happening and an optional
 * random happening cluster. TurnEnforcer reads the happenings, and TurnTagInterpreter queries the
 * tags through HasTag.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using Vellezo.Cent.Camp.Happenings;


using TagSet = System.Collections.Generic.IReadOnlyCollection<Vellezo.Cent.Camp.Turns.TurnTag>;


namespace Vellezo.Cent.Camp.Turns
{
    [Serializable]
    public class CampTurn
    {
        [SerializeField,Tooltip("Tags describing and defining this turn")]
        TurnTag[] tags;

        [SerializeField, Tooltip("Optional: if present, it is the fixed Happening that triggers at this turn")]
        private Happening fixedHappening;

        [SerializeField]
        private RandomHappeningCluster randomHappenings;


        public TagSet Tags{ get { return tags; } }
        public bool HasFixedHappening { get { return fixedHappening != null; } }
        public bool HasRandomHappening { get { return randomHappenings != null; } }
        public Happening FixedHappening{ get{ return fixedHappening; } }
        public RandomHappeningCluster RandomHappeningCluster{ get{ return randomHappenings; } }


        /// <summary>
        /// Tags match by TagId string rather than by reference, so two separate TurnTag assets with
        /// the same id count as the same tag.
        /// </summary>
        public bool HasTag(TurnTag tag)
        {
            return tags.Any(t => t.TagId == tag.TagId);
        }
    }
}
