/*
 * Checks the emoticon picker once its form is shown: thirty picture boxes, each with a picture and
 * a tooltip equal to the emoticon at the same index, and a click that raises OnIconChanged with
 * that box's own picture and text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALVINOR.Expression;
using Xunit;

public class ExpressionTests
{
    [Fact]
    public void LoadedPickerShowsThirtyEmoticonsAndAClickRaisesItsPictureAndText()
    {
        using (Form form = new Form())
        {
            ChatExpression picker = new ChatExpression();
            form.Controls.Add(picker);
            OnIconChangedEventArgs got = null;
            picker.OnIconChanged += (s, e) => got = e;
            form.Show();
            PictureBox[] pics = picker.Controls.OfType<PictureBox>().ToArray();
            Assert.Equal(30, pics.Length);
            // toolTip1 is private, so reflection fetches it.
            ToolTip tip = (ToolTip)typeof(ChatExpression).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
            for (int k = 0; k < 30; k++)
            {
                Assert.NotNull(pics[k].Image);
                Assert.Equal(picker.emoticons[k], tip.GetToolTip(pics[k]));
            }
            // OnClick is protected, so reflection raises the tenth box's click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pics[9], new object[] { EventArgs.Empty });
            Assert.Same(pics[9].Image, got.GetIconImage);
            Assert.Equal("$_$", got.GetIconString);
            // Index 29 is the last of the thirty.
            Assert.Equal(new Size(32, 32), picker.GetImageByID(29).Size);
        }
    }
}
