/*
 * Registers design-time metadata for the editor control. It attaches two feature providers, the
 * quick-setup adorner and the context menu, and assigns a value editor to named properties on the
 * editor and on its spell-checker option and dictionary file types. The designer reads the
 * AttributeTable property and applies these attributes on the design surface and in the property
 * grid.
 */
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.PropertyEditing;
using QuadeTia.HtmlEditorControl.Domain.BOs.UserOptions;

using WpfHtmlEditor.VisualStudio.Design.ValueEditors;

[assembly: ProvideMetadata(typeof(WpfHtmlEditor.VisualStudio.Design.Metadata))]

namespace WpfHtmlEditor.VisualStudio.Design
{
    /// <summary>
    /// Implements the IProvideAttributeTable interface, which allows design assemblies to 
    /// specify feature providers and value-editors for WPF html control.
    /// </summary>
    class Metadata : IProvideAttributeTable
    {
        #region IProvideAttributeTable implementation...
        
        /// <summary>
        /// Gets the <see cref="AttributeTable"/> that defines feature and value editor 
        /// attributes for the WPF Html Editor control types.
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // A new builder and table are made on every read of this getter; nothing is cached
                // between reads.
                var builder = new AttributeTableBuilder();
                
                // Provide extended features for WPF-HTML editor by associating custom
                // feature providers to the editors
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), new FeatureAttribute(typeof(QuickSetupAdornerProvider)));
                // Both feature attributes go on the same control type, so selecting the editor
                // brings up the adorner and the custom menu together.
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), new FeatureAttribute(typeof(CustomContextMenuProvider)));

                // STYLING  SPECIFIC PROPERTY EDITORS
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "BodyStyle", PropertyValueEditor.CreateEditorAttribute(typeof(DocBodyStyleEditor)));

                // FILE SPECIFIC PROPERTY EDITORS
                builder.AddCustomAttributes(typeof(DictionaryFileInfo), "UserDictionaryFilePath", PropertyValueEditor.CreateEditorAttribute(typeof(DictionarySaveFileNameEditor)));

                // GENERALIZED TEXT PROPERTY EDITORS
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "BodyHtml", PropertyValueEditor.CreateEditorAttribute(typeof(TextEditor)));
                // Property names are passed as strings. If a property on the control is renamed,
                // the compiler will not catch it, and its editor attribute will no longer match.
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "DocumentHtml", PropertyValueEditor.CreateEditorAttribute(typeof(TextEditor)));
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "HeaderStyleContentElementID", PropertyValueEditor.CreateEditorAttribute(typeof(TextEditor)));
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "HeaderStyleContent", PropertyValueEditor.CreateEditorAttribute(typeof(TextEditor)));

                // GENERALIZED FILE AND FOLDER PROPERTY EDITORS
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "DocumentCSSFilePath", PropertyValueEditor.CreateEditorAttribute(typeof(FileNameEditor)));
                // Like the stylesheet path above, the background image path uses the general file
                // name editor.
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "BackgroundImagePath", PropertyValueEditor.CreateEditorAttribute(typeof(FileNameEditor)));
                // BaseUrl is edited as a folder path rather than as free text.
                builder.AddCustomAttributes(typeof(QuadeTia.WpfHtmlEditor.WpfHtmlEditor), "BaseUrl", PropertyValueEditor.CreateEditorAttribute(typeof(FolderNameEditor)));

                // These attributes target the option and dictionary types rather than the editor,
                // so they apply wherever properties of those types are edited.
                builder.AddCustomAttributes(typeof(SpellCheckerOption), "CurlyUnderlineImageFilePath", PropertyValueEditor.CreateEditorAttribute(typeof(FileNameEditor)));
                builder.AddCustomAttributes(typeof(DictionaryFileInfo), "AffixFilePath", PropertyValueEditor.CreateEditorAttribute(typeof(FileNameEditor)));
                // DictionaryFilePath uses the same save-file editor as UserDictionaryFilePath,
                // while AffixFilePath next to it uses the general file name editor.
                builder.AddCustomAttributes(typeof(DictionaryFileInfo), "DictionaryFilePath", PropertyValueEditor.CreateEditorAttribute(typeof(DictionarySaveFileNameEditor)));

                builder.AddCustomAttributes(typeof(SpellCheckerOption), "NHunspellDllFolderPath", PropertyValueEditor.CreateEditorAttribute(typeof(FolderNameEditor)));

                // Turns the attributes collected above into the table the designer reads.
                return builder.CreateTable();
            }
        }

        #endregion IProvideAttributeTable implementation...
    }
}
