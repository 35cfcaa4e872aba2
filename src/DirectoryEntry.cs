/*
 * Holds one listed name and its selection flag, raising PropertyChanged after each setter so bound
 * views update; a set raises the event even when the value does not change.
 */
using System.ComponentModel;
using DirectoryToClipboard.Annotations;

namespace DirectoryToClipboard
{
	class DirectoryEntry : INotifyPropertyChanged
	{
		private string _entryName;
		private bool _isSelected;

		public string EntryName
		{
			get { return _entryName; }
			set
			{
				_entryName = value;
				OnPropertyChanged("EntryName");
			}
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				_isSelected	= value;
				OnPropertyChanged("IsSelected");
			}
		}

		public override string ToString()
		{
			return string.Format("EntryName <{0}>, IsSelected <{1}>", EntryName, IsSelected);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Reading the event into a local keeps the null check and the call on the same
			// delegate.
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
