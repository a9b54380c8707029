/*
 * Exercises screen capture and video encoding from the record library. Capture is checked by
 * reading the saved PNGs back pixel by pixel, with and without a watermark. Encoding writes six
 * coloured frames and a silent WAV into a fresh folder, runs bfmpeg inside a separate application
 * domain, and checks the output file and the progress reports it raised. Each test gets its own
 * temporary folder from NewFolder, whose path ends with a separator because the tests join file
 * names to it by plain concatenation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TorleLix.Record;
using Xunit;

public class RecordTests
{
    static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void CaptureSavesTheRegionWithTheWatermarkAtItsOffset()
    {
        string dir = NewFolder();
        using (Form form = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = Color.Blue,
            StartPosition = FormStartPosition.Manual, Location = new Point(40, 40), Size = new Size(60, 50) })
        using (Bitmap mark = new Bitmap(5, 5))
        {
            using (Graphics g = Graphics.FromImage(mark)) g.Clear(Color.Red);
            form.Show();
            // Pumps messages for about 400 ms (20 × 20 ms) so the borderless blue form is painted
            // on screen before its area is captured.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
            Rectangle rect = form.RectangleToScreen(form.ClientRectangle);
            RectangleCapture.Capture(rect, dir, "plain.png");
            // The 5×5 red mark at offset (10, 20) covers pixels 10–14 by 20–24 of the capture, so
            // (12, 22) turns red while (8, 22), two pixels to its left, stays blue.
            RectangleCapture.Capture(rect, dir, "marked.png", mark, 10, 20);
        }
        using (Bitmap plain = new Bitmap(dir + "plain.png"))
        using (Bitmap marked = new Bitmap(dir + "marked.png"))
        {
            Assert.Equal(new Size(60, 50), plain.Size);
            Assert.Equal(Color.Blue.ToArgb(), plain.GetPixel(12, 22).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), marked.GetPixel(12, 22).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), marked.GetPixel(8, 22).ToArgb());
        }
    }

    [Fact]
    public void EncodingFramesAndVoiceMakesAVideoAndReportsTheTotalLast()
    {
        string dir = NewFolder();
        for (int i = 1; i <= 6; i++)
            using (Bitmap frame = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(frame)) g.Clear(Color.FromArgb(i * 40, 0, 0));
                frame.Save(dir + "f" + i + ".png");
            }
        // One second of 8 kHz 8-bit mono silence.
        using (BinaryWriter w = new BinaryWriter(File.Create(dir + "voice.wav")))
        {
            // Standard WAV header: RIFF size 36 plus 8000 data bytes, a 16-byte fmt chunk for PCM
            // (1), one channel, 8000 Hz, 8000 bytes per second, block align 1, 8 bits; each sample
            // of 128 is the unsigned 8-bit midpoint, which is silence.
            w.Write("RIFF".ToCharArray()); w.Write(36 + 8000); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write("data".ToCharArray()); w.Write(8000);
            for (int i = 0; i < 8000; i++) w.Write((byte)128);
        }
        int[] reports = RunEncoder(Bin + "/", dir);
        Assert.True(new FileInfo(dir + "out.mp4").Length > 0);
        Assert.NotEmpty(reports);
        // The last progress report must equal the number of frames written, 6.
        Assert.Equal(6, reports[reports.Length - 1]);
    }

    [Fact]
    public void EncodingThrowsWhenTheEncoderIsMissingOrFails()
    {
        string dir = NewFolder();
        // Without the separator the encoder's path names no file.
        Assert.Throws<System.ComponentModel.Win32Exception>(() => RunEncoder(Bin, dir));
        // There are no frames and no voice file, so the encoder exits with an error.
        Assert.Throws<InvalidOperationException>(() => RunEncoder(Bin + "/", dir));
        // The failing run leaves no output file behind.
        Assert.False(File.Exists(dir + "out.mp4"));
    }

    /// <summary>
    /// The test domain's base directory with any trailing '/' removed; RunEncoder gets it bare for
    /// the case where the encoder's path names no file, and with "/" appended otherwise.
    /// </summary>
    static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');

    // bfmpeg finds the encoder by appending its name to ApplicationBase, which a program's own
    // domain ends with a separator and xunit's does not, so the encoding runs in a domain of its own.
    static int[] RunEncoder(string applicationBase, string dir)
    {
        // Exceptions raised by Encode come back out of DoCallBack, which is how the two throwing
        // cases reach Assert.Throws; the finally unloads the domain either way.
        AppDomain domain = AppDomain.CreateDomain("encoder", null, new AppDomainSetup { ApplicationBase = applicationBase });
        try
        {
            domain.SetData("dir", dir);
            domain.DoCallBack(Encode);
            return (int[])domain.GetData("reports");
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    /// <summary>
    /// Runs inside the new domain, so it takes its folder and hands back its reports through the
    /// domain's data slots rather than through fields.
    /// </summary>
    static void Encode()
    {
        string dir = (string)AppDomain.CurrentDomain.GetData("dir");
        var reports = new System.Collections.Generic.List<int>();
        bfmpeg codec = new bfmpeg(3, 6);
        // Locking the list on every touch keeps handler calls from overlapping the final copy.
        codec.OnFrameCodec += e => { lock (reports) reports.Add(e.CurrentProgress); };
        // The frame pattern and "64x48" match the six 64×48 files f1.png to f6.png written by the
        // test.
        codec.StartProcess(dir, "voice.wav", "f%d.png", "64x48", dir + "out.mp4");
        lock (reports) AppDomain.CurrentDomain.SetData("reports", reports.ToArray());
    }
}
