using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Linq;
using System.Text;
using System.Windows.Controls;

namespace DirectoryToClipboard
{
    public partial class MainWindow
    {
        private ICollection<DirectoryEntry> _entries = new ObservableCollection<DirectoryEntry>();
        private string _selectedPath = string.Empty;
		private bool _includeHidden;
		private bool _recursive;
        private BackgroundWorker _latestWorker;

        public MainWindow()
        {
            InitializeComponent();

            // Default directory is the user's Documents folder
            SelectedDirectory.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Trimmed so later comparisons with the box text match.
            _selectedPath = SelectedDirectory.Text.Trim();

            // Populate UI on first loading
            ExtractAndPopulateDirectoryEntries();

            // The scan above completes on this thread after the constructor returns, so it fills
            // this collection, the one bound below.
            _entries = new ObservableCollection<DirectoryEntry>();
            DirectoryContents.ItemsSource = _entries;

	        // The first scan already ran with both options false. The check boxes start unchecked
	        // in the XAML, so the two agree.
	        _includeHidden = IncludeHidden.IsChecked == true;
	        _recursive = Recursive.IsChecked == true;
        }

        private void BrowseForDirectory_Click(object sender, RoutedEventArgs e)
        {
            var directoryPicker = new WPFFolderBrowser.WPFFolderBrowserDialog
            {
                Title = "Select Folder to View",
                InitialDirectory = _selectedPath
            };

            // Cancel leaves the folder and the list unchanged.
            if (directoryPicker.ShowDialog() == true)
            {
                SelectedDirectory.Text = directoryPicker.FileName;
                _selectedPath = SelectedDirectory.Text.Trim();
                ExtractAndPopulateDirectoryEntries();
            }
        }

        /// <summary>
        /// An error is shown only when the text changed and names no existing folder. An unchanged
        /// path is rescanned every time focus leaves the box.
        /// </summary>
        private void SelectedDirectory_LostFocus(object sender, RoutedEventArgs e)
        {
            SelectedDirectory.Text = SelectedDirectory.Text.Trim();

            // Check to see if old and new paths match, and if the specified path is an existing directory
            if ((SelectedDirectory.Text.Trim() != _selectedPath) && !Directory.Exists(SelectedDirectory.Text))
            {
                MessageBox.Show(string.Format("{0} is not a valid path", SelectedDirectory.Text), "Invalid Path Specified", MessageBoxButton.OK, MessageBoxImage.Hand);

                // Restore visible path to match path used for listing directory contents
                SelectedDirectory.Text = _selectedPath;
            }
            else
            {
                _selectedPath = SelectedDirectory.Text.Trim();
                ExtractAndPopulateDirectoryEntries();
            }
        }

        private void ExtractAndPopulateDirectoryEntries()
        {
            // Ending the prefix with a backslash makes names relative with no leading separator.
            // With C:\Docs, the file C:\Docs\a\b.txt gives a\b.txt, and a root like C:\ is kept as
            // is.
            var prefix = _selectedPath.EndsWith("\\") ? _selectedPath : _selectedPath + @"\";

            // Update UI, prepare for scanning
            DirectoryContents.Visibility = Visibility.Hidden;
            ProcessingDirectory.Visibility = Visibility.Visible;

            // http://stackoverflow.com/questions/1064792/retrieving-all-files-from-all-subfolders-using-wpf-folderbrowserdialog-and-files
            var backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = false
            };

            backgroundWorker.DoWork += LoadDirectoryOnDoWork;
            backgroundWorker.RunWorkerCompleted += LoadDirectoryOnRunWorkerCompleted;

            // The options go in as values so the worker never reads fields or controls from its
            // own thread. Their order must match the indexes read in LoadDirectoryOnDoWork. Each
            // call starts a new worker with no cancellation; only the latest one fills the list, so
            // an earlier scan that finishes last can't show results for settings no longer chosen.
            _latestWorker = backgroundWorker;
            backgroundWorker.RunWorkerAsync(new object[] {prefix, _includeHidden, _recursive});
        }

        /// <summary>
        /// Runs off the UI thread. It builds its own list and hands it back through Result.
        /// </summary>
        private void LoadDirectoryOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            var entries = new LinkedList<DirectoryEntry>();

            // http://stackoverflow.com/questions/1064792/retrieving-all-files-from-all-subfolders-using-wpf-folderbrowserdialog-and-files
            var args = (object[])doWorkEventArgs.Argument;
            var prefix = args[0].ToString();
            var includeHidden = (bool)args[1];
            var recursive = (bool)args[2];

            var startingDir = new DirectoryInfo(prefix);
			// GetFiles returns the whole array or throws. A missing folder or one unreadable
			// subfolder therefore fails the scan, and LoadDirectoryOnRunWorkerCompleted shows why.
			var allFiles = startingDir.GetFiles("*",	recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

			// Files start ticked, so Copy with no changes takes every listed file.
			foreach (var fileInfo in allFiles)
            {
                // Only show hidden files if the user explicitly checks the Show Hidden Files check box;
                // otherwise, all hidden files are ignored
                if (((fileInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden) || includeHidden)
                    entries.AddLast(new DirectoryEntry { EntryName = fileInfo.FullName.Replace(prefix, ""), IsSelected = true});
            }

            doWorkEventArgs.Result = entries;
        }

        private void LoadDirectoryOnRunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            if (sender != _latestWorker)
                return;

            _entries.Clear();

            // A scan that threw has no Result, so the list is left empty.
            var result = runWorkerCompletedEventArgs.Error != null ? new DirectoryEntry[0] : (IEnumerable<DirectoryEntry>) runWorkerCompletedEventArgs.Result;
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var currentResult in result)
                _entries.Add(currentResult);

            // Update UI, scanning complete
            DirectoryContents.Visibility = Visibility.Visible;
            ProcessingDirectory.Visibility = Visibility.Hidden;

            if (runWorkerCompletedEventArgs.Error != null)
                MessageBox.Show(runWorkerCompletedEventArgs.Error.Message, "Unable to List Folder", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Each change raises PropertyChanged, so the check boxes update without rebuilding the
        /// list.
        /// </summary>
        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var currentEntry in _entries)
                currentEntry.IsSelected = true;
        }

        private void SelectNone_Click(object sender, RoutedEventArgs e)
        {
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var currentEntry in _entries)
                currentEntry.IsSelected = false;
        }

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            var stringBuilder = new StringBuilder();

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var directoryEntry in _entries.Where(t => t.IsSelected))
                stringBuilder.AppendLine(directoryEntry.EntryName);

            // AppendLine ends every path with a line break, the last one too.
            Clipboard.SetText(stringBuilder.ToString());
        }

        /// <summary>
        /// This handles both Checked and Unchecked and rescans with the new setting.
        /// </summary>
        private void IncludeHidden_Checked(object sender, RoutedEventArgs e)
        {
			_includeHidden = IncludeHidden.IsChecked == true;
            ExtractAndPopulateDirectoryEntries();
        }

	    private void Recursive_Checked(object sender, RoutedEventArgs e)
	    {
		    _recursive = Recursive.IsChecked == true;
            ExtractAndPopulateDirectoryEntries();
	    }

	    private void About_Click(object sender, RoutedEventArgs e)
        {
            new About(this).ShowDialog();
        }
    }
}
