/*
 * Holds static delegate hooks for translating messages and opening a language editor; both start
 * null, so invoking one before it is assigned throws.
 */
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Language
{
    public delegate void DisplayLangEditorProc();

    public delegate string TranslateProc(string msg);

    public static class QuickTranslator
    {
        public static TranslateProc Translate = null;

        public static DisplayLangEditorProc DisplayLangEditor = null;
    }
}
