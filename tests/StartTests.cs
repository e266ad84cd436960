using System.Linq;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms is not safe across threads, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

[Collection("Forms")]
public class StartTests {
    [Fact]
    public void MainWindowOpensAsAnMdiShellWithItsLinkStarted() {
        using (var window = new MainForm2()) {
            window.Show();
            Application.DoEvents();
            Assert.True(window.IsMdiContainer);
            Assert.NotNull(window.MainMenuStrip.MdiWindowListItem);
            var status = window.Controls.OfType<StatusStrip>().Single();
            Assert.Equal("UDP connected", status.Items[0].Text);
            window.Close();
        }
    }
}
