/*
 * Prepares the game-over screen once, in Awake, behind a blocking curtain. It builds an archiver
 * from the player's past centuries and hands it to the century accessor. It then builds an
 * archived snapshot of the player and passes that snapshot and the view to the browsing factory.
 * Finally it retracts the curtain.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.GameOver
{
    //// ReSharper disable once InconsistentNaming
    public class GameOverOpener : MonoBehaviour
    {
        [Header("UI")]
        [SerializeField] private Curtain curtain;

        [SerializeField] private ArchivedGameView archivedGameView;

        [Header("Factories")]
        [SerializeField] private ArchivedGameBrowsingFactory archivedGameBrowsingFactory;

        [Header("Accessors")]
        [SerializeField] private EntityAccessor entityAccessor;

        private void Awake()
        {
            // Blocking comes first, so the archiving and view setup below run while the curtain is
            // down.
            curtain.LaunchBlock();

            // Archiving runs before the player snapshot is made, so the snapshot is built only
            // after the century accessor has been given the archiver.
            CenturyArchiver centuryArchiver = new CenturyArchiver(entityAccessor.GetPlayerAccessor().GetPastCenturies());
            entityAccessor.GetCenturyAccessor().Archive(centuryArchiver);

            ArchivedPlayerFactory archivedPlayerFactory = new ArchivedPlayerFactory(entityAccessor.GetPlayerAccessor());
            ArchivedPlayer archivedPlayer = archivedPlayerFactory.MakeArchivedPlayer();

            // The controller returned by the factory is not stored here.
            archivedGameBrowsingFactory.MakeController(archivedPlayer, archivedGameView, true);

            curtain.RetractBlock(false);
        }

        void OnValidate()
        {
        }
    }
}
