/*
 * Emulated routines that operate on a CpuContext register file and a RAM byte array. Register 29
 * acts as the stack pointer, 31 as the return address and 2 as the result, and register 0 is added
 * as a zero source to copy values. Every entry first asks RuntimeDispatcher.CheckEntry whether to
 * skip its body, and most hand control back through OnReturn. Two word slots, at 0x49B0EC and
 * 0x49B0F0, hold code addresses that several routines call indirectly; sub_003587A0 fills the
 * second with 0x3587C8, the lazy initializer of a block at 0x529540. sub_00358858 treats that
 * block's word at offset 4 as the head of a linked chain of records, runs callbacks from it, then
 * pops a record and jumps through it.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Opens a 16-byte frame, saves register 31 and calls sub_0047D080 with return address
    /// 0x358698. It then continues straight into sub_00358698, which reserves its own 16 bytes
    /// below this frame.
    /// </summary>
    public static void sub_00358688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358688, ctx, ram)) return;  // sub_00358688
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x00358698);
        sub_0047D080(ctx, ram);
        sub_00358698(ctx, ram);
    }

    /// <summary>
    /// Calls whatever address is stored in the word at 0x49B0EC, keeping register 31 on a 16-byte
    /// frame around the call; the callee's result in register 2 passes through unchanged.
    /// </summary>
    public static void sub_00358698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358698, ctx, ram)) return;  // sub_00358698
        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 4849664 is 0x4A0000; adding 0xffffb0ec wraps in 32 bits to 0x49B0EC, the slot address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffb0ecu));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var _target = ctx->GetU32(3);
        ctx->SetU64(31, 0x3586B0);
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in register 2 the value passed in register 6 when sub_0047C808 returns zero, and
    /// zero otherwise. For example, with register 6 = 0x1000 and a zero result from the callee,
    /// register 2 ends as 0x1000; any nonzero result gives 0.
    /// </summary>
    public static void sub_003586C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003586C0, ctx, ram)) return;  // sub_003586C0
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x003586D4);
        // Register 6 is copied into register 16, saved on the frame above, so the value is still
        // at hand after the call.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) != 0) {
            ctx->SetU64(16, ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Does nothing but return to the address in register 31 once the entry check passes.
    /// </summary>
    public static void sub_003586F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003586F0, ctx, ram)) return;  // sub_003586F0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Obtains a block from sub_003C0600 with 24 in register 4, calls sub_0047C480 with the block,
    /// zero and 24, stores the block address plus 16 into the block's word at offset 4, and returns
    /// the block in register 2.
    /// </summary>
    public static void sub_003586F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003586F8, ctx, ram)) return;  // sub_003586F8
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x0035870C);
        ctx->SetS32(4, 24);
        sub_003C0600(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _b = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A zero result from sub_003C0600 routes through sub_00358698, the handler in slot
        // 0x49B0EC; register 4 is set again from register 16 afterwards so the next call still
        // gets the block address.
        if (!_b) {
            ctx->SetU64(31, (ulong)0x00358720);
            sub_00358698(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00358730);
        ctx->SetS32(6, 24);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(16) + 16);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // With the block at 0x2000, the word at 0x2004 becomes 0x2010.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls the routine whose address sits in slot 0x49B0F0 and returns its register 2 result
    /// unchanged; when the slot holds 0x3587C8, as sub_003587A0 leaves it, the result is the block
    /// at 0x529540.
    /// </summary>
    public static void sub_00358750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358750, ctx, ram)) return;  // sub_00358750
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffb0f0u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var _target = ctx->GetU32(2);
        ctx->SetU64(31, 0x358768);
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// The same indirect call through slot 0x49B0F0, except that the result is moved forward to the
    /// block's offset 8.
    /// </summary>
    public static void sub_00358778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358778, ctx, ram)) return;  // sub_00358778
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffb0f0u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var _target = ctx->GetU32(2);
        ctx->SetU64(31, 0x358790);
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The adjustment comes after the call and before OnReturn, turning the block address into
        // a field address; 0x529540 becomes 0x529548.
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores a code address into slot 0x49B0F0 and then calls that same address, so later indirect
    /// calls through the slot reach it too.
    /// </summary>
    public static void sub_003587A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003587A0, ctx, ram)) return;  // sub_003587A0
        ctx->SetS32(2, 3538944);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, 4849664);
        // 3538944 is 0x360000; subtracting 30776 (0x7838) gives 0x3587C8, the entry of
        // sub_003587C8.
        ctx->SetS32(2, ctx->GetS32(2) + -30776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var _target = ctx->GetU32(2);
        ctx->SetU64(31, 0x3587BC);
        // The slot is written before CallIndirect, so the installed routine is already in place
        // for anything the call reaches.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xffffb0f0u, ctx->GetU32(2));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in register 2 the address 0x529540 of a 16-byte block and sets it up on the first
    /// call only. The word at 0x529550 is a done flag: while it is zero, this routine sets it to 1,
    /// calls sub_0047C480 with the block, zero and 16, and stores 0x529558 into the block's word at
    /// offset 4.
    /// </summary>
    public static void sub_003587C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003587C8, ctx, ram)) return;  // sub_003587C8
        ctx->SetS32(3, 5439488);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 5439488 is 0x530000; adding 0xffff9550 wraps to 0x529550, the flag word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffff9550u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        bool _b = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (!_b) {
            ctx->SetS32(17, 5439488);
            ctx->SetS32(2, 1);
            ctx->SetS32(16, ctx->GetS32(17) + -27328);
            // The flag is set before the block is filled, and any later call finds it nonzero and
            // takes the else branch.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xffff9550u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x358804);
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, 5439488);
            ctx->SetS32(3, ctx->GetS32(3) + -27304);
            // 0x530000 - 27304 is 0x529558, which lies 24 bytes past the block start and 8 bytes
            // past the flag word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        } else {
            ctx->SetS32(17, 5439488);
        }
        // Both paths leave register 17 at 0x530000, so the result 0x530000 - 27328 = 0x529540 is
        // the same whether or not setup ran.
        ctx->SetS32(2, ctx->GetS32(17) + -27328);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Like sub_00358778, but it adds 4, giving the address of offset 4 in the block returned by
    /// the routine in slot 0x49B0F0. For the block at 0x529540 that is 0x529544, the chain head
    /// that sub_00358858 reads and rewrites.
    /// </summary>
    public static void sub_00358830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358830, ctx, ram)) return;  // sub_00358830
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffb0f0u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var _target = ctx->GetU32(2);
        ctx->SetU64(31, 0x358848);
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Saves registers 16-23, 30 and 31 and FPU registers 20-31 in an 1872-byte frame, then makes
    /// register 30 the frame base. It gets the block from the routine in slot 0x49B0F0. If the head
    /// record at the block's offset 4 has a nonzero inner list at its own offset 4, the routine
    /// pushes a frame record, calls every node of that list and then restores the head. Finally it
    /// pops the head record and resumes at the address that record holds.
    /// </summary>
    public static void sub_00358858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358858, ctx, ram)) return;  // sub_00358858
        ctx->SetS32(29, ctx->GetS32(29) + -1872);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1744, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1760, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1728, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1712, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1696, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1680, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1664, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1648, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1632, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1616, ctx->GetU64(16));
        // FPU registers are stored as 32-bit bit patterns, spaced 8 bytes apart, from offset 1864
        // down to 1776.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1864, ctx->GetFpuBits(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1856, ctx->GetFpuBits(30));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1848, ctx->GetFpuBits(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1840, ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1832, ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1824, ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1816, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1808, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1800, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1792, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1784, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1776, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffb0f0u));
        var _target = ctx->GetU32(2);
        ctx->SetU64(31, 0x3588C4);
        // Register 30 takes the stack pointer as the frame base, and the locals at 1600 to 1612
        // are addressed through it after the call.
        ctx->SetU64(30, ctx->GetU64(29) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        // Frame locals: 1600 holds the block, 1604 the address of its chain head (block+4), and
        // 1608 the address of the current head record's offset 4, which is the inner list head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 1600, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(5, ctx->GetS32(3) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 1604, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 1608, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // An empty inner list skips both the push and the draining.
        bool _b1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 3538944);
        if (!_b1) {
            // Builds a record at the frame base: offset 0 links to the current head, 4 is zero, 8
            // is the frame base, 12 is 0x360000 - 30448 = 0x358910, and 16 is the stack pointer.
            // Offsets 8, 12 and 16 are the ones the popping code at the end loads into register
            // 30, the jump target and register 29.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + -30448);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(30) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(30));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 1612, ctx->GetU32(30));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(29));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1612));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1604));
            // The record at the frame base becomes the chain head while the callbacks run; local
            // 1612 keeps its address for restoring the head afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1608));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            bool _b3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1612));
            if (!_b3) {
                // Each node holds next at 0, a function at 4 and an argument at 8. The inner list
                // head is set to the node's next before the call, and the function receives the
                // argument in register 4 and 2 in register 5.
                while (true) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1608));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    var _target1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x358954);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    RuntimeDispatcher.CallIndirect(_target1, ctx, ram);
                    // The head is read again after the call instead of reusing a saved next, so
                    // any change the callback made to the list is followed; the loop ends once the
                    // head is zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1608));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    bool _b4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!_b4) break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1612));
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1604));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Puts back the link stored in the frame record, which is the chain head that was
            // current before the push.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
        }
        // If the block's word at 8 is zero, or the head record's first word is zero, sub_00358698
        // is called before the pop and the head values are loaded again afterwards.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1600));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool _b5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1604));
        bool _b6 = false;
        if (!_b5) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            _b6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(4) + 8);
        }
        if (!_b6) {
            ctx->SetU64(31, 0x3589A8);
            sub_00358698(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1604));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, ctx->GetS32(4) + 8);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1604));
        }
        // Pops the head: the chain head becomes the popped record's first word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        // Register 30, the jump target and register 29 come from the popped record's offsets 8, 12
        // and 16; a record laid out like the one built above supplies a frame base, a code address
        // and a stack pointer.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        var _target2 = ctx->GetU32(2);
        ctx->SetS32(29, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        // Control leaves through JumpIndirect rather than OnReturn, and the registers saved at
        // entry are not reloaded on this path.
        RuntimeDispatcher.JumpIndirect(_target2, ctx, ram);
    }

}
