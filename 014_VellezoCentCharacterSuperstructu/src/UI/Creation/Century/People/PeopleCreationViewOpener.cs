/*
 * Creates a new instance of the person generation or appointment view prefab on each call. It
 * hands the instance back through its interface, so callers drive the view without referencing the
 * prefab or the concrete type.
 */
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People {
    public class PeopleCreationViewOpener : MonoBehaviour, IPeopleCreationViewOpener {
        
		#region Inspector fields
		
		[SerializeField] private PersonGenerationView viewPersonGenerationPrefab;
		[SerializeField] private AppointView viewAppointPrefab;
		
		#endregion
		#region Methods
		
		#region Public methods
		
		/// <summary>
		/// Each call instantiates a new copy. An earlier opened view is not reused.
		/// </summary>
		public IPersonGenerationView OpenPersonGeneration() {
			return Instantiate(viewPersonGenerationPrefab);
		}
		
		public IAppointView OpenAppoint() {
			return Instantiate(viewAppointPrefab);
		}
		
		#endregion
		#endregion
		
		#region Unity methods
		
		// OnValidate is called in editor typing, no matter if the game is running or not
        private void OnValidate() {
        }

		#endregion
	}
}
