/*
 * A Unity asset that sets up the century people screen. Its serialized references are set in the
 * inspector, and MakeController combines them with a view into a model, a bundle of sub-factories
 * and the controller.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Nickname;
using Vellezo.Cent.Characters.Traits;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class CenturyPeopleBrowsingFactory: ScriptableObject {
        [SerializeField] private CenturyValorFactory centuryValorFactory;
        [SerializeField] private DeedsBrowsingFactory deedsBrowsingFactory;
        [SerializeField] private NicknameEditorFactory nicknameEditorFactory;
        [SerializeField] private PrincipalesRankTable principalesRanks;
        [SerializeField] private EntityAccessor entityAccessor;
        /// <summary>
        /// Each call builds a new model with a fresh valor calculator. That model subscribes to the
        /// century broadcaster and unsubscribes when the view raises Closed. The controller reads
        /// isChangeAllowed from the model to lock the view.
        /// </summary>
        public CenturyPeopleController MakeController(ICenturyPeopleView view, bool isChangeAllowed) {
            CenturyPeopleModel model = new CenturyPeopleModel(
                entityAccessor,
                centuryValorFactory.MakeCalculator(),
                principalesRanks,
                isChangeAllowed);
            CenturyPeopleSubControllersFactory subFactories = new CenturyPeopleSubControllersFactory(
                deedsBrowsingFactory,
                nicknameEditorFactory);
            return new CenturyPeopleController(view, model, subFactories);
        }
        private void OnValidate() {
        }
    }
}
