/*
 * Creates the colour dialog that a dialog such as the style builder opens.
 */
using WpfHtmlEditorLib.Controls;

namespace QuadeTia.WpfHtmlEditor.ToolbarModule.DialogFactoryDelegates
{
    public delegate ColorPickerDialog ColorDialogFactory();
}
