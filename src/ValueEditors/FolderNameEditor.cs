/*
 * Property editor that stores the path of a folder chosen in a folder browser as the property's
 * string value, with the shared text box and "..." template shown inline.
 */
using Microsoft.Windows.Design.PropertyEditing;
using QuadeTia.WpfHtmlEditor.Extensions.Dialogs.WpfFolderBrowser.library;
using System.Windows;

namespace WpfHtmlEditor.VisualStudio.Design.ValueEditors
{
    /// <summary>
    /// Manages getting the folder name from the WPFFolderBrowserDialog.
    /// </summary>
    public class FolderNameEditor : DialogPropertyValueEditor
    {
        /// <summary>
        /// Source of the inline template applied in the constructor.
        /// </summary>
        private readonly EditorResources _res = new EditorResources();

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public FolderNameEditor()
        {
            // Set our UI into its inline editor template
            InlineEditorTemplate = _res["TextboxAndDotsButtonEditorTemplate"] as DataTemplate;
        }

        #region Public Methods

        /// <inheritdoc/>
        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            // Create a folder dialog
            WPFFolderBrowserDialog dlg = new WPFFolderBrowserDialog();

            // The selected folder comes back through FileName and is stored unchecked; cancelling
            // leaves the value unchanged.
            if (dlg.ShowDialog() == true)
            {
                // Update our value
                propertyValue.StringValue = dlg.FileName;
            }
        }

        #endregion
    }
}
