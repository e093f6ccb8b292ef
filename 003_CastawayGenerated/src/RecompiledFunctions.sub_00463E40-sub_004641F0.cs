/*
 * Each routine carries out one guest procedure on an emulated register file and byte-addressed
 * memory. Arguments arrive in registers 4 to 6, and results leave in register 2 or FPU register 0.
 * Register 29 serves as the stack pointer for frames that save registers 16 to 21 and 31. Every
 * routine first asks RuntimeDispatcher.CheckEntry whether to run, and every exit passes register
 * 31 to RuntimeDispatcher.OnReturn, so each direct call is preceded by loading register 31 with
 * the address that follows it. Objects are reached through pointers held in registers, with fields
 * at fixed byte offsets, and floats move between memory and the FPU as raw 32-bit patterns worked
 * on through Ps2Float.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Clears two fields of the object in register 4 and calls sub_00411190, then makes an indirect
    /// call through a table reached from that call's result. A nonzero indirect result leads to
    /// sub_00479FD0, and a result of exactly 1 from that call copies object bytes from offset 55 to
    /// offset 61.
    /// </summary>
    public static unsafe void sub_00463E40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the epilogue, so no
        // frame is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x00463E40, ctx, ram)) return;
        
        // Reserves a 48-byte frame with register 31 at offset 0, register 17 at 16 and register 16
        // at 32; the epilogue reloads them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The two halves of a constant bit pattern are assembled in register 1 and moved unchanged
        // into FPU register 0, which is later stored as the field at offset 24.
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, ctx->GetU64(1) | 3670UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // Register 2 holds a fixed base for the read at +1664; the later read at +520 uses
        // register 2 as left by sub_00411190.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Adding register 0 copies register 4, the object pointer, into register 16 so it survives
        // the calls; register 0 also supplies the zero stored at offsets 56 and 28.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 56), (byte)ctx->GetU32(0));
        // sub_00411190 receives the zero-extended byte at object offset 52 and the word at offset
        // 1664 from the base.
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1664))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(0));
        // The address after the call goes into register 31, the register these routines hand to
        // OnReturn on exit.
        ctx->SetU64(31, 0x00463E7C);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetFpuBits(0));
        sub_00411190(ctx, ram);
        // The value in register 2 is treated as a pointer: its word at +520 gives a table, from
        // which a signed 16-bit adjustment at +24 and a target address at +28 are read.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 520))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
        uint fp = ctx->GetU32(5);
        ctx->SetU64(31, 0x00463E90);
        // The adjustment is added to the register 2 pointer to form the first argument; for a
        // pointer P and an adjustment of -8 the call receives P-8.
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fp, ctx, ram);
        // A zero result from the indirect call skips all remaining work and goes straight to the
        // epilogue.
        bool cc = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 17 points at object offset 55, the address passed to sub_00479FD0 and the
        // source of the copy below.
        ctx->SetS32(17, ctx->GetS32(16) + 55);
        if (!cc)
        {
            // sub_00479FD0 receives the bytes at offsets 52 and 53 plus the address of offset 55.
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 53)));
            ctx->SetU64(31, 0x00463EA8);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00479FD0(ctx, ram);
            ctx->SetS32(3, 1);
            // Only a result of exactly 1 from sub_00479FD0 leads to the copy; any other value ends
            // the routine.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                // The destination is object offset 61. The OR of both addresses, combined with 6
                // and masked to the low two bits, picks the loop: zero takes the word loop,
                // anything else the byte loop.
                ctx->SetS32(4, ctx->GetS32(16) + 61);
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));
                ctx->SetU64(2, ctx->GetU64(2) | 6UL);
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                bool v2 = ctx->GetU64(2) != ctx->GetU64(0);
                // 6 is the byte loop's count; the word loop resets register 3 to its own count
                // before starting.
                ctx->SetS32(3, 6);
                if (!v2)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, 1);
                    while (true)
                    {
                        // Each pass moves one 32-bit word and advances both pointers by 4;
                        // register 3 counts down to zero, so a start of 1 gives one pass.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                        bool v1 = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        if (!v1) break;
                    }
                }
                else
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    while (true)
                    {
                        // Each pass moves one byte; starting register 3 at 6 copies offsets 55
                        // through 60 to 61 through 66.
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6))));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                        bool v3 = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        if (!v3) break;
                    }
                }
            }
        }
        
        // The epilogue restores registers 16, 17 and 31, releases the 48 bytes and returns to the
        // address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 after calling sub_00418668 with the address of a 68-byte entry
    /// inside the object, otherwise 0. The call needs a nonzero first word, an index byte below 2,
    /// a zero result from sub_00349648 and a nonzero word at entry offset +56.
    /// </summary>
    public static unsafe void sub_00463F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463F30, ctx, ram)) return;
        
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero first word skips every check, and register 2 ends as 0.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
        bool v2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Only the low byte of register 5 is kept as the index, giving 0 to 255 before the below-2
        // test.
        ctx->SetU64(16, ctx->GetU64(5) & 255UL);
        bool v5 = false;
        if (!v2)
        {
            // The unsigned less-than result is flipped, so indices 2 and above give nonzero here
            // and fall through to return 0.
            ctx->SetU64(2, ctx->GetU64(16) < 2UL ? 1UL : 0UL);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            bool v1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!v1)
            {
                ctx->SetU64(31, 0x00463F68);
                // sub_00349648 gets the unchanged object pointer and the masked index; a nonzero
                // result also ends in a return of 0.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00349648(ctx, ram);
                bool v3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!v3)
                {
                    // The index times 68 is a full signed product that fills LO and HI; only the
                    // low 32 bits form the offset. For index 1 the flag word is read at object
                    // offset 68+56 = 124.
                    ctx->SetS32(2, 68);
                    long result4 = (long)ctx->GetS32(16) * ctx->GetS32(2);
                    ctx->LO = (ulong)(int)result4;
                    ctx->HI = (ulong)(int)(result4 >> 32);
                    ctx->SetS32(3, (int)result4);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56))));
                }
                v5 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, 68);
            }
        }
        
        if (v5)
        {
            // The first argument is the fixed address 5832704 plus 19960, and the second is the
            // entry address, which for index 1 is the object plus 68+8 = 76.
            ctx->SetS32(4, 5832704);
            long result1 = (long)ctx->GetS32(16) * ctx->GetS32(5);
            ctx->LO = (ulong)(int)result1;
            ctx->HI = (ulong)(int)(result1 >> 32);
            ctx->SetS32(5, (int)result1);
            ctx->SetS32(4, ctx->GetS32(4) + 19960);
            ctx->SetS32(5, ctx->GetS32(5) + 8);
            ctx->SetU64(31, 0x00463FA8);
            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
            sub_00418668(ctx, ram);
            // Register 2 is set to 1 after the call, replacing whatever sub_00418668 left there.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 228 of the object in register 4 and calls sub_0045BEF8 with both
    /// registers, but only when the new value differs from the stored one.
    /// </summary>
    public static unsafe void sub_00463FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463FC0, ctx, ram)) return;
        
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 228))));
        // The comparison covers all 64 bits of register 5 against the sign-extended stored word.
        bool cc = ctx->GetU64(5) == ctx->GetU64(2);
        // Register 31 is reloaded before the branch so the unchanged path can return at once; the
        // call path overwrites it and reloads it afterward.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!cc)
        {
            ctx->SetU64(31, 0x00463FDC);
            // The new value is written before sub_0045BEF8 runs, so the callee sees the updated
            // field.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 228), ctx->GetU32(5));
            sub_0045BEF8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills an object from the three-float vectors at registers 5 and 6. It copies both, keeps a
    /// second copy of the register 6 vector, stores their difference, and derives three
    /// per-component values from that difference.
    /// </summary>
    public static unsafe void sub_00463FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00463FE8, ctx, ram)) return;
        
        // The 112-byte frame holds registers 16 to 19 as 128-bit values, FPU registers 20 and 21,
        // register 31, and a scratch vector at offsets 0 to 11.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // Register 16 walks the difference vector at offset 24, and register 19 points at offset
        // 36, where the derived values go; register 18 is the loop counter.
        ctx->SetS32(16, ctx->GetS32(17) + 24);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetS32(18, 2);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104), ctx->GetFpuBits(21));
        ctx->SetS32(19, ctx->GetS32(17) + 36);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Each 12-byte copy uses the unaligned left/right doubleword pair for the first 8 bytes
        // and a plain word for the last 4. The register 5 vector lands at offsets 0 to 11.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8))));
        // The register 6 vector is copied to offsets 12 to 23 and again, from the source, to
        // offsets 48 to 59.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 19));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 48));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 56), ctx->GetU32(3));
        // FPU 21 receives a constant bit pattern used as the loop's threshold; FPU 20, loaded
        // below, is the constant divided by each component.
        ctx->SetS32(1, 916914176);
        ctx->SetU64(1, ctx->GetU64(1) | 50604UL);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
        // Each difference component is register 6's vector minus register 5's, word by word, so z
        // values of 3 and 5 give 2. The results are stored to the scratch vector in word 0, 4, 8
        // order.
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        // The scratch vector then goes to object offsets 24 to 35 with the same 12-byte copy
        // pattern.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 31));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 24));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(3));
        
        // Runs three times, with register 18 at 2, 1 and 0; the pass that drops it to -1 exits.
        // Each pass hands one difference component to sub_0035D6E8 in FPU 12.
        do
        {
            ctx->SetU64(31, 0x004640C8);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            sub_0035D6E8(ctx, ram);
            // The test reads FPU 0 as left by sub_0035D6E8. When the threshold is below that
            // value, the component is reloaded and FPU 20 is divided by it; otherwise a fixed
            // pattern is used, the same one later written when the word at offset 60 is zero.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
            }
            else
            {
                ctx->SetS32(1, 1176240128);
                ctx->SetU64(1, ctx->GetU64(1) | 16384UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
            }
            
            // Twelve bytes past the component is its matching slot at 36, 40 or 44.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetFpuBits(0));
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            bool cc1 = ctx->GetS64(18) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            if (!cc1) break;
        } while (true);
        // A zero word at offset 60 replaces all three derived values with one constant and writes
        // another constant at offsets 48 and 52.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60))));
        bool v1 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 is restored before the branch because the loop no longer needs it; the other
        // saved registers follow afterward.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        if (!v1)
        {
            ctx->SetS32(1, 1176240128);
            ctx->SetU64(1, ctx->GetU64(1) | 16384UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, -971243520);
            ctx->SetU64(1, ctx->GetU64(1) | 16384UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 52), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 48), ctx->GetFpuBits(1));
        }
        
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the float at offset 8 of the vector in register 5 to offset 0 of the output at
    /// register 4. It then writes offset 4 in one of three ways by comparing against two constants,
    /// the lower in FPU 2 and the upper in FPU 0.
    /// </summary>
    public static unsafe void sub_00464170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00464170, ctx, ram)) return;
        
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
        ctx->SetS32(1, 1075838976);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
        bool v1 = !ctx->Cop1Condition;
        // Offset 4 is first set to zero, the result kept when the value is below neither constant.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(0));
        // A value below the lower constant stores the constant loaded into FPU 0 and returns at
        // once.
        if (!v1)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // Between the bounds, the result is the FPU 1 constant minus twice the distance above
            // the lower bound, with the doubling done by adding the difference to itself. At the
            // lower bound it equals that constant, matching the case below.
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetFpuBits(1));
        }
        
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 as the word at offset 8 of the object in register 4; no frame is needed
    /// since nothing is called.
    /// </summary>
    public static unsafe void sub_004641E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004641E0, ctx, ram)) return;
        
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies FPU 12 into FPU 0 unchanged, the registers sub_00463FE8 uses to pass a component to
    /// sub_0035D6E8 and read its result.
    /// </summary>
    public static unsafe void sub_004641E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004641E8, ctx, ram)) return;
        
        ctx->SetFpuBits(0, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_0045CCF0 with every argument register untouched, saving register 31 in a
    /// 16-byte frame because the call replaces it.
    /// </summary>
    public static unsafe void sub_004641F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004641F0, ctx, ram)) return;
        
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00464200);
        sub_0045CCF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
