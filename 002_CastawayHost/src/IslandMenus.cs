/*
 * Maps a mouse position on a 160×112 captured frame to the pad input that would act on what is
 * under it, recognising each menu from pixel colours alone. Hit is the entry point: the flow value
 * selects which screens to look for, then Hit hands off to Dialog, a recipe or item grid, Map,
 * Inventory or Plans. Each detector locates its layout by counting pixels that pass per-channel
 * colour tests, finds the highlighted cell by a pointer colour and finds the cell under the mouse,
 * and Axis turns the two into one direction. Nothing is kept between calls, so every call rescans
 * the frame.
 */
namespace Castaway.Host;

using System;
using Castaway.Runtime;

internal static partial class IslandMenus
{
    /// <summary>
    /// Frame width and height; Hit rejects any buffer that does not hold exactly W*H values before
    /// any scan runs.
    /// </summary>
    const int W = 160;
    const int H = 112;

    /// <summary>
    /// Reads one pixel with screen y counting down from the top by flipping into the buffer's
    /// bottom-up rows, so y=0 reads row 111. Coordinates are clamped, so a scan that runs past an
    /// edge rereads the border pixel instead of throwing. The low byte is returned as red, the next
    /// as green and the third as blue.
    /// </summary>
    static (int, int, int) Pixel(uint[] pixels, int x, int y)
    {
        uint pixel = pixels[(111 - Math.Clamp(y, 0, 111)) * W + Math.Clamp(x, 0, 159)];
        return ((byte)pixel, (byte)(pixel >> 8), (byte)(pixel >> 16));
    }

    /// <summary>
    /// Finds the panel's bounding box by its tint. A row belongs to it when more than 15 of its
    /// pixels pass the test, and a column when more than 10 pixels over the whole frame do. Right
    /// and Bottom are the last matching indices, inclusive. With no match the box is (160,112,0,0),
    /// and its negative size fails Hit's 65×59 minimum.
    /// </summary>
    static Panel Frame(uint[] pixels)
    {
        Span<int> columns = stackalloc int[W];
        columns.Clear();
        int top = H;
        int bottom = 0;
        int left = W;
        int right = 0;

        for (int y = 0; y < H; y++)
        {
            int count = 0;
            for (int x = 0; x < W; x++)
            {
                (int r, int g, int b) = Pixel(pixels, x, y);
                if (r is < 116 or > 226 || g < 139)
                {
                    continue;
                }

                int gap = g - r;
                if (gap is >= 7 and <= 57 && Math.Abs(g - b) < 16 && b > r + 4)
                {
                    columns[x]++;
                    count++;
                }
            }

            if (count > 15)
            {
                top = Math.Min(top, y);
                bottom = y;
            }
        }

        for (int i = 0; i < W; i++)
        {
            if (columns[i] > 10)
            {
                left = Math.Min(left, i);
                right = i;
            }
        }

        return new Panel(left, top, right, bottom);
    }


    /// <summary>
    /// Turns two row-major cell indices into one pad direction from the pointer cell to the target.
    /// A row change wins over a column change, and the same cell gives 0. With cols=3, going from 1
    /// (row 0, column 1) to 5 (row 1, column 2) gives Down, and going from 5 to 3 gives Left. Only
    /// the direction is returned, not the number of steps.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0072:Add missing cases", Justification = "Non-contiguous enum")]
    static Ps2PadButtons Axis(int from, int to, int cols) => from / cols != to / cols
        ? to / cols < from / cols ? Ps2PadButtons.Up : Ps2PadButtons.Down
        : to % cols < from % cols ? Ps2PadButtons.Left : to % cols > from % cols ? Ps2PadButtons.Right : 0;

