/*
 * Routines that reset, flag and register a record passed in register 4 (a0), and report status in
 * register 2 (v0). The object whose address is stored at 5308416+1424 is called the manager below;
 * several routines hand the record to it. They follow MIPS conventions on a CpuContext: register 0
 * is always zero, so x + r0 is a plain copy, 29 is the stack pointer, 31 the return address, 4 to
 * 7 carry arguments, and 16/17 are callee-saved and spilled as full 128-bit values. Word 48 of the
 * record gates the work in sub_001DB890, sub_001DB8F0 and sub_001DB990, and sub_001DBA30 clears
 * it. Word 80 holds a value that is passed on to a helper whenever it is nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains recompiled PS2 MIPS functions translated to C#.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Resets a record (a0). s0 keeps the record and s1 keeps the flags from a1 across calls. Word
    /// 148 is set to a constant, words 80 and 0 are handed off and zeroed when nonzero, and words
    /// 24, 32 and 40 are cleared. sub_003C0480 runs on the record only when bit 0 of a1 is set.
    /// </summary>
    public static unsafe void sub_001DB780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB780u, ctx, ram)) return;

            // 48-byte frame: s0 is spilled at sp+32, s1 at sp+16 and the return address at sp+0,
            // and all are restored before sp is raised again.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // The value for word 148 is built in two steps, 4915200 then +29608, and is stored
            // once s0 holds the record.
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 29608);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // Register 31 is loaded with the address after each call so that the callee's OnReturn
            // resumes here; every call below repeats this step.
            ctx->SetU64(31, 0x001DB7A8u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148U, ctx->GetU32(2));
            sub_001DB838(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            // r3 is the base for the manager read at +1424. The branch sets it again after its
            // calls because a callee may change r3.
            ctx->SetS32(3, 5308416);

        // A nonzero word 80 goes to sub_001DBFD0 first. If the word is still nonzero, it then goes
        // to sub_001DBF50 with a1 = 3. Either way word 80 ends at zero, so a later call skips this
        // block.
        if (!b)
        {
            ctx->SetU64(31, 0x001DB7BCu);
            sub_001DBFD0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
            // Word 80 is reread because sub_001DBFD0 may have changed it.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80U, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x001DB7D0u);
                ctx->SetS32(5, 3);
                sub_001DBF50(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80U, ctx->GetU32(0));
            }
            ctx->SetS32(3, 5308416);
        }
        // Calls sub_001DC290 with a1 = record and a0 = word 88 of the manager.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424U));
        ctx->SetU64(31, 0x001DB7E8u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88U));
        sub_001DC290(ctx, ram);
        // Word 0 of the record gets the same treatment: it is passed to sub_004525B8 when nonzero,
        // then zeroed.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool c = ctx->GetU64(4) == ctx->GetU64(0);
        // v0 takes bit 0 of the saved flags here and again after sub_004525B8, which may overwrite
        // v0. Example: a1 = 5 gives 1, so sub_003C0480 runs; a1 = 4 gives 0, so it is skipped.
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);

        if (!c)
        {
            ctx->SetU64(31, 0x001DB7FCu);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32U, ctx->GetU32(0));
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(0));

        if (!d)
        {
            ctx->SetU64(31, 0x001DB81Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // The epilogue restores s0, s1 and ra from the frame and pops 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises sp by 32 and continues straight into sub_001DB838. That routine's 32-byte prologue
    /// brings sp back to the value received here, so on return sp is 32 higher than at entry.
    /// </summary>
    public static unsafe void sub_001DB830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB830u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_001DB838(ctx, ram);
    }
    /// <summary>
    /// Let X be the object pointed to by the record's word 0. If the top bit of X's byte 24 is set,
    /// calls sub_001A3E88 with the record, 17 and 0. Then returns v0 = 1 when the bit masked by
    /// 8388608 in X's word 20 is clear, else 0.
    /// </summary>
    public static unsafe void sub_001DB838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB838u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The byte is zero-extended, so shifting right by 7 leaves only bit 7: bytes 128 to
            // 255 give 1 and smaller ones give 0.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 24U));
            ctx->SetU64(2, ctx->GetU64(2) >> 7);
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 17);

        if (!b)
        {
            ctx->SetU64(31, 0x001DB864u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001A3E88(ctx, ram);
            // Word 0 is reloaded because the call may have changed it or r3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(4, 8388608);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        // (x < 1) is 1 exactly when x is 0, which inverts the masked bit. Example: word 20 =
        // 8388608 masks to 8388608, so v0 = 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads the word at r3 + 44 into v0, then continues into sub_001DB890 with the same registers.
    /// </summary>
    public static unsafe void sub_001DB888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB888u, ctx, ram)) return;

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44U));
            sub_001DB890(ctx, ram);
    }
    /// <summary>
    /// Sets word 52 of the record to 1 and returns v0 = 1. When word 48 is nonzero, it first passes
    /// a nonzero word 80 to sub_001DC180. It then calls sub_001A3768 with the manager in a0 and the
    /// record in a1.
    /// </summary>
    public static unsafe void sub_001DB890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB890u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52U, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48U));

        // A zero word 48 skips all calls. s0 is still restored on this path because the shared
        // tail only restores ra and sp.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);

            if (!b)
            {

                ctx->SetU64(31, 0x001DB8C8u);
                sub_001DC180(ctx, ram);
                // r2 is set again because sub_001DC180 may clobber it; it is the base for the
                // manager read below.
                ctx->SetS32(2, 5308416);
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001DB8D8u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424U));
            sub_001A3768(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            // v0 is set back to 1 after sub_001A3768, so the caller sees 1 whatever that call
            // returned.
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears word 52 and returns v0 = 1. When word 48 is nonzero, it does four things in order. It
    /// hands a nonzero word 80 to sub_001DC1C8. It copies the manager's word 20 into the record's
    /// word 20. It calls sub_001A3768 with the manager and the record. Finally, it links a new
    /// three-word node into the manager's chain.
    /// </summary>
    public static unsafe void sub_001DB8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB8F0u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52U, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48U));
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            // s0 is restored before the branch; the taken path reuses s0 for the manager and
            // restores it again at its end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));

        if (!b)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
            bool c = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);

            if (!c)
            {

                ctx->SetU64(31, 0x001DB928u);
                sub_001DC1C8(ctx, ram);
                ctx->SetS32(2, 5308416);
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // s0 now holds the manager, which is kept across both calls below.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            ctx->SetU64(31, 0x001DB944u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(3));
            sub_001A3768(ctx, ram);
            // sub_001249B0 gets a0 = manager + 8, a1 = 12, a2 = 4 and a3 = 0. Its v0 is used as
            // the address of the 12-byte node.
            ctx->SetS32(4, ctx->GetS32(16) + 8);
            ctx->SetS32(5, 12);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x001DB958u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            // Node word 8 = record, word 0 = manager and word 4 = the manager's previous word 4.
            // Word 0 at that previous address is then pointed at the new node, and the manager's
            // word 4 becomes the new node, which places it at the front.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        }
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns v0 = 1 on every path, and does nothing else when word 48 is zero. Otherwise, if word
    /// 80 is nonzero and sub_001DC148 on it returns nonzero, it calls sub_001A3E88 on the record
    /// with (15, 0), (14, 9), (16, 100) and (12, 1), setting word 132 to 1 before the last call. In
    /// any other case it calls sub_001DBA30.
    /// </summary>
    public static unsafe void sub_001DB990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DB990u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48U));
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);

        if (!b)
        {
            // resetNeeded starts true, so both a zero word 80 and a zero result from sub_001DC148
            // lead to sub_001DBA30.
            bool resetNeeded = true;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x001DB9C0u);
                sub_001DC148(ctx, ram);
                bool c = ctx->GetU64(2) == ctx->GetU64(0);
                // a0 is set to the record before the test, so both branches hand it to their next
                // call.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!c)
                {
                    ctx->SetS32(5, 15);

                    ctx->SetU64(31, 0x001DB9D4u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001A3E88(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 14);

                    ctx->SetU64(31, 0x001DB9E4u);
                    ctx->SetS32(6, 9);
                    sub_001A3E88(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 16);

                    ctx->SetU64(31, 0x001DB9F4u);
                    ctx->SetS32(6, 100);
                    sub_001A3E88(ctx, ram);
                    ctx->SetS32(3, 1);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Word 132 gets 1 between the third and fourth calls; r3 is only a scratch
                    // copy of the constant.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(3));
                    ctx->SetS32(5, 12);

                    ctx->SetU64(31, 0x001DBA0Cu);
                    ctx->SetS32(6, 1);
                    sub_001A3E88(ctx, ram);
                    ctx->SetS32(2, 1);
                    resetNeeded = false;
                }
            }
            if (resetNeeded)
            {
                ctx->SetU64(31, 0x001DBA1Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001DBA30(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears word 48 and rebuilds the record's state, returning v0 = 1. It calls sub_001DBD08,
    /// then makes an indirect call whose float result feeds sub_001DBC18. It sets word 24 from word
    /// 44 of the object at word 0. It passes the record to the manager through sub_001A3768 and
    /// sub_001A3820. It calls sub_0047C480 with record + 84, 0 and 32, and zeroes words 20, 28 and
    /// 128 to 144.
    /// </summary>
    public static unsafe void sub_001DBA30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DBA30u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48U, ctx->GetU32(0));
            ctx->SetU64(31, 0x001DBA50u);
            // s1 keeps the base for both later manager reads at +1424.
            ctx->SetS32(17, 5308416);

            sub_001DBD08(ctx, ram);
            // r6 is the word at 4849664 + 1656, and v0 is its word 0. The signed halfword at v0 +
            // 40 is added to r6 to form a0, and the word at v0 + 44 is the call target; a1 is
            // 5767168 - 19736. Example: a halfword of -4 gives a0 = r6 - 4.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(5, 5767168);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656U));
            ctx->SetS32(5, ctx->GetS32(5) + -19736);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44U));
            uint b = ctx->GetU32(3);
            ctx->SetU64(31, 0x001DBA74u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(b, ctx, ram);
            // The float result in f0 is moved to f12 for sub_001DBC18, along with a0 = record and
            // a1 = 0.
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001DBA84u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DBC18(ctx, ram);
            // Word 44 of the object at the record's word 0 is stored into word 24, while words 20
            // and 28 are zeroed.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1424U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20U, ctx->GetU32(0));

            ctx->SetU64(31, 0x001DBAA4u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            sub_001A3768(ctx, ram);
            // The manager pointer is read again because a0 may have changed during sub_001A3768;
            // s1 still holds the base.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1424U));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001DBAB4u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001A3820(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 84);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

            ctx->SetU64(31, 0x001DBAC4u);
            ctx->SetS32(6, 32);
            sub_0047C480(ctx, ram);
            // v0 = 1 here is the return value. The remaining stores zero words 128 to 144 and
            // leave word 148 untouched.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(0));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144U, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads a value from the record in a0 by index a1. The value a1 - 1 selects a word in a
    /// 17-entry table at 4980736 - 31552, and that word chooses what is loaded into v0. Indices
    /// outside 1 to 17 return 1.
    /// </summary>
    public static unsafe void sub_001DBAF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DBAF0u, ctx, ram)) return;

            ctx->SetS32(3, ctx->GetS32(5) + -1);
            // The compare is unsigned, so a1 = 0 wraps a1 - 1 to a huge value and fails just like
            // a1 > 17. Example: a1 = 18 gives 17, which is not < 17, so v0 = 1.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 17UL ? 1 : 0));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));

        if (!c)
        {
            ctx->SetS32(2, 4980736);
            // Entry address = table base + (a1 - 1) * 4; for example, a1 = 3 reads the third word.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -31552);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint b = ctx->GetU32(4);
            // Each case matches one table-entry value. The first reads word 84 + (a1 - 1) * 4 of
            // the record, so a1 = 2 reads offset 88. The next eight read fixed offsets 116 to 144,
            // and the last reads the word at 4784128 + 8944.
            switch (b)
            {
                case 1948444:
                    ctx->SetS32(3, ctx->GetS32(5) + -1);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948464:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 116U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948472:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 120U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948480:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948488:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 128U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948496:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948504:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 136U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948512:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 140U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948520:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 144U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1948528:
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8944U));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                default:
                    // Any other entry value goes to RuntimeDispatcher.JumpIndirect, and this
                    // method returns right after without calling OnReturn itself.
                    RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                    return;
            }
        }
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Compares a1 and a2 as signed 64-bit values and stores three flags into the record at a0.
    /// Word 64 = a1 &lt; a2, word 56 = a1 == a2 and word 60 = a2 &lt; a1, so exactly one of the
    /// three is 1. Example: a1 = 3 and a2 = 5 give 1, 0, 0.
    /// </summary>
    public static unsafe void sub_001DBB90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DBB90u, ctx, ram)) return;

            // Equality is computed as (a1 xor a2) < 1, which is 1 only when the two values match.
            ctx->SetU64(2, ctx->GetU64(5) ^ ctx->GetU64(6));
            ctx->SetU64(3, (ulong)(ctx->GetS64(5) < ctx->GetS64(6) ? 1 : 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
            // a2's register takes the result only after it has been read for both earlier
            // compares.
            ctx->SetU64(6, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64U, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60U, ctx->GetU32(6));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
