/*
 * Stand-in for the Visual Studio WPF designer's property-editing API, written from its callers
 * only: value editors, the property value their templates bind to, and the "..." button that
 * leads to the editor's dialog.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Design.Model;

namespace Microsoft.Windows.Design.PropertyEditing
{
    public class PropertyValueEditor
    {
        public DataTemplate InlineEditorTemplate { get; set; }

        public static EditorAttribute CreateEditorAttribute(System.Type editorType)
        {
            return new EditorAttribute(editorType, typeof(PropertyValueEditor));
        }
    }

    public class DialogPropertyValueEditor : PropertyValueEditor
    {
        public virtual void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
        }
    }

    /// <summary>
    /// The value of one property as its editor sees it.
    /// </summary>
    public class PropertyValue : INotifyPropertyChanged
    {
        private readonly ModelProperty _property;

        public PropertyValue(ModelProperty property, PropertyValueEditor editor)
        {
            _property = property;
            Editor = editor;
        }

        internal PropertyValueEditor Editor { get; private set; }

        public string StringValue
        {
            get { return _property.ComputedValue as string; }
            set
            {
                _property.SetValue(value);
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("StringValue"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public enum PropertyContainerEditMode
    {
        Inline,
        Dialog
    }

    /// <summary>
    /// A button inside an editor's template; a click in Dialog mode opens the editor's dialog for
    /// the property value the template shows.
    /// </summary>
    public class EditModeSwitchButton : Button
    {
        public PropertyContainerEditMode TargetEditMode { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            var value = DataContext as PropertyValue;
            var editor = value == null ? null : value.Editor as DialogPropertyValueEditor;
            if (TargetEditMode == PropertyContainerEditMode.Dialog && editor != null)
                editor.ShowDialog(value, this);
        }
    }
}
