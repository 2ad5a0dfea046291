/*
 * The editing options that the editor control holds in its Options property.
 */
namespace QuadeTia.HtmlEditorControl.Domain.BOs
{
    public class EditorOptions
    {
        public HtmlContentTypes DefaultHtmlType { get; set; }

        public EnteryKeyResponses EnterKeyResponse { get; set; }

        public bool ShowZeroBorderGuideline { get; set; }

        public bool EnableTableCellMerge { get; set; }
    }
}
