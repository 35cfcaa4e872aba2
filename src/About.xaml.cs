/*
 * Dialog window that can be shown with an owner, opens the address of a clicked hyperlink through
 * Process.Start and closes itself when its button is clicked.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace DirectoryToClipboard
{
    public partial class About
    {
        public About()
        {
            InitializeComponent();
        }

        public About(Window owner)
        {
            InitializeComponent();
            // Setting Owner keeps the dialog above the owning window.
            Owner = owner;
        }

        private void WebsiteLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // http://stackoverflow.com/questions/4580263/how-to-open-hyperlinks-by-clicking-on-them-in-wpf
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
