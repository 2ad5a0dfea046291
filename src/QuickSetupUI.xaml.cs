/*
 * Backs the Quick Setup panel by mirroring editor settings held in the designer's model tree for
 * the edited control. Some settings sit on the root model item; others are nested in its Options
 * or SpellCheckOptions objects. On Loaded, the private stores are filled from the model's computed
 * values, and only then does the control become its own data context, so the bindings first read
 * model values. When a binding or a dialog handler assigns a new value, the setter stores it,
 * writes it into the model item and raises PropertyChanged. A nested setting is written between
 * two write-backs of its parent object onto itself. The help buttons go through a
 * WebLinksNavigator, and the "..." buttons open a style builder or folder browser whose result
 * flows through the same setters.
 */
using Microsoft.Windows.Design.Model;
using QuadeTia.HtmlEditorControl.Domain.BOs;
using QuadeTia.HtmlEditorControl.EditorShared;
using QuadeTia.WpfHtmlEditor.Dialogs.StyleBuilder;
using QuadeTia.WpfHtmlEditor.Extensions.Dialogs.WpfFolderBrowser.library;
using QuadeTia.WpfHtmlEditor.ToolbarModule.DialogFactoryDelegates;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WpfHtmlEditor.VisualStudio.Design.Dialogs;
using WpfHtmlEditorLib.Controls;

namespace WpfHtmlEditor.VisualStudio.Design
{
    /// <summary>
    /// Manages the display of the Quick Setup dialog
    /// </summary>
    public partial class QuickSetupUI : INotifyPropertyChanged
    {
        /// <summary>
        /// Root model item of the edited control. Every read in the Loaded handler and every write
        /// from a setter goes through its Properties collection.
        /// </summary>
        private readonly ModelItem _editorModelItem;
        /// <summary>
        /// Built once in the constructor and used only by the Documentation, Support and Updates
        /// button handlers.
        /// </summary>
        private readonly WebLinksNavigator _webLinksNavigator;

        /// <summary>
        /// Creates the instance using the specified parameters.
        /// </summary>
        /// <param name="editorModelItem">The model item representing the editor (aka root model item).</param>
        /// <exception cref="ArgumentNullException">editorModelItem</exception>
        public QuickSetupUI(ModelItem editorModelItem)
        {
            // Checked before InitializeComponent, so a null item fails at once; the Loaded
            // handler, the body style handler and every setter dereference this item without
            // further checks.
            if (editorModelItem == null)
                throw new ArgumentNullException("editorModelItem");

            // initialize the components
            InitializeComponent();

            _editorModelItem = editorModelItem;
            // Set Url
            var productVersion = editorModelItem.Properties["ProductVersion"].ComputedValue as string;
            // The ComputedValue of the ProductVersion property, or null if it is not a string, is
            // passed with a fixed name to UrlFactory. The navigator built from it supplies the
            // documentation and update links.
            _webLinksNavigator = new WebLinksNavigator(new UrlFactory(@"wpfHtmlEditor", productVersion));
        }

        #region Properties

        /// <summary>
        /// Private auto-properties used as backing stores. Each public property below returns one
        /// of them and touches the model only after its store has changed.
        /// </summary>
        private EditorModes _editorMode { get; set; }

        private HtmlContentTypes _defaultHtmlType { get; set; }

        private EnteryKeyResponses _enterKeyResponse { get; set; }

        /// <summary>
        /// Mirrors FireInlineSpellCheckingOnKeyStroke, which lives on SpellCheckOptions rather than
        /// on Options.
        /// </summary>
        private bool _fireInlineSpellchecker { get; set; }

        private bool _showZeroBorderGuideline { get; set; }

        private bool _enableTableCellMerge { get; set; }

        /// <summary>
        /// The three string stores can hold null when the model has no value. Because the setters
        /// compare with !=, null and an empty string count as different values.
        /// </summary>
        private string _bodyStyle { get; set; }

        private string _baseUrl { get; set; }

        private string _charset { get; set; }

