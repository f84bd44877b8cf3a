/*
 * Data asset that holds a weapon's formation combat parameters, set in the Inspector and returned
 * unchanged through IFormationEfficacy. FormationEfficacyNull implements the same interface with
 * fixed values. Nothing here checks the ranges of kill power or the multipliers.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Weapons.Formation
{
    public class FormationEfficacy : ScriptableObject, IFormationEfficacy
    {
        [SerializeField, Tooltip("The efficacy of the weapon in producing kills during formation combat. The higher the better")]
        private int killPower;

        [SerializeField, Tooltip("The efficacy of the weapon in improving Front Defense during Formation combat")]
        private float frontDefenseMultiplier;

        [SerializeField, Tooltip("Formation damage multiplier used when the formation is defending and has Front = 0")]
        private int noFrontDamageMultiplier;

        public int KillPower => killPower;

        public float FrontDefenseMultiplier => frontDefenseMultiplier;

        public int NoFrontDamageMultiplier => noFrontDamageMultiplier;

        private void OnValidate()
        {
        }
    }
}
