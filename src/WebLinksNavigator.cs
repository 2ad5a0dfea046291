/*
 * Opens web pages for the panel's Documentation, Support and Updates buttons. The documentation
 * and update addresses come from the UrlFactory passed in, while support uses a fixed address.
 * Each opener catches any exception from Process.Start and shows its message in a message box
 * titled for that page, so no failure reaches the caller.
 */
using QuadeTia.HtmlEditorControl.EditorShared;
using System;
using System.Diagnostics;
using System.Windows;

namespace WpfHtmlEditor.VisualStudio.Design
{
    /// <summary>
    /// Control the navigation
    /// </summary>
    public class WebLinksNavigator
    {
        /// <summary>
        /// Set once and null-checked in the constructor, so the openers use it without checks.
        /// </summary>
        private readonly UrlFactory _urlFactory;

        /// <summary>
        /// Creates the instance using the specified parameters.
        /// </summary>
        /// <param name="urlFactory">The URL factory.</param>
        /// <exception cref="ArgumentNullException">urlFactory</exception>
        public WebLinksNavigator(UrlFactory urlFactory)
        {
            if (urlFactory == null)
                throw new ArgumentNullException("urlFactory");
            _urlFactory = urlFactory;
        }

        #region Navigators

        internal void OpenDocumentation()
        {
            try
            {
                // Under .NET Framework, Process.Start with a URL string uses shell execution, so
                // the system's default handler for the address opens it.
                Process.Start(_urlFactory.Documentation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error loading Online Documentation");
            }
        }

        internal void OpenSupport()
        {
            try
            {
                Process.Start(@"http://www.htmleditor-vendor.example/HelpDesk/");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error loading Contact Page");
            }
        }

        internal void OpenUpdates()
        {
            try
            {
                Process.Start(_urlFactory.ProductUrls.CheckForUpdatePage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error loading Product update info page.");
            }
        }

        #endregion
    }
}
