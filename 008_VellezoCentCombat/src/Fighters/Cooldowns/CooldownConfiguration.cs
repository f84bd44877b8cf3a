/*
 * ScriptableObject asset of cooldown lengths for prepare attack, recoup focus, intimidate and
 * trick. The intimidate active tracker builds its Cooldown from the Intimidate value.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Cooldowns
{
    public class CooldownConfiguration : ScriptableObject, ICooldownConfiguration
    {
        [SerializeField] private int prepareAttack;
        [Tooltip("Basic cooldown of recoup focus")]
        [SerializeField] private int recoupFocus;
        [SerializeField] private int intimidate;
        [SerializeField] private int trick;

        public int PrepareAttack => prepareAttack;

        public int RecoupFocus => recoupFocus;

        public int Intimidate => intimidate;

        public int Trick => trick;

        private void OnValidate()
        {

        }
    }
}
