/*
 * These routines each carry out a small piece of work on a register file held in CpuContext and a
 * flat memory image in ram. Each is named after the address it stands for. Every method first
 * passes that address to RuntimeDispatcher.CheckEntry and does nothing more when it returns true.
 * Otherwise it runs its body and leaves through RuntimeDispatcher.OnReturn with the address in
 * register 31. Registers 4 to 8 carry inputs, register 2 carries the result and register 29 is the
 * stack pointer. Routines that call others build a stack frame, store register 31 and the
 * registers they reuse there, and restore them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

    /// <summary>
    /// 1961008 is 0x1DEC30, the address in the method name. When CheckEntry returns true the whole
    /// body is skipped, including the OnReturn call.
    /// </summary>
    public static void sub_001DEC30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961008u, ctx, ram))
        {
        }
        else
        {
            // Puts register 0 plus itself into the result register 2. Register 0 reads as zero
            // under the register convention these bodies follow, so this returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEC38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961016u, ctx, ram))
        {
        }
        else
        {
            // Same zero result as sub_001DEC30.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEC40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961024u, ctx, ram))
        {
        }
        else
        {
            // Returns without writing register 2, so the caller keeps whatever register 2 already
            // held.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEC48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961032u, ctx, ram))
        {
        }
        else
        {
            // Zero result again, the same pattern as the other short stubs here.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEC50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961040u, ctx, ram))
        {
        }
        else
        {
            // Opens a 64-byte frame. Offsets 48 and 32 hold the 128-bit contents of registers 16
            // and 17, and offset 16 holds the return address.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // Registers 16 and 17 keep the incoming arguments 4 and 5 across the calls below,
            // since the callees may overwrite the argument registers.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Register 31 gets the address of the step after the call, 1961072 (0x1DEC70). The
            // callee's OnReturn hands control back there.
            ctx->SetU64(31, 1961072ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            // Register 5 gets the word at offset 8 of the first argument. A zero word skips all
            // lookups and goes straight to the restore sequence.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool c = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 2 is loaded before the branch but is only used on the nonzero path. There
            // it is the base for a wrapping 32-bit add: 5308416 + 4294944412 wraps to 5308416 −
            // 22884 = 5285532.
            ctx->SetS32(2, 5308416);
            if (!c)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
                // Follows the pointer read above and takes its word at offset 1736. Zero there
                // means nothing more is done.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                }
                else
                {
                    ctx->SetU64(31, 1961108ul);
                    // Passes the frame base as register 6, so sub_00455258 can leave a value at
                    // sp+0. That value is read back below as a table index.
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00455258(ctx, ram);
                    bool d = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 5 defaults to zero. It stays zero if sub_00455258 returns null or
                    // the table pointer at offset 8 of its result is null, and in either case
                    // sub_00262CE8 is not called.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!d)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        bool e = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!e)
                        {
                            // Word index to byte offset plus table base. For example, index 3 with
                            // a table at 0x1000 reads the entry at 0x100C.
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                    }

                    bool f = ctx->GetU64(5) == ctx->GetU64(0);
                    // Register 16 is restored here on the path that skips the call. It is restored
                    // again after the call, because sub_00262CE8 may change it.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    if (!f)
                    {
                        ctx->SetU64(31, 1961156ul);
                        // The saved second argument becomes the first argument of sub_00262CE8.
                        // Register 5 still holds the table entry that was found.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00262CE8(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    }
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }

            // Restores register 17 and the return address and releases the 64-byte frame. The
            // stack pointer ends where it started on every path.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DECD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961176u, ctx, ram))
        {
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // Unsigned test 0 < value. This returns 1 when the word at offset 8 of the argument is
            // nonzero and 0 when it is zero.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DECE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961192u, ctx, ram))
        {
        }
        else
        {
            // Zero result, the same short form as the neighbouring stubs.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DECF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961200u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DECF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961208u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961216u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961224u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961232u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961240u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961248u, ctx, ram))
        {
        }
        else
        {
            // A 16-byte frame that holds only the return address. Register 2 is left as
            // sub_00262BD0 returns it, so that result passes through to this routine's caller.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1961264ul);
            // The third argument, register 6, becomes the only argument of sub_00262BD0.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961280u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961288u, ctx, ram))
        {
        }
        else
        {
            // Stores the low 16 bits of register 0, which is zero, as a halfword at the address in
            // register 6. The result register is left untouched.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961296u, ctx, ram))
        {
        }
        else
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961304u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961312u, ctx, ram))
        {
        }
        else
        {
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1961328ul);
            // Same forwarding as sub_001DED20: register 6 goes to sub_00262BD0 and its register 2
            // result passes through.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961344u, ctx, ram))
        {
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961352u, ctx, ram))
        {
        }
        else
        {
            // Empty body: returns at once, leaving register 2 unchanged.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961360u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DED98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961368u, ctx, ram))
        {
        }
        else
        {
            // Returns the constant 1 in register 2.
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961376u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961384u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961392u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961400u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961408u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961416u, ctx, ram))
        {
        }
        else
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961424u, ctx, ram))
        {
        }
        else
        {
            // Opens an 80-byte frame. Registers 16 to 19 are saved at offsets 64, 48, 32 and 16,
            // and the return address at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // The shifts left and arithmetic right by 16 sign-extend the low halfwords of
            // arguments 6 and 7 into registers 18 and 17. For example, 0x0001FFFF becomes −1.
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetS32(17, ctx->GetS32(7) >> 16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(18, ctx->GetS32(6) >> 16);
            ctx->SetU64(31, 1961480ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_00262BD0 gets the second argument. Its result is not used; the routine then
            // reads the word at offset 8 of the first argument, and a zero word means nothing more
            // is done.
            sub_00262BD0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                // Register 4 gets the array pointer stored at offset 16 of the object. When it is
                // nonzero, the word just before it (at −4, written as the wrapping add 4294967292)
                // is taken as the element count. A null array gives a count of 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                bool c = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!c)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
                }

                ctx->SetS32(5, 12);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Count times 12 goes through LO and HI as a signed 64-bit product split into
                // 32-bit halves. Only the low half is used: for a count of 5, register 5 becomes
                // 60.
                long b = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)b;
                ctx->HI = (ulong)(int)(b >> 32);
                ctx->SetS32(5, (int)b);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1961536ul);
                // Register 5 becomes base + count*12, one past the last 12-byte element.
                // sub_001E5FF0 is called with the base, that end and the sign-extended key in
                // register 6.
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                sub_001E5FF0(ctx, ram);
                bool d = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (!d)
                {
                    // Continues only for a positive sign-extended fourth argument. Zero or
                    // negative values skip the final call.
                    if (ctx->GetS64(17) > 0L)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        bool e = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!e)
                        {
                            // The result points to a word holding a second array. Its count is
                            // read from just before that array and is 0 when the array pointer is
                            // null.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                        }

                        // Signed count < index. The lookup runs only when count ≥ index, so the
                        // index is 1-based. For example, index 2 with count 3 reads the word at
                        // array+4.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
                        bool f = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        if (!f)
                        {
                            ctx->SetS32(2, ctx->GetS32(17) + -1);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            bool g = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            if (!g)
                            {
                                // For a nonzero entry, sub_00262BE0 is called with the second
                                // argument, the entry and −1 in register 6. Register 16 is
                                // restored afterwards because the callee may change it.
                                ctx->SetU64(31, 1961612ul);
                                ctx->SetS32(6, -1);
                                sub_00262BE0(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                            }
                        }
                    }
                }
            }

            // Restores registers 17 to 19 and the return address and releases the 80-byte frame.
            // Register 16 was already restored on each path.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEEB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961648u, ctx, ram))
        {
        }
        else
        {
            // Fills a record at register 4 from arguments 5 to 8 at offsets 0, 4, 12 and 16. It
            // clears offsets 8, 20 to 32, 40 and 44, and leaves offset 36 unwritten. The record
            // address is returned in register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961704u, ctx, ram))
        {
        }
        else
        {
            // A 48-byte frame that saves registers 16 and 17 and the return address. Register 16
            // holds the object and register 17 the flag argument for the whole routine.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // XOR with 1 gives zero only when the word at offset 12 equals 1. Only in that case is
            // the handler at offset 28 given the chance to be called indirectly.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    // The first word of the object at offset 28 points to a table. The signed
                    // halfword at table+264 is added to the object pointer to form the argument,
                    // and the word at table+268 is the function called through CallIndirect.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268u));
                    uint c = ctx->GetU32(2);
                    ctx->SetU64(31, 1961772ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(c, ctx, ram);
                }
            }

            ctx->SetU64(31, 1961780ul);
            // Offset 28 is read again after the indirect call, since that call may have changed
            // it. The value is then passed to sub_00263F48.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            sub_00263F48(ctx, ram);
            // Bit 0 of the saved flag argument decides whether sub_003C0480 is called with the
            // object. The test is taken before offset 28 is cleared, and the clear happens only
            // after sub_00263F48 has returned.
            ctx->SetU64(2, ctx->GetU64(17) & 1ul);
            bool d = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            if (!d)
            {
                ctx->SetU64(31, 1961800ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    public static void sub_001DEF68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1961832u, ctx, ram))
        {
        }
        else
        {
            // Writes 1 to offset 24 of the record at register 4 and also returns 1 in register 2.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
