/*
 * Implements small routines over the shared CpuContext registers and the ram buffer. Most work on
 * a record whose word at offset 8 points to an inner object, which they load and pass on to other
 * routines. Arguments arrive in registers 4 to 7, results leave in register 2, register 29 serves
 * as the stack pointer and register 31 holds the return address. Two routines fill a fresh
 * three-word record and two others set its offset-8 pointer and store a derived value at offset 0;
 * the rest read inner fields or forward the inner pointer, often through a stack out word passed
 * on to sub_003DFCA0. Every routine first lets RuntimeDispatcher.CheckEntry skip the body, and
 * every one but sub_002EA1A0 ends by handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Loads the inner pointer from offset 8 of the record in register 4 and keeps register 5 in
    /// register 16 across calls. When both are nonzero it reads the halfword at offset 0x88 of the
    /// object whose address is at inner+0x38. It then calls sub_001D9E90 on the inner pointer and
    /// passes register 16 and that call's result to sub_0024E0D8 if the halfword is nonzero, or to
    /// sub_001F9798 if it is zero.
    /// </summary>
    public static unsafe void sub_002EA0E0(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true the body is skipped entirely, so no frame
        // is opened and nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x002EA0E0, ctx, ram)) return;
        // Opens a 0x20-byte frame: register 16 is saved as 128 bits at sp+0x10 and the return
        // address at sp+0, and both are restored before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x00, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        {
            // The zero test on the inner pointer is taken before register 16 is loaded; a zero
            // inner pointer or a zero second argument skips both calls, leaving register 2 as the
            // caller had it.
            var bc = ctx->GetU64(4) == (ulong)0;
            ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
            if (!bc && ctx->GetU64(16) != (ulong)0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38));
                // The halfword is sign-extended, but only zero against nonzero decides the branch,
                // so a stored 0xFFFF reads as -1 and still picks sub_0024E0D8.
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x88));
                {
                    var bc2 = ctx->GetU64(3) == (ulong)0;
                    if (!bc2)
                    {
                        // Register 31 is loaded with a return address before each call, since
                        // every routine here hands register 31 to OnReturn. The second call's
                        // arguments are set only after the first returns, so sub_001D9E90's result
                        // in register 2 becomes the second argument.
                        ctx->SetU64(31, (ulong)0x002EA118);
                        sub_001D9E90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                        ctx->SetU64(31, (ulong)0x002EA124);
                        ctx->SetU64(5, ctx->GetU64(2) + (ulong)0);
                        sub_0024E0D8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, (ulong)0x002EA134);
                        sub_001D9E90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                        ctx->SetU64(31, (ulong)0x002EA140);
                        ctx->SetU64(5, ctx->GetU64(2) + (ulong)0);
                        sub_001F9798(ctx, ram);
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x00));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);

        // Register 29 is back at the caller's value before control leaves through OnReturn with
        // the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_002DBA90 with the record's inner pointer in place of the record and leaves
    /// the callee's result in register 2. The 0x10-byte frame only keeps the return address across
    /// the call.
    /// </summary>
    public static unsafe void sub_002EA150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA150, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x00, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x002EA160);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        sub_002DBA90(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x00));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns zero in register 2, read from register 0.
    /// </summary>
    public static unsafe void sub_002EA170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA170, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)0);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing but return; register 2 is left as the caller had it.
    /// </summary>
    public static unsafe void sub_002EA178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA178, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the three-word record at register 4 and returns its address. Offsets 0 and 8 are
    /// cleared, and offset 4 receives 0x4D0000 + 0x3C28 = 0x4D3C28, built in two steps in register
    /// 3.
    /// </summary>
    public static unsafe void sub_002EA180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA180, ctx, ram)) return;
        ctx->SetS32(3, 0x4D0000);
        ctx->SetU64(2, ctx->GetU64(4) + (ulong)0);
        ctx->SetS32(3, ctx->GetS32(3) + 0x3C28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0x4, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0x8, ctx->GetU32(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 0x30 and continues straight into sub_002EA1A8 without its own
    /// return dispatch. sub_002EA1A8 then opens its 0x20 frame from the raised pointer and performs
    /// the return.
    /// </summary>
    public static unsafe void sub_002EA1A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA1A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        sub_002EA1A8(ctx, ram);
    }

    /// <summary>
    /// Stores the second argument as the record's inner pointer at offset 8, calls sub_0024F9A0
    /// with that same value as its first argument, and stores the result at offset 0. Register 16
    /// keeps the record address across the call, and the result stays in register 2.
    /// </summary>
    public static unsafe void sub_002EA1A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA1A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x00, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)0x8, ctx->GetU32(5));
        ctx->SetU64(31, (ulong)0x002EA1C4);
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)0);
        sub_0024F9A0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x00));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0024F928 on the inner pointer, passing the address of the stack word at sp+0 as
    /// its second argument. Only if that call returns nonzero is the word now at sp+0 treated as a
    /// pointer; the word it points to (or 0 when it is zero) goes with the original second argument
    /// to sub_003DFCA0. A zero result skips the second call.
    /// </summary>
    public static unsafe void sub_002EA1D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA1D8, ctx, ram)) return;
        // The 0x30 frame keeps sp+0 free for the out word, the return address at sp+0x10 and
        // register 16 at sp+0x20.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(5, ctx->GetU64(29) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA1F4);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        sub_0024F928(ctx, ram);
        {
            // The test uses the call's result before register 2 is overwritten with the out word,
            // and that load happens on both paths.
            var bc = ctx->GetU64(2) == (ulong)0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x0));
            if (!bc)
            {
                // Register 5 defaults to 0 so that a zero out pointer is passed as 0 rather than
                // dereferenced; an out word of 0 gives sub_003DFCA0 the arguments (register 16,
                // 0).
                var bc2 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)0);
                if (!bc2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0x0));}
                ctx->SetU64(31, (ulong)0x002EA210);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                sub_003DFCA0(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_002EA1D8 with sub_0024F948 as the first callee. A nonzero result leads
    /// to sub_003DFCA0 receiving the saved second argument and the word behind the out pointer, or
    /// 0 if that pointer is zero.
    /// </summary>
    public static unsafe void sub_002EA220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA220, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(5, ctx->GetU64(29) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA23C);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        sub_0024F948(ctx, ram);
        {
            // As in sub_002EA1D8, the branch follows the call's result, not the out word loaded
            // into register 2 right after.
            var bc = ctx->GetU64(2) == (ulong)0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x0));
            if (!bc)
            {
                var bc2 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)0);
                if (!bc2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0x0));}
                ctx->SetU64(31, (ulong)0x002EA258);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                sub_003DFCA0(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the sign-extended halfword at offset 2 of the inner object, so a stored 0xFFFF comes
    /// back as -1; register 3 is left holding the inner pointer.
    /// </summary>
    public static unsafe void sub_002EA268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA268, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 0x1C of the inner object; register 3 is left holding the inner
    /// pointer.
    /// </summary>
    public static unsafe void sub_002EA278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA278, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x1C));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills three parallel entries: words at register 5 (kept in register 7) receive values from
    /// the inner object and words at register 6 receive tags. Entry 0 is the word at inner+0xC with
    /// tag 0, entry 1 depends on the word at inner+0x34, and entry 2 is the word at inner+0x10 with
    /// tag 4. Register 2 returns 0.
    /// </summary>
    public static unsafe void sub_002EA288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA288, ctx, ram)) return;
        ctx->SetU64(8, ctx->GetU64(4) + (ulong)0);
        ctx->SetU64(7, ctx->GetU64(5) + (ulong)0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)0x8));
        ctx->SetS32(4, 0x8);
        // Register 3 is reused for field values and tags, which is why the inner pointer is
        // reloaded from offset 8 of the record before each later use.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0xC));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)0x0, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)0x0, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)0x8));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x34));
        {
            // When the word at inner+0x34 is 8 or 0x10, entry 1 takes the word at inner+0x14 with
            // tag 5; any other value gives the word at inner+0x18 with tag 3. For example, 0x10
            // selects inner+0x14 and tag 5, while 4 selects inner+0x18 and tag 3.
            var bc = ctx->GetU64(5) == ctx->GetU64(4);
            ctx->SetS32(2, 0x10);
            if (!bc && ctx->GetU64(5) != ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x18));
                ctx->SetS32(3, 0x3);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x14));
                ctx->SetS32(3, 0x5);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)0x4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)0x4, ctx->GetU32(3));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)0x8));
        ctx->SetS32(5, 0x4);
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)0x8, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)0x8, ctx->GetU32(5));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 without touching anything else.
    /// </summary>
    public static unsafe void sub_002EA2F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA2F0, ctx, ram)) return;
        ctx->SetS32(2, 0x1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001F9608 with three arguments: the second argument, the sign-extended halfword at
    /// offset 0 of the inner object, and the constant 1. The callee's result is left in register 2.
    /// </summary>
    public static unsafe void sub_002EA2F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA2F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->SetS32(6, 0x1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA314);
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)0x0));
        sub_001F9608(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_002EA2F8, but the third argument is the caller's register 6 cut to a signed 16-bit
    /// value.
    /// </summary>
    public static unsafe void sub_002EA320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA320, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        // Shifting left by 16 and then arithmetically right by 16 keeps only the low halfword with
        // its sign. For example, 0x0001FFFF becomes 0xFFFF0000 and then -1, while 0x00010005
        // becomes 5.
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x0, ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA340);
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)0x0));
        sub_001F9608(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0024F968 on the inner pointer and writes its result to the word addressed by the
    /// second argument, held in register 16 across the call. Register 2 returns 1 regardless of
    /// that result.
    /// </summary>
    public static unsafe void sub_002EA350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA350, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x00, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA368);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        sub_0024F968(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetS32(2, 0x1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x00));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns zero in register 2.
    /// </summary>
    public static unsafe void sub_002EA380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA380, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)0);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing but return.
    /// </summary>
    public static unsafe void sub_002EA388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA388, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a record like sub_002EA180 and returns its address, differing only in the word
    /// at offset 4: 0x4D0000 + 0x3B68 = 0x4D3B68.
    /// </summary>
    public static unsafe void sub_002EA390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA390, ctx, ram)) return;
        ctx->SetS32(3, 0x4D0000);
        ctx->SetU64(2, ctx->GetU64(4) + (ulong)0);
        ctx->SetS32(3, ctx->GetS32(3) + 0x3B68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0x4, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0x8, ctx->GetU32(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the second argument as the inner pointer at offset 8, calls sub_001FC1A0 with that
    /// value and the constant 1, and stores the result at offset 0; the result also stays in
    /// register 2. The second argument is copied into register 4 before register 5 is overwritten
    /// with 1.
    /// </summary>
    public static unsafe void sub_002EA3B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA3B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x00, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)0);
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)0x8, ctx->GetU32(5));
        ctx->SetU64(31, (ulong)0x002EA3D0);
        ctx->SetS32(5, 0x1);
        sub_001FC1A0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x00));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0024F5A8 on the inner pointer with a stack out word at sp+0. On a nonzero result
    /// it behaves like sub_002EA1D8. On a zero result it still calls sub_003DFCA0 with the saved
    /// second argument, but passes 0x4D0000 + 0x2DD0 = 0x4D2DD0 instead of a value read through the
    /// out word.
    /// </summary>
    public static unsafe void sub_002EA3E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA3E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(5, ctx->GetU64(29) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA404);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        sub_0024F5A8(ctx, ram);
        {
            var bc = ctx->GetU64(2) == (ulong)0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x0));
            if (!bc)
            {
                var bc2 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)0);
                if (!bc2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0x0));}
                ctx->SetU64(31, (ulong)0x002EA420);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                sub_003DFCA0(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 0x4D0000);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                ctx->SetU64(31, (ulong)0x002EA438);
                ctx->SetS32(5, ctx->GetS32(5) + 0x2DD0);
                sub_003DFCA0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_002EA3E8 but with sub_0024F618 as the first callee, and with 0x4D0000 + 0x2E10 =
    /// 0x4D2E10 passed to sub_003DFCA0 when that callee returns zero.
    /// </summary>
    public static unsafe void sub_002EA448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA448, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
        ctx->SetU64(5, ctx->GetU64(29) + (ulong)0);
        ctx->SetU64(31, (ulong)0x002EA464);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
        sub_0024F618(ctx, ram);
        {
            var bc = ctx->GetU64(2) == (ulong)0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x0));
            if (!bc)
            {
                var bc2 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)0);
                if (!bc2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0x0));}
                ctx->SetU64(31, (ulong)0x002EA480);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                sub_003DFCA0(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 0x4D0000);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)0);
                ctx->SetU64(31, (ulong)0x002EA498);
                ctx->SetS32(5, ctx->GetS32(5) + 0x2E10);
                sub_003DFCA0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns zero in register 2.
    /// </summary>
    public static unsafe void sub_002EA4A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA4A8, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)0);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns zero in register 2, like sub_002EA4A8.
    /// </summary>
    public static unsafe void sub_002EA4B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA4B0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)0);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
