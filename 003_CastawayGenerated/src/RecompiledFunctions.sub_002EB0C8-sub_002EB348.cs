/*
 * Implements a group of routines that work on a guest register file held in CpuContext and a guest
 * memory image in ram, following MIPS conventions. Register 29 is the stack pointer, register 31
 * holds the return address, registers 4 to 6 carry arguments and register 2 carries the result.
 * Each method first checks in with RuntimeDispatcher.CheckEntry using its own address, saves any
 * registers it clobbers on the guest stack, and sets register 31 before each call. It then passes
 * the restored register 31 to RuntimeDispatcher.OnReturn. Several routines share guest globals:
 * sub_002EB268 stores a pointer that sub_002EB0C8 later reads, sub_002EB278 and sub_002EB2A8 write
 * the same halfword flag and word, and sub_002EB220 caches a pointer on first use.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002EB0C8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given 3059912, which is 0x2EB0C8, the address in this method's name; when
        // it returns true the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(3059912u, ctx, ram)) return;

        // Reserves an 80-byte frame. Registers 16, 17 and 18 are saved as 128-bit values at
        // offsets 64, 48 and 32, and the return address at 16, so the callees below may clobber
        // them.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(4, 5046272); // lui 4, 77
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 3059952ul);
        // Register 4 becomes (77 << 16) + 1768, the first argument to sub_0047C808; register 5
        // still holds the caller's second argument.
        ctx->SetS32(4, ctx->GetS32(4) + 1768);
        sub_0047C808(ctx, ram); // call
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        } else {
            ctx->SetU64(31, 3059968ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_002EB2E8 only performs its entry check and returns.
            sub_002EB2E8(ctx, ram); // call
            ctx->SetS32(4, 5046272); // lui 4, 77
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3059984ul);
            // The second probe passes (77 << 16) + 2176 together with the caller's third argument.
            ctx->SetS32(4, ctx->GetS32(4) + 2176);
            sub_0047C808(ctx, ram); // call
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // A nonzero result from the second probe clears the shared flag, since
                // sub_002EB278 is called with register 5 = 0.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3060120ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002EB278(ctx, ram); // call
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            } else {
                ctx->SetS32(18, 4849664); // lui 18, 74
                // Loads the pointer kept by sub_002EB268; adding 4294942064 wraps in 32 bits, so
                // it subtracts 25232 from (74 << 16). When the pointer is zero, both update
                // sequences are skipped but the flag is still set to 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294942064u));
                bool b = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 is set before the test, so the stack base is already loaded as the
                // scratch-buffer argument when the helpers below are called.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!b) {
                    // The word at offset 12 of the pointed-to structure goes to register 16.
                    // sub_0025EA20 then gets the buffer and the first argument plus 300,
                    // sub_001D9FD8 gets that word and the buffer, and sub_00261698 gets the buffer
                    // with 2.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    ctx->SetU64(31, 3060020ul);
                    ctx->SetS32(5, ctx->GetS32(17) + 300);
                    sub_0025EA20(ctx, ram); // call
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3060032ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001D9FD8(ctx, ram); // call
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3060044ul);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram); // call
                    // The global pointer is read from memory again rather than kept in a saved
                    // register across the calls.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294942064u));
                    ctx->SetS32(5, 5046272); // lui 5, 77
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // The second sequence uses (77 << 16) - 1896 as the sub_0025EA20 argument, and
                    // sub_001DA0C8 takes the place of sub_001D9FD8.
                    ctx->SetS32(5, ctx->GetS32(5) + -1896);
                    ctx->SetU64(31, 3060068ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    sub_0025EA20(ctx, ram); // call
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3060080ul);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001DA0C8(ctx, ram); // call
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3060092ul);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram); // call
                }
                // Reached whether or not the pointer was set: sub_002EB278 is called with register
                // 5 = 1, so it stores flag value 1.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3060104ul);
                ctx->SetS32(5, 1);
                sub_002EB278(ctx, ram); // call
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }
        // The common epilogue restores registers 17 and 18 and the return address, then releases
        // the 80 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00344028 with 128, passes its result with 0 and 128 to sub_0047C480, then passes
    /// it alone to sub_0047CA6C. The same sub_00344028 result is returned in register 2 whatever
    /// the later calls return; register 16 is saved because it carries that address across the
    /// calls.
    /// </summary>
    public static unsafe void sub_002EB1B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060144u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3060164ul);
        ctx->SetS32(4, 128);
        sub_00344028(ctx, ram); // call
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 128);
        ctx->SetU64(31, 3060184ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C480(ctx, ram); // call
        ctx->SetU64(31, 3060192ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram); // call
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reserves 8208 bytes: 8192 bytes at the stack base are passed to sub_0047C480 with 0 and
    /// 8192, and the return address is saved just above them at offset 8192.
    /// </summary>
    public static unsafe void sub_002EB1F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060216u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -8208);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8192u, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3060240ul);
        ctx->SetS32(6, 8192);
        sub_0047C480(ctx, ram); // call
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8192u));
        // The result is always zero, independent of sub_0047C480.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + 8208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Creates a shared value on first use and then passes it to sub_0027ACD0.
    /// </summary>
    public static unsafe void sub_002EB220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060256u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, 4784128); // lui 16, 73
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at (73 << 16) + 10536 acts as a cache, where zero means it has not yet been
        // created.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10536u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(31, 3060292ul);
            ctx->SetS32(4, 108);
            // sub_003C03B0 is called with 108 and its result goes to sub_00273158. What
            // sub_00273158 returns is the value that gets cached, so later calls skip both.
            sub_003C03B0(ctx, ram); // call
            ctx->SetU64(31, 3060300ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273158(ctx, ram); // call
            Ps2Memory.Write32(ctx, ram,  ctx->GetU32(16) + 10536u, ctx->GetU32(2));
        }
        ctx->SetU64(31, 3060312ul);
        // Reloads from memory, so the newly created path and the already cached path pass the same
        // stored value.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10536u));
        sub_0027ACD0(ctx, ram); // call
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame: stores the first argument at (74 &lt;&lt; 16) - 25232, the
    /// pointer that sub_002EB0C8 reads.
    /// </summary>
    public static unsafe void sub_002EB268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060328u, ctx, ram)) return;

        ctx->SetS32(2, 4849664); // lui 2, 74
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294942064u, ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a 16-bit flag at (73 &lt;&lt; 16) + 10408 and the constant 10 as a word at (73
    /// &lt;&lt; 16) + 10504. The flag is 1 when register 5 is nonzero and 0 when it is zero; for
    /// example, register 5 = 7 stores 1.
    /// </summary>
    public static unsafe void sub_002EB278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060344u, ctx, ram)) return;

        ctx->SetS32(2, 1);
        ctx->SetS32(6, 4784128); // lui 6, 73
        bool b = ctx->GetU64(5) == 0ul;
        ctx->SetS32(4, 10);
        if (b) {
            ctx->SetU64(2, ctx->GetU64(0));
        }
        // The mask keeps the low 16 bits for the halfword store; the value is already 0 or 1.
        ctx->SetU64(2, ctx->GetU64(2) & 65535ul);
        ctx->SetS32(3, 4784128); // lui 3, 73
        Ps2Memory.Write16(ctx, ram,  ctx->GetU32(6) + 10408u, (ushort)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram,  ctx->GetU32(3) + 10504u, ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 32 bytes of guest stack and continues in sub_002EB2A8 without a call, so that
    /// routine's OnReturn receives this routine's caller's return address.
    /// </summary>
    public static unsafe void sub_002EB2A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060384u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002EB2A8(ctx, ram); // branch
        return;
    }

    /// <summary>
    /// When register 5 equals exactly 1, calls sub_002DE930 with registers 4 and 5 unchanged. Any
    /// other value writes flag 0 and word 10 to the same globals as sub_002EB278; for example,
    /// register 5 = 2 behaves like sub_002EB278 with 0.
    /// </summary>
    public static unsafe void sub_002EB2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060392u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1);
        bool b = ctx->GetU64(5) != ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b) {
            ctx->SetU64(31, 3060416ul);
            sub_002DE930(ctx, ram); // call
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        } else {
            ctx->SetS32(2, 4784128); // lui 2, 73
            ctx->SetS32(4, 10);
            ctx->SetS32(3, 4784128); // lui 3, 73
            Ps2Memory.Write16(ctx, ram,  ctx->GetU32(2) + 10408u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram,  ctx->GetU32(3) + 10504u, ctx->GetU32(4));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check.
    /// </summary>
    public static unsafe void sub_002EB2E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060456u, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores (77 &lt;&lt; 16) + 17272 into the word at offset 4 of the object in register 4. It
    /// then calls sub_003C0480 with the same object only when bit 0 of register 5 is set; for
    /// example, 3 masks to 1 and calls, while 2 masks to 0 and skips.
    /// </summary>
    public static unsafe void sub_002EB318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060504u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272); // lui 2, 77
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 17272);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the branch, so it happens on both paths.
        Ps2Memory.Write32(ctx, ram,  ctx->GetU32(4) + 4u, ctx->GetU32(2));
        if (!b) {
            ctx->SetU64(31, 3060540ul);
            sub_003C0480(ctx, ram); // call
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_002DEAD0 with register 4 = 1 and register 5 = 65535; register 2 is left as
    /// that callee set it.
    /// </summary>
    public static unsafe void sub_002EB348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3060552u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3060572ul);
        // ORing with register 0 loads the constant 65535 with no sign extension.
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul);
        sub_002DEAD0(ctx, ram); // call
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
