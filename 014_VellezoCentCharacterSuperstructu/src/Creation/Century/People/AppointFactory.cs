/*
 * Asset that assembles an appoint screen. It gets the century's people through the entity
 * accessor, builds an AppointModel with the rank and the principalis assigner, and wraps that
 * model in an AppointController bound to the given view.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AppointFactory : ScriptableObject
    {
        [SerializeField]
        private EntityAccessor entityAccessor;
        [SerializeField]
        private PrincipalisAssigner principalisAssigner;

        public AppointController MakeController(IAppointView view, IPrincipalisRank rankToAssign)
        {
            // The people set is requested again on each MakeController call instead of being
            // stored on the asset.
            AppointModel model = new AppointModel(entityAccessor.GetCenturyAccessor().GetCenturyPeople(), rankToAssign, principalisAssigner);
            return new AppointController(view, model);
        }        

        private void OnValidate()
        {
        }
    }
}
