// Stand-in for the Dialogue System's DialogueLua: the Variable and Item tables read and written from C#, and
// the database's actors, items and variables loaded into Lua.
using System.Globalization;
using MoonSharp.Interpreter;

namespace PixelCrushers.DialogueSystem
{
    public static class DialogueLua
    {
        public static Lua.Result GetVariable(string variable)
        {
            return new Lua.Result(Lua.Variables.Get(StringToTableIndex(variable)));
        }

        /// <summary>
        /// Watched like an assignment made from Lua.
        /// </summary>
        public static void SetVariable(string variable, object value)
        {
            string index = StringToTableIndex(variable);
            DynValue luaValue = DynValue.FromObject(Lua.Environment, value);
            Lua.Variables.Set(index, luaValue);
            Language.Lua.Assignment.Assigned(index, luaValue.ToObject());
        }

        public static Lua.Result GetItemField(string item, string field)
        {
            DynValue record = Lua.Items.Get(StringToTableIndex(item));
            return new Lua.Result(record.Type == DataType.Table ? record.Table.Get(StringToTableIndex(field)) : DynValue.Nil);
        }

        /// <summary>
        /// Table indices have spaces and hyphens turned into underscores.
        /// </summary>
        internal static string StringToTableIndex(string s)
        {
            return s.Replace(' ', '_').Replace('-', '_');
        }

        /// <summary>
        /// Empties the Lua tables and fills them from the database, as at start or on a reset to
        /// defaults; registered functions stay.
        /// </summary>
        internal static void LoadDatabase(DialogueDatabase database)
        {
            Script environment = Lua.Environment;
            Lua.Variables.Clear();
            Lua.Items.Clear();
            Lua.Actors.Clear();
            if (database == null)
            {
                return;
            }
            foreach (Variable variable in database.variables)
            {
                Lua.Variables.Set(StringToTableIndex(variable.Name), FieldValue(variable.fields.Find(f => f.title == "Initial Value")));
            }
            foreach (Item item in database.items)
            {
                Lua.Items.Set(StringToTableIndex(item.Name), DynValue.NewTable(Record(environment, item)));
            }
            foreach (Actor actor in database.actors)
            {
                Lua.Actors.Set(StringToTableIndex(actor.Name), DynValue.NewTable(Record(environment, actor)));
            }
        }

        private static Table Record(Script environment, Asset asset)
        {
            Table record = new Table(environment);
            foreach (Field field in asset.fields)
            {
                record.Set(StringToTableIndex(field.title), FieldValue(field));
            }
            return record;
        }

        private static DynValue FieldValue(Field field)
        {
            switch (field?.type)
            {
                case null:
                    return DynValue.Nil;
                case FieldType.Number:
                    return DynValue.NewNumber(double.Parse(field.value, CultureInfo.InvariantCulture));
                case FieldType.Boolean:
                    return DynValue.NewBoolean(string.Equals(field.value, "true", System.StringComparison.OrdinalIgnoreCase));
                default:
                    return DynValue.NewString(field.value ?? string.Empty);
            }
        }
    }
}
