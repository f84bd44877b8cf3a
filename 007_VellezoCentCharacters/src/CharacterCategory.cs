namespace Vellezo.Cent.Characters {
    /// <summary>
    /// Used to control what kind of character is created at runtime.
    /// </summary>
    public enum CharacterCategory {
        /// <summary>
        /// Chooses which kind of character gets built at runtime.
        /// </summary>
        Humanoid,
        Animal
    }
}
