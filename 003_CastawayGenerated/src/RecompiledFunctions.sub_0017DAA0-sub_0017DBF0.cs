/*
 * Two routines run on the emulated CPU context and RAM. They pass arguments and results in
 * numbered registers and keep locals in a 0x60-byte frame addressed by register 29. sub_0017DAA0
 * takes an object in register 4. It copies a 12-byte block into that object at 0xB0, and only when
 * a fixed halfword is zero does it first refresh fields 0xC8, 0xCC and 0xD0 through three
 * table-dispatched calls. It then converts two floats to integers and, if they or a halfword
 * differ from the values cached at 0xBC, 0xC0 and 0xC4, rewrites that cache and sets a word at a
 * fixed address. sub_0017DBF0 reads an object's 0xD0 flag and 0xCC float, the offsets the first
 * routine writes, builds two 12-byte blocks on its stack, and either passes them to sub_00186D88
 * or stores them at 0x54 and 0x60.
 */
#pragma warning disable
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: FUN_0017daa0 @ 0x0017daa0 - 0x0017dbef
    public static void sub_0017DAA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // entirely, so no frame is pushed and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0017DAA0u, ctx, ram)) return;
        // Reserve a 0x60-byte frame; adding 0x60 back just before OnReturn balances it, so every
        // path must reach that epilogue.
        ctx->SetS32(29, (ctx->GetS32(29) + -0x60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        // Keep the second argument (register 5) in 16 and the first (register 4) in 17; both were
        // saved above, so they survive the calls. Adding register 0, the MIPS zero register, is a
        // plain copy.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetU64(31));
        // Register 31 is loaded with a return address before each call, which is why its old value
        // was saved to the frame first.
        ctx->SetU64(31, 0x0017dabcuL);
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0017C828(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x005B0000));
        // Only a zero halfword at this fixed address lets the refresh of fields 0xC8 to 0xD0 run;
        // any nonzero value skips straight to the 12-byte copy.
        ctx->SetZ32(3,   (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x7F56u)));
        bool _t6 = (ctx->GetU64(3) != ctx->GetU64(0));
        // Register 5 points at the frame base whichever branch is taken; sub_003DE338 receives it,
        // and the 12 bytes copied after this block are read from that same base.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!_t6)
        {
            ctx->SetU64(31, 0x0017dad4uL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DE338(ctx, ram);
            // The result in register 2 becomes the object that the three dispatched calls below
            // operate on.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 0xC8);
            // Each of the three calls follows one pattern. The word at offset 0x18 of the object
            // in 16 points to a table. That table's signed halfword at 0x30 is added to the object
            // to form register 4, and its word at 0x34 is the target. Only the destination and
            // count differ: field 0xC8 with 4, field 0xCC with 4, then frame+0x10 with 1.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x18u))));
            ctx->SetS32(6, 0x4);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x30u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x34u))));
            {
                uint r_t = ctx->GetU32(2);
                ctx->SetU64(31, 0x0017daf4uL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(r_t, ctx, ram);
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x18u))));
            ctx->SetS32(5, ctx->GetS32(17) + 0xCC);
            ctx->SetS32(6, 0x4);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x30u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x34u))));
            {
                uint r_t = ctx->GetU32(2);
                ctx->SetU64(31, 0x0017db10uL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(r_t, ctx, ram);
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x18u))));
            // The third read lands in a scratch byte in the frame rather than in a field.
            ctx->SetS32(5, ctx->GetS32(29) + 0x10);
            ctx->SetS32(6, 0x1);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x30u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x34u))));
            {
                uint r_t = ctx->GetU32(2);
                ctx->SetU64(31, 0x0017db2cuL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(r_t, ctx, ram);
            }
            ctx->SetZ32(3,   (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 0x10u)));
            // Unsigned 0 < byte gives 1 for any nonzero byte and 0 otherwise, so field 0xD0 holds
            // exactly 0 or 1; for example, a byte of 0x7F stores 1.
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0xD0u), (uint)(ctx->GetU64(3)));
        }
        // An unaligned doubleword load (left half at +7, right half at +0) plus the word at +8
        // moves 12 bytes from the frame base into fields 0xB0 to 0xBB. The left/right pair works
        // whatever the alignment of either address.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x8u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 0xB7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 0xB0u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0xB8u), (uint)(ctx->GetU64(3)));
        // Register 16 now points at the frame base; the two floats converted below come from
        // offsets 0 and 4.
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        // A nonzero word at field 0x34 is called with register 4 = field 0x40, register 5 = 0,
        // register 6 = frame+0x20 and register 7 = frame+0x22.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x34u))));
        bool _t7 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 0x20);
        if (_t7)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x40u))));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            {
                uint r_t = ctx->GetU32(2);
                ctx->SetU64(31, 0x0017db70uL);
                ctx->SetS32(7, ctx->GetS32(29) + 0x22);
                RuntimeDispatcher.CallIndirect(r_t, ctx, ram);
            }
            ctx->SetFpuBits(0,   (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0u)));
        }
        else
        {
            // Without that callback, both halfwords are zeroed, so the comparison with field 0xC4
            // below sees 0.
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 0x22u), (ushort)(ctx->GetU32(0)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 0x20u), (ushort)(ctx->GetU32(0)));
            ctx->SetFpuBits(0,   (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0u)));
        }
        ctx->SetFpuBits(1,   (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x4u)));
        // CvtWS turns each float into a 32-bit integer: register 5 gets the one from frame+0 and
        // register 6 the one from frame+4.
        ctx->SetFpuBits(2,   (uint)Ps2Float.CvtWS(ref ctx->F[0]));
        ctx->SetS32(5, unchecked((int)(ctx->GetFpuBits(2))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0xBCu))));
        ctx->SetFpuBits(0,   (uint)Ps2Float.CvtWS(ref ctx->F[1]));
        ctx->SetS32(6, unchecked((int)(ctx->GetFpuBits(0))));
        // The cache is left alone only when all three values match: 5 with 0xBC, 6 with 0xC0, and
        // the signed halfword at frame+0x22 with 0xC4. The first mismatch skips the remaining
        // checks. For example, 10.0, 3.0 and 7 against a cache of 10, 3 and 7 leave _unchanged
        // true, and nothing is written.
        bool _t8 = (ctx->GetU64(5) != ctx->GetU64(2));
        // The halfword is reloaded on every path because register 2 doubles as comparison scratch;
        // on any exit, register 2 holds the sign-extended halfword that is stored into 0xC4.
        ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0x22u))));
        bool _unchanged = false;
        if (!_t8)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0xC0u))));
            bool _t9 = (ctx->GetU64(6) != ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0x22u))));
            if (!_t9)
            {
                ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0x22u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0xC4u))));
                bool _t10 = (ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0x22u))));
                _unchanged = _t10;
            }
        }
        if (!_unchanged)
        {
            // On any difference the three new values replace the cache and the word at
            // 0x00490000+0x20C0 is set to 1; this routine only ever sets that word.
            ctx->SetS32(4, 0x00490000);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0xBCu), (uint)(ctx->GetU64(5)));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0xC4u), (uint)(ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0xC0u), (uint)(ctx->GetU64(6)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x20C0u), (uint)(ctx->GetU64(3)));
        }
        // Restore 16, 17 and 31 from the frame and pop it, so the caller sees its saved registers
        // intact.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: FUN_0017dbf0 @ 0x0017dbf0
    public static void sub_0017DBF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017DBF0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -0x60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        // Register 16 holds the object from register 4 for the whole routine.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetU64(31));
        // Zero 12 bytes at frame+0x20, then copy them to frame+0xC and on to frame+0, so both
        // 12-byte blocks start as zeros before either branch fills them.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x28u), (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x24u), (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x20u), (uint)(ctx->GetU64(0)));
        // Field 0xD0, the offset where sub_0017DAA0 stores its 0-or-1 value, chooses the branch
        // below.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0xD0u))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x27);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x20);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x28u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 0x13u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 0xCu));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x14u), (uint)(ctx->GetU64(4)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x13);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0xC);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x14u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 0x7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 0x0u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), (uint)(ctx->GetU64(4)));
        bool _t31 = (ctx->GetU64(2) != ctx->GetU64(0));
        // Register 17 points at the 12-byte scratch area at frame+0x20 in both branches.
        ctx->SetS32(17, ctx->GetS32(29) + 0x20);
        if (_t31)
        {
            // The word at offset 0 of the object points to a table. Its signed halfword at 0x168
            // adjusts the object pointer passed in register 4, and its word at 0x16C is the
            // target, called with register 5 = frame+0x20.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0u))));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x168u))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x16Cu))));
            {
                uint r_t = ctx->GetU32(3);
                ctx->SetU64(31, 0x0017dc64uL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(r_t, ctx, ram);
            }
            // sub_003D9448 then gets frame+0 in register 4, frame+0x20 in register 5 and the float
            // from field 0xCC in FPU register 12.
            ctx->SetFpuBits(12,   (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0xCCu)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0017dc74uL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D9448(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1Cu))));
        }
        else
        {
            // Two floats at fixed addresses each fill all three slots at frame+0x20; the first is
            // copied to frame+0 and the second to frame+0xC. Floats a and b therefore yield blocks
            // (a,a,a) and (b,b,b).
            ctx->SetS32(2, unchecked((int)0x004B0000));
            ctx->SetS32(3, unchecked((int)0x004B0000));
            ctx->SetFpuBits(0,   (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x1A28u)));
            ctx->SetFpuBits(1,   (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x1A2Cu)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x8u), (uint)(ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x4u), (uint)(ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x20u), (uint)(ctx->GetFpuBits(0)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x28u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 0x7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 0x0u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), (uint)(ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x4u), (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x8u), (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x20u), (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x27);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x20);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x28u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 0x13u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 0xCu));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x14u), (uint)(ctx->GetU64(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1Cu))));
        }
        // A nonzero word at field 0x1C goes to sub_00186D88 in register 4, with the object in
        // register 5 and frame+0 in register 6. A zero word makes this routine store the two
        // blocks itself.
        bool _t32 = (ctx->GetU64(4) != ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        if (_t32)
        {
            ctx->SetU64(31, 0x0017dce8uL);
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00186D88(ctx, ram);
            // Register 16 is restored separately in each branch, because the other branch still
            // needs the object pointer for its stores.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        }
        else
        {
            // Frame+0..0xB goes to fields 0x54 to 0x5F and frame+0xC..0x17 to fields 0x60 to 0x6B,
            // each as an unaligned doubleword plus one word.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 0x7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 0x0u));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x8u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(16) + 0x5Bu));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(16) + 0x54u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x5Cu), (uint)(ctx->GetU64(6)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 0x13u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 0xCu));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x14u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 0x67u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 0x60u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x68u), (uint)(ctx->GetU64(5)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        }
        // Restore register 17 and the return address, then pop the frame before returning to the
        // caller.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x30u)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
