using Castaway.Runtime;

namespace Castaway.Host;

internal sealed partial class HoverMenus
{
    /// <summary>
    /// Vertical menus: going down the pointer's column, each run of button-coloured rows is one
    /// item. The first green or pale item is the highlighted one, and Up or Down steps from it
    /// toward the item under the pointer; 0 when the pointer is on no item or already on it.
    /// </summary>
    static Ps2PadButtons Direction(uint[] pixels, uint flow, int x, int y, int actionRows)
    {
        if ((uint)x >= W || (uint)y >= H) return 0;
        int item = -1, hovered = -1, highlighted = -1;
        bool inside = false;
        for (int row = 0; row < H; row++)
        {
            var (r, g, b) = Color(pixels, x, row);
            bool lit = Green(r, g, b) || Pale(r, g, b);
            bool button = lit || Beige(r, g, b);
            if (button && !inside) item++;
            inside = button;
            if (!button) continue;
            if (row == y) hovered = item;
            if (lit && highlighted < 0) highlighted = item;
        }
        // The action menu lists actionRows items; an item index past them is not a row.
        if (flow is 9 or 10 && hovered >= actionRows) return 0;
        return hovered < 0 || highlighted < 0 ? 0 : Vertical(highlighted, hovered);
    }
}
