/*
 * Restores saved values by passing the state string kept in a SavedGlobalVars to the accessor
 * given at construction.
 */
namespace Vellezo.Cent.GlobalVars.Persistence
{
    public class GlobalVarsDataLoader
    {
        private IGlobalVarsAccessor varsAccessor;

        public GlobalVarsDataLoader(IGlobalVarsAccessor varsAccessor)
        {
            this.varsAccessor = varsAccessor;
        }

        public void LoadData(SavedGlobalVars dataToLoad)
        {
            varsAccessor.LoadPersistentState(dataToLoad.State);
        }

    }
}
