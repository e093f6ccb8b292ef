/*
 * Closes on the first key press and leaves the key's name in Tag for whoever showed the form.
 */
using System.Windows.Forms;

namespace Castaway.Launcher;

public sealed class CastawayKeyCapture : Form
{
    protected override bool ProcessCmdKey(ref Message message, Keys keyData)
    {
        if (message.Msg is not 0x100 and not 0x104)
            return base.ProcessCmdKey(ref message, keyData);

        var key = keyData & Keys.KeyCode;
        // Bit 24 of lParam marks an extended key, which tells keypad Enter apart from main Enter.
        if (key == Keys.Return && (message.LParam.ToInt64() & 0x1000000) != 0)
            Tag = "KeypadEnter";
        else
            Tag = key.ToString();
        Close();
        return true;
    }
}
