using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.Editors;
using Excel_to_Elcad;
using Xunit;

// Windows Forms runs one message loop at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly frmMain form = new frmMain();

    public FormTests()
    {
        Directory.CreateDirectory(dir);
        form.Show();
    }

    public void Dispose()
    {
        form.Close();
        Directory.Delete(dir, true);
    }

    Control Field(string name)
    {
        return form.Controls[name];
    }

    [Fact]
    public void SeparatorAndLineLengthAreRememberedAndAnEmptySeparatorComesBackAsHash()
    {
        Field("txtSeparator").Text = "||";
        ((IntegerInput)Field("txtLineLen")).Value = 25;
        form.Close();
        using (frmMain again = new frmMain())
        {
            again.Show();
            Assert.Equal("||", again.Controls["txtSeparator"].Text);
            Assert.Equal(25, ((IntegerInput)again.Controls["txtLineLen"]).Value);
            again.Controls["txtSeparator"].Text = "";
            again.Close();
        }
        using (frmMain third = new frmMain())
        {
            third.Show();
            Assert.Equal("#", third.Controls["txtSeparator"].Text);
            third.Close();
        }
    }
}
