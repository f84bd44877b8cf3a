/*
 * Stores saves of type T as single files in a folder under Unity's persistentDataPath. A file name
 * comes from SaveNameComposer as a padded serial, a dash and the text name. Reads and writes each
 * go through a new SerializerConverter wrapping a low-level serializer from the reader or writer
 * factory, and listing passes the folder's files to SaveInfoExtractor.
 */
using System.Collections.Generic;
using System.IO;
using Vellezo.Cent.Common.Persistence.Serialization;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    public class GameSerializerFile<T>: GameSerializer<T>
    {
        [SerializeField]
        [Tooltip("Path to append to the usual persistenDataPath")]
        private string saveDir;

        [SerializeField]
        [Tooltip("This will create objects that read the file and retrieve serialized data")]
        private LowLevelSerializerFactory fileReaderFactory;
        [SerializeField]
        [Tooltip("This will create objects that write data on a file")]
        private LowLevelSerializerFactory fileWriterFactory;

        public override bool HasSavedGame(int serial, string textName)
        {
            var fileName = SaveNameComposer.ComposeFullName(serial, textName);
            return HasSaveFile(fileName);
        }

        /// <summary>
        /// When no file matches, this returns default(T), which is null for reference types, and
        /// the reader factory is never used.
        /// </summary>
        public override T Read(int serial, string textName)
        {
            var fileName = SaveNameComposer.ComposeFullName(serial, textName);
            if (HasSaveFile(fileName))
            {
                var converter = new SerializerConverter<T>(fileReaderFactory.MakeLowLevesSerializer());
                return converter.Read(SaveGameFullPath(fileName));
            }
            return default(T);
        }

        public override void Write(T gameData, int serial, string textName)
        {
            // The folder is created before writing, so the first save on a fresh install has a
            // place to go; Read and Erase never create it.
            CreateSaveStructureIfNotExists();

            var converter = new SerializerConverter<T>(fileWriterFactory.MakeLowLevesSerializer());
            var fileName = SaveNameComposer.ComposeFullName(serial, textName);
            converter.Write(SaveGameFullPath(fileName), gameData);
        }

        /// <summary>
        /// A missing file is ignored, so erasing the same save twice does nothing the second time.
        /// </summary>
        public override void Erase(int serial, string textName)
        {
            var fileName = SaveNameComposer.ComposeFullName(serial, textName);
            if (HasSaveFile(fileName))
            {
                File.Delete(SaveGameFullPath(fileName));
            }
        }

        public override void CreateSaveStructureIfNotExists()
        {
            if (!Directory.Exists(SaveGameFullDir))
            {
                Directory.CreateDirectory(SaveGameFullDir);
            }
        }

        public override IReadOnlyCollection<SaveInfo> RetrieveAllSaveInfo()
        {
            // A missing folder yields an empty array rather than the DirectoryNotFoundException
            // that Directory.GetFiles would throw.
            if (!Directory.Exists(SaveGameFullDir))
            {
                return new SaveInfo[] { };
            }
            var info = new SaveInfoExtractor();
            return info.ExtractSaveInfos(Directory.GetFiles(SaveGameFullDir, "*."));
        }

        private string SaveGameFullDir
        {
            get
            {
                return Path.Combine(Application.persistentDataPath, saveDir);
            }
        }

        private bool HasSaveFile(string fileName)
        {
            return File.Exists(SaveGameFullPath(fileName));
        }

        private string SaveGameFullPath(string fileName)
        {
            return Path.Combine(SaveGameFullDir, fileName);
        }



        private void OnValidate()
        {
        }
    }
}
