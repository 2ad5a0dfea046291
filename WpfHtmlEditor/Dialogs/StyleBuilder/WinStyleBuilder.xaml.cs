/*
 * Edits a CSS style text one declaration a line. ParseStyleArgument loads a style and throws a
 * FormatException on a declaration it cannot read; OK keeps the edited declarations as
 * CSSTextValue, or the choice to remove the style. The colour button inserts the colour picked in
 * the dialog that the factory creates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuadeTia.WpfHtmlEditor.ToolbarModule.DialogFactoryDelegates;

namespace QuadeTia.WpfHtmlEditor.Dialogs.StyleBuilder
{
   public partial class WinStyleBuilder
   {
      private readonly ColorDialogFactory _createColorDialog;

      public WinStyleBuilder(ColorDialogFactory createColorDialog)
      {
         InitializeComponent();
         _createColorDialog = createColorDialog;
      }

      public string CSSTextValue { get; private set; }

      public bool RemoveStyle
      {
         get { return RemoveStyleCheckBox.IsChecked == true; }
      }

      public void ParseStyleArgument(string style)
      {
         StyleTextBox.Text = string.Join(Environment.NewLine, parseDeclarations(style));
      }

      private static List<string> parseDeclarations(string style)
      {
         var declarations = new List<string>();
         foreach (var part in style.Split(';', '\r', '\n'))
         {
            var declaration = part.Trim();
            if (declaration.Length == 0)
               continue;
            var colon = declaration.IndexOf(':');
            if (colon <= 0)
               throw new FormatException(string.Format("Cannot read the style declaration '{0}'.", declaration));
            declarations.Add(declaration.Substring(0, colon).Trim() + ": " + declaration.Substring(colon + 1).Trim());
         }
         return declarations;
      }

      private void btnColor_Click(object sender, RoutedEventArgs e)
      {
         var colorDialog = _createColorDialog();
         colorDialog.Owner = this;
         if (colorDialog.ShowDialog() == true)
         {
            var color = colorDialog.SelectedColor;
            StyleTextBox.SelectedText = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
         }
      }

      private void btnOK_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            CSSTextValue = string.Join("; ", parseDeclarations(StyleTextBox.Text));
            DialogResult = true;
         }
         catch (FormatException ex)
         {
            MessageBox.Show(ex.Message, Title);
         }
      }
   }
}
