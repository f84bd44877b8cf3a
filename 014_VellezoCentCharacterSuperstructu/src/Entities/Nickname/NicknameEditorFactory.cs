/*
 * Asset that builds a nickname editor for one legionary. It looks the id up among the century's
 * people through the entity accessor, wraps the found legionary in a model and returns a
 * controller bound to the given view.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Nickname
{
    public class NicknameEditorFactory : ScriptableObject
    {
        [SerializeField]
        private EntityAccessor entityAccessor;

        public NicknameEditorController MakeNicknameEditorController(INicknameEditorView view, long legionaryId)
        {
            Legionary legionary;
            // An unknown id throws instead of returning null, so callers receive a controller only
            // for a legionary that exists.
            if (!entityAccessor.GetCenturyAccessor().GetCenturyPeople().TryGetById(legionaryId, out legionary))
            {
                throw new System.Exception($"Couldn't find legionary with id \"{legionaryId}\" among the records");
            }

            var model = new NicknameEditorModel(legionary);

            var controller = new NicknameEditorController(view, model);
            return controller;
        }

        private void OnValidate()
        {
            // Do nothing
        }

    }
}
