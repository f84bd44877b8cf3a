/*
 * Unity asset naming a turn tag by its string id; CampTurn.HasTag compares these ids, not asset
 * references.
 */
using UnityEngine;


namespace Vellezo.Cent.Camp.Turns
{
    [CreateAssetMenu (fileName = "Turn Tag", menuName = "Cent/Camp/Turn Tag")]
    public class TurnTag : ScriptableObject
    {
        [SerializeField]
        private string tagId;


        public string TagId { get{ return tagId; } }




        void OnValidate()
        {

        }
    }
}
