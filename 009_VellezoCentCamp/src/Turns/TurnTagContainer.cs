/*
 * Unity asset pointing at the two specific TurnTags the code looks for: the pay tag and the
 * appointment-blocked tag.
 */
using UnityEngine;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnTagContainer : ScriptableObject
    {
        [SerializeField]
        private TurnTag pay;

        [SerializeField]
        private TurnTag appointBlocked;


        public TurnTag Pay{ get{ return pay; } }
        public TurnTag AppointBlocked{ get{ return appointBlocked; } }




        void OnValidate()
        {

        }
    }
}
