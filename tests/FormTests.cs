using System.Windows.Forms;
using CallBackMode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallBackMode.Tests
{
    public class FormTests
    {
        [Fact]
        public void MainWindowHasDeviceBox()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                Assert.IsType<ComboBox>(Assert.Single(form.Controls.Find("cbDevice", true)));
            }
        }
    }
}