    internal static HoverTarget Hit(uint[] pixels, uint flow, int x, int y, bool nativeMap = false)
    {
        // Casting to uint folds the negative check into the upper bound, so x=-1 is rejected along
        // with x=160.
        if (pixels.Length != W * H || (uint)x >= W || (uint)y >= H)
        {
            return default;
        }

        // Once Dialog finds a dialog it returns true even if the mouse is on none of its rows, so
        // such a frame yields an empty target instead of falling through to the other detectors.
        if (flow is 26 or 33 or 40 && Dialog(pixels, x, y, out HoverTarget dialog))
        {
            return dialog;
        }

        if (flow == 44 && RecipePaper(pixels))
        {
            // On the recipe paper, the strips below row 100 at the left and right edges act as
            // buttons. Every other point goes to a 3-column, 4-row grid.
            if (y > 100 && x < 38)
            {
                return new(true, 0, Ps2PadButtons.Square);
            }

            if (y > 100 && x > 119)
            {
                return new(true, 0, Ps2PadButtons.Cross);
            }

            return FindGrid(pixels, 3, out Panel recipes) ? Grid(pixels, recipes, x, y, 3, 4) : default;
        }

        // The two-column grid only claims the mouse when it lies inside the found box. Anywhere
        // else, flow 14 falls through to the framed inventory panel.
        if (flow == 14 && FindGrid(pixels, 2, out Panel grid) && x >= grid.Left && x < grid.Right && y >= grid.Top && y < grid.Bottom)
        {
            return Grid(pixels, grid, x, y, 2, 5);
        }

        if (flow == 50)
        {
            return Map(pixels, x, y, nativeMap);
        }

        if (flow is not (14 or 44))
        {
            return default;
        }

        Panel panel = Frame(pixels);
        if (panel.Right - panel.Left < 65 || panel.Bottom - panel.Top < 59)
        {
            return default;
        }

        return flow != 44 ? Inventory(pixels, panel, x, y) : Plans(pixels, panel, x, y);
    }

