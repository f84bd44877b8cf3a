/*
 * Bundles the four factories for the battle phases (vow sacrifice, engagement, lull and decoration
 * assignment) into one asset and exposes them read-only. BattleFactory passes the whole set to
 * every Battle it builds, so swapping a factory here changes that phase for all of those battles.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Lull;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    public class BattlePhaseFactorySet : ScriptableObject
    {
        [SerializeField] private VowSacrificeFactory vowSacrificeFactory;
        [SerializeField] private EngagementFactory engagementFactory;
        [SerializeField] private LullFactory lullFactory;
        [SerializeField] private DecorationAssignmentFactory decorationAssignmentFactory;

        public VowSacrificeFactory VowSacrificeFactory => vowSacrificeFactory;
        public EngagementFactory EngagementFactory => engagementFactory;
        public LullFactory LullFactory => lullFactory;
        public DecorationAssignmentFactory DecorationAssignmentFactory => decorationAssignmentFactory;

        private void OnValidate()
        {
        }
    }
}
