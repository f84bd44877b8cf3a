/*
 * A ScriptableObject entry point for saving, loading and resetting global variables through a
 * serialized GlobalVarsWrapper reference. Each save or load call builds a fresh saver or loader
 * around that wrapper.
 */
using UnityEngine;

namespace Vellezo.Cent.GlobalVars.Persistence
{
    public class GlobalVarsPersistenceHandler : ScriptableObject
    {
        /// <summary>
        /// Assigned in the Inspector, and its inner accessor must already be set before any method
        /// here is called.
        /// </summary>
        [SerializeField]
        private GlobalVarsWrapper varsWrapper;

        public SavedGlobalVars GetData()
        {
            GlobalVarsDataSaver varsSaver = new GlobalVarsDataSaver(varsWrapper);
            return varsSaver.GetSaveData();
        }

        public void LoadData(SavedGlobalVars savedVars)
        {
            GlobalVarsDataLoader varsLoader = new GlobalVarsDataLoader(varsWrapper);
            varsLoader.LoadData(savedVars);
        }

        public void ResetData()
        {
            varsWrapper.ResetAll();
        }

        private void OnValidate() 
        {
    
        }
    }
}
