/*
 * Checks that the main window lists the movies found in a new store by name, without extension,
 * with sizes shown as a number with two decimals and "MB". The assembly attribute turns off
 * parallel test runs because all tests share Settings.Default, temp stores and open forms.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoviePod.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsTheStoredMovies()
        {
            string store = Helpers.NewStore();
            // 1048576 bytes is one binary megabyte and the second file is one and a half, so the
            // sizes differ.
            File.WriteAllBytes(Path.Combine(store, "first.mp4"), new byte[1048576]);
            File.WriteAllBytes(Path.Combine(store, "second.mp4"), new byte[3 * 1048576 / 2]);

            using (MoviePodForm form = new MoviePodForm())
            {
                ListView list = Helpers.Field<ListView>(form, "listView");
                Assert.Equal("MoviePod", form.Text);
                // Names are sorted before comparing because the list's own order is not part of
                // the check.
                Assert.Equal(new[] { "first", "second" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s));
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Matches(@"^\d+\.\d\d MB$", i.SubItems[1].Text));
            }
        }
    }
}