    /// <summary>
    /// Handles the inventory panel as three regions placed by fractions of the panel box: the tab
    /// strip near the top, two buttons near the bottom, and a 2-column, 5-row item list whose rows
    /// are located from the frame itself.
    /// </summary>
    static HoverTarget Inventory(uint[] pixels, Panel panel, int x, int y)
    {
        if (y >= panel.Y(0.115) && y <= panel.Y(0.255))
        {
            if (x >= panel.X(0.035) && x < panel.X(0.13))
            {
                return new(true, 0, Ps2PadButtons.L1);
            }

            if (x > panel.X(0.86) && x < panel.X(0.965))
            {
                return new(true, 0, Ps2PadButtons.R1);
            }

            int column = -1;
            int columnInk = 0;
            int hovered = -1;

            // Eleven tab slots are centred at 0.19 plus 0.065 per slot, running from 0.19 to 0.84
            // of the width. The slot with the most bright pixels is taken as the current tab, and
            // on a tie the earlier slot stays. The hovered slot is the one whose slightly wider
            // window holds x, and where two windows touch the later slot wins.
            for (int i = 0; i < 11; i++)
            {
                double centre = 0.19 + (i * 0.065);
                int xa = panel.X(centre - 0.027);
                int xb = panel.X(centre + 0.027);
                int ink = 0;

                for (int py = panel.Y(0.15); py <= panel.Y(0.225); py++)
                {
                    for (int px = xa; px <= xb; px++)
                    {
                        (int r, int g, int b) = Pixel(pixels, px, py);
                        if (r >= 214 && g >= 231 && b >= 232 && g - r >= 5)
                        {
                            ink++;
                        }
                    }
                }

                if (ink > columnInk)
                {
                    columnInk = ink;
                    column = i;
                }

                if (x >= panel.X(centre - 0.0325) && x <= panel.X(centre + 0.0325))
                {
                    hovered = i;
                }
            }

            // L1 or R1 goes in the direction slot. With current tab 5, the mouse over tab 3 gives
            // L1, over tab 7 gives R1, and over tab 5 gives 0. Fewer than 3 bright pixels means no
            // tab was found.
            return column < 0 || columnInk < 3 || hovered < 0
                ? default
                : new(true, column == hovered ? 0 : column > hovered ? Ps2PadButtons.L1 : Ps2PadButtons.R1, 0);
        }

        if (x > panel.X(0.64) && x < panel.X(0.97) && y > panel.Y(0.87) && y < panel.Y(0.97))
        {
            return new(true, 0, Ps2PadButtons.Square);
        }

        if (y >= panel.Y(0.83) && y <= panel.Y(0.91) && x >= panel.X(0.035) && x <= panel.X(0.250))
        {
            return new(true, 0, x < panel.X(0.14) ? Ps2PadButtons.Left : Ps2PadButtons.Right);
        }

        // The list's vertical extent runs from the first to the last row, between 0.28 and 0.84 of
        // the panel height, in which at least 32% of the left strip is near-white and nearly grey.
        int firstListRow = -1;
        int lastListRow = 0;
        int left = panel.X(0.045);
        int right = panel.X(0.240);

        for (int yr = panel.Y(0.28); yr <= panel.Y(0.84); yr++)
        {
            int neutral = 0;
            for (int xr = left; xr < right; xr++)
            {
                (int r, int g, int b) = Pixel(pixels, xr, yr);
                if (Math.Min(r, Math.Min(g, b)) >= 231 && Math.Max(r, Math.Max(g, b)) - Math.Min(r, Math.Min(g, b)) < 12)
                {
                    neutral++;
                }
            }

            if (neutral >= (right - left) * 0.32)
            {
                if (firstListRow < 0)
                {
                    firstListRow = yr;
                }

                lastListRow = yr;
            }
        }

        // A span under 30 rows is too short to hold five list rows.
        if (firstListRow < 0 || lastListRow - firstListRow < 30)
        {
            return default;
        }

        // The span is split into five equal rows of two cells, indexed row-major. With list rows
        // 40 to 89 the pitch is 50/5 = 10, so cell 3 (row 1, right column) covers rows 50 to 59.
        double pitch = (lastListRow - firstListRow + 1) / 5.0;
        int pointer = -1, marked = -1, pointerInk = 2;

        for (int i = 0; i < 10; i++)
        {
            double xa = 0.041 + (0.102 * (i % 2));
            int xLeft = panel.X(xa), xRight = panel.X(xa + 0.101);
            int ya = firstListRow + (int)Math.Round(pitch * (i / 2));
            int yb = firstListRow + (int)Math.Round(pitch * ((i / 2) + 1));
            int pointerPixels = 0;
            int contentPixels = 0;

            for (int yr = ya; yr < yb; yr++)
            {
                for (int xr = xLeft; xr < xRight; xr++)
                {
                    (int r, int g, int b) = Pixel(pixels, xr, yr);
                    // Pointer pixels count only in the left or right third of a cell. A cell 30
                    // pixels wide uses (30+2)/3 = 10 pixels on each side.
                    if ((xr - xLeft < (xRight - xLeft + 2) / 3 || xRight - xr < (xRight - xLeft + 2) / 3) &&
                        g - r > 31 && b - r > 26 && Math.Abs(g - b) < 47 && r < 178)
                    {
                        pointerPixels++;
                    }

                    if (r < 126 && g < 145 && b < 146)
                    {
                        contentPixels++;
                    }
                }
            }

            // pointerInk starts at 2, so a pointer needs at least 3 matching pixels.
            if (pointerPixels > pointerInk)
            {
                pointerInk = pointerPixels;
                pointer = i;
            }

            // The mouse's cell counts only if it holds at least one dark pixel or more than two
            // pointer pixels.
            if (x >= xLeft && x < xRight && y >= ya && y < yb && (contentPixels >= 1 || pointerPixels > 2))
            {
                marked = i;
            }
        }

        // Both the pointer cell and the target cell must be found. The result is the Axis step for
        // 2 columns plus Cross.
        return pointer < 0 || marked < 0 ? default : new(true, Axis(pointer, marked, 2), Ps2PadButtons.Cross);
    }


    /// <summary>
    /// Tests one pixel for a light warm tone: each channel above its floor, red at least as high as
    /// green, and green 9 to 80 above blue.
    /// </summary>
    static bool Parchment(uint[] s, int x, int y)
    {
        (int r, int g, int b) = Pixel(s, x, y);
        if (r <= 165 || g <= 140 || b <= 92 || r < g)
        {
            return false;
        }

        int greenOverBlue = g - b;
        return greenOverBlue > 8 && greenOverBlue < 81;
    }

