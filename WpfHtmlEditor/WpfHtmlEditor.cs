/*
 * The HTML editor control: a text box over the body's HTML, holding the document settings and the
 * option objects that the designer edits. Options and SpellCheckOptions hold objects from
 * construction on.
 */
using System.Windows.Controls;
using QuadeTia.HtmlEditorControl.Domain.BOs;
using QuadeTia.HtmlEditorControl.Domain.BOs.UserOptions;
using QuadeTia.HtmlEditorControl.EditorShared;

namespace QuadeTia.WpfHtmlEditor
{
    public class WpfHtmlEditor : TextBox
    {
        public WpfHtmlEditor()
        {
            AcceptsReturn = true;
            Options = new EditorOptions();
            SpellCheckOptions = new SpellCheckerOption();
        }

        public string ProductVersion
        {
            get { return new AssemblyInfo(typeof(WpfHtmlEditor).Assembly).Version; }
        }

        public EditorModes EditorMode { get; set; }

        public EditorOptions Options { get; set; }

        public SpellCheckerOption SpellCheckOptions { get; set; }

        public string BodyHtml
        {
            get { return Text; }
            set { Text = value; }
        }

        public string DocumentHtml { get; set; }

        public string BodyStyle { get; set; }

        public string BaseUrl { get; set; }

        public string Charset { get; set; }

        public string HeaderStyleContentElementID { get; set; }

        public string HeaderStyleContent { get; set; }

        public string DocumentCSSFilePath { get; set; }

        public string BackgroundImagePath { get; set; }
    }
}
