/*
 * Drives the whiteboard canvas through synthetic mouse events and checks the shapes it builds,
 * what it paints, its selection and cursor behaviour, and the OnWhiteBoardDraw events it raises.
 * xunit constructs the class anew for each test, so every test gets a fresh 200×200 form with a
 * board drawing blue 3-pixel lines on yellow, and an empty event list; Dispose closes the form
 * afterwards. The text and image tools open modal dialogs, which Answer handles from a timer while
 * the test thread waits inside the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorleLix.DrawLib;
using TorleLix.WhiteBoard;
using Xunit;

public class WhiteBoardTests : IDisposable
{
    // The canvas with its mouse entry points open to the test.
    class Board : DrawCanvas
    {
        public void Down(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        public void MoveTo(int x, int y, MouseButtons b = MouseButtons.Left) { OnMouseMove(new MouseEventArgs(b, 0, x, y, 0)); }
        public void Up(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        /// <summary>
        /// Down, a move to the midpoint, a move to the end, then Up, so every drag passes through
        /// its midpoint before it ends.
        /// </summary>
        public void Drag(DrawToolType tool, int x1, int y1, int x2, int y2)
        {
            ActiveTool = tool;
            Down(x1, y1);
            MoveTo((x1 + x2) / 2, (y1 + y2) / 2);
            MoveTo(x2, y2);
            Up(x2, y2);
        }
    }

    Form form = new Form { ClientSize = new Size(200, 200) };
    Board board = new Board { Dock = DockStyle.Fill, LineSize = 3, LineColor = Color.Blue, BackgroundColor = Color.Yellow };
    List<OnWhiteBoardDrawEventArgs> events = new List<OnWhiteBoardDrawEventArgs>();

    public WhiteBoardTests()
    {
        form.Controls.Add(board);
        board.OnWhiteBoardDraw += (s, e) => events.Add(e);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
    }

    Color Pixel(int x, int y)
    {
        // Renders the board with DrawToBitmap, so the check doesn't depend on what is on screen.
        using (Bitmap shot = new Bitmap(board.Width, board.Height))
        {
            board.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
            return shot.GetPixel(x, y);
        }
    }

    // Answers the next modal dialog: act gets the dialog's form once it shows.
    static void Answer(Action<Form> act)
    {
        // A Windows Forms timer ticks on the UI thread's message loop, which keeps running inside
        // ShowDialog, so the handler reaches the dialog while the test is blocked opening it.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog == null) return;
            // Disposing the timer before act makes each answer run once.
            timer.Dispose();
            act(dialog);
        };
        timer.Start();
    }

    static void Click(Form dialog, string text)
    {
        // Buttons are searched through every nested control, and each with exactly this text is
        // clicked.
        foreach (Button b in All(dialog).OfType<Button>().Where(b => b.Text == text)) b.PerformClick();
    }

    static IEnumerable<Control> All(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }

    [Fact]
    public void EachToolDrawsItsShapeWithTheBoardsLineAndTheEraserCoversInTheBackground()
    {
        var kinds = new Dictionary<DrawCanvas.DrawToolType, Type> {
            { DrawCanvas.DrawToolType.Line, typeof(DrawLine) }, { DrawCanvas.DrawToolType.Arrow, typeof(DrawArrow) },
            { DrawCanvas.DrawToolType.Rectangle, typeof(DrawRectangle) }, { DrawCanvas.DrawToolType.Ellipse, typeof(DrawEllipse) },
            { DrawCanvas.DrawToolType.Pencil, typeof(DrawPolygon) } };
        foreach (var kind in kinds)
        {
            // Each new shape sits at GraphicsList[0]; the drag from (20, 20) to (80, 60) gives
            // bounds (20, 20, 60, 40) whatever the kind.
            board.Drag(kind.Key, 20, 20, 80, 60);
            DrawObject o = board.GraphicsList[0];
            Assert.IsType(kind.Value, o);
            Assert.Equal(Color.Blue, o.Stroke);
            Assert.Equal(3, o.StrokeWidth);
            Assert.Equal(new RectangleF(20, 20, 60, 40), o.GetBounds());
        }
        board.ActiveTool = DrawCanvas.DrawToolType.Pencil;
        board.Down(100, 100);
        // A pencil stroke gets one point for the press and one per move, so three moves give four
        // handles.
        foreach (int x in new[] { 105, 130, 160 }) board.MoveTo(x, 105);
        board.Up(160, 105);
        Assert.Equal(4, board.GraphicsList[0].HandleCount);
        // (50, 20) lies on the rectangle's top edge.
        Assert.Equal(Color.Blue.ToArgb(), Pixel(50, 20).ToArgb());
        board.Drag(DrawCanvas.DrawToolType.Eraser, 40, 10, 60, 30);
        // The eraser from (40, 10) to (60, 30) covers that pixel in the board's background colour,
        // which it takes as its Fill.
        Assert.Equal(Color.Yellow.ToArgb(), Pixel(50, 20).ToArgb());
        Assert.Equal(Color.Yellow, board.GraphicsList[0].Fill);
        // One event per finished shape, named by tool; the second Pencil is the hand-made stroke.
        Assert.Equal(new[] { "Line", "Arrow", "Rectangle", "Ellipse", "Pencil", "Pencil", "Eraser" }, events.Select(e => e.DrawCommand));
    }

    [Fact]
    public void PointerSelectsMovesResizesAndBoxSelectsAndEachChangeIsReportedOnce()
    {
        board.Drag(DrawCanvas.DrawToolType.Rectangle, 20, 20, 60, 60);
        board.Drag(DrawCanvas.DrawToolType.Ellipse, 100, 100, 140, 140);
        // Newest first, so the rectangle drawn first is at index 1.
        DrawObject rect = board.GraphicsList[1], ellipse = board.GraphicsList[0];
        events.Clear();
        board.ActiveTool = DrawCanvas.DrawToolType.Pointer;
        // A plain click selects without changing anything, so nothing is reported.
        board.Down(30, 30); board.Up(30, 30);
        Assert.True(rect.Selected);
        Assert.False(ellipse.Selected);
        Assert.Empty(events);

        // The drag passes through its midpoint, yet only one Move with the full offset (20, 10) is
        // reported.
        board.Drag(DrawCanvas.DrawToolType.Pointer, 30, 30, 50, 40);
        Assert.Equal(new RectangleF(40, 30, 40, 40), rect.GetBounds());
        // Hovering with no button over the moved rectangle's bottom-right corner, (40 + 40, 30 +
        // 40), shows the diagonal resize cursor.
        board.MoveTo(80, 70, MouseButtons.None);
        Assert.Equal(Cursors.SizeNWSE, board.Cursor);
        // Dragging handle 5 by (10, 25) grows the size from 40×40 to 50×65.
        board.Drag(DrawCanvas.DrawToolType.Pointer, 80, 70, 90, 95);
        Assert.Equal(new RectangleF(40, 30, 50, 65), rect.GetBounds());
        Assert.Equal(new[] { "Move 20 10", "Resize 5" }, events.Select(e => e.DrawCommand));
        Assert.All(events, e => Assert.Equal(rect.Identifier, e.DrawObject));
        // xDistance is expected back at 0 once the drags end.
        Assert.Equal(0, board.xDistance);

        // An up-left drag over empty space spans 95–180, which holds only the ellipse at 100–140;
        // the rectangle ends at x 90 and falls outside, the net is no longer drawn after release,
        // and nothing is reported.
        board.Drag(DrawCanvas.DrawToolType.Pointer, 180, 180, 95, 95);
        Assert.False(rect.Selected);
        Assert.True(ellipse.Selected);
        Assert.False(board.DrawNetRectangle);
        Assert.Equal(2, events.Count);
    }

    [Fact]
    public void TextToolTakesTheDialogsTextAndCancelTakesTheBoxAway()
    {
        Answer(dialog =>
        {
            // The first text box in the dialog gets the text before OK is pressed.
            All(dialog).OfType<TextBox>().First().Text = "note";
            Click(dialog, "OK");
        });
        board.Drag(DrawCanvas.DrawToolType.Text, 10, 10, 150, 60);
        DrawText text = Assert.IsType<DrawText>(board.GraphicsList[0]);
        Assert.Equal("note", text.Text);
        Assert.NotNull(text.Font);
        Assert.Equal("Text", events.Single().DrawCommand);

        // Cancelling removes the box just dragged, so only the first text stays and no second
        // event is raised.
        Answer(dialog => Click(dialog, "Cancel"));
        board.Drag(DrawCanvas.DrawToolType.Text, 10, 100, 150, 160);
        Assert.Equal(1, board.GraphicsList.Count);
        Assert.Single(events);
    }

    [Fact]
    public void ImageToolLoadsTheChosenFileAndCancelTakesTheBoxAway()
    {
        string file = ShapeTests.PictureFile(Color.Red);
        Answer(dialog =>
        {
            // The path goes into the dialog's editable combo box, the one with DropDown style,
            // before Open is pressed.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            Click(dialog, "Open");
        });
        board.Drag(DrawCanvas.DrawToolType.Image, 10, 10, 60, 60);
        // (35, 35) is the centre of the image box from (10, 10) to (60, 60).
        Assert.Equal(Color.Red.ToArgb(), Pixel(35, 35).ToArgb());
        Answer(dialog => Click(dialog, "Cancel"));
        board.Drag(DrawCanvas.DrawToolType.Image, 100, 100, 150, 150);
        Assert.Equal(1, board.GraphicsList.Count);
        Assert.Equal(new[] { "Image" }, events.Select(e => e.DrawCommand));

        // Constructed directly on the board, the two tools add their shapes without mouse or
        // dialog; the events were already checked above, and the newest shape, the eraser, lands
        // at index 0.
        new ToolImage(board, file, 100, 100, 20, 20);
        new ToolEraser(board, 30, 30, 10, 10);
        Assert.IsType<DrawEraser>(board.GraphicsList[0]);
        Assert.Equal(Color.Red.ToArgb(), Pixel(110, 110).ToArgb());
        // The eraser at (30, 30, 10, 10) paints the background over the first picture at (35, 35),
        // while the new picture shows red at (110, 110).
        Assert.Equal(Color.Yellow.ToArgb(), Pixel(35, 35).ToArgb());
    }
}
