/*
 * Builds a form around DrawCanvas. A combo box picks the tool, a number box and two colour buttons
 * set the pen and background, and the status label reports each OnWhiteBoardDraw. Record captures
 * the canvas to numbered PNGs and hands them to bfmpeg. An emoticon picker updates a label, and a
 * picture box shows a named resource image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TorleLix.Record;
using TorleLix.WhiteBoard;
using VALVINOR.Expression;
using VALVINOR.ResourceLib;

// The host of the five parts: a whiteboard with its settings, the emoticon picker, a recording of
// the board to a video, and one picture by name.
class ExampleForm : Form
{
    DrawCanvas canvas = new DrawCanvas { Location = new Point(8, 40), Size = new Size(480, 320), BorderStyle = BorderStyle.FixedSingle };
    Label status = new Label { Location = new Point(8, 470), Size = new Size(780, 40) };

    ExampleForm()
    {
        Text = "Example";
        ClientSize = new Size(800, 520);
        ComboBox tool = new ComboBox { Location = new Point(8, 8), DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(DrawCanvas.DrawToolType)) };
        // The list is bound to the enum values, so each item casts straight back to DrawToolType.
        tool.SelectedIndexChanged += (s, e) => canvas.ActiveTool = (DrawCanvas.DrawToolType)tool.SelectedItem;
        NumericUpDown size = new NumericUpDown { Location = new Point(140, 8), Width = 50, Minimum = 1, Maximum = 20, Value = 1 };
        size.ValueChanged += (s, e) => canvas.LineSize = (int)size.Value;
        Button lineColor = new Button { Location = new Point(200, 6), Width = 90, Text = "Line colour" };
        lineColor.Click += (s, e) => canvas.LineColor = PickColor(canvas.LineColor);
        Button backColor = new Button { Location = new Point(296, 6), Width = 110, Text = "Background" };
        backColor.Click += (s, e) => canvas.BackgroundColor = PickColor(canvas.BackgroundColor);
        Button record = new Button { Location = new Point(412, 6), Width = 76, Text = "Record" };
        record.Click += (s, e) => Record();
        canvas.OnWhiteBoardDraw += (s, e) => status.Text = "Board: " + e.DrawCommand + " " + e.DrawObject;

        ChatExpression picker = new ChatExpression { Location = new Point(496, 40) };
        Label emoticon = new Label { Location = new Point(496, 140), AutoSize = true, Text = "Pick an emoticon" };
        picker.OnIconChanged += (s, e) => emoticon.Text = "Emoticon: " + e.GetIconString;
        PictureBox picture = new PictureBox { Location = new Point(496, 170), Size = new Size(64, 64), BorderStyle = BorderStyle.FixedSingle,
            Image = ClassImages.GetImagesByName("bgEmoticon") };
        Controls.AddRange(new Control[] { tool, size, lineColor, backColor, record, canvas, picker, emoticon, picture, status });
    }

    Color PickColor(Color current)
    {
        using (ColorDialog dialog = new ColorDialog { Color = current })
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.Color : current;
    }

    // Captures the board a few times, then encodes the frames and a silent voice file to a video.
    void Record()
    {
        // Ticks make the folder name new on each run; the trailing separator lets later paths be
        // built by plain concatenation.
        string dir = Path.Combine(Path.GetTempPath(), "example-" + DateTime.Now.Ticks) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        // voice.wav must sit beside the executable; File.Copy throws if it is absent.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "voice.wav"), dir + "voice.wav");
        Rectangle region = canvas.RectangleToScreen(canvas.ClientRectangle);
        // Drops one pixel from an odd side: a 481 by 321 area becomes 480 by 320.
        region.Width -= region.Width % 2;
        region.Height -= region.Height % 2;
        const int frames = 5;
        for (int i = 1; i <= frames; i++)
        {
            // Files are named frame1.png to frame5.png to fit the frame%d.png pattern given below.
            RectangleCapture.Capture(region, dir, "frame" + i + ".png");
            Thread.Sleep(100);
        }
        bfmpeg codec = new bfmpeg(5, frames);
        // BeginInvoke posts the update to the form's thread, so the label is only touched there,
        // whatever thread raises the event.
        codec.OnFrameCodec += e => BeginInvoke((Action)(() => status.Text = "Encoded frames: " + e.CurrentProgress + " of " + frames));
        try
        {
            // The size is passed as width x height text, such as 480x320.
            codec.StartProcess(dir, "voice.wav", "frame%d.png", region.Width + "x" + region.Height, dir + "board.mp4");
        }
        catch (Exception ex)
        {
            // On failure the status shows the message, and no video path is added.
            status.Text = "Encoding failed: " + ex.Message;
            return;
        }
        // Runs the posted progress updates first, so the video path is appended after the last of
        // them rather than overwritten by them.
        Application.DoEvents();
        status.Text += " - video: " + dir + "board.mp4";
    }

    /// <summary>
    /// Windows Forms needs a single-threaded apartment for its common dialogs, such as ColorDialog.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.Run(new ExampleForm());
    }
}
