/*
 * Asset that carries a single string identifier set in the inspector and exposes it read-only
 * through Id.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [CreateAssetMenu(fileName = "Nav Id", menuName = "Cent/Navigation/Identifier")]
    public class TabNavIdentifier : ScriptableObject
    {
        public string Id { get { return id; } }


        private void OnValidate()
        {
            return;
        }


        #pragma warning disable 649
        [SerializeField] private string id;
    }
}
