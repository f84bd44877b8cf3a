/*
 * Pairs a version string with the converter that turns the read data into a typed object; both are
 * fixed by the constructor through private setters.
 */
namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public class SerializedReadData
    {
        private string version;
        private IReadDataConverter dataConverter;

        public SerializedReadData(string version, IReadDataConverter dataConverter)
        {
            Version = version;
            DataConverter = dataConverter;
        }

        public string Version
        {
            get
            {
                return version;
            }
            private set
            {
                version = value;
            }
        }

        /// <summary>
        /// Conversion happens only when ConvertData is called on this converter, not when this
        /// object is built.
        /// </summary>
        public IReadDataConverter DataConverter
        {
            get
            {
                return dataConverter;
            }
            private set
            {
                dataConverter = value;
            }
        }
    }
}