        /// <summary>
        /// Gets or sets the selected EditorMode value using the current UI
        /// </summary>
        /// <value>
        /// The selected <see cref="EditorModes"/>.
        /// </value>
        public EditorModes EditorMode
        {
            get { return _editorMode; }
            set
            {
                // Skips the model write and the notification when the value is unchanged, for
                // example when a binding pushes back the value it has just read.
                if (_editorMode != value)
                {
                    _editorMode = value;

                    // EditorMode sits directly on the root item, so one SetValue is enough and no
                    // parent object has to be written back.
                    _editorModelItem.Properties["EditorMode"].SetValue(value);

                    OnPropertyChanged("EditorMode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected <see cref="HtmlContentTypes"/> using the current UI
        /// </summary>
        /// <value>
        /// The selected  <see cref="HtmlContentTypes"/>.
        /// </value>
        public HtmlContentTypes DefaultHtmlType
        {
            get { return _defaultHtmlType; }
            set
            {
                if (_defaultHtmlType != value)
                {
                    _defaultHtmlType = value;
                    // ONLY WAY TO FORCE THE PROPERTY TO UPDATE ITSELF
                    assignOptions();

                    // Reaches the Options object's own model item through Value and sets
                    // DefaultHtmlType on it. This relies on the assignOptions call just above,
                    // which makes the current computed Options object the property's set value
                    // first.
                    _editorModelItem.Properties["Options"].Value.Properties["DefaultHtmlType"].SetValue(value);

                    // Call this twice to set Options to be the source property
                    assignOptions();

                    OnPropertyChanged("DefaultHtmlType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected  <see cref="EnteryKeyResponses"/> using the current UI
        /// </summary>
        /// <value>
        /// The selected  <see cref="EnteryKeyResponses"/>.
        /// </value>
        public EnteryKeyResponses EnterKeyResponse
        {
            get { return _enterKeyResponse; }
            set
            {
                if (_enterKeyResponse != value)
                {
                    _enterKeyResponse = value;
                    // ONLY WAY TO FORCE THE PROPERTY TO UPDATE ITSELF
                    assignOptions();

                    // Same three steps as DefaultHtmlType: write Options back, set the nested
                    // EnterKeyResponse, then write Options back again.
                    _editorModelItem.Properties["Options"].Value.Properties["EnterKeyResponse"].SetValue(value);

                    // Call this twice to set Options to be the source property
                    assignOptions();

                    OnPropertyChanged("EnterKeyResponse");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to fire the inline spellchecker using the current UI
        /// </summary>
        /// <value>
        ///   <c>true</c> if [fire inline spellchecker]; otherwise, <c>false</c>.
        /// </value>
        public bool FireInlineSpellchecker
        {
            get { return _fireInlineSpellchecker; }
            set
            {
                if (_fireInlineSpellchecker != value)
                {
                    _fireInlineSpellchecker = value;
                    // ONLY WAY TO FORCE THE PROPERTY TO UPDATE ITSELF
                    _editorModelItem.Properties["SpellCheckOptions"].SetValue(_editorModelItem.Properties["SpellCheckOptions"].ComputedValue);

                    // SpellCheckOptions gets the same before-and-after write-back as Options, but
                    // inline, because assignOptions only handles the Options property.
                    _editorModelItem.Properties["SpellCheckOptions"].Value.Properties["FireInlineSpellCheckingOnKeyStroke"].SetValue(value);

                    // Call this twice to set Options to be the source property
                    _editorModelItem.Properties["SpellCheckOptions"].SetValue(_editorModelItem.Properties["SpellCheckOptions"].ComputedValue);

                    OnPropertyChanged("FireInlineSpellchecker");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show zero border dashed guide lines on tables, td, and th dom elements using the current UI.
        /// </summary>
        /// <value>
        ///   <c>true</c> if to show zero border dashed guide lines on tables, td, and th dom elements; otherwise, <c>false</c>.
        /// </value>
        public bool ShowZeroBorderGuideline
        {
            get { return _showZeroBorderGuideline; }
            set
            {
                if (_showZeroBorderGuideline != value)
                {
                    _showZeroBorderGuideline = value;
                    // ONLY WAY TO FORCE THE PROPERTY TO UPDATE ITSELF
                    assignOptions();

                    // Nested write to ShowZeroBorderGuideline on Options, in the same write-back,
                    // set, write-back order as the other Options members.
                    _editorModelItem.Properties["Options"].Value.Properties["ShowZeroBorderGuideline"].SetValue(value);

                    // Call this twice to set Options to be the source property
                    assignOptions();

                    OnPropertyChanged("ShowZeroBorderGuideline");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not to enable or disable table cell merge using the current UI.
        /// </summary>
        /// <value>
        ///  value indicating whether table cell merge is enabled.
        /// </value>
        public bool EnableTableCellMerge
        {
            get { return _enableTableCellMerge; }
            set
            {
                if (_enableTableCellMerge != value)
                {
                    _enableTableCellMerge = value;
                    // ONLY WAY TO FORCE THE PROPERTY TO UPDATE ITSELF
                    assignOptions();

                    // Nested write to EnableTableCellMerge on Options. Keep it between the two
                    // assignOptions calls like the other Options members.
                    _editorModelItem.Properties["Options"].Value.Properties["EnableTableCellMerge"].SetValue(value);

                    // Call this twice to set Options to be the source property
                    assignOptions();

                    OnPropertyChanged("EnableTableCellMerge");
                }
            }
        }

        /// <summary>
        /// Gets or sets the HTML BodyStyle using the current UI
        /// </summary>
        /// <value>
        /// The selected body style.
        /// </value>
        public string BodyStyle
        {
            get { return _bodyStyle; }
            set
            {
                // String comparison is by value, so retyping the same style does nothing, while
                // replacing a null style with empty text still writes to the model.
                if (_bodyStyle != value)
                {
                    _bodyStyle = value;

                    // Both the bound text box and the style builder handler assign through this
                    // property, so typed text and dialog results reach the model the same way.
                    _editorModelItem.Properties["BodyStyle"].SetValue(value);

                    OnPropertyChanged("BodyStyle");
                }
            }
        }

        /// <summary>
        /// Gets or sets the base URL using the current UI
        /// </summary>
        /// <value>
        /// The base URL.
        /// </value>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                if (_baseUrl != value)
                {
                    _baseUrl = value;

                    // Values arrive here from the text box, on Enter or when it loses focus, and
                    // from the folder browser's selected path, unchanged and unchecked.
                    _editorModelItem.Properties["BaseUrl"].SetValue(value);

                    OnPropertyChanged("BaseUrl");
                }
            }
        }

        /// <summary>
        /// Gets or sets the character set using the current UI
        /// </summary>
        /// <value>
        /// The selected character set.
        /// </value>
        public string Charset
        {
            get { return _charset; }
            set
            {
                if (_charset != value)
                {
                    _charset = value;

                    // Charset has no picker; the bound text box is its only source.
                    _editorModelItem.Properties["Charset"].SetValue(value);

                    OnPropertyChanged("Charset");
                }
            }
        }

        /// <summary>
        /// Gets the enumerable for the <see cref="EditorModes"/> options.
        /// </summary>
        /// <value>
        /// The <see cref="EditorModes"/>.
        /// </value>
        public IEnumerable<EditorModes> EditorModes
        {
            // Builds a new sequence from the enum's defined values on each read, sorted by their
            // underlying values; the Editor Mode combo box uses it as its item list.
            get { return Enum.GetValues(typeof(EditorModes)).Cast<EditorModes>(); }
        }

        /// <summary>
        /// Gets the enumerable for the <see cref="HtmlContentTypes"/> options.
        /// </summary>
        /// <value>
        /// The <see cref="HtmlContentTypes"/>.
        /// </value>
        public IEnumerable<HtmlContentTypes> HtmlContentTypes
        {
            // Item list for the Default Html Type combo box, built the same way from
            // HtmlContentTypes.
            get { return Enum.GetValues(typeof(HtmlContentTypes)).Cast<HtmlContentTypes>(); }
        }

        /// <summary>
        /// Gets the enumerable for the <see cref="EnteryKeyResponses"/> options.
        /// </summary>
        /// <value>
        /// The <see cref="EnteryKeyResponses"/>.
        /// </value>
        public IEnumerable<EnteryKeyResponses> EnterKeyResponses
        {
            get { return Enum.GetValues(typeof(EnteryKeyResponses)).Cast<EnteryKeyResponses>(); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Fills the stores directly rather than through the setters, so loading writes nothing
        /// back to the model and raises no PropertyChanged.
        /// </summary>
        private void QuickSetupUI_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Load properties with values from the DOM
            _editorMode = (EditorModes)_editorModelItem.Properties["EditorMode"].ComputedValue;

            // Options and SpellCheckOptions must hold objects here, because Value is dereferenced.
            // Each enum or bool setting also needs a non-null computed value of a matching type,
            // or the unboxing cast throws.
            _defaultHtmlType = (HtmlContentTypes)_editorModelItem.Properties["Options"].Value.Properties["DefaultHtmlType"].ComputedValue;
            _enterKeyResponse = (EnteryKeyResponses)_editorModelItem.Properties["Options"].Value.Properties["EnterKeyResponse"].ComputedValue;

            _fireInlineSpellchecker = (bool)_editorModelItem.Properties["SpellCheckOptions"].Value.Properties["FireInlineSpellCheckingOnKeyStroke"].ComputedValue;

            _showZeroBorderGuideline = (bool)_editorModelItem.Properties["Options"].Value.Properties["ShowZeroBorderGuideline"].ComputedValue;

            _enableTableCellMerge = (bool)_editorModelItem.Properties["Options"].Value.Properties["EnableTableCellMerge"].ComputedValue;

            // String casts accept null, so an unset BodyStyle, BaseUrl or Charset leaves its store
            // null and its text box empty.
            _bodyStyle = (string)_editorModelItem.Properties["BodyStyle"].ComputedValue;

            _baseUrl = (string)_editorModelItem.Properties["BaseUrl"].ComputedValue;

            _charset = (string)_editorModelItem.Properties["Charset"].ComputedValue;

            // Assigned last, so the first binding reads see the loaded values instead of the
            // default values the stores held before.
            DataContext = this; // needed to set the data binding root element
        }

        private void DocsButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Any error from opening the page is caught and shown by the navigator, so nothing
            // propagates from this handler.
            _webLinksNavigator.OpenDocumentation();
        }

        private void SupportButton_OnClick(object sender, RoutedEventArgs e)
        {
            _webLinksNavigator.OpenSupport();
        }

        private void UpdatesButton_OnClick(object sender, RoutedEventArgs e)
        {
            _webLinksNavigator.OpenUpdates();
        }

        private void AboutButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Shown modally, so the designer waits until it closes; nothing is read back from it
            // afterwards.
            AboutWindow about = new AboutWindow(@"wpfHtmlEditor", false);
            // Show our about window dialog
            about.ShowDialog();
        }

        /// <summary>
        /// Reads the style from the model rather than from the _bodyStyle store. Text still in the
        /// box that has not been pushed by Enter or a focus change is therefore not passed to the
        /// builder.
        /// </summary>
        private void BodyStyleButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Current body style
            string cssTextValue = (string)_editorModelItem.Properties["BodyStyle"].ComputedValue;

            // Create a Win style builder
            WinStyleBuilder sd;
            // Parsing can throw on style text the builder cannot read. The catch then starts again
            // with a new builder, so the dialog still opens, parsing an empty string in place of
            // the unreadable text.
            try
            {
                sd =
                    new WinStyleBuilder(
                        // Create a color dialog for the style builder dialog
                        () =>
                            new ColorPickerDialog());
                // parse our current body style and display in the style builder
                if (cssTextValue != null)
                {
                    sd.ParseStyleArgument(cssTextValue);
                }
            }
            catch
            {
                // A new builder replaces the one from the failed attempt. A throw from this
                // constructor or from the empty-string parse is not caught and leaves the handler.
                sd =
                    new WinStyleBuilder(
                        // Create a color dialog for the style builder dialog
                        () =>
                            new ColorPickerDialog());
                // parse the body style and display in the style builder
                if (cssTextValue != null)
                {
                    // had an exception parsing - call with empty string
                    sd.ParseStyleArgument(string.Empty);
                }
            }
            // A cancelled dialog returns false or null and changes nothing. On confirm,
            // RemoveStyle turns the result into an empty string, and the BodyStyle setter writes
            // it to the model and notifies the text box.
            if (sd.ShowDialog() == true)
            {
                // Reset our value with the new CSS text value from our style builder
                BodyStyle = sd.RemoveStyle ? string.Empty : sd.CSSTextValue;
            }
        }

        /// <summary>
        /// The chosen folder path goes through the BaseUrl setter as it is; cancelling leaves
        /// BaseUrl unchanged.
        /// </summary>
        private void BaseUrlButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Create a folder dialog
            var dlg = new WPFFolderBrowserDialog();
            // Show open filder file dialog box
            if (dlg.ShowDialog() == true)
            {
                // Update our value
                BaseUrl = dlg.FileName;
            }
        }

        /// <summary>
        /// Shared by the three text boxes. Their Text bindings use the TextBox default of updating
        /// on lost focus, so without this handler a typed value would reach its setter only when
        /// focus moves away.
        /// </summary>
        private void TextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // When a user presses enter in our text inputs
            if (e.Key == Key.Return)
            {
                // Grab the control
                TextBox tb = e.OriginalSource as TextBox;
                // Only a TextBox source is handled; for any other source the key is left unhandled
                // and keeps routing.
                if (tb != null)
                {
                    // Select alll the text in the text box
                    tb.SelectAll();
                    // Update the source text
                    BindingExpression be = tb.GetBindingExpression(TextBox.TextProperty);
                    // A box without a Text binding has nothing to push, but Handled is still set,
                    // so Enter goes no further.
                    if (be != null)
                        be.UpdateSource();

                    // indicate this event has been handled
                    e.Handled = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the current computed Options object back onto the root item's Options property.
        /// The Options setters call it both before and after their nested write.
        /// </summary>
        private void assignOptions()
        {
            _editorModelItem.Properties["Options"].SetValue(_editorModelItem.Properties["Options"].ComputedValue);
        }

        #region INotifyPropertyChanged

        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for the given property.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
