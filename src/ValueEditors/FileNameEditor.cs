/*
 * Property editor that lets any existing file be picked in an open dialog and stores its full path
 * as the property's string value, with the shared text box and "..." template shown inline.
 */
using Microsoft.Win32;
using Microsoft.Windows.Design.PropertyEditing;
using System.Windows;

namespace WpfHtmlEditor.VisualStudio.Design.ValueEditors
{
    /// <summary>
    /// Manages loading Toolbar Dictionary string files with a full path name and file name.
    /// </summary>
    public class FileNameEditor : DialogPropertyValueEditor
    {
        /// <summary>
        /// Source of the inline template applied in the constructor.
        /// </summary>
        private readonly EditorResources _res = new EditorResources();

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public FileNameEditor()
        {
            // Set our UI into its inline editor template
            InlineEditorTemplate = _res["TextboxAndDotsButtonEditorTemplate"] as DataTemplate;
        }

        #region Public Methods

        /// <inheritdoc/>
        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            // Create an open dialog to search for toolbar dictionaries
            OpenFileDialog dlg = new OpenFileDialog()
            {
                AddExtension = true,
                DefaultExt = ".dic",
                Filter = @"All files (*.*) | *.*",
            };

            // The filter shows every file, but DefaultExt with AddExtension still appends .dic to
            // a typed name that has no extension. Cancelling leaves the value as it was.
            if (dlg.ShowDialog() == true)
            {
                // Update our value
                propertyValue.StringValue = dlg.FileName;
            }
        }

        #endregion
    }
}
