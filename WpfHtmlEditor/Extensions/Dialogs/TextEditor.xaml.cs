/*
 * Edits a text in a multi-line box; OK keeps the edit in MainText.
 */
using System.Windows;

namespace QuadeTia.WpfHtmlEditor.Extensions.Dialogs
{
   public partial class TextEditor
   {
      public TextEditor()
      {
         InitializeComponent();
      }

      public string MainText
      {
         get { return MainTextBox.Text; }
         set { MainTextBox.Text = value; }
      }

      private void btnOK_Click(object sender, RoutedEventArgs e)
      {
         DialogResult = true;
      }
   }
}
