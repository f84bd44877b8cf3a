/*
 * Creates a SavedGlobalVars snapshot from the accessor given at construction by capturing its
 * current state string.
 */
namespace Vellezo.Cent.GlobalVars.Persistence
{
    public class GlobalVarsDataSaver
    {
         private IGlobalVarsAccessor varsAccessor;

        public GlobalVarsDataSaver(IGlobalVarsAccessor varsAccessor)
        {
            this.varsAccessor = varsAccessor;
        }

        public SavedGlobalVars GetSaveData()
        {
            return new SavedGlobalVars(varsAccessor);
        }
    }
}
