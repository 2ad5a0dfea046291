/*
 * The spell checker's options that the editor control holds in its SpellCheckOptions property,
 * with the dictionary files they use.
 */
namespace QuadeTia.HtmlEditorControl.Domain.BOs.UserOptions
{
    public class SpellCheckerOption
    {
        public SpellCheckerOption()
        {
            DictionaryFileInfo = new DictionaryFileInfo();
        }

        public bool FireInlineSpellCheckingOnKeyStroke { get; set; }

        public string CurlyUnderlineImageFilePath { get; set; }

        public string NHunspellDllFolderPath { get; set; }

        public DictionaryFileInfo DictionaryFileInfo { get; set; }
    }

    public class DictionaryFileInfo
    {
        public string DictionaryFilePath { get; set; }

        public string AffixFilePath { get; set; }

        public string UserDictionaryFilePath { get; set; }
    }
}
