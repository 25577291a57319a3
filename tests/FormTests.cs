using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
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

    /// <summary>
    /// Runs action and answers each modal box that it opens with the next answer: the text of the
    /// button to click, after "path|" the file name to type first. Returns the boxes' messages.
    /// </summary>
    static List<string> Answering(Action action, params string[] answers)
    {
        List<string> seen = new List<string>();
        Form last = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != last);
            if (box == null)
                return;
            last = box;
            FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            seen.Add(message != null ? (string)message.GetValue(box) : box.Text);
            if (seen.Count > answers.Length)
            {
                box.Close();
                return;
            }
            string[] answer = answers[seen.Count - 1].Split('|');
            if (answer.Length > 1)
                box.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer[0];
            box.Controls.OfType<Button>().First(b => b.Text == answer[answer.Length - 1]).PerformClick();
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return seen;
    }

    string MakeWorkbook(params object[] column1)
    {
        string path = Path.Combine(dir, "input.xlsx");
        using (XLWorkbook book = new XLWorkbook())
        {
            IXLWorksheet sheet = book.AddWorksheet("Data");
            for (int i = 0; i < column1.Length; i++)
                sheet.Cell(i + 1, 1).Value = column1[i];
            book.SaveAs(path);
        }
        return path;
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

    [Fact]
    public void RunSplitsColumnOneIntoTheSavedWorkbookAndLeavesTheInputAlone()
    {
        string input = MakeWorkbook("The quick brown fox", "Short", "ExactlyTen", 12345);
        byte[] before = File.ReadAllBytes(input);
        string output = Path.Combine(dir, "input_Edited.xlsx");
        Field("txtFileAddress").Text = input;
        Field("txtSheet").Text = "Data";
        Field("txtSeparator").Text = "#";
        ((IntegerInput)Field("txtLineLen")).Value = 10;

        List<string> seen = Answering(((Button)Field("btnRun")).PerformClick, "Yes", output + "|Save");

        Assert.Equal(2, seen.Count);
        using (XLWorkbook book = new XLWorkbook(output))
        {
            IXLWorksheet sheet = book.Worksheet(1);
            Assert.Equal("The quick# brown fox", sheet.Cell(1, 1).GetString());
            Assert.Equal("Short", sheet.Cell(2, 1).GetString());
            Assert.Equal("ExactlyTen", sheet.Cell(3, 1).GetString());
            Assert.Equal("12345", sheet.Cell(4, 1).GetString());
        }
        Assert.Equal(before, File.ReadAllBytes(input));
        Assert.True(form.Enabled);
        Assert.Equal(170, form.Height);
    }

    [Fact]
    public void BrowsePutsTheChosenFileInThePathBoxAndRunFollowsIt()
    {
        string input = MakeWorkbook("a");

        Answering(((Button)Field("btnBrowse")).PerformClick, input + "|Open");

        Assert.Equal(input, Field("txtFileAddress").Text);
        Assert.True(Field("btnRun").Enabled);
        Field("txtFileAddress").Text = "";
        Assert.False(Field("btnRun").Enabled);
    }

    [Fact]
    public void InputChecksShowTheirMessageAndWriteNothing()
    {
        string input = MakeWorkbook("a");
        Button run = (Button)Field("btnRun");
        Field("txtFileAddress").Text = input;

        Field("txtSheet").Text = "";
        Assert.Equal(new[] { "Insert Sheet Name." }, Answering(run.PerformClick, "OK"));

        Field("txtSheet").Text = "Data";
        Field("txtFileAddress").Text = Path.Combine(dir, "missing.xlsx");
        Assert.Equal(new[] { "File Doesn't Exist. Check File Path." }, Answering(run.PerformClick, "OK"));

        Field("txtFileAddress").Text = input;
        Assert.Single(Answering(run.PerformClick, "No"));

        Field("txtSheet").Text = "Nope";
        Assert.Equal("Sheet doesn't Exist. Check Sheet Name.", Answering(run.PerformClick, "Yes", "OK")[1]);

        string broken = Path.Combine(dir, "broken.xlsx");
        File.WriteAllText(broken, "not a workbook");
        Field("txtFileAddress").Text = broken;
        Assert.Equal(2, Answering(run.PerformClick, "Yes", "OK").Count);

        Assert.Equal(new[] { broken, input }, Directory.GetFiles(dir).OrderBy(f => f));
        Assert.True(form.Enabled);
        Assert.Equal(170, form.Height);
    }

    string Split(string value, int lineLimit, bool wrap, string separator)
    {
        Field("txtSeparator").Text = separator;
        MethodInfo correctCells = typeof(frmMain).GetMethod("CorrectCells", BindingFlags.NonPublic | BindingFlags.Instance);
        return (string)correctCells.Invoke(form, new object[] { value, lineLimit, wrap });
    }

    [Fact]
    public void SplittingKeepsEveryCharacterAndCutsWhereTheRulesSay()
    {
        Assert.Equal("ABCDE#FGHIJ#KLMNO#PQRST#UVWXY#Z0123#45678#9", Split("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 5, false, "#"));
        Assert.Equal("ABCDE||FGHIJ||KL", Split("ABCDEFGHIJKL", 5, false, "||"));
        Assert.Equal("ABCDE/FGHIJ/KLMNO/PQRST/UVWXY/Z", Split("ABCDEFGHIJKLMNOPQRSTUVWXYZ", 5, true, "/"));
        Assert.Equal("abc# defg#h", Split("abc defgh", 5, true, "#"));
        Assert.Equal("abc d#efgh", Split("abc defgh", 5, false, "#"));
        Assert.Equal("abc defgh", Split("abc defgh", 9, true, "#"));
    }
}
