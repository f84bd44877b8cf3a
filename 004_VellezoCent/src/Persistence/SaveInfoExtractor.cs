/*
 * Turns save file paths into SaveInfo entries. Each file name, minus its extension, must start
 * with digits and a dash; the digits become the serial, the rest becomes the name, and the file's
 * last write time becomes the date. Files that don't fit are logged and skipped, so the result can
 * be shorter than the input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{

    /// <summary>
    /// Parses the save path and extracts the relevant save info
    /// </summary>
    public class SaveInfoExtractor
    {
        Regex fileNameRx;

        public SaveInfoExtractor()
        {
            // "0000042-quick" gives saveid "0000042" and savename "quick", while a name without
            // leading digits and a dash does not match.
            string fileNamePattern = @"^(?<saveid>\d+)-(?<savename>.+)";
            this.fileNameRx = new Regex(fileNamePattern);

        }
        public IReadOnlyCollection<SaveInfo> ExtractSaveInfos(string[] savePaths)
        {
            var list = new List<SaveInfo>();

            foreach (var savePath in savePaths)
            {
                string fileName = Path.GetFileNameWithoutExtension(savePath);
                var match = fileNameRx.Match(fileName);

                if (match.Success)
                {

                    string saveIdString = match.Groups["saveid"].Value;
                    string saveName = match.Groups["savename"].Value;

                    try
                    {
                        // Int32.Parse throws OverflowException for digit runs beyond the int
                        // range, and the catch below then logs and skips that file.
                        var saveId = Int32.Parse(saveIdString);
                        var saveDate = File.GetLastWriteTime(savePath);
                        var saveInfo = new SaveInfo(saveId, saveName, saveDate);
                        list.Add(saveInfo);
                    }
                    catch (Exception)
                    {
                        Debug.LogWarning("Failed to parse save id: " + saveIdString + " of " + savePath);
                    }
                }
                else
                {
                    Debug.LogWarning("Failed to parse path of save file: " + savePath);
                }
            }

            return list;
        }
    }
}
