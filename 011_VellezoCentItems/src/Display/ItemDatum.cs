/*
 * A single display row of name and value strings, plus a factory that also accepts integers and
 * formats them through ReadableValue.NumberToString before building the row.
 */
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Items.Display
{
    public class ItemDatum
    {
        private string name;
        private string value;

        public ItemDatum(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name => name;
        public string Value => value;
    }

    public static class ItemDatumFactory
    {
        public static ItemDatum MakeDatum(string name, string value)
        {
            return new ItemDatum(name, value);
        }

        public static ItemDatum MakeDatum(string name, int value)
        {
            return MakeDatum(name, ReadableValue.NumberToString(value, false));
        }
    }
}
