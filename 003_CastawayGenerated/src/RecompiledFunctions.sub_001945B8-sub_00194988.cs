/*
 * Guest routines that run on a CpuContext register file and the ram buffer, using the MIPS
 * convention the code shows: arguments arrive in r4 to r8, results leave in r2, r29 is the stack
 * pointer, r31 holds the return address, and r0 reads as zero, so "rX + r0" is a plain copy. Each
 * method first passes its own address to RuntimeDispatcher.CheckEntry and returns at once if that
 * yields true; for example, 0x1945B8 is 1656248. Most methods end by handing r31 to
 * RuntimeDispatcher.OnReturn. sub_00194778 chains sub_00194838 and sub_001948D0 over one object
 * layout: a value in word 176, and an array of 16-byte entries whose pointer is in word 168 and
 * count in word 172.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a routine found through the object in r4, unless r4 is zero. The object's first word
    /// points to a table: the halfword at +48 is a signed adjustment added to the object pointer,
    /// and the word at +52 is the call target, called with r5 = 3. Only r31 is kept in the 16-byte
    /// frame. r2 is what the target leaves, or is unchanged when r4 is zero.
    /// </summary>
    public static unsafe void sub_001945B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656248, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The zero test uses the copy in r6 and is taken before any load, so an object pointer of
        // zero skips the whole dispatch.
        bool flag = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!flag)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            // The halfword is cast through short, so an adjustment stored as 0xFFF0 becomes -16
            // and moves the pointer back.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            uint target = ctx->GetU32(3);
            // r31 is set to the return address for the indirect call; every call site in this file
            // loads r31 this way before calling.
            ctx->SetU64(31, 1656288uL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // r31 was overwritten for the call, so the caller's return address is reloaded from the
        // frame before the stack is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the address 5963776 + 32656 = 5996432; it computes the address and reads
    /// nothing from ram.
    /// </summary>
    public static unsafe void sub_001945F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656304, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 5963776);
        ctx->SetS32(2, ctx->GetS32(2) + 32656);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at 5963776 + 32668 = 5996444, which is 12 bytes past the address
    /// sub_001945F0 returns.
    /// </summary>
    public static unsafe void sub_00194600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656320, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 5963776);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32668));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at 5996448 (5963776 + 32672).
    /// </summary>
    public static unsafe void sub_00194610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656336, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 5963776);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32672));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the halfword at 5996452 (5963776 + 32676) without the short cast this file uses for
    /// signed loads. sub_00194778 tests the neighbouring halfword at 5996454.
    /// </summary>
    public static unsafe void sub_00194620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656352, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 5963776);
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32676));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003BD250, then calls sub_003BFC60 with r4 = the r2 that sub_003BD250 left, r5 =
    /// the original first argument, r6 = 16 and r7 = r8 = 0. The result in r2 is what sub_003BFC60
    /// leaves.
    /// </summary>
    public static unsafe void sub_00194650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656400, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // r16 is saved at its full 128-bit width, because it carries the first argument across the
        // first call and must be restored for the caller.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1656420uL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1656444uL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns its second argument (r5) in r2.
    /// </summary>
    public static unsafe void sub_00194690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656464, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns r4 + 132, the start of the 16-byte block that sub_00194810 copies out.
    /// </summary>
    public static unsafe void sub_00194698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656472, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, ctx->GetS32(4) + 132);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 128 of the object in r4. sub_00194778 passes the address of this
    /// word, object + 128, to its second indirect call.
    /// </summary>
    public static unsafe void sub_001946A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656480, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the first argument unchanged in r2.
    /// </summary>
    public static unsafe void sub_001946A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656488, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gives back 16 bytes of stack and continues straight into sub_001946B8, which builds its own
    /// frame and does the return, so this entry has no OnReturn of its own.
    /// </summary>
    public static unsafe void sub_001946B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656496, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_001946B8(ctx, ram);
    }

    /// <summary>
    /// Runs a fixed sequence on the object in r4, with a flags value in r5. It stores addresses
    /// into words 0 and 24, calls sub_00194758, clears word 28, and calls sub_00198AF0 on object +
    /// 680 with r5 = 2. It then stores a second pair, calls sub_00193190, and stores a third value
    /// in word 0. Last, only when bit 0 of r5 is set, it calls sub_003BFF60.
    /// </summary>
    public static unsafe void sub_001946B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656504, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        ctx->SetS32(2, 4915200);
        // The 48-byte frame holds r31 at sp+0, r17 at sp+16 and r16 at sp+32, the last two as full
        // 128-bit values; all three are restored at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(3, 4915200);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Word 24 gets 4915200 + 8680 = 4923880 and word 0 gets 4915200 + 8752 = 4923952; both
        // stores are done before sub_00194758 runs.
        ctx->SetS32(2, ctx->GetS32(2) + 8680);
        ctx->SetS32(3, ctx->GetS32(3) + 8752);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
        ctx->SetU64(31, 1656556uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        // r4 still holds the object and r5 the flags here, so sub_00194758 receives the original
        // arguments.
        sub_00194758(ctx, ram);
        // The clear follows the call, so word 28 keeps its earlier value while sub_00194758 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 680);
        ctx->SetU64(31, 1656572uL);
        ctx->SetS32(5, 2);
        sub_00198AF0(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        // Second pair: word 24 = 4928768 (4915200 + 13568) and word 0 = 4928840 (4915200 + 13640),
        // both written before sub_00193190 is called on the object.
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 13640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1656604uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        sub_00193190(ctx, ram);
        ctx->SetS32(2, 4915200);
        // Only bit 0 of the saved flags is tested: r5 = 3 takes the branch and r5 = 2 does not.
        // Word 0 is set to 4929248 (4915200 + 14048) either way.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        bool flag = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (!flag)
        {
            ctx->SetU64(31, 1656632uL);
            // The result of sub_003BD250 becomes the first argument of sub_003BFF60 and the object
            // its second. sub_00194838 and sub_001948D0 end with the same pairing.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1656644uL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards its arguments unchanged to sub_00194838, keeping only r31 in a 16-byte frame.
    /// </summary>
    public static unsafe void sub_00194758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656664, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1656680uL);
        sub_00194838(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in r4 and a second pointer in r5. It runs sub_00194838 on the object, then
    /// calls sub_0017CA18 with both pointers. Only if the halfword at 5963776 + 32678 = 5996454 is
    /// zero, it makes two indirect calls through the second pointer's table and one call to
    /// sub_003D1C18. It always ends by calling sub_001948D0 on the object.
    /// </summary>
    public static unsafe void sub_00194778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656696, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1656724uL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00194838(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1656736uL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0017CA18(ctx, ram);
        ctx->SetS32(2, 5963776);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32678));
        // flag is true when the halfword is nonzero, which skips the block. r5 = object + 160 is
        // set before the test because the first indirect call uses it.
        bool flag = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 160);
        if (!flag)
        {
            // The table pointer comes from word 24 of the second object. As in sub_001945B8, the
            // signed halfword at +48 adjusts the pointer and the word at +52 is the target, here
            // called with r6 = 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1656776uL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // r2 and r3 are not kept across the first call, so the table pointer and target are
            // read again. The second call passes object + 128 instead of object + 160.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 128);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint target2 = ctx->GetU32(2);
            ctx->SetU64(31, 1656804uL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1656816uL);
            // sub_003D1C18 gets the second pointer and object + 132, the address that sub_00194698
            // returns.
            ctx->SetS32(5, ctx->GetS32(17) + 132);
            sub_003D1C18(ctx, ram);
        }
        ctx->SetU64(31, 1656824uL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Runs whether or not the block above ran. sub_001948D0 repeats the work of sub_00194838
        // and then stores a new word 176.
        sub_001948D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies 16 bytes from r4 + 132 to r5. The left/right doubleword load and store pairs move the
    /// first 8 bytes at any alignment. The word at +140 then goes to r5 + 8, and the word at +144
    /// goes to r5 + 12 through FPU register 0, which keeps that value afterwards.
    /// </summary>
    public static unsafe void sub_00194810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656848, ctx, ram))
        {
            return;
        }
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 139);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 132);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works on the object in r4. If word 176 is nonzero, it is passed to sub_004525B8 and then
    /// zeroed. Next, for each of the word-172 count of 16-byte entries at the pointer in word 168,
    /// the word at entry + 4 is passed to sub_004525B8. Finally the array pointer goes to
    /// sub_003BFF60 with the result of sub_003BD250, and words 164, 168 and 172 are zeroed.
    /// </summary>
    public static unsafe void sub_00194838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1656888, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
        }
        else
        {
            ctx->SetU64(31, 1656928uL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
        }
        // The count is read as a signed 32-bit value, so a count of zero or below skips the loop.
        bool flag = ctx->GetS64(2) <= 0;
        // r16 is the loop index; being a saved register, it survives the calls.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
            while (true)
            {
                // Entry address = (index << 4) + array pointer. For example, index 2 with the
                // array at 0x1000 reads the word at 0x1024 (0x1000 + 32 + 4).
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 4));
                // The index is incremented before the call, so the bound check after the call
                // compares index + 1 with the count.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 1656972uL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                sub_004525B8(ctx, ram);
                // The count and the array pointer are reloaded from the object after each call, so
                // a callee that changes word 168 or 172 changes the remaining iterations.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
            }
        }
        ctx->SetU64(31, 1656996uL);
        // Word 172 is zeroed first, while word 168 is read for sub_003BFF60 and cleared only after
        // that call, so the pointer can still be passed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
        ctx->SetU64(31, 1657008uL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same work as sub_00194838 on the object in r4. It then calls sub_004127D8 with r4 =
    /// 5832704 - 16576 = 5816128, r5 = word 160 and r6 = r7 = 0. The r2 result is stored as the new
    /// word 176, and the object is passed to sub_00180148.
    /// </summary>
    public static unsafe void sub_001948D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657040, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
        }
        else
        {
            ctx->SetU64(31, 1657080uL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
        }
        bool flag = ctx->GetS64(2) <= 0;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
            while (true)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 4));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 1657124uL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                sub_004525B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
            }
        }
        ctx->SetU64(31, 1657148uL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
        ctx->SetU64(31, 1657160uL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Word 160 is read after the array is handed off. It is the word whose address
        // sub_00194778 passes to its first indirect call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160));
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1657192uL);
        ctx->SetS32(4, ctx->GetS32(4) + -16576);
        sub_004127D8(ctx, ram);
        // Word 176 now holds the result of sub_004127D8. This is the word tested at the start, so
        // the next run of this method or of sub_00194838 passes it to sub_004525B8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(2));
        ctx->SetU64(31, 1657204uL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00180148(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003EBC80 with its arguments swapped and adjusted: r4 becomes the original r5, and
    /// r5 becomes the original r4 + 84. r2 is what sub_003EBC80 leaves.
    /// </summary>
    public static unsafe void sub_00194988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657224, ctx, ram))
        {
            return;
        }
        // r4 + 84 is taken into r2 before r4 is overwritten with r5; reversing these two moves
        // would pass r5 + 84 instead.
        ctx->SetS32(2, ctx->GetS32(4) + 84);
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1657248uL);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003EBC80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
