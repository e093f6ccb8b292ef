using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00284CF0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped: no frame is reserved, nothing is
        // saved, and OnReturn is not called.
        if (RuntimeDispatcher.CheckEntry(0x28_4CF0u, ctx, ram)) return;
        // The 0x80-byte frame holds three result words at 0x0-0xB, the return address at 0x20, and
        // five 128-bit saves at 0x30-0x7F. Every restore below must use the same offsets as these
        // saves.
        ctx->SetS32(29, (ctx->GetS32(29) - 0x80)); //  (addiu)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40u), ctx->GetVec(19));  //  (sq)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70u), ctx->GetVec(16));  //  (sq)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60u), ctx->GetVec(17));  //  (sq)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50u), ctx->GetVec(18));  //  (sq)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetVec(20));  //  (sq)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x20u), ctx->GetU64(31));  //  (sd)
        // r31 is set before the call so that OnReturn inside the callee resumes at the right
        // address.
        ctx->SetU64(31, 0x284D14u); //  (jal, delay slot below)
        sub_0024DE80(ctx, ram);
        // The result goes into r19 because r19 is saved across calls. It is used again as the
        // first argument to sub_0024E5D8 inside the loop.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); //  0x284d0c: (daddu)
        // A zero result skips all remaining work and goes straight to the epilogue.
        bool sub_28_4cf0_cond = (ctx->GetU64(19) == ctx->GetU64(0)); //  0x284d14: (beql)
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); //  0x284d1c: (daddu)
        if (!sub_28_4cf0_cond)  //  0x284D20 (beql)
        {
            // The three words at sp+0, sp+4 and sp+8 are zeroed before sub_0024E858 receives sp in
            // r5. Afterwards sp+0 and sp+4 are read as the start and end of a range of 4-byte
            // entries.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0u), ctx->GetU32(0));  //  (sw)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x4u), ctx->GetU32(0));  //  (sw)
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0))); //  (daddu)
            ctx->SetU64(31, 0x284D34u); //  (jal, delay slot below)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(0));  //  (sw)
            sub_0024E858(ctx, ram);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x0u))); //  (lw)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
            bool sub_28_4cf0_cond_1 = (ctx->GetU64(18) == ctx->GetU64(2)); //  0x284d44: (beq)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x0u))); //  (lw)
            // Equal start and end means an empty range, so the loop is never entered.
            if (!sub_28_4cf0_cond_1)  //  0x284D48 (beq)
            {
                // r20 holds the 0x510000 base across calls. Each pass loads its argument word from
                // 0x510000 - 0x5954 = 0x50A6AC.
                ctx->SetS32(20, 0x510000);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0u))); //  (lw)
                while (true)
                {
                    // A null entry, or one whose halfword at +0xC is zero, is passed over without
                    // any call.
                    bool sub_28_4cf0_cond_2 = (ctx->GetU64(17) == ctx->GetU64(0)); //  0x284d54: (beq)
                    // r2 must hold the end pointer when the bottom test runs. Calls overwrite r2,
                    // so every path reloads it from sp+4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
                    if (!sub_28_4cf0_cond_2)  //  0x284D58 (beq)
                    {
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 0xCu))); //  (lh)
                        bool sub_28_4cf0_cond_3 = (ctx->GetU64(5) == ctx->GetU64(0)); //  0x284d60: (bne)
                        if (!sub_28_4cf0_cond_3)  //  0x284D64 (bne)
                        {
                            ctx->SetU64(31, 0x284D6Cu); //  (jal, delay slot below)
                            // This load sits in the delay slot, so r4 has to be set before
                            // sub_00251578 runs. r5 still carries the signed halfword from +0xC.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) - 0x5954u))); //  0x284d70: (lw)
                            sub_00251578(ctx, ram);
                            // A zero result, a zero word at +0xC, or a zero word at +0xBC each end
                            // the work for this entry.
                            bool sub_28_4cf0_cond_4 = (ctx->GetU64(2) == ctx->GetU64(0)); //  0x284d80: (beql)
                            if (sub_28_4cf0_cond_4)  //  0x284D84 (beql)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xCu))); //  (lw)
                                bool sub_28_4cf0_cond_5 = (ctx->GetU64(2) == ctx->GetU64(0)); //  0x284d90: (beql)
                                if (sub_28_4cf0_cond_5)  //  0x284D94 (beql)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
                                }
                                else
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xBCu))); //  (lw)
                                    bool sub_28_4cf0_cond_6 = (ctx->GetU64(6) == ctx->GetU64(0)); //  0x284da8: (beql)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
                                    if (!sub_28_4cf0_cond_6)  //  0x284DAC (beql)
                                    {
                                        // The indirect call target comes from a table reached
                                        // through +0x330. It holds a signed 16-bit adjustment at
                                        // +0x138 and the target at +0x13C.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0x330u))); //  (lw)
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x10u))); //  (lw)
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x138u))); //  (lh)
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x13Cu))); //  (lw)
                                        // The target is captured before the delay-slot add. That
                                        // add only writes r4, which becomes the adjusted object
                                        // pointer.
                                        uint sub_28_4cf0_temp_2 = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x284DA4u); //  (jal, delay slot below)
                                        // The adjustment is signed. For example, r6 = 0x00100000
                                        // with a halfword of -8 gives r4 = 0x000FFFF8.
                                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); //  (addu)
                                        RuntimeDispatcher.CallIndirect(sub_28_4cf0_temp_2, ctx, ram);
                                        // The indirect call's result is kept in r16 so it survives
                                        // the call to sub_0024E5D8.
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); //  0x284dc4: (daddu)
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x14u))); //  (lw)
                                        // Only when the word at +0x14 still equals the current
                                        // entry is sub_0024E5D8 called and the link cleared.
                                        // Otherwise the entry is left alone.
                                        bool sub_28_4cf0_cond_7 = (ctx->GetU64(2) == ctx->GetU64(17)); //  0x284dd0: (beql)
                                        if (!sub_28_4cf0_cond_7)  //  0x284DD4 (beql)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
                                        }
                                        else
                                        {
                                            // Here r2 equals r17, so r5 is the signed halfword at
                                            // offset 0 of the current entry. r6 = 1 is the third
                                            // argument.
                                            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x0u))); //  (lh)
                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); //  0x284dec: (daddu)
                                            ctx->SetU64(31, 0x284DC4u); //  (jal, delay slot below)
                                            ctx->SetS32(6, (1)); //  (addiu)
                                            sub_0024E5D8(ctx, ram);
                                            // The link at +0x14 is cleared only after sub_0024E5D8
                                            // returns.
                                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x14u), ctx->GetU32(0));  //  (sw)
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
                                        }
                                    }
                                }
                            }
                        }
                    }
                    {  //  0x284DE8 (delay slot hoisted)
                        // The entry pointer advances before the end test, so the test compares the
                        // next address. Only exact equality stops the loop, so the end must be the
                        // start plus a multiple of 4.
                        ctx->SetS32(18, (ctx->GetS32(18) + 0x4)); //  (addiu)
                    }
                    if (ctx->GetU64(18) == ctx->GetU64(2)) //  0x284DE0 (beq)
                    {
                        break;
                    }
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0u))); //  (lw)
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x0u))); //  (lw)
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u))); //  (lw)
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5))? 1ul : 0ul); //  (sltu)
            bool sub_28_4cf0_cond_8 = (ctx->GetU64(2) == ctx->GetU64(0)); //  0x284e14: (beq)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //  0x284e1c: (daddu)
            if (!sub_28_4cf0_cond_8)  //  0x284E20 (beq)
            {
                ctx->SetS32(3, (ctx->GetS32(3) + 0x4)); //  (addiu)
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5))? 1ul : 0ul); //  (sltu)
                    if (ctx->GetU64(2) == ctx->GetU64(0)) //  0x284E28 (bne)
                    {
                        break;
                    }
                    ctx->SetS32(3, (ctx->GetS32(3) + 0x4)); //  (addiu)
                }
            }
            // sub_003C0540 is called only when the start word at sp+0 is nonzero, and that word is
            // its first argument.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x0u))); //  (lw)
            bool sub_28_4cf0_cond_9 = (ctx->GetU64(4) == ctx->GetU64(0)); //  0x284e2c: (beq)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70u))); //  (lq)
            if (!sub_28_4cf0_cond_9)  //  0x284E30 (beq)
            {
                ctx->SetU64(31, 0x284E1Cu); //  (jal, delay slot below)
                sub_003C0540(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70u))); //  (lq)
        {  //  0x284E38 (delay slot hoisted)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60u))); //  (lq)
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50u))); //  (lq)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40u))); //  (lq)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30u))); //  (lq)
        // r31 is saved and restored as 64 bits, while r16-r20 use full 128-bit slots.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x20u))); //  (ld)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x80)); //  (addiu)
        // Control returns through the restored r31, after the stack pointer is back to its value
        // on entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00284E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x28_4E40u, ctx, ram)) return;
        // The 0xB0-byte frame holds a 16-bit record at 0x0-0xF and two 8-byte copies at 0x10 and
        // 0x20. The return address is at 0x30, and seven 128-bit saves sit at 0x40-0xAF.
        ctx->SetS32(29, (ctx->GetS32(29) - 0xB0)); //  0x00284e4c (addiu)
        ctx->SetS32(2, 3); //  0x00284e7c (addiu)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xA0u), ctx->GetVec(16));  //  (sq)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40u), ctx->GetVec(22));  //  (sq)
        // The arguments move into saved registers so they survive the calls: r4 to r16 (object),
        // r5 to r22, r6 to r20, r7 to r21 and r8 to r19.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); //  0x00284e70: (daddu)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x90u), ctx->GetVec(17));  //  (sq)
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0)); //  0x00284e6c: (daddu)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x80u), ctx->GetVec(18));  //  (sq)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70u), ctx->GetVec(19));  //  (sq)
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //  0x00284e8c: (daddu)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60u), ctx->GetVec(20));  //  (sq)
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0)); //  0x00284e54: (daddu)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50u), ctx->GetVec(21));  //  (sq)
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0)); //  0x00284e94: (daddu)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetU64(31));  //  (sd)
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0)); //  0x00284e9c: (daddu)
        // r2 = 3 was loaded earlier only to be stored here at +0x104.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x104u), ctx->GetU32(2));  //  (sw)
        ctx->SetU64(31, 0x284E8Cu); //  (jal, delay slot below)
        // r17 = object + 0x13C becomes the first argument for the sub_00261738 call after the
        // lookup. It is set in the delay slot so that it survives sub_00293598.
        ctx->SetS32(17, (ctx->GetS32(16) + 0x13C)); //  (addiu)
        sub_00293598(ctx, ram);
        ctx->SetS32(2, 0x510000); //  0x00284ec4: (lui)
        ctx->SetS32(4, 1); //  0x00284ecc: (addiu)
        // r18 = 0x514D30 stays the same first argument for both sub_0034A810 lookups.
        ctx->SetS32(18, (ctx->GetS32(2) + 0x4D30)); //  0x00284ecc: (addiu)
        ctx->SetS32(3, 2); //  0x00284ed0: (addiu)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x114u), ctx->GetU32(4));  //  (sw)
        ctx->SetS32(5, 0x4C0000); //  0x00284ed8: (lui)
        ctx->SetS32(5, (ctx->GetS32(5) + 0x5DD8)); //  0x00284ed8: (addiu)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x108u), ctx->GetU32(3));  //  (sw)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //  0x00284ef0: (daddu)
        ctx->SetU64(31, 0x284EB8u); //  (jal, delay slot below)
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); //  0x00284eec: (daddu)
        sub_0034A810(ctx, ram);
        bool sub_28_4e40_cond = (ctx->GetU64(2) == ctx->GetU64(0)); //  0x00284ef4: (beq)
        // r5 defaults to 0, so a null lookup result passes 0 to sub_00261738 instead of reading
        // through it.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //  0x00284efc: (daddu)
        if (!sub_28_4e40_cond)  //  0x00284F00 (beq)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x0u))); //  (lw)
        }
        ctx->SetU64(31, 0x284ECCu); //  (jal, delay slot below)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  0x00284f00: (daddu)
        sub_00261738(ctx, ram);
        ctx->SetS32(17, (ctx->GetS32(16) + 0x140)); //  0x00284f14: (addiu)
        ctx->SetS32(5, 0x4C0000); //  0x00284f10: (lui)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //  0x00284f18: (daddu)
        ctx->SetS32(5, (ctx->GetS32(5) + 0x5DE0)); //  0x00284f20: (addiu)
        ctx->SetU64(31, 0x284EE4u); //  (jal, delay slot below)
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); //  0x00284f1c: (daddu)
        sub_0034A810(ctx, ram);
        bool sub_28_4e40_cond_1 = (ctx->GetU64(2) == ctx->GetU64(0)); //  0x00284f24: (beq)
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //  0x00284f2c: (daddu)
        if (!sub_28_4e40_cond_1)  //  0x00284F30 (beq)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x0u))); //  (lw)
        }
        ctx->SetU64(31, 0x284EF8u); //  (jal, delay slot below)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  0x00284f30: (daddu)
        sub_00261738(ctx, ram);
        // The fifth argument (r8) is stored at +0x10C.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x10Cu), ctx->GetU32(19));  //  (sw)
        // The third argument goes to the field at +0x134, and the fourth argument goes to +0x138.
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); //  0x00284f44: (daddu)
        ctx->SetU64(31, 0x284F08u); //  (jal, delay slot below)
        ctx->SetS32(4, (ctx->GetS32(16) + 0x134)); //  (addiu)
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); //  0x00284f54: (daddu)
        ctx->SetU64(31, 0x284F14u); //  (jal, delay slot below)
        ctx->SetS32(4, (ctx->GetS32(16) + 0x138)); //  (addiu)
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 0x4C0000); //  0x00284f64: (lui)
        ctx->SetS32(3, 0x290000); //  0x00284f6c: (lui)
        ctx->SetS32(7, (ctx->GetS32(2) + 0x5DE8)); //  0x00284f6c: (addiu)
        // Each ldl/ldr pair reads one 64-bit doubleword regardless of alignment. The left access
        // uses address+7 and the right uses address+0, and the sdl/sdr pairs store the same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(7) + 0x7u));  //  0x00284f78: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(7) + 0x0u));  //  0x00284f7c: (ldr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 0x17u));  //  0x00284f68: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 0x10u));  //  0x00284f60: (sdr)
        ctx->SetS32(19, (ctx->GetS32(29) + 0x10)); //  (addiu)
        {  //  0x00284F48 (delay slot hoisted)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x128u), ctx->GetU32(0));  //  (sw)
        }
        ctx->SetS32(17, (ctx->GetS32(3) + 0x3600)); //  0x00284f58: (addiu)
        // A null object skips sub_00463750. Only sp+0 is zeroed, and the record still gets the
        // object at +8 and r17 at +0xC.
        bool sub_28_4e40_cond_2 = (ctx->GetU64(16) == ctx->GetU64(0)); //  0x00284f4c: (beq)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(16));  //  (sw)
        if (!sub_28_4e40_cond_2)  //  0x00284F50 (beq)
        {
            // The arguments are sp, the 8-byte copy at sp+0x10, and the count 8.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //  0x00284f60: (daddu)
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); //  0x00284f7c: (daddu)
            ctx->SetU64(31, 0x284F54u); //  (jal, delay slot below)
            ctx->SetS32(6, (8)); //  (addiu)
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xCu), ctx->GetU32(17));  //  (sw)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0u), ctx->GetU32(0));  //  (sw)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xCu), ctx->GetU32(17));  //  (sw)
        }
        ctx->SetS32(2, 0x290000); //  0x00284fa0: (lui)
        ctx->SetS32(3, 0x4C0000); //  0x00284fa8: (lui)
        ctx->SetS32(17, (ctx->GetS32(2) + 0x2B30)); //  0x00284fa8: (addiu)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 0x7u));  //  0x00284fb4: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 0x0u));  //  0x00284fb8: (ldr)
        // Two doublewords move the 16-byte record from sp into the object at 0x164-0x173.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 0xFu));  //  0x00284fa4: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 0x8u));  //  0x00284fac: (ldr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(16) + 0x16Bu));  //  0x00284f9c: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(16) + 0x164u));  //  0x00284f94: (sdr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 0x173u));  //  0x00284fcc: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 0x16Cu));  //  0x00284fc4: (sdr)
        // r5 is set here and not in the branch, because the callee's source is the copy at
        // sp+0x20.
        ctx->SetS32(5, (ctx->GetS32(29) + 0x20)); //  (addiu)
        ctx->SetS32(6, (ctx->GetS32(3) + 0x5DF0)); //  0x00284fc8: (addiu)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(6) + 0x7u));  //  0x00284fd4: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(6) + 0x0u));  //  0x00284fd0: (ldr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 0x27u));  //  0x00284fbc: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 0x20u));  //  0x00284fc0: (sdr)
        bool sub_28_4e40_cond_3 = (ctx->GetU64(16) == ctx->GetU64(0)); //  0x00284fe0: (beq)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(16));  //  (sw)
        if (!sub_28_4e40_cond_3)  //  0x00284FE4 (beq)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //  0x00284ff4: (daddu)
            ctx->SetU64(31, 0x284FBCu); //  (jal, delay slot below)
            ctx->SetS32(6, (8)); //  (addiu)
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xCu), ctx->GetU32(17));  //  (sw)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0u), ctx->GetU32(0));  //  (sw)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xCu), ctx->GetU32(17));  //  (sw)
        }
        ctx->SetS32(2, 0x190000); //  0x00285030: (lui)
        ctx->SetS32(4, 0x4C0000); //  0x00285038: (lui)
        ctx->SetS32(18, (ctx->GetS32(2) + 0x7E40)); //  0x00285038: (addiu)
        // The second record fills 0x174-0x183, and its last word is 0x290000 + 0x2B30 = 0x292B30.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 0x7u));  //  0x00285044: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 0x0u));  //  0x00285048: (ldr)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 0xFu));  //  0x00285034: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 0x8u));  //  0x0028503c: (ldr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(16) + 0x17Bu));  //  0x0028502c: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(16) + 0x174u));  //  0x00285024: (sdr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(16) + 0x183u));  //  0x0028505c: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(16) + 0x17Cu));  //  0x00285054: (sdr)
        // The third record's owner word is object + 0x108, not the object itself. That same
        // pointer is the argument to sub_002BB5B8.
        ctx->SetS32(3, (ctx->GetS32(16) + 0x108)); //  (addiu)
        ctx->SetS32(5, (ctx->GetS32(4) + 0x5DF8)); //  0x00285058: (addiu)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(5) + 0x7u));  //  0x00285064: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(5) + 0x0u));  //  0x00285060: (ldr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 0x17u));  //  0x0028504c: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 0x10u));  //  0x00285050: (sdr)
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0)); //  0x00285068: (daddu)
        bool sub_28_4e40_cond_4 = (ctx->GetU64(17) == ctx->GetU64(0)); //  0x0028506c: (beq)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(3));  //  (sw)
        if (!sub_28_4e40_cond_4)  //  0x00285070 (beq)
        {
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); //  0x00285084: (daddu)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //  0x0028507c: (daddu)
            ctx->SetU64(31, 0x28502Cu); //  (jal, delay slot below)
            ctx->SetS32(6, (8)); //  (addiu)
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xCu), ctx->GetU32(18));  //  (sw)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0u), ctx->GetU32(0));  //  (sw)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xCu), ctx->GetU32(18));  //  (sw)
        }
        ctx->SetS32(2, 1); //  0x002850b0: (addiu)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  0x002850a0: (daddu)
        // The third record fills 0x184-0x193, and its last word is 0x190000 + 0x7E40 = 0x197E40.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 0x7u));  //  0x002850ac: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 0x0u));  //  0x002850b0: (ldr)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 0xFu));  //  0x002850b4: (ldl)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 0x8u));  //  0x002850bc: (ldr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(16) + 0x18Bu));  //  0x002850ac: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(16) + 0x184u));  //  0x002850b4: (sdr)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(16) + 0x193u));  //  0x0028509c: (sdl)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(16) + 0x18Cu));  //  0x0028509c: (sdr)
        // The second argument (r22) is stored at +0x19C.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x19Cu), ctx->GetU32(22));  //  (sw)
        ctx->SetU64(31, 0x285070u); //  (jal, delay slot below)
        // +0x124 is set to 1 before sub_002BB5B8 runs, because this store sits in the call's delay
        // slot.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x124u), ctx->GetU32(2));  //  (sw)
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xA0u))); //  (lq)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x90u))); //  (lq)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x80u))); //  (lq)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70u))); //  (lq)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60u))); //  (lq)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50u))); //  (lq)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40u))); //  (lq)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x30u))); //  (ld)
        ctx->SetS32(29, (ctx->GetS32(29) + 0xB0)); //  (addiu)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
