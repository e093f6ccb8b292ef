/*
 * Runs one guest routine against the register file in ctx and the guest memory in ram. It saves
 * the preserved registers in a 112-byte guest stack frame, then takes one of two paths depending
 * on whether the low 16 bits of the third argument are zero. The object passed in register 4 is
 * kept in register 16 throughout, and the sub-object at *(obj+148)+924 is the first argument to
 * most calls. Every path ends by writing a 0/1 flag at *(obj+148)+1028, then restores the frame
 * and leaves 1 or 2 in register 2 before handing the return address to RuntimeDispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0010CA28(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry address, the function returns
        // before any register or stack word changes.
        if (RuntimeDispatcher.CheckEntry(0x0010CA28, ctx, ram)) return;
        // The frame holds five 128-bit registers at offsets 32 to 96, the return address at 16 and
        // a word-sized out-slot at 0; the add of 112 at the end must match this.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Shifting left by 16 keeps only the low 16 bits of the third argument, so the test below
        // sees just those bits: 0x00010000 becomes zero and takes the first path.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Register 16 keeps the first argument and register 19 the fourth; both survive every call
        // below because they are preserved registers restored from the frame.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The condition is captured before the zero store at sp+0, so that store runs on both
        // paths; the slot is later passed as an out-pointer and read back before sub_00120F60.
        bool branchCond = !(ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        if (!branchCond)
        {
            // On the first path, sub_003ED7E8 gets the sub-object and 1; a nonzero result leads to
            // an indirect call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x0010CA68);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003ED7E8(ctx, ram);
            bool branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond1)
            {
                // The target comes from a table whose address is the object's first word: the
                // signed halfword at +272 is added to the object to form the first argument, and
                // the word at +276 is the function address.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276));
                uint __targetAddr1 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0010CA84);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__targetAddr1, ctx, ram);
            }
            // Computes the flag written at offset 1028: it starts at 1 and becomes 0 if the index
            // at +8 is negative or base(+76)+index*208 is zero. Example: index 3 with base 0x1000
            // gives 0x1270, so 1 is stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            ctx->SetS32(6, 1);
            ctx->SetS32(3, ctx->GetS32(2) + 924);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool branchCond2 = ctx->GetS64(5) < ctx->GetS64(0);
            // Register 4 takes the *(obj+148) pointer before register 2 is overwritten, so the
            // flag lands at that pointer plus 1028.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!branchCond2)
            {
                ctx->SetS32(2, 208);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                {
                    // The full 64-bit product fills LO and HI with the sign-extended low and high
                    // halves, as the guest multiply does; register 2 keeps the low 32 bits.
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)(product & 0xFFFFFFFFL));
                    ctx->HI = unchecked((ulong)(int)(product >> 32));
                    ctx->SetS32(2, unchecked((int)product));
                }
                
                // This condition is always true, so the jump skips the zeroing line, which runs
                // only for a negative index.
                bool branchCond3 = (1 != 0);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                if (branchCond3)
                {
                    goto L_0010C94C;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L_0010C94C:
            if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(0)); }
            // This path always returns 1.
            ctx->SetS32(2, 1);
            bool branchTaken = (1 != 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028, ctx->GetU32(6));
            if (branchTaken)
            {
                goto L_0010CA0C;
            }
        }
        // On the second path, sub_003F3B20 is called with the sub-object and 0x20000; a zero
        // result goes straight to the final flag block, which returns 1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        ctx->SetS32(5, 131072);
        ctx->SetU64(31, 0x0010CAD4);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F3B20(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The final flag block expects *(obj+148) in register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        }
        else
        {
            // Same table-call pattern as the first path, with the offset at +488 and the function
            // address at +492.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492));
            uint __targetAddr2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0010CAF0);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__targetAddr2, ctx, ram);
            // The indirect call's result becomes the second argument to sub_001C0238, after the
            // word at obj+144, followed by the saved fourth argument and the frame's out-slot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010CB04);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001C0238(ctx, ram);
            // A zero byte at obj+1638 selects the branch that inspects the word at the
            // fourth-argument address; any nonzero byte goes to sub_0010A7B0 instead.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638));
            bool branchCond4 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!branchCond4)
            {
                // Register 7 records the outcome. It stays 1 unless the outer word, the inner word
                // it points to, and a zero result from sub_00412A80 all hold, and only then does
                // it become 2.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                bool branchCond5 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(7, 1);
                if (!branchCond5)
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    bool branchCond6 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(2, 5767168);
                    if (!branchCond6)
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // Register 20 holds the constant 5767168 + 21856 so it survives the call
                        // and can be reused as the first argument of sub_004128A0.
                        ctx->SetS32(20, ctx->GetS32(2) + 21856);
                        ctx->SetU64(31, 0x0010CB38);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00412A80(ctx, ram);
                        bool branchCond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(7, 1);
                        if (!branchCond7)
                        {
                            // On success, the inner word is stored at obj+184, sub_0010B6F8 gets
                            // the object and the outer pointer, sub_004128A0 gets the constant and
                            // the inner word, and the counter at obj+192 is incremented.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(17));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0010CB50);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0010B6F8(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0010CB5C);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_004128A0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                            ctx->SetS32(7, 2);
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(3));
                        }
                    }
                }
                ctx->SetS32(2, 1);
                // Outcome 1 continues to the setup at L_0010C8B8; outcome 2 writes the flag and
                // returns 2 from register 7.
                bool branchCond8 = ctx->GetU64(7) == ctx->GetU64(2);
                ctx->SetS32(6, 1);
                if (branchCond8)
                {
                    goto L_0010C8B8;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                ctx->SetS32(3, ctx->GetS32(2) + 924);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool branchCond9 = ctx->GetS64(5) < ctx->GetS64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!branchCond9)
                {
                    ctx->SetS32(2, 208);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    {
                        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)(product & 0xFFFFFFFFL));
                        ctx->HI = unchecked((ulong)(int)(product >> 32));
                        ctx->SetS32(2, unchecked((int)product));
                    }
                    
                    bool branchCond10 = (1 != 0);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    if (branchCond10)
                    {
                        goto L_0010C7FC;
                    }
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                L_0010C7FC:
                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(0)); }
                ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                bool branchTaken1 = (1 != 0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028, ctx->GetU32(6));
                if (branchTaken1)
                {
                    goto L_0010CA0C;
                }
            }
            // Register 4 still holds the object here, and sub_0010A7B0's result is stored through
            // the fourth-argument pointer, replacing the word that L_0010C8B8 reads.
            ctx->SetU64(31, 0x0010CBBC);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0010A7B0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            ctx->SetS32(3, 1048576);
            // If bit 0x100000 of the flags word at obj+1708 is set, the code writes the flag and
            // returns 2; if it is clear, it falls through to the setup.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool branchCond11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!branchCond11)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                ctx->SetS32(3, ctx->GetS32(2) + 924);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool branchCond12 = ctx->GetS64(5) < ctx->GetS64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!branchCond12)
                {
                    ctx->SetS32(2, 208);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    {
                        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)(product & 0xFFFFFFFFL));
                        ctx->HI = unchecked((ulong)(int)(product >> 32));
                        ctx->SetS32(2, unchecked((int)product));
                    }
                    
                    bool branchCond13 = (1 != 0);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    if (branchCond13)
                    {
                        goto L_0010C908;
                    }
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                L_0010C908:
                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(0)); }
                ctx->SetS32(2, 2);
                bool branchTaken2 = (1 != 0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028, ctx->GetU32(6));
                if (branchTaken2)
                {
                    goto L_0010CA0C;
                }
            }
            L_0010C8B8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
            ctx->SetS32(3, 65536);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(5, 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384, ctx->GetU32(4));
            ctx->SetS32(7, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // -1082130432 is 0xBF800000, the single-precision bits of -1.0. It goes in FPU
            // register 12 for sub_003F19B0, along with 1, the word that the stored pointer points
            // to, -1 and 0.
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            ctx->SetU64(31, 0x0010CC58);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_003F19B0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // The out-slot filled earlier becomes the third argument to sub_00120F60, after the
            // object and the result of sub_003F19B0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010CC6C);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
            // Register 17 is preserved across sub_00120F60, so this null check still sees the
            // result of sub_003F19B0.
            bool branchCond14 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!branchCond14)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                // FPU register 12 receives obj+424's raw bits unconverted and is passed with the
                // result to sub_00403F40.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
                ctx->SetU64(31, 0x0010CC84);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403F40(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140));
                // The comparison constant is built in two steps, upper half then the lower 16 bits
                // OR'd in. If the word at +8 of the pointer at result+140 differs from it, byte 17
                // of the result is cleared.
                ctx->SetS32(2, -1101266944);
                ctx->SetU64(2, ctx->GetU64(2) | 0x000096F1UL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 17, (byte)ctx->GetU32(0));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        }
        // This flag block is shared by the fall-through paths, which all return 1; register 2 must
        // hold *(obj+148) on entry.
        ctx->SetS32(6, 1);
        ctx->SetS32(3, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool branchCond15 = ctx->GetS64(5) < ctx->GetS64(0);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!branchCond15)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
            {
                long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)(product & 0xFFFFFFFFL));
                ctx->HI = unchecked((ulong)(int)(product >> 32));
                ctx->SetS32(2, unchecked((int)product));
            }
            
            bool branchCond16 = (1 != 0);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            if (branchCond16)
            {
                goto L_0010C9F0;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_0010C9F0:
        if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(0)); }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028, ctx->GetU32(6));
        ctx->SetS32(2, 1);
        L_0010CA0C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
