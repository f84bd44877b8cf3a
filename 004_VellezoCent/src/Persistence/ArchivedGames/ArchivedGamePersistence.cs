using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using UnityEngine;

namespace Vellezo.Cent.Persistence.ArchivedGames
{
    /// <summary>
    /// <inheritdoc cref="GamePersistence"/>
    /// <para>
    /// Integrates the reading of archived game records with the system that makes games remain persistent during uninstallations.
    /// Also includes the ability to delete these records.
    /// </para>
    /// </summary>
    public class ArchivedGamePersistence : MonoBehaviour
    {
        [SerializeField]
        private GameSerializerFile<ArchivedPlayerRecord> serializer;
        [SerializeField]
        private ArchivedGameInvoker invoker;

        [Space]
        [SerializeField]
        private InventoryLoader inventoryLoader;
        [SerializeField]
        private PlayerInitData playerInitData;
        [SerializeField]
        private DecorationDatabase decorationDB;
        [SerializeField]
        private PrincipalesRankTable principalesRankTable;


        /// <summary>
        /// Retrieves the names of all existing save files.
        /// </summary>
        /// <returns>All save file names.</returns>
        public IReadOnlyCollection<SaveInfo> RetrieveAllSaveInfo()
        {
            // Newest first by save date, regardless of serial.
            return serializer.RetrieveAllSaveInfo().OrderByDescending(si => si.Date).ToList();
        }

        /// <summary>
        /// Loads save data from a file.
        /// </summary>
        /// <param name="serial">The serial number of the save.</param>
        public ArchivedPlayer Load(int serial, string archivedName)
        {
            // The file is read and rebuilt into a player with the inventory, rank and decoration
            // data configured here.
            IArchivedPlayerFactory factory = new ArchivedPlayerFactoryFromRecord(serializer.Read(serial, archivedName), inventoryLoader, playerInitData, decorationDB, principalesRankTable);
            return factory.MakeArchivedPlayer();
        }

        /// <summary>
        /// Erases the corresponding save file.
        /// </summary>
        /// <param name="saveName">The name of the save file.</param>
        public void Erase(int serial, string saveName)
        {
            serializer.Erase(serial, saveName);
        }

        private void Awake()
        {
            // Subscribed on Awake and removed in OnDestroy, so a recreated instance never holds a
            // stale subscription.
            invoker.SaveRequested += Invoker_SaveRequested;
        }

        private void OnDestroy()
        {
            //This object may be destroyed and recreated at random, so the behaviour needs to untie the references.
            invoker.SaveRequested -= Invoker_SaveRequested;
        }

        private void Invoker_SaveRequested(object sender, ArchivedPlayerRecord record)
        {
            // Defaults to 0 with no archives, so the first archive gets serial 1.
            int lastSerial = serializer.RetrieveAllSaveInfo().Select(pag => pag.Serial).DefaultIfEmpty(0).Max();

            // Prevents overflow; at int.MaxValue the same serial is reused rather than wrapping
            // negative.
            if (lastSerial < int.MaxValue)
            {
                lastSerial++;
            }

            int nextSerial = lastSerial;

            // The file name is the praenomen and nomen, with the cognomen added only when it has
            // visible text, for example "Gaius-Julius-Caesar".
            string saveName = record.Name.Praenomen + "-" + record.Name.Nomen;
            if (!string.IsNullOrWhiteSpace(record.Name.Cognomen))
            {
                saveName += "-" + record.Name.Cognomen;
            }

            serializer.Write(record, nextSerial, saveName);
        }

        private void OnValidate()
        {
        }
    }
}
