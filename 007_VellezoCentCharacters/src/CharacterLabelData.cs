namespace Vellezo.Cent.Characters {
    /// <summary>
    /// Data for character labels (their name and id)
    /// </summary>
    public class CharacterLabelData {

        private readonly long id;
        private readonly string name;


        public CharacterLabelData(long id, string name) {
            this.id = id;
            this.name = name;
        }


        public long Id => id;


        public string Name => name;
    }
}
