/*
 * Unity asset supplying, through IEducationConfiguration, the base points for the first mental
 * attribute improvement and the increment for each later one; neither value is validated.
 */
using UnityEngine;


namespace Vellezo.Cent.Camp.Training
{
    public class EducationConfiguration : ScriptableObject, IEducationConfiguration
    {
        [SerializeField, Tooltip("Points required for the first improvement of the mental Attributes")]
        private int improvementReqBasic;

        [SerializeField, Tooltip("Increase of the requirement for each further improvement of the mental Attributes")]
        private int improvementReqStep;


        public int ImprovementReqBasic{ get{ return improvementReqBasic; } }

        public int ImprovementReqStep{ get{ return improvementReqStep; } }




        void OnValidate()
        {

        }
    }
}
