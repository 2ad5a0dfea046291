/*
 * Code-behind for the resource dictionary that holds the inline editor template shared by the
 * value editors. Its key handler makes Enter in the template's text box commit the typed text to
 * StringValue at once, instead of waiting for the box to lose focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfHtmlEditor.VisualStudio.Design.ValueEditors
{
    /// <summary>
    /// Manages the UI resources for application. Primarily used to define styles for the Edit Page UI.
    /// </summary>
    public partial class EditorResources
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public EditorResources()
        {
            // Loads the XAML so the value editors can find the template through the dictionary
            // indexer.
            InitializeComponent();
        }

        #region Events

        // For text box control
        private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
        {
            // make sure we are processing a return key
            if (e.Key != Key.Return)
            {
                return;
            }
            // Found our return key so process it here

            // Grab the control that gave us the focus
            TextBox tb = e.OriginalSource as TextBox;
            if (tb == null)
            {
                // Only a TextBox source has a Text binding to push.
                return;
            }

            // Select all the text in the text box
            tb.SelectAll();
            // Update the source text
            var be = tb.GetBindingExpression(TextBox.TextProperty);
            // Unlike the Quick Setup handler, this one leaves e.Handled false, so the key event
            // keeps routing after the push.
            if (be != null)
            {
                be.UpdateSource();
            }
        }

        #endregion
    }
}
