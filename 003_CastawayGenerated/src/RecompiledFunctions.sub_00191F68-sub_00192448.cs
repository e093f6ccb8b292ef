/*
 * Routines here run guest code against a CpuContext register file and guest RAM. Register 4 onward
 * carries arguments, register 2 carries the result, register 29 is the stack pointer and register
 * 31 holds the return address. Each routine first asks RuntimeDispatcher.CheckEntry whether to
 * run, then ends with OnReturn to the address in register 31. Some routines read fixed words near
 * 5963776, some clear, size and zero-fill a record at a caller pointer, and some store a constant
 * word into an object before handing it to follow-up routines. Callers set register 31 and the
 * argument registers before each call, and any callee that uses registers 16 or 17 saves them on
 * its own stack frame and restores them.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the 32-bit word at 5963776 + 32752, read from RAM on each call.
    /// </summary>
    public static void sub_00191F68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine exits at once, so no register or memory write
        // below happens.
        if (RuntimeDispatcher.CheckEntry(0x00191F68, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)32752))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 16-bit value at 5963776 + 32756 in register 2, widened without sign, so 0xFFFF
    /// comes back as 65535 and not -1.
    /// </summary>
    public static void sub_00191F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00191F78, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)5963776));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)32756)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the constant 1 in register 2 and touches nothing else.
    /// </summary>
    public static void sub_00191FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00191FA8, ctx, ram)) return;

        ctx->SetS32(2, unchecked((int)1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Wraps sub_004121D8 in a 16-byte stack frame so that this routine's own return address
    /// survives the nested call. Argument and result registers pass through untouched.
    /// </summary>
    public static void sub_00191FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00191FB0, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-16))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 1646528 is 0x191FC0, the address just after this call site, so the callee returns into
        // this routine.
        ctx->SetU64(31, unchecked((ulong)1646528u));
        sub_004121D8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes a 16-byte record whose address is in register 4. Register 0 supplies the zero. Bytes
    /// 0 to 3 are cleared one at a time and the words at +4, +8 and +12 whole.
    /// </summary>
    public static void sub_00191FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00191FE0, ctx, ram)) return;

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)4), ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + unchecked((uint)1), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + unchecked((uint)2), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + unchecked((uint)3), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)12), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the record at register 4. Register 5 goes into byte +2 and register 6 into byte +3.
    /// Row bytes (low 8 bits of r5 plus 7, shifted right by 3) go into +8, and row bytes times the
    /// low 8 bits of r6 go into +12. Example: r5=10, r6=3 gives (10+7)&gt;&gt;3=2, so +8 holds 2
    /// and +12 holds 6.
    /// </summary>
    public static void sub_00192000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192000, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-32))));
        // Register 16 is saved as 128 bits because it is about to hold the record pointer across
        // the nested call and must be restored for the caller.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(16));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)2), unchecked((byte)ctx->GetU32(5)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)3), unchecked((byte)ctx->GetU32(6)));
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(5) & unchecked((ulong)255))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)7))));
        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(6) & unchecked((ulong)255))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> unchecked((int)3))));
        {
            long _tmp0 = unchecked((long)ctx->GetS32(2)) * unchecked((long)ctx->GetS32(3));
            ctx->LO = unchecked((ulong)(int)(_tmp0));
            ctx->HI = unchecked((ulong)(int)(_tmp0 >> 32));
        }
        ctx->SetS32(4, unchecked((int)(ctx->GetU32(2) * ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)8), ctx->GetU32(2));
        // The zero test is taken before the store to +12. Both use the same register 4 value, so
        // the order does not change the outcome.
        bool _zf_0 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12), ctx->GetU32(4));
        // When the size is zero, no call is made, and +4 keeps whatever it held before.
        if (!_zf_0)
        {
            ctx->SetU64(31, unchecked((ulong)1646656u));
            // Register 4 still holds the size, so sub_003C0418 receives it as its argument. Its
            // register 2 result is stored at +4 as the buffer base.
            sub_003C0418(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12))));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            bool _zf_1 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4), ctx->GetU32(2));
            // The size is reloaded from +12 after the call rather than reused from a register.
            if (!_zf_1)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4))));
                // Writes one zero byte at base+index per pass, starting at index 0, until the
                // unsigned index is no longer below the size at +12. With size 6 it clears bytes 0
                // through 5. Base and size are both re-read from the record on every pass.
                while (true)
                {
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)ctx->GetU32(0)));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)1))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12))));
                    // This is an unsigned 64-bit comparison. Register 2 becomes 1 while the index
                    // is below the size, and the loop leaves when it is 0.
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4))));
                }
            }
        }
        // Registers 16 and 31 are restored and the 32-byte frame is released in the reverse order
        // of the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the record at register 4. A nonzero pointer at +4 is first passed to sub_003C0540.
    /// Afterwards +4, bytes 0 to 3, +8 and +12 all hold zero.
    /// </summary>
    public static void sub_00192088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192088, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-32))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4), ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, unchecked((ulong)1646764u));
            // Register 4 holds the word loaded from +4, so that value is the argument to
            // sub_003C0540.
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4), ctx->GetU32(0));
        }
        // The byte and word clears run on both paths, addressed through register 16, which still
        // holds the record pointer after the call.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)1), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)2), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)3), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 4915200 + 10624 into the word at object+12, then calls sub_00192130 on the same
    /// object. If bit 0 of the second argument (register 5) is set, it also calls sub_003C0480 with
    /// the object. Registers 16 and 17 carry the flag and the object across the calls.
    /// </summary>
    public static void sub_001920E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001920E0, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-48))));
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(17));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)10624))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetVec(16));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        ctx->SetU64(31, unchecked((ulong)1646856u));
        // The +12 word is written before sub_00192130 runs, and sub_00192130 never writes +12, so
        // the value remains.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)12), ctx->GetU32(2));
        sub_00192130(ctx, ram);
        // Only bit 0 of the caller's register 5 selects the extra call. For example, 3 triggers it
        // and 2 does not.
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(16) & unchecked((ulong)1))));
        bool _zf_0 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored before the branch because the flag has already been captured in
        // _zf_0. On the taken path it is reloaded again after the call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        if (!_zf_0)
        {
            ctx->SetU64(31, unchecked((ulong)1646876u));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the object at register 4. If the word at +8 is nonzero, that word is first passed to
    /// sub_003C0540 and +8 is zeroed. The halfword at +4 and bytes 0 to 3 are always zeroed, while
    /// +12 is left alone.
    /// </summary>
    public static void sub_00192130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192130, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-32))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)8))));
        // On the zero path, +8 is already zero, so only the halfword at +4 needs clearing.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + unchecked((uint)4), unchecked((ushort)ctx->GetU32(0)));
        }
        else
        {
            ctx->SetU64(31, unchecked((ulong)1646932u));
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)8), ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + unchecked((uint)4), unchecked((ushort)ctx->GetU32(0)));
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)1), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)2), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + unchecked((uint)3), unchecked((byte)ctx->GetU32(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_001920E0, with an extra earlier step. It stores 4915200 + 10600 at
    /// object+12 and calls sub_00197440 first. Then it stores 4915200 + 10624 at +12 and runs
    /// sub_00192130, plus sub_003C0480 when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_00192180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192180, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-48))));
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(17));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)10600))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetVec(16));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        ctx->SetU64(31, unchecked((ulong)1647016u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)12), ctx->GetU32(2));
        sub_00197440(ctx, ram);
        ctx->SetS32(2, unchecked((int)4915200));
        // Register 4 is reloaded from register 17 because sub_00197440 may overwrite argument
        // registers, and sub_00192130 must receive the object again.
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)10624))));
        ctx->SetU64(31, unchecked((ulong)1647036u));
        // This write replaces the +12 value stored before sub_00197440, so the object reaches
        // sub_00192130 holding the same word that sub_001920E0 stores.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)12), ctx->GetU32(2));
        sub_00192130(ctx, ram);
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(16) & unchecked((ulong)1))));
        bool _zf_0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        if (!_zf_0)
        {
            ctx->SetU64(31, unchecked((ulong)1647056u));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 4915200 + 10448 into the word at object+20 and calls sub_001955A8 with the object and
    /// a zero second argument. When bit 0 of the caller's register 5 is set, it then calls
    /// sub_003BD250 and passes that routine's result with the object to sub_003BFF60.
    /// </summary>
    public static void sub_001921E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001921E8, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-48))));
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetVec(16));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)10448))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(17));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)20), ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)1647124u));
        // The original register 5 is already copied into register 16, so register 5 can be zeroed
        // as the second argument.
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        sub_001955A8(ctx, ram);
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(16) & unchecked((ulong)1))));
        bool _zf_0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        if (!_zf_0)
        {
            ctx->SetU64(31, unchecked((ulong)1647144u));
            sub_003BD250(ctx, ram);
            // sub_003BD250's result in register 2 becomes the first argument, and the object kept
            // in register 17 becomes the second.
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(31, unchecked((ulong)1647156u));
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00192358 with 196608 | 6416. The bits do not overlap, so the value is 203024. That
    /// routine's register 2 result is then passed as the sole argument to sub_00183610, whose
    /// registers are left as the result.
    /// </summary>
    public static void sub_00192248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192248, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-16))));
        ctx->SetS32(4, unchecked((int)196608));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)1647196u));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(4) | unchecked((ulong)6416))));
        sub_00192358(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)1647204u));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        sub_00183610(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the caller's argument into register 5 and calls sub_00192388, which returns register 5
    /// in register 2. The 203024 placed in register 4 is ignored there, so sub_00183610 ends up
    /// receiving the caller's original register 4 value.
    /// </summary>
    public static void sub_00192270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192270, ctx, ram)) return;

        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-16))));
        ctx->SetS32(4, unchecked((int)196608));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)1647240u));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(4) | unchecked((ulong)6416))));
        sub_00192388(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)1647248u));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        sub_00183610(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00183A60 with the caller's register 4 unchanged and 2 as the second argument,
    /// saving register 31 on a 16-byte frame around it.
    /// </summary>
    public static void sub_001922A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001922A0, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-16))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)1647280u));
        ctx->SetS32(5, unchecked((int)2));
        sub_00183A60(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes an indirect call through a table reached from the first word of the object at register
    /// 4. A null object makes the routine return without any call.
    /// </summary>
    public static void sub_001922C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001922C0, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-16))));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        bool _zf_0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_zf_0)
        {
            // The table yields a signed 16-bit adjustment at +48 and a call target at +52. The
            // object plus that adjustment becomes the first argument and 3 the second. For
            // example, object 0x1000 with -8 at +48 gives 0xFF8.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(5, unchecked((int)3));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)48))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)52))));
            // The target is copied out before register 31 is rewritten, so CallIndirect jumps to
            // the loaded address.
            uint _rt_3 = unchecked((uint)ctx->GetU32(3));
            ctx->SetU64(31, unchecked((ulong)1647336u));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(_rt_3, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address 5963776 + 32696 itself in register 2, not the value stored there as the
    /// neighbouring routines do.
    /// </summary>
    public static void sub_001922F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001922F8, ctx, ram)) return;

        ctx->SetS32(2, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)32696))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 32-bit word at 5963776 + 32708 in register 2.
    /// </summary>
    public static void sub_00192308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192308, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)32708))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 32-bit word at 5963776 + 32712 in register 2.
    /// </summary>
    public static void sub_00192318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192318, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)32712))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 16-bit value at 5963776 + 32716 in register 2, zero-extended.
    /// </summary>
    public static void sub_00192328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192328, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)5963776));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)32716)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00412C50 with three arguments: address 5308416 - 21344 = 5287072, the low 32 bits
    /// of the incoming register 4 zero-extended, and 16. The ulong shift left then right by 32
    /// clears the upper half, so 0xFFFFFFFF80000000 becomes 0x80000000. Called from sub_00192248,
    /// the second argument is 203024.
    /// </summary>
    public static void sub_00192358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192358, ctx, ram)) return;

        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(4) << 32)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-16))));
        ctx->SetS32(4, unchecked((int)5308416));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)-21344))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(5) >> 32)));
        ctx->SetU64(31, unchecked((ulong)1647480u));
        ctx->SetS32(6, unchecked((int)16));
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns its second argument (register 5) in register 2. Register 4 is not read.
    /// </summary>
    public static void sub_00192388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192388, ctx, ram)) return;

        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00182060 with the caller's register 4 and 5 and a zero third argument. It then
    /// stores 4915200 + 12912 into the word at object+20 and returns the object pointer in register
    /// 2.
    /// </summary>
    public static void sub_00192448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192448, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-32))));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)1647712u));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        sub_00182060(ctx, ram);
        ctx->SetS32(3, unchecked((int)4915200));
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + unchecked((int)12912))));
        // Register 31 is reloaded before the +20 store, which is harmless because that store
        // addresses through register 16. Register 16 is restored only after the store has used it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)20), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)32))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
