/*
 * Holds one static translator that all subclasses share, and Provide replaces it for every
 * subclass; until Provide runs, calls through Translator fail on null.
 */
namespace Vellezo.Cent.Localization
{
    public abstract class LocalizableTextRoot
    {
        private static ILocalizer translator;

        public static void Provide(ILocalizer localizer)
        {
            translator = localizer;
        }

        protected static ILocalizer Translator
        {
            get
            {
                return translator;
            }
        }
    }
}
