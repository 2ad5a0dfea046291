/*
 * Supplies a designer property editor that shows a text box with a dots button inline and opens a
 * text dialog seeded with the property's current string. Confirming the dialog writes the edited
 * text back to the property.
 */
using System;
using System.Windows;
using Microsoft.Windows.Design.PropertyEditing;
using QuadeTia.WpfHtmlEditor.Extensions.Dialogs;

namespace WpfHtmlEditor.VisualStudio.Design.ValueEditors
{
   public class TextEditor : DialogPropertyValueEditor
   {
      private readonly EditorResources _res = new EditorResources();
      public TextEditor()
      {
         InlineEditorTemplate = _res["TextboxAndDotsButtonEditorTemplate"] as DataTemplate;
      }
      public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
      {
         try
         {
            var teDlg = new QuadeTia.WpfHtmlEditor.Extensions.Dialogs.TextEditor()
            {
               MainText = propertyValue.StringValue
            };

            // ShowDialog returns a nullable bool, so only true commits; false or null leaves the
            // property unchanged.
            if (teDlg.ShowDialog() == true)
            {
               propertyValue.StringValue = teDlg.MainText;
            }
         }
         catch (Exception ex)
         {
            // Any exception while creating or showing the dialog is reported in a message box and
            // leaves the property unchanged.
            MessageBox.Show(ex.Message, "Error opening the text editor");
         }
      }
   }
}
