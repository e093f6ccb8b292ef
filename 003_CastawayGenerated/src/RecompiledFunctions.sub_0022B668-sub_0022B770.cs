/*
 * Both functions act on a MIPS-style register file in CpuContext and on emulated RAM, using
 * register 29 as the stack pointer, register 31 as the return address and register 0 as zero. Each
 * one first asks RuntimeDispatcher whether to run, saves callee registers in a stack frame, and
 * hands control back through OnReturn with the result in register 2. sub_0022B668 looks up a node
 * in a hashed chain, moves a match to the front of its chain and passes it to sub_0021EC60 or
 * sub_0021E218. sub_0022B770 turns a record of four halfwords into an indexed entry and a
 * looked-up object, then calls two table-dispatched routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 when bit 0 of the halfword at r6+4 is set, 0 when the word at r6 is zero or has no
    /// matching node, and otherwise 1 or 2 from sub_0021E218.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0022B668(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(2274920u, ctx, ram)) return;
        // Opens a 128-byte frame; r16 to r21 and r31 are saved because the calls below overwrite
        // them and the epilogue restores them.
        ctx->SetS32(29, (ctx->GetS32(29))+(-128));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+32u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29))+16u, ctx->GetU64(31));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))+4u));
        ctx->SetU64(2, ctx->GetU64(2)&1UL);
        // r20 holds a word read from a fixed global address; it is used as the table base and as
        // the first argument further down.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))+4294944412u));
        // With the flag bit set, the table is not searched; sub_0021EC60 gets r20 and the result
        // is 1.
        if(ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2274980UL);
            ctx->SetU64(4, (ctx->GetU64(20))+(ctx->GetU64(0)));
            sub_0021EC60(ctx, ram);
            ctx->SetS32(2, 1);
            goto L2;
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The low byte of the key picks a bucket, while the whole word is what gets compared.
        ctx->SetU64(2, ctx->GetU64(6)&255UL);
        if(ctx->GetU64(6) == ctx->GetU64(0)) { goto L8; }
        // The bucket slot is r20+84+byte*4, so a low byte of 3 gives r20+96.
        ctx->SetS32(3, (ctx->GetS32(20))+84);
        ctx->SetS32(2, (int)((ctx->GetU32(2))<<2));
        // The key is parked at the stack top and read back on each pass, so the compare does not
        // rely on a register across the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(3, (ctx->GetS32(3))+(ctx->GetS32(2)));
        ctx->SetU64(21, (ctx->GetU64(29))+(ctx->GetU64(0)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(18, (ctx->GetU64(3))+(ctx->GetU64(0)));
        // r19 tracks the previous node and is zero while the current node is the bucket head; r18
        // keeps the slot address.
        ctx->SetU64(19, (ctx->GetU64(0))+(ctx->GetU64(0)));
        goto L1;
    L0:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))+212u));
    L1:
        ctx->SetU64(2, (ctx->GetU64(0))+(ctx->GetU64(0)));
        // Reaching the end of the chain returns 0.
        if(ctx->GetU64(17) == ctx->GetU64(0)) { goto L2; }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        ctx->SetU64(31, 2275064UL);
        ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
        sub_001D9E90(ctx, ram);
        // When sub_001D9E90's result for this node differs from the key, the search moves on and
        // keeps this node as the previous one.
        if(ctx->GetU64(16) != ctx->GetU64(2)) { ctx->SetU64(19, (ctx->GetU64(17))+(ctx->GetU64(0))); goto L0; }
        // A match already at the head needs no relinking.
        if(ctx->GetU64(19) == ctx->GetU64(0)) { goto L7; }
        // Unlinks the match from its predecessor, then puts it ahead of the old head and stores it
        // in the slot, so later searches find it first.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))+212u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19))+212u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17))+212u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
    L7:
        ctx->SetU64(4, (ctx->GetU64(20))+(ctx->GetU64(0)));
        if(ctx->GetU64(17) == ctx->GetU64(0)) { goto L8; }
        ctx->SetU64(5, (ctx->GetU64(17))+(ctx->GetU64(0)));
        ctx->SetU64(31, 2275120UL);
        ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
        sub_0021E218(ctx, ram);
        ctx->SetS32(4, 1);
        ctx->SetS32(3, 2);
        // sub_0021E218 returning nonzero gives 1, and zero gives 2.
        if(ctx->GetU64(2) != 0UL) { ctx->SetU64(3, (ctx->GetU64(4))+(ctx->GetU64(0))); }
        ctx->SetU64(2, (ctx->GetU64(3))+(ctx->GetU64(0)));
        goto L2;
    L8:
        ctx->SetU64(2, (ctx->GetU64(0))+(ctx->GetU64(0)));
    L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+16u));
        ctx->SetS32(29, (ctx->GetS32(29))+128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns -1 after reporting code 8, 21 or 27 through the object's table, 0 when the entry's
    /// halfword at +4 is zero or the first table call returns 0, and 1 after both table calls run.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0022B770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2275184u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29))+(-112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+80u, ctx->GetVec(17));
        // r16 is the object, r17 a record of halfwords read as pairs (+0,+2) and (+4,+6), and r18
        // the third argument.
        ctx->SetU64(16, (ctx->GetU64(4))+(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+64u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(6))+(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29))+32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29))+16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(18, (ctx->GetU64(5))+(ctx->GetU64(0)));
        // A zero first halfword makes the second one the value as it stands.
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+2u));
            goto L1;
        }
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+2u));
        ctx->SetS32(4, 5308416);
        // A nonzero flag makes the second halfword an index, which must be at least 0 and below
        // the byte at r18+7, or error 8 is raised.
        if(ctx->GetS64(3) < 0L) { goto L0_2; }
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18))+7u));
        ctx->SetU64(2, ((ctx->GetS64(3)<ctx->GetS64(2))?1UL:0UL));
        if(ctx->GetU64(2) != ctx->GetU64(0)) { goto L0; }
    L0_2:
        ctx->SetS32(2, 1);
        // Each error path sets a fixed global word to 1 before reporting its code.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4))+4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 8);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+80u));
        ctx->SetS32(5, 8);
        goto L6;
    L0:
        ctx->SetU64(31, 2275304UL);
        ctx->SetU64(4, (ctx->GetU64(18))+(ctx->GetU64(0)));
        // The index reads a halfword table at the address sub_001E38C8 returns; index 5 reads at
        // that address plus 10.
        sub_001E38C8(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+2u));
        ctx->SetS32(3, (int)((ctx->GetU32(3))<<1));
        ctx->SetS32(3, (ctx->GetS32(3))+(ctx->GetS32(2)));
        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
    L1:
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+4u));
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+6u));
            goto L3;
        }
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+6u));
        ctx->SetS32(4, 5308416);
        if(ctx->GetS64(3) < 0L) { goto L2_2; }
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18))+7u));
        ctx->SetU64(2, ((ctx->GetS64(3)<ctx->GetS64(2))?1UL:0UL));
        if(ctx->GetU64(2) != ctx->GetU64(0)) { goto L2; }
    L2_2:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4))+4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 8);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+80u));
        ctx->SetS32(5, 8);
        goto L6;
    L2:
        ctx->SetU64(31, 2275400UL);
        ctx->SetU64(4, (ctx->GetU64(18))+(ctx->GetU64(0)));
        sub_001E38C8(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+6u));
        ctx->SetS32(3, (int)((ctx->GetU32(3))<<1));
        ctx->SetS32(3, (ctx->GetS32(3))+(ctx->GetS32(2)));
        ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
    L3:
        ctx->SetS32(3, 954400768);
        if(ctx->GetS64(19) < 0L) { goto L3_2; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+244u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+240u));
        ctx->SetU64(3, ctx->GetU64(3)|36409UL);
        ctx->SetS32(2, (ctx->GetS32(2))-(ctx->GetS32(4)));
        // Only the low 32 bits of the product are kept. Shifting right by 2 and subtracting 1
        // gives the bound that r19 must stay below.
        var p = ((long)ctx->GetS32(2)) * ((long)ctx->GetS32(3));
        ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32);
        ctx->SetS32(2, (int)p);
        ctx->SetS32(2, (ctx->GetS32(2))>>2);
        ctx->SetS32(2, (ctx->GetS32(2))+-1);
        ctx->SetU64(2, ((ctx->GetS64(19)<ctx->GetS64(2))?1UL:0UL));
        // r19+1 is computed before the branch and used at L4.
        ctx->SetS32(3, (ctx->GetS32(19))+1);
        if(ctx->GetU64(2) != ctx->GetU64(0)) { goto L4; }
    L3_2:
        ctx->SetU64(17, (ctx->GetU64(0))+(ctx->GetU64(0)));
        goto L5;
    L4:
        ctx->SetS32(2, 36);
        // The entry address is the word at +240 plus (r19+1)*36, so r19 = 0 gives that base plus
        // 36.
        var q = ((long)ctx->GetS32(3)) * ((long)ctx->GetS32(2));
        ctx->LO = (ulong)(int)q; ctx->HI = (ulong)(int)(q >> 32);
        ctx->SetS32(5, (int)q);
        ctx->SetS32(17, (ctx->GetS32(5))+(ctx->GetS32(4)));
    L5:
        ctx->SetS32(4, 5308416);
        // A negative or out-of-range r19 leaves r17 zero and raises error 27.
        if(!(ctx->GetU64(17) == ctx->GetU64(0))) { goto L5_2; }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4))+4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 27);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+80u));
        ctx->SetS32(5, 27);
        goto L6;
    L5_2:
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18))+4u));
        ctx->SetU64(31, 2275532UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+180u));
        // Looks up with the word at +180 and the halfword at r18+4. A zero result raises error 21.
        sub_00255750(ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(2))+(ctx->GetU64(0)));
        ctx->SetS32(4, 5308416);
        if(!(ctx->GetU64(18) == ctx->GetU64(0))) { goto L7; }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4))+4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 21);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+80u));
        ctx->SetS32(5, 21);
    // The code goes into the halfword at +72. The routine is then called through the table at +80,
    // which supplies a halfword that adjusts the object pointer and a function address.
    L6:
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16))+72u, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2))+56u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))+60u));
        ctx->SetU64(31, 2275588UL);
        ctx->SetS32(4, (ctx->GetS32(16))+(ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // Every error path returns -1.
        ctx->SetS32(2, -1);
        goto L8;
    L7:
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))+4u));
        ctx->SetU64(2, (ctx->GetU64(0))+(ctx->GetU64(0)));
        if(ctx->GetU64(5) == ctx->GetU64(0)) { goto L8; }
        ctx->SetU64(31, 2275616UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+180u));
        sub_00255750(ctx, ram);
        // From here r16 is the looked-up object, not the first argument, so both table calls use
        // its table.
        ctx->SetU64(16, (ctx->GetU64(2))+(ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+4u));
        // OR with 0xFFFFFFF0 and then AND with -16 leave the word at sp+4 as -16 whatever it held,
        // so both stack words are -16.
        ctx->SetS32(2, -65536);
        ctx->SetS32(4, -16);
        ctx->SetU64(2, ctx->GetU64(2)|65520UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3)|(ctx->GetU64(2)));
        // Both calls get the stack pair in r5, 1 in r6, the looked-up r18 in r7 and the second
        // pair's value in r8.
        ctx->SetU64(5, (ctx->GetU64(29))+(ctx->GetU64(0)));
        ctx->SetU64(3, ctx->GetU64(3)&(ctx->GetU64(4)));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+4u, ctx->GetU32(3));
        ctx->SetU64(7, (ctx->GetU64(18))+(ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(20))+(ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))+304u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))+308u));
        ctx->SetU64(31, 2275688UL);
        ctx->SetS32(4, (ctx->GetS32(16))+(ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // A zero result from the first call skips the second and returns 0.
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, (ctx->GetU64(0))+(ctx->GetU64(0)));
            goto L8;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+80u));
        ctx->SetU64(7, (ctx->GetU64(18))+(ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(20))+(ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(29))+(ctx->GetU64(0)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))+312u));
        ctx->SetS32(6, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))+316u));
        ctx->SetU64(31, 2275736UL);
        ctx->SetS32(4, (ctx->GetS32(16))+(ctx->GetS32(4)));
        // The second call's result is discarded, and the function returns 1.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(2, 1);
    L8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+16u));
        ctx->SetS32(29, (ctx->GetS32(29))+112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
