/*
 * Fills an About window from the executing assembly's metadata and shows registration text
 * according to a license flag passed in. The constructor must set the fields before the Loaded
 * handler reads them. Each link button opens a page whose URL comes from a factory built from the
 * product key and version. If the launch throws, the error is shown in a message box.
 */
using System;
using System.Windows;
using System.Windows.Media;
using MessageBox = System.Windows.MessageBox;
using QuadeTia.HtmlEditorControl.EditorShared;


namespace WpfHtmlEditor.VisualStudio.Design.Dialogs
{
   /// <summary>
   /// Interaction logic for AboutWindow.xaml
   /// </summary>
   /// 
   public partial class AboutWindow
   {
      #region private fields
      private readonly bool _isLicensed;
      private readonly AssemblyInfo _assemblyInfo;
      private readonly UrlFactory _urlFactory;

      #endregion

      #region constructor
      public AboutWindow(string productKey, bool isLicensed)
      {
         InitializeComponent();
         // GetExecutingAssembly returns the assembly that contains this window, so the title and
         // version come from this design assembly, not the host application.
         _assemblyInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
         // Built once per window; the three link handlers all read their URLs from this instance.
         _urlFactory = new UrlFactory(productKey, _assemblyInfo.Version);
         LabelProductName.Content = _assemblyInfo.Title;
         LabelVersion.Content = string.Format("Version {0}", _assemblyInfo.Version);
         LabelCopyright.Content = _assemblyInfo.Copyright;
         LabelCompanyName.Content = _assemblyInfo.Company;
         TextboxDescription.Foreground = Brushes.Gray;
         _isLicensed = isLicensed;
      }
      private void aboutWindow_Loaded(object sender, RoutedEventArgs e)
      {
         Title = string.Format("About {0}", _assemblyInfo.Title);
         ButtonHomeUrl.Content = "Visit Product Home Page";
         // When licensed, the purchase button is relabelled for extra licenses; otherwise it keeps
         // its default "Buy Now" text.
         if (_isLicensed)
         {
            LabelRegistrationStatus.Content = "Registered Version.";
            BtnBuyNowTextBlock.Text = "Buy More Developer License(s)";
         }
         else
         {
            LabelRegistrationStatus.Content = "Evaluation Version.";
         }

      }
      #endregion
      #region Methods
      private void buttonHomeUrl_Click(object sender, RoutedEventArgs routedEventArgs)
      {
         try
         {
            // Process.Start with a URL passes it to the shell's default handler; any exception is
            // reported in a message box and the window stays open.
            System.Diagnostics.Process.Start(_urlFactory.ProductUrls.HomeUrl);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, "Error loading home page");
         }
      }

      // ReSharper disable InconsistentNaming
      private void btnOK_Click(object sender, RoutedEventArgs e)
      // ReSharper restore InconsistentNaming
      {
         Close();
      }

      // ReSharper disable once InconsistentNaming
      private void btnCheck4Update_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            // Same launch-and-report pattern, for the update check page.
            System.Diagnostics.Process.Start(_urlFactory.ProductUrls.CheckForUpdatePage);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, "Error loading Product update info page.");
         }
      }

      // ReSharper disable once InconsistentNaming
      private void btnBuyNow_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            // Same pattern again, for the purchase page.
            System.Diagnostics.Process.Start(_urlFactory.ProductUrls.PurchaseUrl);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, "Error loading Product purchase page.");
         }
      }


      #endregion
   }
}
