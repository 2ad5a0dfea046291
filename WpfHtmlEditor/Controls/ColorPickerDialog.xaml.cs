/*
 * Lets a colour be picked from the named colours.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace WpfHtmlEditorLib.Controls
{
   public partial class ColorPickerDialog
   {
      public ColorPickerDialog()
      {
         InitializeComponent();
         // Colors' static properties are the named colours, and SelectedColor converts the chosen
         // name back through ColorConverter.
         ColorList.ItemsSource = typeof(Colors).GetProperties().Select(p => p.Name);
         // Starting on the first name gives SelectedColor an item to convert at once.
         ColorList.SelectedIndex = 0;
      }

      public Color SelectedColor
      {
         get { return (Color)ColorConverter.ConvertFromString((string)ColorList.SelectedItem); }
      }

      private void btnOK_Click(object sender, RoutedEventArgs e)
      {
         DialogResult = true;
      }
   }
}
