/*
 * Adds four entries to the designer's context menu for the selected editor: online documentation,
 * support help desk, update check and about. The first three handlers build a URL factory from the
 * selected control's ProductVersion property on first use, then pass navigation to a shared links
 * navigator. The about entry opens a modal window and does not use that state.
 */
using System.Windows;
using Microsoft.Windows.Design.Interaction;
using WpfHtmlEditor.VisualStudio.Design.Dialogs;
using QuadeTia.HtmlEditorControl.EditorShared;

namespace WpfHtmlEditor.VisualStudio.Design
{
    /// <summary>
    /// Extended the <see cref="PrimarySelectionContextMenuProvider"/> to provide custom context menu
    /// items for WPF Html editor control.
    /// </summary>
    class CustomContextMenuProvider : PrimarySelectionContextMenuProvider
    {
        #region constructors...

        /// <summary>
        /// Constructor for <see cref="CustomContextMenuProvider"/>.
        /// </summary>
        public CustomContextMenuProvider()
        {
            // Each entry is a one-shot command, and its Execute event is wired before the entry is
            // added to Items.
            var menuActionOnlineDocumentation = new MenuAction("Online Documentation");
            menuActionOnlineDocumentation.Execute += onlineDocumentation_Execute;

            var menuActionSupport = new MenuAction("Support Help Desk");
            menuActionSupport.Execute += support_Execute;
            
            var menuActionCheck4Updates = new MenuAction("Check for version update");
            menuActionCheck4Updates.Execute += check4Updates_Execute;

            var menuActionAbout = new MenuAction("About");
            menuActionAbout.Execute += about_Execute;

            // Entries appear in the menu in the order they are added here.
            Items.Add(menuActionOnlineDocumentation);
            Items.Add(menuActionSupport);
            Items.Add(menuActionCheck4Updates);
            Items.Add(menuActionAbout);
        }

        #endregion constructors...

        #region event handlers...

        private void onlineDocumentation_Execute(object sender, MenuActionEventArgs e)
        {
            // This must run before the navigator is used, because both fields stay null until the
            // first of the three link handlers runs.
            ensureUrlFactoryInitialized(e.Selection.PrimarySelection);
            _webLinksNavigator.OpenDocumentation();
        }

        private void support_Execute(object sender, MenuActionEventArgs e)
        {
            ensureUrlFactoryInitialized(e.Selection.PrimarySelection);
            _webLinksNavigator.OpenSupport();
        }

        private void check4Updates_Execute(object sender, MenuActionEventArgs e)
        {
            ensureUrlFactoryInitialized(e.Selection.PrimarySelection);
            _webLinksNavigator.OpenUpdates();
        }

        private void about_Execute(object sender, MenuActionEventArgs e)
        {
            // ShowDialog blocks until the user closes the window.
            var aboutWindow = new AboutWindow("wpfHtmlEditor", false);
            aboutWindow.ShowDialog();
        }

        #endregion event handlers...

        #region non-public members...

        /// <summary>
        /// Ensures that the <see cref="UrlFactory"/> and <see cref="WebLinksNavigator"/> is 
        /// initialized.
        /// </summary>
        private void ensureUrlFactoryInitialized(Microsoft.Windows.Design.Model.ModelItem editorModelItem)
        {
            // The version is read once, from whichever editor is selected on first use. Later
            // calls reuse this factory even if another editor is selected. The version is null
            // when the computed value is not a string.
            if (_urlFactory == null)
                _urlFactory = new UrlFactory("wpfHtmlEditor", editorModelItem.Properties["ProductVersion"].ComputedValue as string);
            
            if (_webLinksNavigator == null)
                _webLinksNavigator = new WebLinksNavigator(_urlFactory);
        }
        
        /// <summary>
        /// Shared by the three link handlers for the life of this provider.
        /// </summary>
        private UrlFactory _urlFactory;
        private WebLinksNavigator _webLinksNavigator;

        #endregion non-public members...
    }
}
