// Stands in for the WPFFolderBrowser package, which NuGet does not serve: it shows the framework's
// own Windows Forms folder dialog, with only the members that MainWindow calls.
using System.Windows.Forms;

namespace WPFFolderBrowser
{
    public class WPFFolderBrowserDialog
    {
        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// True when a folder was chosen; FileName then holds it. Otherwise FileName is left alone.
        /// </summary>
        public bool? ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;

                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
