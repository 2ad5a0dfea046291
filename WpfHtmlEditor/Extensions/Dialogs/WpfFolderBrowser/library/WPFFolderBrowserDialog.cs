/*
 * A folder browser for WPF callers: it hands on to the Windows Forms folder dialog and returns the
 * chosen folder in FileName.
 */
namespace QuadeTia.WpfHtmlEditor.Extensions.Dialogs.WpfFolderBrowser.library
{
    public class WPFFolderBrowserDialog
    {
        public string FileName { get; set; }

        public bool? ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = FileName })
            {
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
