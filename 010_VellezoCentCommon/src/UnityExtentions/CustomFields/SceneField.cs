/*
 * Serializable pair of an object reference and a scene name. The implicit conversion returns the
 * name, so the field can be passed where a scene name string is expected.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.UnityExtentions.CustomFields
{
    [Serializable]
    public class SceneField
    {
        [SerializeField]
        private UnityEngine.Object m_SceneAsset;  

        [SerializeField]  
        private string m_SceneName = "";  

        public string SceneName => m_SceneName;

        // Makes it work with the existing Unity methods (LoadLevel/LoadScene)  
        public static implicit operator string(SceneField sceneField)  
        {  
            // A null SceneField throws here.
            return sceneField.SceneName;  
        }  
    }
}