    static HoverTarget Map(uint[] pixels, int x, int y, bool nativeMap)
    {
        // The map is recognised by two parchment samples near opposite sides of the frame.
        if (!Parchment(pixels, 8, 20) || !Parchment(pixels, 151, 30))
        {
            return default;
        }

        // The bottom-right corner holds two buttons: y of 98 or more gives Cross, and y above that
        // gives Square.
        if (x >= 102.4 && y >= 88.48)
        {
            return new(true, 0, y >= 98 ? Ps2PadButtons.Cross : Ps2PadButtons.Square);
        }

        // With nativeMap set, any other point just presses Cross and sends no stick values.
        if (nativeMap)
        {
            return new(true, 0, Ps2PadButtons.Cross);
        }

        // Converts a pixel offset to a stick value. An offset of at most 1 gives 0; any larger
        // offset is scaled by 18 and clamped to 39..127, keeping its sign. So 2 gives 39, 5 gives
        // 90, 10 or more gives 127, and -5 gives -90.
        int stick(int delta) => Math.Abs(delta) <= 1 ? 0 : Math.Sign(delta) * Math.Clamp(Math.Abs(delta) * 18, 39, 127);

        int cursor = 0, left = 0, top = 0;

        // Finds the cursor as the 6×5 box with the most green pixels, where each box starts at a
        // strongly green seed pixel. On a tie the first box in top-to-bottom, left-to-right order
        // stays, and left and top hold its top-left corner.
        for (int py = 4; py < 105; py++)
        {
            for (int px = 4; px < 153; px++)
            {
                (int r, int g, int b) = Pixel(pixels, px, py);
                if (g < 155 || g - r < 100 || g - b < 97)
                {
                    continue;
                }

                int matches = 0;
                for (int yr = 0; yr < 5; yr++)
                {
                    for (int xr = 0; xr < 6; xr++)
                    {
                        (int cr, int cg, int cb) = Pixel(pixels, px + xr, py + yr);
                        if (cg > 145 && cg - cr > 88 && cg - cb > 87)
                        {
                            matches++;
                        }
                    }
                }

                if (matches > cursor)
                {
                    cursor = matches;
                    left = px;
                    top = py;
                }
            }
        }

        // At least 5 green pixels are needed, and the mouse must lie in rows 7 to 104. The stick
        // values point toward the mouse from the box's top-left corner, not from its centre.
        return cursor < 5 || y is < 7 or > 104
            ? default
            : new(true, 0, Ps2PadButtons.Cross, stick(x - left), stick(y - top));
    }


    /// <summary>
    /// Near-white and nearly grey means every channel is at least 232 and the spread between
    /// channels is at most 12.
    /// </summary>
    static bool White((int r, int g, int b) c) => Math.Min(c.r, Math.Min(c.g, c.b)) >= 232 && Math.Max(c.r, Math.Max(c.g, c.b)) - Math.Min(c.r, Math.Min(c.g, c.b)) <= 12;

    /// <summary>
    /// Samples a 3×5 lattice (rows 65, 75 and 85; columns 54, 75, 96, 117 and 138) and reports the
    /// paper when at least 8 of the 15 points have its warm light colour.
    /// </summary>
    static bool RecipePaper(uint[] s)
    {
        int matches = 0;
        for (int py = 65; py <= 85; py += 10)
        {
            for (int px = 54; px <= 138; px += 21)
            {
                (int r, int g, int b) = Pixel(s, px, py);
                if (r >= 225 && g >= 210 && r - g is >= 4 and <= 32 && g - b is >= 3 and <= 32)
                {
                    matches++;
                }
            }
        }

        return matches >= 8;
    }

