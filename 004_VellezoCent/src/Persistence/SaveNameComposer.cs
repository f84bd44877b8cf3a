/*
 * Builds the file name of a save from its serial and text name.
 */
namespace Vellezo.Cent.Persistence
{
    public static class SaveNameComposer
    {
        public const string SEPARATOR = "-";
        private static readonly int serialStringLength = 7;

        public static string ComposeFullName(int serial, string textName)
        {
            // The serial is padded to seven digits, so serial 42 with "quick" gives
            // "0000042-quick".
            string seqString = serial.ToString(string.Format("D{0}", serialStringLength));
            string fileName = seqString + SEPARATOR + textName;
            return fileName;
        }
    }
}
