/*
 * Editor asset that holds the three principalis rank assets and exposes them through
 * IPrincipalisRank. PrincipalisAssigner and PrincipalisRankFinder compare rank ids against these
 * entries. OnValidate flags any of the three fields left unassigned.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalesRankTable : ScriptableObject
    {
        [SerializeField] private PrincipalisRank tesserarius;
        [SerializeField] private PrincipalisRank signifer;
        [SerializeField] private PrincipalisRank optio;

        public IPrincipalisRank Tesserarius => tesserarius;
        public IPrincipalisRank Signifer => signifer;
        public IPrincipalisRank Optio => optio;

        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(tesserarius);
            this.ValidateRequiredReferenceField(signifer);
            this.ValidateRequiredReferenceField(optio);
        }
    }
}