    /// <summary>
    /// Locates a grid of light cells in two passes: it first marks columns, then grows rows outward
    /// from the middle of the band lo..hi. The returned box has exclusive Right and Bottom, which
    /// is what Grid's bounds checks expect.
    /// </summary>
    static bool FindGrid(uint[] s, int cols, out Panel grid)
    {
        // The band of rows sampled for white depends on the layout: 48..83 for three columns, and
        // 39..86 otherwise.
        int lo = cols == 3 ? 48 : 39, hi = cols == 3 ? 83 : 86;
        Span<bool> ink = stackalloc bool[W];
        ink.Clear();
        for (int y = 2; y < 61; y++)
        {
            int white = 0;
            for (int x = lo; x <= hi; x++)
            {
                // Pixel is called with the loop variables swapped, so each pass tests screen
                // column y over rows lo..hi, and ink is indexed by column.
                white += White(Pixel(s, y, x)) ? 1 : 0;
            }

            ink[y] = white >= (hi - lo) * 0.37;
        }

        grid = default;
        int left = 0, right = 0;
        // Light counts white pixels along one row between the found left and right columns, so it
        // is only called after those are set.
        bool Light(int y)
        {
            int white = 0;
            for (int x = left; x <= right; x++)
            {
                white += White(Pixel(s, x, y)) ? 1 : 0;
            }

            return white > (right - left) * 0.36;
        }

        for (int y = 2; y < 58; y++)
        {
            if (!ink[y])
            {
                continue;
            }

            int start = y, end = y;
            // A run of marked columns may bridge a single unmarked column, and end stays on the
            // last marked one. The first run 21 to 48 columns wide is taken.
            while (y + 1 < 61 && (ink[y + 1] || (y + 2 < 61 && ink[y + 2])))
            {
                y++;
                if (ink[y])
                {
                    end = y;
                }
            }

            int height = end - start;
            if (height is >= 21 and <= 48)
            {
                left = start;
                right = end;
                break;
            }
        }

        // Right stays 0 only when no run was accepted, because any accepted run ends past column
        // 22.
        if (right == 0)
        {
            return false;
        }

        // Rows grow from the middle of the band while either of the next two rows is light,
        // stopping at row 27 going up and row 100 going down, so a single dark row does not end
        // the grid.
        int top = (lo + hi) / 2, bottom = top;
        while (top > 27 && (Light(top - 1) || Light(top - 2)))
        {
            top--;
        }

        while (bottom < 100 && (Light(bottom + 1) || Light(bottom + 2)))
        {
            bottom++;
        }

        int height2 = bottom - top;

        if (height2 is < 32 or > 76)
        {
            return false;
        }

        // Adding 1 makes Right and Bottom exclusive. For example, columns 10 to 49 and rows 30 to
        // 79 give Panel(10, 30, 50, 80).
        grid = new Panel(left, top, right + 1, bottom + 1);
        return true;
    }

    /// <summary>
    /// Splits the box into cols×rows equal cells, indexed row-major, and compares the highlighted
    /// cell with the one under the mouse.
    /// </summary>
    static HoverTarget Grid(uint[] pixels, Panel grid, int x, int y, int cols, int rows)
    {
        if (x < grid.Left || x >= grid.Right || y < grid.Top || y >= grid.Bottom)
        {
            return default;
        }

        int pointer = -1, marked = -1, pointerInk = 1;

        for (int i = 0; i < cols * rows; i++)
        {
            int col = i % cols;
            int row = i / cols;
            // With cols=2 and a box from column 10 to 50, column 1 spans from X(0.5)=30 up to
            // X(1.0)=50, exclusive.
            int xa = grid.X((double)col / cols);
            int xb = grid.X((double)(col + 1) / cols);
            int ya = grid.Y((double)row / rows);
            int yb = grid.Y((double)(row + 1) / rows);
            int pointerPixels = 0, body = 0;
            for (int py = ya; py < yb; py++)
            {
                for (int px = xa; px < xb; px++)
                {
                    (int r, int g, int b) = Pixel(pixels, px, py);
                    // Pointer pixels count only in the corner areas, where both the horizontal and
                    // the vertical distance to the cell edge are under a third of the cell size.
                    if (Math.Min(px - xa, (xb - 1) - px) < ((xb - xa) + 2) / 3 &&
                        Math.Min(py - ya, (yb - 1) - py) < ((yb - ya) + 2) / 3 &&
                        g - r >= 30 && b - r >= 26 && Math.Abs(g - b) < 28 && r < 181)
                    {
                        pointerPixels++;
                    }

                    // Body pixels skip the one-pixel border of the cell and need at least one
                    // channel below 158.
                    if (px > xa && py > ya && px < xb - 1 && py < yb - 1 && Math.Min(r, Math.Min(g, b)) < 158)
                    {
                        body++;
                    }
                }
            }

            // Because pointerInk starts at 1, the pointer cell needs at least 2 pointer pixels; on
            // a tie the earlier cell stays.
            if (pointerPixels > pointerInk)
            {
                pointerInk = pointerPixels;
                pointer = i;
            }

            if (x >= xa && x < xb && y >= ya && y < yb && body >= 2)
            {
                marked = i;
            }
        }

        return marked < 0 || pointer < 0 ? default : new(true, Axis(pointer, marked, cols), Ps2PadButtons.Cross);
    }


