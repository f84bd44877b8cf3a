namespace Vellezo.Cent.Combat.Formation.Environment
{
    using UnityEngine;

    /// <summary>
    /// Environmental factors of a formation's positioning in a battle map.
    /// </summary>
    [CreateAssetMenu(fileName = "Formation Setout", menuName = "Cent/Combat/Formation/Setout")]
    public class FormationSetout : ScriptableObject
    {
        [SerializeField]
        private bool isLoose;

        [SerializeField]
        [Range(0, 100)]
        private int highGround;

        public bool IsLoose => this.isLoose;

        public int HighGround => this.highGround;
    }
}
