using System.Collections.Generic;
using Xunit;

namespace DirectoryToClipboard.Tests
{
    public class DirectoryEntryTests
    {
        // Select All, Select None and the list's check boxes rely on these notifications.
        [Fact]
        public void SettingEntryNameAndIsSelectedRaisesPropertyChanged()
        {
            var entry = new DirectoryEntry();
            var changed = new List<string>();
            entry.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            entry.EntryName = @"a\b.txt";
            entry.IsSelected = true;

            Assert.Equal(new[] { "EntryName", "IsSelected" }, changed);
        }
    }
}