    /// <summary>
    /// Finds a vertical list of dialog rows by sampling columns 65..70 and 90..95 in every row from
    /// 18 to 107. A row is tagged 2 for the green highlight colour or 1 for the pale row colour,
    /// and needs at least 7 of its 12 samples to agree; green takes priority.
    /// </summary>
    internal static bool Dialog(uint[] s, int x, int y, out HoverTarget hit)
    {
        hit = default;

        Span<(int, int, bool)> rows = stackalloc (int, int, bool)[18];
        Span<byte> tags = stackalloc byte[H];
        tags.Clear();

        for (int py = 18; py < 108; py++)
        {
            int green = 0, pale = 0;
            for (int i = 10; i <= 15; i++)
            {
                for (int sign = -1; sign <= 1; sign += 2)
                {
                    (int r, int g, int b) = Pixel(s, 80 + i * sign, py);
                    if (g >= 154 && g - r >= 22 && g - b >= 54)
                    {
                        green++;
                    }
                    else if (g >= 218 && b >= 215)
                    {
                        int greenOverRed = g - r;
                        if (greenOverRed is >= 4 and <= 54 && Math.Abs(g - b) < 22)
                        {
                            pale++;
                        }
                    }
                }
            }

            tags[py] = green >= 7 ? (byte)2 : pale >= 7 ? (byte)1 : (byte)0;
        }

        // Fills one-row gaps: a row between two rows with the same nonzero tag takes that tag, so
        // 1,0,1 becomes 1,1,1. The change is made in place, so it feeds the next comparison.
        for (int y2 = 19; y2 < 107; y2++)
        {
            if (tags[y2 - 1] != 0 && tags[y2 - 1] == tags[y2 + 1] && tags[y2] != tags[y2 - 1])
            {
                tags[y2] = tags[y2 - 1];
            }
        }

        int strips = 0;
        for (int py = 18; py < 108; py++)
        {
            int value = tags[py];
            if (value == 0)
            {
                continue;
            }

            int first = py, last = py;
            while (py + 1 < 108 && tags[py + 1] == value)
            {
                py++;
                last = py;
            }

            // A run of one tag becomes a strip when last minus first is 2 to 13. Up to 18 strips
            // are kept, in top-to-bottom order.
            int height = last - first;
            if (height >= 2 && height <= 13 && strips < rows.Length)
            {
                rows[strips++] = (first, last, value == 2);
            }
        }

        // For the first green strip that has a neighbour, the list extends to adjacent pale strips
        // while the gap from one strip's last row to the next strip's first row is at most 5. A
        // green strip with no such neighbour is not treated as a dialog.
        for (int index = 0; index < strips; index++)
        {
            if (!rows[index]. Item3)
            {
                continue;
            }

            int first = index;
            while (first > 0 && rows[first].Item1 - rows[first - 1].Item2 <= 5 && !rows[first - 1].Item3)
            {
                first--;
            }

            int last = index;
            while (last + 1 < strips && rows[last + 1].Item1 - rows[last].Item2 <= 5 && !rows[last + 1].Item3)
            {
                last++;
            }

            if (first == last)
            {
                continue;
            }

            // Within columns 57..103, a strip is hit when y is within one row of it. A strip above
            // the green one gives Up, one below gives Down, and the green strip itself gives 0,
            // each with Cross.
            if (x >= 57 && x <= 103)
            {
                for (int i = first; i <= last; i++)
                {
                    if (y >= rows[i].Item1 - 1 && y <= rows[i].Item2 + 1)
                    {
                        hit = new(true, i < index ? Ps2PadButtons.Up : i > index ? Ps2PadButtons.Down : 0, Ps2PadButtons.Cross);
                        break;
                    }
                }
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// A box in frame pixels. X and Y turn a fraction of its width or height into a coordinate, so
    /// Left 10 and Right 110 give X(0.25) = 35. Boxes from Frame have inclusive Right and Bottom,
    /// while boxes from FindGrid have exclusive ones.
    /// </summary>
    private readonly record struct Panel(int Left, int Top, int Right, int Bottom)
    {
        public int X(double fraction) => Left + (int)Math.Round((Right - Left) * fraction);
        public int Y(double fraction) => Top + (int)Math.Round((Bottom - Top) * fraction);
    }
}
