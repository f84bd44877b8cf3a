/*
 * A Unity asset that links one legion, identified by its localization key, to the skills producer
 * used for that legion. It only stores and exposes the two references.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining
{
    /// <summary>
    /// Useful for saving informaion on skills producing, because they are different
    /// </summary>
    public class PersonInitialSkillsByLegion : ScriptableObject
    {
        [SerializeField, Tooltip("The localization key of the legion corresponding to this initial Skills producer")]
        private string legionNameLocKey;
        [SerializeField]
        private PersonGenerationInitialSkillsProducer initialSkillsProducer;

        public string LegionNameLocKey { get => legionNameLocKey; }
        public PersonGenerationInitialSkillsProducer InitialSkillsProducer { get => initialSkillsProducer; }

        private void OnValidate()
        {
            
        }
    }
}
