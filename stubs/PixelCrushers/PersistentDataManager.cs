// Stand-in for the Dialogue System's PersistentDataManager: the Variable, Item and Actor tables saved as Lua
// text and applied back over the database defaults.
using System.Globalization;
using System.Text;
using MoonSharp.Interpreter;

namespace PixelCrushers.DialogueSystem
{
    public static class PersistentDataManager
    {
        /// <summary>
        /// A Lua chunk returning the three tables' current values.
        /// </summary>
        public static string GetSaveData()
        {
            StringBuilder sb = new StringBuilder("return {Variable=");
            Write(sb, DynValue.NewTable(Lua.Variables));
            sb.Append(", Item=");
            Write(sb, DynValue.NewTable(Lua.Items));
            sb.Append(", Actor=");
            Write(sb, DynValue.NewTable(Lua.Actors));
            return sb.Append('}').ToString();
        }

        /// <summary>
        /// Resets the database first, so values the save lacks keep their defaults.
        /// </summary>
        public static void ApplySaveData(string saveData, DatabaseResetOptions databaseResetOptions = DatabaseResetOptions.RevertToDefault)
        {
            DialogueManager.ResetDatabase(databaseResetOptions);
            if (string.IsNullOrEmpty(saveData))
            {
                return;
            }
            Table saved = Lua.Environment.DoString(saveData).Table;
            Copy(saved.Get("Variable"), Lua.Variables);
            Copy(saved.Get("Item"), Lua.Items);
            Copy(saved.Get("Actor"), Lua.Actors);
        }

        private static void Copy(DynValue from, Table to)
        {
            if (from.Type == DataType.Table)
            {
                foreach (TablePair pair in from.Table.Pairs)
                {
                    to.Set(pair.Key, pair.Value);
                }
            }
        }

        private static void Write(StringBuilder sb, DynValue value)
        {
            switch (value.Type)
            {
                case DataType.Table:
                    sb.Append('{');
                    foreach (TablePair pair in value.Table.Pairs)
                    {
                        sb.Append('[');
                        Write(sb, pair.Key);
                        sb.Append("]=");
                        Write(sb, pair.Value);
                        sb.Append(',');
                    }
                    sb.Append('}');
                    break;
                case DataType.Number:
                    sb.Append(value.Number.ToString("R", CultureInfo.InvariantCulture));
                    break;
                case DataType.Boolean:
                    sb.Append(value.Boolean ? "true" : "false");
                    break;
                case DataType.String:
                    sb.Append('"');
                    foreach (char c in value.String)
                    {
                        if (c == '"' || c == '\\')
                        {
                            sb.Append('\\').Append(c);
                        }
                        else if (c < ' ')
                        {
                            sb.Append('\\').Append(((int)c).ToString("000", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                    }
                    sb.Append('"');
                    break;
                default:
                    sb.Append("nil");
                    break;
            }
        }
    }
}
