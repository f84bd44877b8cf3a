/*
 * Joins an archived player, the principalis rank table, a save invoker and the helper flags. Save
 * builds an ArchivedPlayerRecord from the player, passes it to the invoker's save request, then
 * clears CanSave and RequireCloseConfirm. Once saved, the game can't be saved again and closes
 * without confirmation. Close is handed straight to the helper.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedGameModel
    {
        private ArchivedPlayer player;
        private PrincipalesRankTable principalesRanks;
        private ArchivedGameInvoker invoker;
        private ArchivedGameHelper helper;

        public ArchivedGameModel(ArchivedPlayer player, PrincipalesRankTable principalesRanks, ArchivedGameInvoker invoker, ArchivedGameHelper helper)
        {
            this.player = player;
            this.principalesRanks = principalesRanks;
            this.invoker = invoker;
            this.helper = helper;
        }

        public ArchivedPlayer Player { get => player; }
        public PrincipalesRankTable PrincipalesRanks { get => principalesRanks; }
        public bool CanSave { get => this.helper.CanSave; }
        public bool RequireCloseConfirm { get => this.helper.RequireCloseConfirm; }

        public void Save()
        {
            ArchivedPlayerRecord record = new ArchivedPlayerRecord(Player);
            this.invoker.OnSave(record);
            // The flags are cleared only after OnSave returns, so if a listener throws they stay
            // set and saving is still offered.
            this.helper.CanSave = false;
            this.helper.RequireCloseConfirm = false;
        }

        public void Close()
        {
            this.helper.Close();
        }
    }
}
