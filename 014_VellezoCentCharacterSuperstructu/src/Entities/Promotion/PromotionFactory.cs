/*
 * Asset entry point for promotions, used in two steps. EvaluatePromotion reads the player's rank,
 * Caesar opinion level and valor level, and computes century valor. It then asks the given
 * selector for the best requirement met. MakePromotion takes that requirement and returns a
 * controller with a new view instance, and building that controller immediately sets the player's
 * rank.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Promotion;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public class PromotionFactory : ScriptableObject
    {
        [SerializeField] private PromotionView viewPrefab;

        [SerializeField] private EntityAccessor entityAccessor;
        [SerializeField] private CenturyValorFactory centuryValorFactory;

        public (bool available, IPromotionRequirement promotion) EvaluatePromotion(PromotionSelector selector)
        {
            PlayerAccessor playerAccessor = entityAccessor.GetPlayerAccessor();

            ICenturionRank rank = playerAccessor.GetRank();
            int opinionCaesar = playerAccessor.GetOpinions().Caesar.GetLevel();
            int valorPlayer = playerAccessor.GetTraits().Valor.GetLevel();

            // A new calculator is made per evaluation and fed both the current century people and
            // the fallen, so valor reflects the data at call time.
            var centuryValorCalc = centuryValorFactory.MakeCalculator();
            CenturyAccessor centuryAccess = entityAccessor.GetCenturyAccessor();
            int valorCentury = centuryValorCalc.GetCenturyValor(
                centuryAccess.GetCenturyPeople(), centuryAccess.GetFallenPeople());

            IPromotionRequirement promotionRequirement;
            bool promotionAvailable = selector.TryGetBestSatisfied(
                rank, opinionCaesar, valorPlayer, valorCentury, out promotionRequirement);

            // When no requirement qualifies, the tuple holds false and null.
            return (promotionAvailable, promotionRequirement);
        }

        public PromotionController MakePromotion(IPromotionRequirement promotionAvailable)
        {
            var model = new PromotionModel(entityAccessor, promotionAvailable);
            
            // Instantiate clones the view prefab on every call, and the controller constructor
            // applies the promotion at once.
            return new PromotionController(Instantiate(viewPrefab), model);
        }

        private void OnValidate()
        {
            
        }
    }
}
