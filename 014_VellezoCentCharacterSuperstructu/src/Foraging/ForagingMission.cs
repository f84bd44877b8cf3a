using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    [CreateAssetMenu(fileName = "Foraging Mission", menuName = "Cent/Foraging/Mission")]
    public class ForagingMission : ScriptableObject, IForagingMission
    {
        [SerializeField] private string id;
        [SerializeField] private LocalizableText description;
        [SerializeField] private MissionCoefficient coefficientSupplies;
        [SerializeField] private MissionCoefficient coefficientAmbush;
        [SerializeField] private AmbushSet ambushes;
        
        public string Id => id;
        public string Description => description.GetLocalizedText();
        public float CoefficientSupplies => coefficientSupplies.Coefficient;
        public string CoefficientSuppliesDescription => coefficientSupplies.Description;
        public float CoefficientAmbush => coefficientAmbush.Coefficient;
        public string CoefficientAmbushDescription => coefficientAmbush.Description;
        public IReadOnlyCollection<SelectableAmbush> Ambushes => ambushes.Ambushes;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (string.IsNullOrEmpty(id))
                id = name;
#endif
        }
    }
}
