/*
 * Emulates one PS2 MIPS routine against the CpuContext register file and the guest RAM buffer.
 * Register 29 serves as the stack pointer, 31 as the return address and 0 as a constant zero.
 * Register 4 holds a structure base, register 5 an index and FPU register 12 a float. When the
 * index is below 9, the routine records it at offset 56, copies two 24-byte entries chosen by the
 * index from two guest tables into the frame, regroups them as four three-float slots and calls
 * sub_00145580. Depending on whether the float is zero, it then copies those slots into the
 * structure and adjusts the float at offset 44.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0164
#pragma warning disable CS0219

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// ctx carries every emulated register and ram is the guest memory; all inputs and effects
        /// pass through these two, and nothing is returned in C# terms.
        /// </summary>
        public static unsafe void sub_001292E0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method exits before touching any register or
            // memory, so the frame set-up and the restore at the end are skipped together and the
            // stack pointer stays balanced.
            if (RuntimeDispatcher.CheckEntry(0x001292E0, ctx, ram)) return;
            // Opens a 176-byte frame by lowering register 29; every frame offset used below, up to
            // the word at 160, falls inside it, and the +176 at the end must stay in step with
            // this value.
            ctx->SetS32( 29, ctx->GetS32(29) + -176);
            // Adding register 0, which reads as zero, makes this a plain copy: register 6 takes
            // the index from register 5 and keeps it through the table lookup.
            ctx->SetU64( 6, ctx->GetU64(5) + ctx->GetU64(0));
            // Register 16 is about to be reused as the structure base, so its full 128-bit
            // contents are spilled first and reloaded at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            // Signed 64-bit test: register 2 becomes 1 for any index below 9, negative values
            // included, and 0 otherwise; e.g. 8 gives 1, 9 gives 0.
            ctx->SetU64( 2, ctx->GetS64(6) < 9L ? 1UL : 0UL);
            // FPU register 20 is spilled because it is overwritten with the float argument just
            // below and reloaded before return.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(20));
            // Register 16 keeps the structure base across the call to sub_00145580, since register
            // 4 is reloaded with another address before that call.
            ctx->SetU64( 16, ctx->GetU64(4) + ctx->GetU64(0));
            // The caller's return address is saved because register 31 is overwritten before the
            // call; the epilogue reads it back from here.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
            // True when the index test failed, in which case all work is skipped and only the
            // epilogue runs.
            bool cond0 = (ctx->GetU64(2) == ctx->GetU64(0));
            // The float argument is parked in FPU register 20 so it survives the call, can be
            // tested against zero afterwards and can be stored at offset 160.
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            if (!cond0) { // bne
                ctx->SetFpuBits( 1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                // Puts the bit pattern of 1.0f into FPU register 0 by moving the integer through
                // register 1.
                ctx->SetS32( 1, 1065353216);
                ctx->SetFpuBits( 0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool cond1 = !ctx->Cop1Condition; // bc1fl
                // Register 2 starts as 0 and is set to 1 only when the value at 44 is below 1.0
                // and the value at 48 is at most 0.0.
                ctx->SetU64( 2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond1){
                    ctx->SetFpuBits( 1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                    ctx->SetFpuBits( 0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition){ // bc1t
                        ctx->SetS32( 2, 1);
                    }
                }
                // Unless both conditions held, offset 48 receives the second float argument from
                // FPU register 13; e.g. 0.5 at 44 with -1.0 at 48 leaves 48 untouched, while 1.5
                // at 44 overwrites it.
                if (ctx->GetU64(2) == ctx->GetU64(0)) { // beq
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetFpuBits(13));
                }
                ctx->SetS32( 5, 24);
                // The old value at offset 56 is read before it is replaced; it goes to offset 60
                // below while 56 takes the current index.
                ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                // Scales the index by the 24-byte entry size using the low 32 bits as signed
                // values, so index 3 gives byte offset 72; LO and HI are filled so the emulated
                // registers match the multiply result.
                long temp2 = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(5));
                ctx->LO = (ulong)(int)(temp2);
                ctx->HI = (ulong)(int)(temp2 >> 32);
                ctx->SetS32( 5, (int)(temp2));
                // Registers 3, 2 and 4 each build a guest address from a fixed high part plus a
                // signed low adjustment; 3 and 2 become the bases of two tables indexed below, and
                // 4 keeps the third address.
                ctx->SetS32( 3, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(2));
                ctx->SetS32( 3, ctx->GetS32(3) + -27336);
                ctx->SetS32( 2, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(6));
                ctx->SetS32( 2, ctx->GetS32(2) + -27120);
                ctx->SetS32( 4, 5308416);
                // Register 3 now points at the chosen entry of the first table and, two lines
                // down, register 5 at the same entry of the second.
                ctx->SetS32( 3, ctx->GetS32(5) + ctx->GetS32(3));
                ctx->SetS32( 4, ctx->GetS32(4) + -22032);
                ctx->SetS32( 5, ctx->GetS32(5) + ctx->GetS32(2));
                // Each LoadDoubleLeft/LoadDoubleRight pair assembles one 64-bit value from an
                // address with no alignment requirement; three pairs copy the first table's
                // 24-byte entry to frame offsets 0 to 23.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
                // Same 24-byte copy for the second table's entry, landing at frame offsets 32 to
                // 55.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 8);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 16);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48);
                // Registers 5 and 6 are pointed at frame offsets 64 and 80, alongside the address
                // in register 4, ahead of the call; the slots from 64 up are filled just below.
                ctx->SetS32( 5, ctx->GetS32(29) + 64);
                ctx->SetS32( 6, ctx->GetS32(29) + 80);
                // Treats each entry as six floats and regroups them into 16-byte slots of three:
                // entry one's floats 0-2 go to 64 and 3-5 to 80, entry two's 0-2 to 96 and 3-5 to
                // 112; the fourth word of each slot is not written.
                ctx->SetFpuBits( 3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                ctx->SetFpuBits( 0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits( 1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetFpuBits( 2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                ctx->SetFpuBits( 4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetFpuBits( 5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetFpuBits( 6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetFpuBits( 7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetFpuBits( 8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                ctx->SetFpuBits( 9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                ctx->SetFpuBits( 10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetFpuBits( 11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(10));
                // Register 31 gets a return address value before the call, as a jump-and-link
                // would set it; the caller's own value is already saved at frame offset 128.
                ctx->SetU64( 31, 1217608UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(11));
                // The code after this reads the slots at 64, 80, 96 and 112 again, so any changes
                // the callee makes there flow into the structure.
                sub_00145580(ctx, ram);
                // FPU register 3 is set to 0.0 from register 0; it is the zero for the test below
                // and for the offset 48 compare in the next block.
                ctx->SetFpuBits( 3, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[3]);
                bool cond3 = ctx->Cop1Condition;
                if (!cond3) { // bc1f
                    // For a nonzero float argument only the value at offset 44 is fetched here; it
                    // feeds the fold logic in the second block.
                    ctx->SetFpuBits( 1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                }else{
                    // Float argument equal to zero: each 12-byte slot moves as an unaligned 8-byte
                    // pair plus one word; slot 64 goes to 100 and on to 20, 96 to 112, 112 to 124,
                    // and 80 to 148 and on to 32.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64);
                    ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 107);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 100);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 107);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 100);
                    ctx->SetS32( 6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 27);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 20);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(6));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
                    ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 119);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 112);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112);
                    ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 131);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 124);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(7));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 87);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 80);
                    ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 155);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 148);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(4));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 155);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 148);
                    ctx->SetS32( 8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 32);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(8));
                    // Offset 44 is cleared to 0.0 in this branch.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetFpuBits(3));
                }
                if (!cond3) {
                    // Register 2 again ends as 1 only when the value at 44 is below 1.0 and the
                    // value at 48 is at most 0.0; FPU register 2 keeps a copy of the value at 44
                    // for the fold below.
                    ctx->SetU64( 2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32( 1, 1065353216);
                    ctx->SetFpuBits( 0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool cond4 = !ctx->Cop1Condition; // bc1fl
                    ctx->SetFpuBits( 2, ctx->GetFpuBits(1));
                    if (!cond4){
                        ctx->SetFpuBits( 0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[3]);
                        if (ctx->Cop1Condition){ // bc1t
                            ctx->SetS32( 2, 1);
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { // beq
                        // If those conditions failed, offset 44 is cleared by storing the zero
                        // bits of register 0, which read as 0.0f.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
                    }else{
                        // Otherwise the value is folded around 0.5, whose bits are loaded here:
                        // values at or below 0.5 are kept and others become 1.0 minus the value,
                        // so 0.3 stays 0.3 and 0.8 becomes 0.2.
                        ctx->SetS32( 1, 1056964608);
                        ctx->SetFpuBits( 0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                        bool cond5 = ctx->Cop1Condition; // bc1tl
                        ctx->SetFpuBits( 1, ctx->GetFpuBits(2));
                        if (!cond5){
                            ctx->SetS32( 1, 1065353216);
                            ctx->SetFpuBits( 0, ctx->GetU32(1));
                            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetFpuBits(1));
                    }
                    // First the 12 bytes at 20 are saved to 88 and those at 32 to 136. The frame
                    // slots then go to 100, 112, 124 and 148 as in the zero branch, but here 20
                    // and 32 keep their earlier contents.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 27);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 20);
                    ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 95);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 88);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 32);
                    ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 143);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 136);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64);
                    ctx->SetS32( 6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 107);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 100);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(6));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
                    ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 119);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 112);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112);
                    ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 131);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 124);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(7));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 87);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 80);
                    ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 155);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 148);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(4));
                    // Stores the float argument at 160 and zeroes the word at 52; neither write
                    // happens when the argument is zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));
                }
            }
            // The epilogue runs on every path past CheckEntry, the skipped-index path included:
            // registers 16, 31 and FPU 20 come back from the frame, the frame is released, and
            // OnReturn receives the restored return address.
            ctx->SetVec( 16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetU64( 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetFpuBits( 20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32( 29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
