/*
 * Serializable inspector container holding the production data for one formation Champion NPC; it
 * is marked obsolete as an error, so non-obsolete code referring to it fails to compile.
 */
using System;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    [Serializable]
    [Obsolete("The game no longer uses Champions in formation combat", true)]
    public class Champion {
        [SerializeField, Tooltip("Specific data necessary to create the Npc representing this Champion")]
        private NpcProductionInFormationData championProductionData = null;

        public INpcProductionInFormationData ChampionProductionData => championProductionData;
    }
}
