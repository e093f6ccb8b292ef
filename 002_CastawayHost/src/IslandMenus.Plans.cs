namespace Castaway.Host;

using System;
using Castaway.Runtime;

internal static partial class IslandMenus
{
    /// <summary>
    /// The plans list: one column of five rows over the same part of the panel as the inventory
    /// list. The row carrying the most pointer colour is the selected one; Up or Down steps toward
    /// the hovered row, which must hold dark content or the pointer.
    /// </summary>
    static HoverTarget Plans(uint[] pixels, Panel panel, int x, int y)
    {
        int left = panel.X(0.045), right = panel.X(0.5);
        if (x < left || x >= right)
        {
            return default;
        }

        int pointer = -1, marked = -1, pointerInk = 2;
        for (int i = 0; i < 5; i++)
        {
            int ya = panel.Y(0.28 + (i * 0.112)), yb = panel.Y(0.28 + ((i + 1) * 0.112));
            int pointerPixels = 0, content = 0;
            for (int yr = ya; yr < yb; yr++)
            {
                for (int xr = left; xr < right; xr++)
                {
                    (int r, int g, int b) = Pixel(pixels, xr, yr);
                    if (g - r > 31 && b - r > 26 && Math.Abs(g - b) < 47 && r < 178)
                    {
                        pointerPixels++;
                    }

                    if (r < 126 && g < 145 && b < 146)
                    {
                        content++;
                    }
                }
            }

            if (pointerPixels > pointerInk)
            {
                pointerInk = pointerPixels;
                pointer = i;
            }

            if (y >= ya && y < yb && (content >= 1 || pointerPixels > 2))
            {
                marked = i;
            }
        }

        return pointer < 0 || marked < 0 ? default : new(true, Axis(pointer, marked, 1), Ps2PadButtons.Cross);
    }
}
