/*
 * The choices offered for the editor's mode, its default HTML type and what the Enter key inserts.
 */
namespace QuadeTia.HtmlEditorControl.Domain.BOs
{
    public enum EditorModes
    {
        Design,
        Source
    }

    public enum HtmlContentTypes
    {
        Html,
        Xhtml
    }

    public enum EnteryKeyResponses
    {
        Paragraph,
        LineBreak
    }
}
