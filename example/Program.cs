/*
 * The start: does the Visual Studio WPF designer's part for the design assembly, and no more. It
 * shows an editor control, loads the design assembly found by the control assembly's name, reads
 * the attribute tables that its ProvideMetadata attributes name, creates each feature provider
 * that they give the control, and lists the properties that they give a value editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using HtmlEditor = QuadeTia.WpfHtmlEditor.WpfHtmlEditor;

namespace DesignerHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var editor = new HtmlEditor { Width = 400, Height = 300, BodyHtml = "<p>Hello</p>" };
            var editorItem = new ModelItem(editor);

            var designAssembly = Assembly.Load(typeof(HtmlEditor).Assembly.GetName().Name + ".VisualStudio.Design");
            var tables = designAssembly.GetCustomAttributes(typeof(ProvideMetadataAttribute), false)
                .Cast<ProvideMetadataAttribute>()
                .Select(a => ((IProvideAttributeTable)Activator.CreateInstance(a.MetadataProviderType)).AttributeTable)
                .ToList();

            // The adorners lie over the control, in the same cell, at the control's size.
            var surface = new Grid { Margin = new Thickness(20), HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
            surface.Children.Add(editor);
            editor.ContextMenu = new ContextMenu();
            foreach (var feature in tables.SelectMany(t => t.GetCustomAttributes(typeof(HtmlEditor))).OfType<FeatureAttribute>())
            {
                var provider = Activator.CreateInstance(feature.FeatureProviderType);
                var adornerProvider = provider as PrimarySelectionAdornerProvider;
                if (adornerProvider != null)
                {
                    adornerProvider.ActivateFor(editorItem);
                    foreach (var adorner in adornerProvider.Adorners)
                        surface.Children.Add(adorner);
                }
                var menuProvider = provider as PrimarySelectionContextMenuProvider;
                if (menuProvider != null)
                {
                    foreach (var action in menuProvider.Items)
                    {
                        var menuItem = new MenuItem { Header = action.DisplayName, IsCheckable = action.Checkable };
                        var menuAction = action;
                        menuItem.Click += (sender, e) => menuAction.RaiseExecute(editorItem);
                        editor.ContextMenu.Items.Add(menuItem);
                    }
                }
            }

            var propertyList = new StackPanel { Margin = new Thickness(10) };
            var spellCheckItem = editorItem.Properties["SpellCheckOptions"].Value;
            addValueEditors(propertyList, tables, editorItem);
            addValueEditors(propertyList, tables, spellCheckItem);
            addValueEditors(propertyList, tables, spellCheckItem.Properties["DictionaryFileInfo"].Value);

            var root = new DockPanel();
            var properties = new ScrollViewer { Width = 320, Content = propertyList };
            DockPanel.SetDock(properties, Dock.Right);
            root.Children.Add(properties);
            root.Children.Add(surface);
            new Application().Run(new Window { Title = "Designer host", Width = 1100, Height = 600, Content = root });
        }

        /// <summary>
        /// Adds a label and the editor's inline template, over the property's value, for each
        /// property of the item that the tables give a value editor.
        /// </summary>
        private static void addValueEditors(Panel list, List<AttributeTable> tables, ModelItem item)
        {
            foreach (var property in item.ItemType.GetProperties())
            {
                foreach (var editorAttribute in tables.SelectMany(t => t.GetCustomAttributes(item.ItemType, property.Name)).OfType<EditorAttribute>())
                {
                    var valueEditor = (PropertyValueEditor)Activator.CreateInstance(Type.GetType(editorAttribute.EditorTypeName, true));
                    list.Children.Add(new Label { Content = property.Name });
                    list.Children.Add(new ContentPresenter
                    {
                        Content = new PropertyValue(item.Properties[property.Name], valueEditor),
                        ContentTemplate = valueEditor.InlineEditorTemplate
                    });
                }
            }
        }
    }
}
