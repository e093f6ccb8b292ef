/*
 * Six routines that work on guest memory through a CPU register context. Four of them take a
 * structure address in register 4 and first make the same table call through that structure. One
 * then saves a 60-byte block at offset 980 and replaces it with a freshly built record. The other
 * three pass a constant to sub_003C03B0 and store what a follow-up call returns at offset 912, 916
 * or 920. The last two routines are pure lookups that turn register 5 (and register 6) into a code
 * in register 2. The routines that make calls use register 29 as a stack pointer and restore the
 * registers 16, 17 and 31 they overwrite.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00294280
    // Range: 0x00294280 -> 0x002943F4
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public static unsafe void sub_00294280(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped; every routine here starts with
        // this check, keyed by its own entry address.
        if (RuntimeDispatcher.CheckEntry(0x294280u, ctx, ram)) return;
        // Reserves 96 bytes of stack: sp+0..59 becomes a 60-byte scratch record, sp+64 holds the
        // saved return address and sp+80 the saved register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 2 keeps the incoming register 5 so it can be written to sp+56, the last word of
        // the scratch record, after register 5 is reused.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Register 16 holds the structure address for the rest of the routine, because calls
        // overwrite register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The incoming register 6 goes to sp+16, and sp+4 and sp+20 are passed as registers 6 and
        // 7, so sub_0028B438 works on parts of the scratch record in place; ORing with 4 acts as
        // adding 4 only while the stack pointer is kept aligned.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(6));
        ctx->SetU64(6, ctx->GetU64(29) | 0x4L);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(7, ctx->GetS32(29) + 20);
        // Register 31 is set to the address after the call site before each call; the callees here
        // return through OnReturn with that value.
        ctx->SetU64(31, 0x2942A8UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
        sub_0028B438(ctx, ram);
        // The result of sub_0028B438 becomes the first word of the scratch record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // Register 4 points at three words at offset 892; b1 is true when the word at 896 is not
        // below the word at 900 (unsigned compare), which sends control to sub_00292390 instead of
        // the in-place copy.
        ctx->SetS32(4, ctx->GetS32(16) + 892);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
        bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is set on both paths but only the else path uses it, as the third argument to
        // sub_00292390.
        ctx->SetS32(6, ctx->GetS32(16) + 980);
        if (!b1)
        {
            // The old value at 896 becomes the destination in register 3, and the stored value
            // advances by 60, the size of the block copied next.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 896u, ctx->GetU32(2));
            // Each LoadDoubleLeft/Right pair at +7/+0 reads one unaligned 8-byte value; seven
            // pairs plus the word at 1036 move the 60 bytes at 980..1039 to the destination, so
            // neither address needs 8-byte alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 987u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 980u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 995u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 988u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1003u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 996u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1011u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1004u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 24u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1019u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1012u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 1027u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 1020u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1035u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 1028u);
            // Register 6 is loaded with the final 32-bit word, which is why the copy ends with a
            // single Write32 rather than another pair.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1036u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(6));
        }
        else
        {
            // Without room, sub_00292390 receives register 4 = structure+892, register 5 = the
            // word at 896 and register 6 = structure+980.
            ctx->SetU64(31, 0x29435CUL);
            sub_00292390(ctx, ram);
        }
        // On both paths the 60-byte scratch record at sp+0 is then copied over
        // structure+980..1039, so the block handled above is replaced by the new one.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 987u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 980u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 995u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 988u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 1003u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 996u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1011u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 1004u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1019u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1012u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 1027u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 1020u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 1035u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 1028u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1036u, ctx->GetU32(5));
        // Table dispatch shared by four routines here: the word at offset 132 points to a table
        // whose sign-extended halfword at +104 is added to the structure address to form register
        // 4, and whose word at +108 is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        uint a0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x2943E8UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(a0, ctx, ram);
        // Restores register 16 and the return address from the frame and releases the 96 bytes
        // before returning through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002943F8
    // Range: 0x002943F8 -> 0x00294454
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public static unsafe void sub_002943F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2943F8u, ctx, ram)) return;
        // 32-byte frame: sp+0 keeps register 31 and sp+16 keeps register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        uint ra = ctx->GetU32(3);
        ctx->SetU64(31, 0x29441CUL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra, ctx, ram);
        // The result of the table call is discarded; the word at offset 196 is reloaded and gets
        // bit 17 (131072) set, and the store happens before sub_003C03B0 runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        ctx->SetS32(3, (int)131072);
        // sub_003C03B0 receives 252 in register 4, while the two routines below pass 156 and 980;
        // in each case its result becomes the first argument of the next call.
        ctx->SetS32(4, 252);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetU64(31, 0x294434UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
        sub_003C03B0(ctx, ram);
        // The word at offset 184 is the second argument, and the value sub_0028FCB8 returns is
        // stored at offset 920.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
        ctx->SetU64(31, 0x294440UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0028FCB8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 920u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00294458
    // Range: 0x00294458 -> 0x002944B4
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public static unsafe void sub_00294458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294458u, ctx, ram)) return;
        // The 48-byte frame also saves register 17, which carries the incoming register 5 across
        // two calls that could otherwise clobber it.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        uint ra = ctx->GetU32(3);
        ctx->SetU64(31, 0x294484UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra, ctx, ram);
        ctx->SetU64(31, 0x29448CUL);
        ctx->SetS32(4, (int)156);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
        // The saved second argument becomes register 6, so sub_0028E558 gets the sub_003C03B0
        // result, the word at 184 and the caller's second argument; its result is stored at offset
        // 912.
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x29449CUL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0028E558(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 912u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002944B8
    // Range: 0x002944B8 -> 0x00294504
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public static unsafe void sub_002944B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2944B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        uint ra = ctx->GetU32(3);
        ctx->SetU64(31, 0x2944DCUL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra, ctx, ram);
        ctx->SetU64(31, 0x2944E4UL);
        // Same sequence as sub_002943F8 without the flag update: 980 goes to sub_003C03B0, then
        // sub_002914E0 gets that result and the word at 184, and its return value is stored at
        // offset 916.
        ctx->SetS32(4, (int)980);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
        ctx->SetU64(31, 0x2944F0UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_002914E0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 916u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00294508
    // Range: 0x00294508 -> 0x002945C4
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public static unsafe void sub_00294508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294508u, ctx, ram)) return;
        // Maps register 5 and register 6 to a code in register 2; register 5 values 3 and 4 have
        // their own rules and any other value returns 8.
        ctx->SetS32(2, 3);
        bool b1 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 4);
        if (!b1)
        {
            bool b2 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 8);
            if (b2)
            {
                // For register 5 = 4, register 6 is compared unsigned against 5, so negative
                // values end at 8 just like values of 5 or more.
                ctx->SetU64(2, (ulong)((ctx->GetU64(6) < 5UL) ? 1 : 0));
                bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!b7)
                {
                    // The index is scaled by 4 into a word table at 5046272 - 29408 = 5016864; for
                    // example register 6 = 2 reads the word at 5016872.
                    ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + -29408);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint lk = ctx->GetU32(4);
                    // Each case is a jump target handled inline and yields 2, 4, 5, 6 or 7; which
                    // index gives which code depends on the table contents in guest memory. Any
                    // other entry goes to JumpIndirect and the routine returns without calling
                    // OnReturn.
                    switch (lk)
                    {
                        case 2704788u:
                            ctx->SetS32(2, 2);
                            break;
                        case 2704796u:
                            ctx->SetS32(2, 4);
                            break;
                        case 2704804u:
                            ctx->SetS32(2, 5);
                            break;
                        case 2704812u:
                            ctx->SetS32(2, 6);
                            break;
                        case 2704820u:
                            ctx->SetS32(2, 7);
                            break;
                        default:
                            RuntimeDispatcher.JumpIndirect(lk, ctx, ram);
                            return;
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, 8);
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // For register 5 = 3 the result is 0, 1 or 3 for register 6 = 0, 1 or 2, and 8 otherwise;
        // for example 2 fails the signed test 2 < 2, register 2 is reset to 2, the values match
        // and the result becomes 3. Negative values take the signed branch and end at 8.
        ctx->SetS32(2, 1);
        bool b3 = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 2L) ? 1 : 0));
        if (!b3)
        {
            bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!b4)
            {
                bool b5 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(2, 8);
                if (b5)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            else
            {
                bool b6 = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(2, 8);
                if (b6)
                {
                    ctx->SetS32(2, 3);
                }
            }
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002945C8
    // Range: 0x002945C8 -> 0x00294694
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public static unsafe void sub_002945C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2945C8u, ctx, ram)) return;
        // Subtracting 12 and testing unsigned against 34 lets only register 5 in 12..45 use the
        // table; smaller values wrap to large unsigned numbers and, like larger ones, return 40.
        ctx->SetS32(3, ctx->GetS32(5) + -12);
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 34UL) ? 1 : 0));
        bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!b1)
        {
            // The table base is 5046272 - 29376 = 5016896, 32 bytes past the table used by
            // sub_00294508; for example register 5 = 15 reads the word at 5016896 + 12 = 5016908.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -29376);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint lk = ctx->GetU32(4);
            // Thirteen inline targets give the codes 26 to 36, 39 and 40; the code follows from
            // the table entry, not directly from the input, and unlisted entries are passed to
            // JumpIndirect.
            switch (lk)
            {
                case 2704880u:
                    ctx->SetS32(2, 26);
                    break;
                case 2704888u:
                    ctx->SetS32(2, 27);
                    break;
                case 2704896u:
                    ctx->SetS32(2, 28);
                    break;
                case 2704904u:
                    ctx->SetS32(2, 30);
                    break;
                case 2704912u:
                    ctx->SetS32(2, 31);
                    break;
                case 2704920u:
                    ctx->SetS32(2, 32);
                    break;
                case 2704928u:
                    ctx->SetS32(2, 33);
                    break;
                case 2704936u:
                    ctx->SetS32(2, 29);
                    break;
                case 2704944u:
                    ctx->SetS32(2, 35);
                    break;
                case 2704952u:
                    ctx->SetS32(2, 36);
                    break;
                case 2704960u:
                    ctx->SetS32(2, 34);
                    break;
                case 2704968u:
                    ctx->SetS32(2, 39);
                    break;
                case 2704976u:
                    ctx->SetS32(2, 40);
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(lk, ctx, ram);
                    return;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Out-of-range input gets 40, the same code as the last inline target.
        ctx->SetS32(2, 40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
