/*
 * Defines a humanoid body as six configured body parts plus its natural weapon parameters, and
 * exposes the parts singly and as two ordered lists. OnEnable builds the lists: Parts in
 * head-to-leg order and PartsForSelection in display order. Other code, such as the armor summary
 * factory, walks Parts, so the lists exist only once OnEnable has run.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Items.Weapons.Natural;

namespace Vellezo.Cent.Characters.Anatomy {
    public class BodyHumanoid : ScriptableObject, IBody {
        [SerializeField] private BodyPart head;
        [SerializeField] private BodyPart neck;
        [SerializeField] private BodyPart torso;
        [SerializeField] private BodyPart arm;
        [SerializeField] private BodyPart groin;
        [SerializeField] private BodyPart leg;
        [SerializeField] private NaturalWeaponParameterSet naturalWeaponParams;

        /// <summary>
        /// Private and not marked SerializeField, so Unity does not save these lists; OnEnable
        /// rebuilds them.
        /// </summary>
        private List<IBodyPart> parts;
        private List<IBodyPart> partsForSelection;

        public IBodyPart Head { get { return head; } }
        public IBodyPart Neck { get { return neck; } }
        public IBodyPart Torso { get { return torso; } }
        public IBodyPart Arm { get { return arm; } }
        public IBodyPart Groin { get { return groin; } }
        public IBodyPart Leg { get { return leg; } }

        public IEnumerable<IBodyPart> Parts { get { return parts; } }
        public IEnumerable<IBodyPart> PartsForSelection { get { return partsForSelection; } }

        public INaturalWeaponParameterSet NaturalWeaponParams { get { return naturalWeaponParams; } }

        private void OnEnable() {
            // Builds only when the list is missing or empty, so an already filled list keeps its
            // contents across repeated enables; a part left unassigned in the inspector becomes a
            // null entry.
            if(parts == null || parts.Count == 0) {
                parts = new List<IBodyPart>() {
                    Head,
                    Neck,
                    Torso,
                    Arm,
                    Groin,
                    Leg
                };
            }

            if (partsForSelection == null || partsForSelection.Count == 0) {
                // Parts in display order
                partsForSelection = new List<IBodyPart>() {
                    Neck,
                    Groin,
                    Leg,
                    Head,
                    Arm,
                    Torso
                };
            }
        }

        private void OnValidate() {
        }
    }
}
