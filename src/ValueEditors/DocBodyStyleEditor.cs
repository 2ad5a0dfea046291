/*
 * Property-grid editor for a CSS style string. Inline it shows the shared text box and "..."
 * template, and its dialog opens a style builder seeded with the current value. The fallback after
 * a parse failure and the handling of the result match the Quick Setup body style button, but this
 * editor reads and writes the PropertyValue instead of the model item.
 */
using Microsoft.Windows.Design.PropertyEditing;
using QuadeTia.WpfHtmlEditor.Dialogs.StyleBuilder;
using QuadeTia.WpfHtmlEditor.ToolbarModule.DialogFactoryDelegates;
using System.Windows;
using WpfHtmlEditorLib.Controls;

namespace WpfHtmlEditor.VisualStudio.Design.ValueEditors
{
    /// <summary>
    /// Manages the Design property setting for the document's body style
    /// </summary>
    public class DocBodyStyleEditor : DialogPropertyValueEditor
    {
        /// <summary>
        /// Source of the inline template applied in the constructor.
        /// </summary>
        private readonly EditorResources _res = new EditorResources();

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public DocBodyStyleEditor()
        {
            // Set our UI into its inline editor template
            InlineEditorTemplate = _res["TextboxAndDotsButtonEditorTemplate"] as DataTemplate;
        }

        #region Public Methods

        /// <inheritdoc/>
        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            // Create a Win style builder
            WinStyleBuilder sd;
            // If construction or parsing throws, the catch builds a new builder and, when a value
            // was present, parses an empty string instead. A throw inside the catch is not caught.
            try
            {
                sd =
                    new WinStyleBuilder(
                        // Create a color dialog for the style builder dialog
                        () => new ColorPickerDialog());
                // parse our current body style and display in the style builder
                if (propertyValue.StringValue != null)
                {
                    sd.ParseStyleArgument(propertyValue.StringValue);
                }
            }
            catch
            {
                sd =
                    new WinStyleBuilder(
                        // Create a color dialog for the style builder dialog
                        () => new ColorPickerDialog());
                // parse the body style and fill in the fields
                if (propertyValue.StringValue != null)
                {
                    // had an exception parsing - call with empty string
                    sd.ParseStyleArgument(string.Empty);
                }
            }
            // On confirm, the builder's CSS text, or an empty string when RemoveStyle is set,
            // replaces the property value; cancelling leaves the value as it was.
            if (sd.ShowDialog() == true)
            {
                // Reset our value with the new CSS text value from our style builder
                propertyValue.StringValue = sd.RemoveStyle ? string.Empty : sd.CSSTextValue;
            }
        }

        #endregion
    }
}
