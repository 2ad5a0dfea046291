/*
 * Property editor that shows the shared text box with a "..." button inline and, from the button,
 * a save dialog for dictionary files. The chosen path replaces the property's string value. The
 * dialog only picks a name; nothing is written to disk here.
 */
using Microsoft.Win32;
using Microsoft.Windows.Design.PropertyEditing;
using System.Windows;

namespace WpfHtmlEditor.VisualStudio.Design.ValueEditors
{
    /// <summary>
    /// Manages loading Toolbar Dictionary string files with a full path name and file name.
    /// </summary>
    public class DictionarySaveFileNameEditor : DialogPropertyValueEditor
    {
        /// <summary>
        /// Gives access to the shared resources by key; if the template key is missing, the as cast
        /// leaves the inline template null.
        /// </summary>
        private readonly EditorResources _res = new EditorResources();

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public DictionarySaveFileNameEditor()
        {
            // Set our UI into its inline editor template
            InlineEditorTemplate = _res["TextboxAndDotsButtonEditorTemplate"] as DataTemplate;
        }

        #region Public Methods

        /// <inheritdoc/>
        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            // With OverwritePrompt off, an existing dictionary can be chosen without a warning.
            // With AddExtension, a typed name such as words becomes words.dic.
            SaveFileDialog dlg = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = ".dic",
                Filter = @"Dictionary Files (*.dic) | *.dic",
                OverwritePrompt = false
            };

            // Cancelling leaves the property value untouched.
            if (dlg.ShowDialog() == true)
            {
                // Update our value
                propertyValue.StringValue = dlg.FileName;
            }
        }

        #endregion
    }
}
