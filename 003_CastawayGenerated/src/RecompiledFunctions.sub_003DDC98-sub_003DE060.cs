/*
 * Eleven routines that work on a CpuContext register file and the byte array ram. They take
 * arguments in registers 4 through 8, leave their result in register 2, use register 29 as the
 * stack pointer, and pass register 31 to RuntimeDispatcher.OnReturn as the return address. Several
 * reach a callee through an object whose first word points to a table: a signed halfword at
 * table+16 or +24 is added to the object address to form the first argument, and the word at
 * table+20 or +28 is the target handed to RuntimeDispatcher.CallIndirect. sub_003DDC98 and
 * sub_003DDD40 both work from a fixed record at 0x5311D8 and otherwise fall back to sub_003BD250
 * followed by a second helper. sub_003DDE00 and sub_003DDE40 search a four-slot table inside a
 * caller's object, and the remaining routines are short wrappers around table calls or
 * sub_003BD250.
 */
#pragma warning disable CS8981
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

/// <summary>Recompiled code: 11 functions</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the register 4 input. If it equals 288, it works through the record at 0x5311D8: it
    /// calls the record's first table slot with -1, then sub_003DDC48 on the record, then the
    /// record's second slot, and returns sub_003DDC48's result if that is nonzero. For any other
    /// input, or a zero result, it calls sub_003BD250 and passes that result to sub_003BFC60 with
    /// register 5 set to the input, 6 set to 16, and 7 and 8 set to 0.
    /// </summary>
    public static unsafe void sub_003DDC98(CpuContext* ctx, byte* ram)
    {
            // When CheckEntry reports true for this address, the whole body is skipped, including
            // the frame setup, so nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x003DDC98, ctx, ram)) return;
        // Opens a 64-byte frame. 128-bit copies of registers 17 and 16 go to offsets 32 and 48 and
        // the return address to offset 16; these are read back in the same places before OnReturn,
        // and offset 0 is left free as scratch.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, (int)288);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        // Register 17 keeps the input across every call below, because this frame saves it and
        // restores it afterwards.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Only an input of exactly 288 enters the record path. Otherwise both flags stay false and
        // control drops straight to the sub_003BFC60 path.
        bool bnel_v1_v0_taken = unchecked(ctx->GetU64(17) != ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        bool bnel_v0_zero_taken = false;
        if (!bnel_v1_v0_taken)
        {
            ctx->SetS32(16, (int)5439488);
            // Worked: the int cast gives -65536, which is 0xFFFFFFFFFFFF0000 as 64 bits, and OR
            // 65535 makes register 5 all ones, -1, the second argument of the first table call.
            ctx->SetS32(5, unchecked((int)4294901760));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4568));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
            ctx->SetS32(6, (int)(ctx->GetS32(16) + 28));
            // base+28 is parked at stack offset 0 because register 6 does not survive the calls
            // that follow; it is read back before the second table call.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(6));
            // Table dispatch: the signed halfword at table+16 is added to base+28 to form the
            // callee's first argument, and the word at table+20 is the call target. Register 31 is
            // set first so the callee has its return address.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            uint jalr_t9 = ctx->GetU32(2);
            ctx->SetU64(31, 4054240u);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
            RuntimeDispatcher.CallIndirect(jalr_t9, ctx, ram);
            ctx->SetU64(31, 4054248u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DDC48(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            // Register 16 now holds sub_003DDC48's result so that it outlives the second table
            // call and decides whether the fallback runs.
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
            // Same dispatch through the second slot, with the adjustment at table+24 and the
            // target at table+28.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
            uint jalr_t9_3 = ctx->GetU32(2);
            ctx->SetU64(31, 4054276u);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalr_t9_3, ctx, ram);
            // A nonzero kept result skips the fallback and becomes the return value; zero falls
            // through to sub_003BD250 and sub_003BFC60.
            bnel_v0_zero_taken = unchecked(ctx->GetU64(16) != ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        if (!bnel_v0_zero_taken)
        {
            ctx->SetU64(31, 4054292u);
            // Nothing is passed to sub_003BD250 here; its register 2 result becomes the first
            // argument of sub_003BFC60.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)16);
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 4054316u);
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a lower bound from 0x5311D8 and an upper bound from 0x5311DC and checks the unsigned
    /// pointer in register 4 against both, inclusive at each end. Inside the range it calls the
    /// record's first table slot with -1, then sub_003DDC70(record, input), then the record's
    /// second slot. Outside the range it hands the input to sub_003BFF60 together with
    /// sub_003BD250's result, exactly as sub_003DDF30 does.
    /// </summary>
    public static unsafe void sub_003DDD40(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDD40, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(3, (int)5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4568)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(17, (int)(ctx->GetS32(3) + 4568));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Worked, with bounds 0x1000 and 0x2000: input 0x0FFF sets this to 1 and register 3 stays
        // 0. Input 0x2000 passes, since register 3 becomes (0x2000 < 0x2000) xor 1 = 1. Input
        // 0x2001 gives 1 xor 1 = 0.
        ctx->SetU64(2, (ulong)(unchecked((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0)));
        bool bnel_v0_zero_taken = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!bnel_v0_zero_taken)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->SetU64(2, (ulong)(unchecked((ctx->GetU64(2) < ctx->GetU64(16)) ? 1 : 0)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) ^ 1));
        }
        bool b = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(6, (int)(ctx->GetS32(17) + 28));
        if (!b)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
            // Stack offset 0 holds base+28 across sub_003DDC70, whose arguments reuse registers 4
            // and 5.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(6));
            ctx->SetS32(5, unchecked((int)4294901760));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            uint jalr_t9 = ctx->GetU32(2);
            ctx->SetU64(31, 4054432u);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
            RuntimeDispatcher.CallIndirect(jalr_t9, ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 4054444u);
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DDC70(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
            uint jalr_t9_6 = ctx->GetU32(2);
            ctx->SetU64(31, 4054468u);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalr_t9_6, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        else
        {
            ctx->SetU64(31, 4054484u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 4054496u);
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches four 32-byte entries starting at register 4 + 152, comparing each entry's word at
    /// offset 28 with register 5. It returns the address of the first matching entry, or 0 after
    /// four misses.
    /// </summary>
    public static unsafe void sub_003DDE00(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDE00, ctx, ram)) return;
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 180));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 152));
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            bool beqzl_v0_zero_taken = unchecked(ctx->GetU64(2) != ctx->GetU64(5));
            // The counter is bumped before the match is acted on, but only the miss path reads it,
            // so at most four entries are tested.
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
            if (!beqzl_v0_zero_taken)
            {
                // Worked: a match in the third entry returns register 4 + 152 + 64.
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
            ctx->SetU64(2, (ulong)(unchecked((ctx->GetS64(6) < 4L) ? 1 : 0)));
            bool bnezl_v0_taken = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
            if (!bnezl_v0_taken)
            {
                break;
            }
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Reached only after four misses, so the result is 0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks for a slot in the same four-slot table whose key word at offset 28 equals register 6,
    /// and stops there if one is found. On a miss it advances the index word at offset 280 and
    /// writes register 6 as that slot's key. It then copies 28 bytes from the address in register 5
    /// into the start of the slot, replacing the previous contents.
    /// </summary>
    public static unsafe void sub_003DDE40(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDE40, ctx, ram)) return;
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(8, (int)(ctx->GetS32(7) + 180));
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(7) + 152));
        while (true)
        {
            // The key is read at slot+28, the same word sub_003DDE00 compares, but the value it is
            // matched against comes from register 6 rather than register 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
            bool bnel_v0_zero_taken = unchecked(ctx->GetU64(2) != ctx->GetU64(6));
            if (!bnel_v0_zero_taken)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                break;
            }
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            ctx->SetU64(2, (ulong)(unchecked((ctx->GetS64(4) < 4L) ? 1 : 0)));
            bool bnezl_v0_taken = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
            if (!bnezl_v0_taken)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                break;
            }
        }
        bool bnezl_v0_taken_3 = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
        // Preloading -1 lets the next comparison test whether the incremented index is
        // nonnegative.
        ctx->SetS32(3, (int)-1);
        if (!bnezl_v0_taken_3)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 280)));
            // Worked for nonnegative stored indices, the next index wraps into 0..3. Old 3 gives
            // 4, then (4>>2)<<2 = 4, and 4-4 = 0. Old 1 gives 2, then 0, and 2-0 = 2.
            ctx->SetS32(4, (int)(ctx->GetS32(2) + 1));
            ctx->SetU64(3, (ulong)(unchecked((ctx->GetS64(3) < ctx->GetS64(4)) ? 1 : 0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            }
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
            ctx->SetS32(4, (int)(ctx->GetS32(4) - ctx->GetS32(2)));
            // The key word sits at offset 180 + 32 × index, the same offset the search loop reads
            // for that slot.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << 5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 280), ctx->GetU32(4));
            ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 280)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 5));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
            // Left/right doubleword pairs read the source without needing 8-byte alignment:
            // doublewords at offsets 0, 8 and 16 plus the word at 24, 28 bytes in all.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(5) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(5) + 8));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 16));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
            // The copy lands at object + 152 + 32 × index, the start of the chosen slot, just
            // ahead of the key word written above.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 159));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 152));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(2) + 167));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(2) + 160));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 175));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(2) + 168));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 176), ctx->GetU32(7));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003BD250, then sub_003BFB58 with its result, the original register 4 and 0.
    /// Register 16 carries the input across the first call.
    /// </summary>
    public static unsafe void sub_003DDEF8(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDEF8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4054796u);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4054812u);
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003BFB58(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape, but calls sub_003BFF60 with no third argument; it matches the out-of-range path
    /// of sub_003DDD40.
    /// </summary>
    public static unsafe void sub_003DDF30(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDF30, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4054852u);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 4054864u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003DDF60(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDF60, ctx, ram)) return;
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 195));
        // Fall-through to sub_003DDF68
        sub_003DDF68(ctx, ram);
    }

    /// <summary>
    /// Register 4 points to a holder whose first word is an object. This calls the object's first
    /// table slot and stores the returned value in the holder's word at offset 4, which
    /// sub_003DDFA8 reads.
    /// </summary>
    public static unsafe void sub_003DDF68(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDF68, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
        uint jalr_t9 = ctx->GetU32(2);
        ctx->SetU64(31, 4054928u);
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jalr_t9, ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Treats the holder word at offset 4 as a flag. If it is 0, the routine returns 1 without
    /// making any call. Otherwise it calls the object's second table slot, stores the result xor 1
    /// back at offset 4 and, after the final xor, returns the result itself.
    /// </summary>
    public static unsafe void sub_003DDFA8(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DDFA8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        bool beqzl_v0_zero_taken = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
        if (!beqzl_v0_zero_taken)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
            uint jalr_t9 = ctx->GetU32(2);
            ctx->SetU64(31, 4055004u);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalr_t9, ctx, ram);
            // Worked: a result of 0 stores 1 and returns 0. A result of 1 stores 0 and returns 1,
            // so the next call takes the path that makes no call.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        // Shared by both branches: a zero flag becomes a return of 1, and the reloaded word is
        // flipped back to the call's result.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when register 4 is zero. Otherwise it calls the object's first table slot and
    /// returns 1 only if the result equals register 5, else 0.
    /// </summary>
    public static unsafe void sub_003DE010(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DE010, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        bool bnel_v0_v1_taken = unchecked(ctx->GetU64(6) != ctx->GetU64(0));
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!bnel_v0_v1_taken)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            uint jalr_t9 = ctx->GetU32(2);
            ctx->SetU64(31, 4055108u);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalr_t9, ctx, ram);
            // Worked: the xor is zero exactly when the two values match, and unsigned zero < 1
            // gives 1; any other value gives 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ ctx->GetU64(16)));
            ctx->SetU64(2, (ulong)(unchecked((ctx->GetU64(2) < 1UL) ? 1 : 0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when register 4 is zero. Otherwise it calls the object's first table slot and
    /// passes the result and register 5 to sub_003DF480. It returns the original object when that
    /// call returns nonzero, or 0 when it returns zero.
    /// </summary>
    public static unsafe void sub_003DE060(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x003DE060, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        bool bnel_v0_zero_taken = unchecked(ctx->GetU64(16) != ctx->GetU64(0));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (bnel_v0_zero_taken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            uint jalr_t9 = ctx->GetU32(2);
            ctx->SetU64(31, 4055184u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalr_t9, ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 4055196u);
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DF480(ctx, ram);
            // Clearing register 16 on a zero result is what turns the return value into 0;
            // otherwise the object address comes back unchanged.
            if (ctx->GetU64(2) == 0UL) ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
