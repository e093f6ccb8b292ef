/*
 * Each method works on a CpuContext register file and on guest memory reached through Ps2Memory.
 * Each takes its first argument in register 4, returns values in register 2, and ends by passing
 * register 31 to RuntimeDispatcher.OnReturn. The first three carry out one indirect-call pattern:
 * they read a small descriptor, pick a target either directly or from an 8-byte table entry,
 * adjust an object pointer, and call through RuntimeDispatcher.CallIndirect. The rest work on
 * fields of the object in register 4: a three-flag update that calls helpers only for changed
 * flags, a word at offset 332 moved from 3 to 4, a handle at 316 that sub_002BB2B8 stores and
 * sub_002BB2E8 releases and resets to -1, and pointers at 304 and 308 that are cleared before
 * their function is called. Methods that make calls lower register 29 to open a stack frame, keep
 * register 31 in it across those calls, and restore both before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a function chosen by the descriptor whose address arrives in register 4. The
    /// descriptor holds an offset halfword at +0, a signed index halfword at +2, a table-offset
    /// halfword at +4 and a base-pointer word at +8. A negative index calls the word at +4 with
    /// register 4 set to base plus offset. An index n of zero or more reads the table pointer at
    /// base plus the +4 halfword, takes the 8-byte entry at table + 8n - 8, calls its word at +4,
    /// and adds its halfword at +0 to the offset.
    /// </summary>
    public static unsafe void sub_002BAF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BAF90, ctx, ram)) return;
        // A 32-byte frame; register 31 is saved at +16 because it is overwritten before the
        // indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        // The halfword is sign-extended, so values from 0x8000 up count as negative; register 7 is
        // tested again further down without being changed in between.
        bool bc0079 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!bc0079)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
        // The index times 8 is added to the table pointer, so index 2 ends at table + 16 and the
        // entry read below covers table + 8 through table + 15.
        ctx->SetS32(3, unchecked((int)((uint)(ctx->GetU32(7))) << 3));
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // The two partial loads together fill register 2 with the 8 bytes from register 3 minus 8
        // through register 3 minus 1, whatever their alignment; 4294967295u and 4294967288u wrap
        // to -1 and -8 in 32-bit addition.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
        // Copying the entry to stack offsets 0..7 lets the aligned reads that follow pick out its
        // halves: the word at +4 becomes the call target and the halfword at +0 the extra offset.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        int unusedb0080 = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // The flag is always 1, so this jump is always taken and the direct read of the descriptor
        // word at +4 runs only for a negative index.
        if (unusedb0080 != 0) goto after_0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        after_0:;
        bool bc0081 = ctx->GetS64(7) < 0;
        // Both paths start from the descriptor's offset halfword in register 4.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!bc0081)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        int unusedb0082 = 1;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (unusedb0082 != 0) goto after_1;
        }
        // With a negative index the offset is the descriptor halfword alone, with no table-entry
        // part.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        after_1:;
        uint t0083 = ctx->GetU32(3);
        ctx->SetU64(31, 2863096);
        // The pointer handed to the callee is base plus combined offset; for example base 0x1000,
        // descriptor offset 0 and entry halfword 16 give 0x1010.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t0083, ctx, ram);
        // Register 31 is reloaded from the frame so OnReturn gets the value held on entry.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_002BAF90, with the descriptor pointer in register 5 and
    /// the index and base in registers 6 and 7; only the value placed in register 31 before the
    /// call differs.
    /// </summary>
    public static unsafe void sub_002BB008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB008, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        bool bc0085 = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!bc0085)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(3, unchecked((int)((uint)(ctx->GetU32(6))) << 3));
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        int unusedb0086 = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (unusedb0086 != 0) goto after_0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        after_0:;
        bool bc0087 = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!bc0087)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        int unusedb0088 = 1;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (unusedb0088 != 0) goto after_1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        after_1:;
        uint t0089 = ctx->GetU32(3);
        ctx->SetU64(31, 2863216);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t0089, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_002BAF90; only the value placed in register 31 before the
    /// call differs.
    /// </summary>
    public static unsafe void sub_002BB080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB080, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool bc0091 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!bc0091)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
        ctx->SetS32(3, unchecked((int)((uint)(ctx->GetU32(7))) << 3));
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        int unusedb0092 = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (unusedb0092 != 0) goto after_0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        after_0:;
        bool bc0093 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!bc0093)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        int unusedb0094 = 1;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (unusedb0094 != 0) goto after_1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        after_1:;
        uint t0095 = ctx->GetU32(3);
        ctx->SetU64(31, 2863336);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t0095, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Turns the word at offset 180 of the object into three 0/1 flags and compares each with a
    /// cached copy at offsets 364, 368 and 372. For each flag that changed, it stores the new value
    /// and calls sub_0027DA00 and then sub_0027E2C0. Every helper gets the object address plus 336,
    /// and the flag work is bracketed by sub_0027D850 and sub_0027D910.
    /// </summary>
    public static unsafe void sub_002BB0F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB0F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Registers 16-23 carry loop state across the helper calls, so they are saved whole in the
        // 160-byte frame and reloaded at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 2863404);
        ctx->SetS32(4, ctx->GetS32(16) + 336);
        sub_0027D850(ctx, ram);
        // Builds flags at stack offsets 0, 4 and 8, each 1 only if the field equals 0, 1 or 2
        // respectively; a field of 1 gives 0,1,0 and a field outside 0..2 gives all zeros.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        bool bc0097;
        do
        {
        ctx->SetU64(2, ctx->GetU64(6) ^ ctx->GetU64(5));
        // The XOR is zero only when the two values are equal, so the unsigned test against 1
        // yields the equality flag.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(2));
        // The counter is incremented before the test, so passes run for 0, 1 and 2 and stop once
        // it reaches 3.
        ctx->SetU64(3, (ulong)((ctx->GetS64(5) < 3) ? 1 : 0));
        bc0097 = ((ctx->GetU64(3) != ctx->GetU64(0)));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (bc0097);
        // Register 17 walks the cached flags, register 16 the new flags, and register 20 a word
        // array at 4849664 - 26656 with one word per flag; register 19 counts down 2, 1, 0.
        ctx->SetS32(18, ctx->GetS32(16) + 336);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(17, ctx->GetS32(16) + 364);
        ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(20, ctx->GetS32(2) + -26656);
        ctx->SetS32(23, 5046272);
        ctx->SetS32(22, 5046272);
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(19, 2);
        bool bc0098;
        do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // An unchanged flag skips both helper calls, so helpers run only on transitions.
        if (ctx->GetU64(2) == ctx->GetU64(3)) goto after_0;
        // The cache is written before the helpers run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 2863512);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        sub_0027DA00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc0099 = ((ctx->GetU64(2) != ctx->GetU64(0)));
        // The second argument for sub_0027E2C0 is 5046272 - 22400 when the new flag is 1 and
        // 5046272 - 22392 when it is 0; registers 22 and 23 hold the same base.
        ctx->SetS32(5, ctx->GetS32(23) + -22400);
        if (!bc0099)
        {
        ctx->SetS32(5, ctx->GetS32(22) + -22392);
        }
        ctx->SetU64(31, 2863536);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0027E2C0(ctx, ram);
        after_0:;
        ctx->SetS32(20, ctx->GetS32(20) + 4);
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        ctx->SetS32(19, ctx->GetS32(19) + -1);
        // Decrement-then-test for zero or more gives exactly three passes.
        bc0098 = (ctx->GetS64(19) >= 0);
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        } while (bc0098);
        ctx->SetU64(31, 2863564);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0027D910(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the word at offset 332 is 3, this method resets the object. If the word at offset 200
    /// is zero it clears offset 312; in either case it then zeroes offsets 304 and 308, sets 332 to
    /// 4 and returns 4. Any other state calls sub_002BAE68 with register 4 set to 5046272 - 22344
    /// and leaves the object untouched.
    /// </summary>
    public static unsafe void sub_002BB1F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB1F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, 3);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332));
        bool bc0103 = (ctx->GetU64(2) == ctx->GetU64(3));
        if (bc0103)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200));
        }
        else
        {
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 2863644);
        ctx->SetS32(4, ctx->GetS32(4) + -22344);
        sub_002BAE68(ctx, ram);
        int unusedb0104 = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Always taken; it skips the stores, which would now address through the overwritten
        // register 4.
        if (unusedb0104 != 0) goto after_0;
        }
        bool bc0105 = (ctx->GetU64(2) != ctx->GetU64(0));
        if (!bc0105)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 312, (uint)ctx->GetU32(0));
        }
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 304, (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 308, (uint)ctx->GetU32(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        after_0:;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the word at offset 332 from 3 to 4 and returns 4. Any other state calls sub_002BAE68
    /// with 5046272 - 22280 instead, and register 2 then holds whatever that call left.
    /// </summary>
    public static unsafe void sub_002BB248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB248, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, 3);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332));
        bool bc0107 = ((ctx->GetU64(2) == ctx->GetU64(3)));
        // Register 2 gets 4 before the branch, so it serves both as the value stored and as the
        // result.
        ctx->SetS32(2, 4);
        if (!bc0107)
        {
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 2863724);
        ctx->SetS32(4, ctx->GetS32(4) + -22280);
        sub_002BAE68(ctx, ram);
        int unusedb0108 = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (unusedb0108 != 0) goto after_0;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332, (uint)ctx->GetU32(2));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        after_0:;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 140; no calls are made, so no frame is needed.
    /// </summary>
    public static unsafe void sub_002BB288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB288, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 136 without a frame.
    /// </summary>
    public static unsafe void sub_002BB290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB290, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards its unchanged argument registers to sub_002BB2B8; the frame exists only to keep
    /// register 31 across that call.
    /// </summary>
    public static unsafe void sub_002BB298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB298, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2863784);
        sub_002BB2B8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the word at offset 124 to sub_00279B18 and stores its register 2 result at offset
    /// 316, keeping the object in register 16, which is saved and restored around the call.
    /// </summary>
    public static unsafe void sub_002BB2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB2B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 2863824);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        sub_00279B18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, (uint)ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the handle at offset 316. Register 2 becomes -1 because -65536 is sign-extended and
    /// then ORed with 65535, setting all 64 bits, and the field is read sign-extended so 0xFFFFFFFF
    /// compares equal. If the field is neither -1 nor 0, sub_003078A8 is called with register 4 set
    /// to the word at 5308416 + 20124 and register 5 set to the field. The field is set to -1 on
    /// every path, so a second call does nothing.
    /// </summary>
    public static unsafe void sub_002BB2E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB2E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
        if (ctx->GetU64(5) == ctx->GetU64(2)) goto after_0;
        bool bc0118 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (bc0118) goto after_0;
        ctx->SetU64(31, 2863900);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124));
        sub_003078A8(ctx, ram);
        after_0:;
        ctx->SetS32(2, -65536);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, (uint)ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the pointer at offset 304 is nonzero, clears it and then calls the function whose address
    /// is the word at offset 12 of the memory it points to, passing the pointer in register 4.
    /// Clearing first means a re-entry during that call finds zero and returns.
    /// </summary>
    public static unsafe void sub_002BB338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB338, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 304));
        bool bc0120 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 31 is reloaded before the branch because the zero case returns straight away.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bc0120) goto after_0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 304, (uint)ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint t0121 = ctx->GetU32(2);
        ctx->SetU64(31, 2863968);
        RuntimeDispatcher.CallIndirect(t0121, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        after_0:;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_002BB338, applied to the pointer at offset 308.
    /// </summary>
    public static unsafe void sub_002BB370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB370, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 308));
        bool bc0123 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bc0123) goto after_0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 308, (uint)ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint t0124 = ctx->GetU32(2);
        ctx->SetU64(31, 2864024);
        RuntimeDispatcher.CallIndirect(t0124, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        after_0:;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
