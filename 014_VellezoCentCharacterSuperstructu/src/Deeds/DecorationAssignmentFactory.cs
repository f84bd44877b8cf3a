/*
 * ScriptableObject that wires up the decoration-award flow. It builds a DecorationAssignmentModel
 * from its serialized EntityAccessor and the pending list, then wraps that model and a view in a
 * new controller. The one-argument overload instantiates the serialized view prefab, while the
 * other accepts any IDecorationAssignmentView. Because the controller applies awards as it is
 * constructed, every MakeController call applies the given list.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public class DecorationAssignmentFactory : ScriptableObject
    {
        [SerializeField]
        private DecorationAssignmentView viewPrefab = default;
        [SerializeField]
        private EntityAccessor entityAccessor = default;

        public DecorationAssignmentController MakeController(IReadOnlyCollection<DecorationAssignmentPending> decorationsToAssign)
        {
            // Instantiate on a prefab component returns the component on the new scene object, and
            // that component serves as the view.
            IDecorationAssignmentView view = Instantiate(viewPrefab);
            return MakeController(decorationsToAssign, view);
        }

        public DecorationAssignmentController MakeController(IReadOnlyCollection<DecorationAssignmentPending> decorationsToAssign, IDecorationAssignmentView view)
        {
            DecorationAssignmentModel model = new DecorationAssignmentModel(entityAccessor, decorationsToAssign);
            return new DecorationAssignmentController(view, model);
        }

        private void OnValidate()
        {
        }
    }
}
