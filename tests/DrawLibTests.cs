/*
 * Drives PropertiesText through its controls as a user would, finding them by the names set in
 * InitializeComponent. The modal test does its clicks in a Shown handler, because ShowDialog
 * returns only once the dialog closes. The other tests use a modeless Show, so the clicks run at
 * once and properties can be checked on the open form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorleLix.DrawLib;
using Xunit;

public class DrawLibTests
{
    /// <summary>
    /// Searches nested controls too, which reaches the symbol labels inside the tab pages; an
    /// unknown name throws on [0].
    /// </summary>
    static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

    static ToolStripItem Item(Form form, string name)
    {
        // The search includes drop-down items, but looks only in the first ToolStrip on the form.
        return form.Controls.OfType<ToolStrip>().First().Items.Find(name, true)[0];
    }

    static void ClickLabel(Label label)
    {
        // Label has no PerformClick, so the protected OnClick is invoked by reflection to raise
        // Click.
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(label, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void DialogGivesTypedTextWithSymbolStylesAndColourOnOk()
    {
        using (PropertiesText dialog = new PropertiesText())
        {
            dialog.InputText = "Hi";
            string shownText = null;
            dialog.Shown += (s, e) =>
            {
                TextBox box = Find<TextBox>(dialog, "inputTextBox");
                shownText = box.Text;
                box.AppendText(" there");
                // The first label on page 6 holds ★, and the assertion below expects it after the
                // typed text.
                ClickLabel(Find<TabPage>(dialog, "symbolPage6").Controls.OfType<Label>().First());
                Item(dialog, "boldButton").PerformClick();
                Item(dialog, "italicButton").PerformClick();
                Item(dialog, "underlineButton").PerformClick();
                ((ToolStripDropDownItem)Item(dialog, "colorButton")).DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == "0000FF").PerformClick();
                Find<Button>(dialog, "okButton").PerformClick();
            };
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            // Shows that InputText set before showing fills the text box.
            Assert.Equal("Hi", shownText);
            Assert.Equal("Hi there★", dialog.InputText);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline, dialog.FontText.Style);
            // Compared as ARGB, so a named colour and a parsed one count as equal.
            Assert.Equal(Color.Blue.ToArgb(), dialog.FontColor.ToArgb());
        }
    }

    [Fact]
    public void CancelGivesCancel()
    {
        using (PropertiesText dialog = new PropertiesText())
        {
            dialog.Shown += (s, e) => Find<Button>(dialog, "cancelButton").PerformClick();
            Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
        }
    }

    [Fact]
    public void OkWithEmptyTextShowsAMessageAndTheDialogStays()
    {
        using (PropertiesText dialog = new PropertiesText())
        using (Timer closer = new Timer { Interval = 200 })
        {
            bool messageShown = false;
            closer.Tick += (s, e) =>
            {
                // Any open form other than the dialog is taken to be the message. The timer can
                // only tick while some call inside PerformClick pumps messages, and closing that
                // form there lets the click return.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToArray())
                {
                    messageShown = true;
                    f.Close();
                }
            };
            dialog.Show();
            closer.Start();
            Find<Button>(dialog, "okButton").PerformClick();
            Assert.True(messageShown);
            // A result of None and a still-visible dialog show that OK with empty text did not
            // close it.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.True(dialog.Visible);
            Assert.Equal("", dialog.InputText);
        }
    }

    /// <summary>
    /// Each row picks a palette tag and which style toggles to press; each toggle is pressed at
    /// most once, so the expected style is the OR of the pressed ones.
    /// </summary>
    [Theory]
    [InlineData("FF0000", false, false, false, FontStyle.Regular)]
    [InlineData("008000", true, false, false, FontStyle.Bold)]
    [InlineData("FFA500", false, true, true, FontStyle.Italic | FontStyle.Underline)]
    [InlineData("800080", true, false, true, FontStyle.Bold | FontStyle.Underline)]
    public void PaletteTagGivesItsColourAndTogglesCombineStyles(string tag, bool bold, bool italic, bool underline, FontStyle style)
    {
        using (PropertiesText dialog = new PropertiesText())
        {
            dialog.Show();
            ((ToolStripDropDownItem)Item(dialog, "colorButton")).DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == tag).PerformClick();
            if (bold) Item(dialog, "boldButton").PerformClick();
            if (italic) Item(dialog, "italicButton").PerformClick();
            if (underline) Item(dialog, "underlineButton").PerformClick();
            // Text is set so that OK is not refused as empty.
            Find<TextBox>(dialog, "inputTextBox").Text = "x";
            Find<Button>(dialog, "okButton").PerformClick();
            // The mask drops alpha: FFA500 parses to 16753920, which must equal the RGB part of
            // the chosen colour.
            Assert.Equal(Convert.ToInt32(tag, 16), dialog.FontColor.ToArgb() & 0xFFFFFF);
            Assert.Equal(style, dialog.FontText.Style);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }
}
