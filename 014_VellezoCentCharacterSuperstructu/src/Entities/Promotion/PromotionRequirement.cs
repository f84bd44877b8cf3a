/*
 * Inspector asset describing one promotion: a target rank plus minimum Caesar opinion, player
 * valor and century valor. PromotionChecker compares these as inclusive thresholds. The concrete
 * CenturionRank field is exposed as ICenturionRank.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    [CreateAssetMenu(fileName = "Promotion Req", menuName = "Cent/Characters/Promotion/Requirement")]
    public class PromotionRequirement : ScriptableObject, IPromotionRequirement
    {
        [SerializeField] private CenturionRank rank;
        [SerializeField] private int opinionCaesar;
        [SerializeField] private int valorPlayer;
        [SerializeField] private int valorCentury;

        public int OpinionCaesar => opinionCaesar;
        public int ValorPlayer => valorPlayer;
        public int ValorCentury => valorCentury;
        public ICenturionRank Rank => rank;

        private void OnValidate()
        {
        }
    }
}
