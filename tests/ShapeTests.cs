/*
 * Tests the drawing library's shapes and list without a window: hit testing, dragging handles,
 * moving, list order, net-rectangle selection, and drawing onto a bitmap checked pixel by pixel.
 * PictureFile writes a 4×4 single-colour PNG to the temp folder and is shared with the whiteboard
 * tests. The handle numbers relied on are 2 for the top middle of a rectangle and the end point of
 * a line or arrow, and 5 for a rectangle's bottom-right corner.
 */
using System;
using System.Drawing;
using System.IO;
using TorleLix.DrawLib;
using Xunit;

public class ShapeTests
{
    // A small picture file of one colour.
    internal static string PictureFile(Color color)
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        using (Bitmap picture = new Bitmap(4, 4))
        {
            using (Graphics g = Graphics.FromImage(picture)) g.Clear(color);
            picture.Save(file);
        }
        return file;
    }

    [Fact]
    public void HitTestMissesHitsTheBodyAndHandlesOnlyWhenSelected()
    {
        DrawRectangle rect = new DrawRectangle(10, 10, 40, 20);
        DrawLine line = new DrawLine(0, 0, 100, 0);
        // The rectangle spans x 10–50 and y 10–30; (48, 28) lies inside, two pixels from the
        // bottom-right corner, so it counts as body until selection makes handle 5 reachable.
        Assert.Equal(-1, rect.HitTest(new PointF(80, 80)));
        Assert.Equal(0, rect.HitTest(new PointF(30, 20)));
        Assert.Equal(0, rect.HitTest(new PointF(48, 28)));
        rect.Selected = true;
        Assert.Equal(5, rect.HitTest(new PointF(48, 28)));
        Assert.Equal(2, rect.HitTest(new PointF(30, 10)));
        // A point 2 pixels off the line still hits it, 9 pixels off misses.
        Assert.Equal(0, line.HitTest(new PointF(50, 2)));
        Assert.Equal(-1, line.HitTest(new PointF(50, 9)));
        // (2, 2) is inside the circle's bounding box but outside the curve, so the ellipse tests
        // the curve itself.
        Assert.Equal(-1, new DrawEllipse(0, 0, 40, 40).HitTest(new PointF(2, 2)));
        line.Selected = true;
        Assert.Equal(2, line.HitTest(new PointF(99, 1)));
    }

    [Fact]
    public void MovingHandlesReshapesAndNormalizeFixesAnUpLeftDrag()
    {
        DrawRectangle rect = new DrawRectangle(50, 50, 1, 1);
        rect.MoveHandleTo(new Point(80, 70), 5);
        Assert.Equal(new RectangleF(50, 50, 30, 20), rect.Rectangle);
        // Dragging corner 5 from (80, 70) to (20, 30) leaves width −30 and height −20 from origin
        // (50, 50); Normalize turns that into (20, 30, 30, 20).
        rect.MoveHandleTo(new Point(20, 30), 5);
        rect.Normalize();
        Assert.Equal(new RectangleF(20, 30, 30, 20), rect.Rectangle);

        DrawArrow arrow = new DrawArrow(0, 0, 1, 1);
        arrow.MoveHandleTo(new Point(30, 40), 2);
        Assert.Equal(new PointF(0, 0), arrow.StartPoint);
        Assert.Equal(new PointF(30, 40), arrow.EndPoint);

        DrawPolygon pencil = new DrawPolygon(0, 0, 1, 1);
        // The polygon starts with its two constructor points and AddPoint adds a third; handles
        // are numbered from 1, so the last is HandleCount.
        pencil.AddPoint(new Point(20, 0));
        pencil.MoveHandleTo(new Point(25, 5), pencil.HandleCount);
        Assert.Equal(3, pencil.HandleCount);
        Assert.Equal(new PointF(25, 5), pencil.GetHandle(3));
        // Moving the last handle leaves the others in place.
        Assert.Equal(new PointF(1, 1), pencil.GetHandle(2));
    }

    [Fact]
    public void MoveShiftsEveryKind()
    {
        DrawObject[] shapes = { new DrawRectangle(0, 0, 10, 10), new DrawLine(0, 0, 10, 10), new DrawPolygon(0, 0, 10, 10) };
        foreach (DrawObject o in shapes)
        {
            // Each kind keeps its 10×10 size and only its origin shifts by (5, −3).
            o.Move(5, -3);
            Assert.Equal(new RectangleF(5, -3, 10, 10), o.GetBounds());
        }
    }

    [Fact]
    public void ListKeepsTheNewestFirstAndANetRectangleSelectsWhatItHolds()
    {
        GraphicsList list = new GraphicsList();
        DrawRectangle inside = new DrawRectangle(10, 10, 10, 10);
        DrawLine across = new DrawLine(15, 15, 200, 15);
        DrawEllipse alsoInside = new DrawEllipse(30, 30, 5, 5);
        // Add puts each new shape at index 0, so the list runs newest first.
        list.Add(inside);
        list.Add(across);
        list.Add(alsoInside);
        Assert.Same(alsoInside, list[0]);
        Assert.Same(inside, list[2]);
        // GetNormalizedRectangle turns the reversed corners into (5, 5, 45, 45); the two shapes
        // wholly inside it are selected, while the line running out to x 200 is not.
        list.SelectInRectangle(DrawRectangle.GetNormalizedRectangle(new PointF(50, 50), new PointF(5, 5)));
        Assert.Equal(2, list.SelectionCount);
        // Selected objects come back in list order, newest first.
        Assert.Same(alsoInside, list.GetSelectedObject(0));
        Assert.Same(inside, list.GetSelectedObject(1));
        list.UnselectAll();
        Assert.Equal(0, list.SelectionCount);
    }

    [Fact]
    public void EachKindColoursItsPixels()
    {
        string picture = PictureFile(Color.Lime);
        DrawText text = new DrawText(0, 0) { Text = "███", TextColor = Color.Red, Font = new Font(FontFamily.GenericSansSerif, 30) };
        // Handle 5 is dragged to (100, 60) so the text has a box to draw in; (99, 80), below that
        // box, must stay white.
        text.MoveHandleTo(new Point(100, 60), 5);
        // Each case holds a shape, a point its drawing must colour and a point it must leave
        // white; the second points show that rectangles and ellipses are outlined, not filled,
        // that an arrow is wider near its head than along its shaft, and that an eraser and an
        // image stay inside their bounds.
        var cases = new Tuple<DrawObject, Point, Point>[] {
            Tuple.Create<DrawObject, Point, Point>(new DrawRectangle(10, 10, 40, 30), new Point(10, 25), new Point(30, 25)),
            Tuple.Create<DrawObject, Point, Point>(new DrawEllipse(10, 10, 40, 30), new Point(30, 10), new Point(30, 25)),
            Tuple.Create<DrawObject, Point, Point>(new DrawLine(0, 20, 60, 20), new Point(30, 20), new Point(30, 30)),
            Tuple.Create<DrawObject, Point, Point>(new DrawArrow(0, 20, 60, 20), new Point(50, 23), new Point(20, 23)),
            Tuple.Create<DrawObject, Point, Point>(new DrawPolygon(0, 0, 30, 30), new Point(15, 15), new Point(15, 25)),
            Tuple.Create<DrawObject, Point, Point>(new DrawEraser(10, 10, 20, 20) { Fill = Color.Red }, new Point(20, 20), new Point(40, 20)),
            Tuple.Create<DrawObject, Point, Point>(new DrawImage(picture, 10, 10, 20, 20), new Point(29, 29), new Point(34, 34)),
            Tuple.Create<DrawObject, Point, Point>(text, new Point(20, 30), new Point(99, 80)),
        };
        foreach (var c in cases)
            using (Bitmap board = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(board))
            {
                g.Clear(Color.White);
                c.Item1.Stroke = Color.Blue;
                c.Item1.StrokeWidth = 3;
                c.Item1.Draw(g);
                // The shape's type name is the failure message, naming the case that broke.
                Assert.True(Color.White.ToArgb() != board.GetPixel(c.Item2.X, c.Item2.Y).ToArgb(), c.Item1.GetType().Name);
                Assert.Equal(Color.White.ToArgb(), board.GetPixel(c.Item3.X, c.Item3.Y).ToArgb());
            }
    }
}
