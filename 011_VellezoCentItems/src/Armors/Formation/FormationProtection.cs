/*
 * A Unity asset that holds one serialized integer, the armor piece's protection against kills in
 * formation combat. It exposes that value read-only through IFormationProtection, the type
 * ArmorData returns from FormationValues.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Armors.Formation
{
    public class FormationProtection : ScriptableObject, IFormationProtection
    {
        [SerializeField, Tooltip("The protection of the armor piece against kills during formation combat")]
        private int killProtection;



        public int KillProtection => killProtection;

        private void OnValidate()
        {
        }
    }
}
