/*
 * Runs one routine against the emulated register file in ctx and the memory image in ram, treating
 * register 29 as stack pointer, 31 as return address and 2 as call result. It takes the object in
 * register 5, sets bit 2 of its flags word at offset 52, and returns early when sub_0024D5B8
 * yields zero. Otherwise it runs a chain of checks through helper routines and through code
 * addresses read from memory and run by RuntimeDispatcher, with register 18 carrying the pass or
 * fail outcome. At the end bit 3 of that flags word is cleared, then set again only on a nonzero
 * outcome. Saved registers live in a 192-byte frame and are restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All arguments and results pass through ctx registers, and ram is addressed by the 32-bit
    /// values those registers hold.
    /// </summary>
    public static void sub_0019F548(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, frame setup included, so no
        // register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x0019F548, ctx, ram)) return;
        // Reserves a 192-byte frame below the stack pointer; every frame offset used below lies
        // inside it, and the epilogue adds 192 back.
        ctx->SetS32(29, (ctx->GetS32(29) + (-192)));
        // -9 has every bit set except bit 3 (value 8), so ANDing the flags word with it clears
        // only that bit.
        ctx->SetS32(3, (-9));
        // Registers 16–23 and 30 are saved as full 128-bit values at offsets 48 to 176, because
        // this body reuses them to keep values across the calls below and the epilogue must put
        // them back.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(21));
        // Adding register 0, the zero register of this MIPS-style file, makes each of these a
        // plain copy: 20 keeps the second argument (register 5), 21 the fourth (7), 23 the third
        // (6) and 30 the first (4).
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(22));
        ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(30));
        ctx->SetU64(23, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(16));
        ctx->SetU64(30, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(18));
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(19));
        // The return address is saved as 64 bits at offset 32; the calls below overwrite register
        // 31, so the epilogue needs this copy.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        // Reads the flags word at offset 52 of the register-20 object, clears bit 3, sets bit 2
        // and writes it back before any call. Example: 9 (binary 1001) & -9 gives 1, then | 4
        // gives 5.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 52))));
        // The fifth and sixth arguments (registers 8 and 9) are parked in 32-bit slots at offsets
        // 16 and 20; later steps reread these slots, and the slot at 16 can be zeroed when a check
        // fails.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(8));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(9));
        ctx->SetU64(2, (ctx->GetU64(2) | 4UL));
        // Each call is preceded by loading register 31 with the address that follows it, the value
        // the callee sees as its return address.
        ctx->SetU64(31, 0x0019F5A8);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 52), ctx->GetU32(2));
        sub_0024D720(ctx, ram);
        // The sub_0024D720 result is kept in register 22; its address plus 132 and its field at
        // offset 236 are used further on.
        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0019F5B4);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        sub_0024D5B8(ctx, ram);
        // When register 17 is zero, everything up to the epilogue is skipped, so bit 3 stays clear
        // and bit 2 stays set.
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool bc0 = ctx->GetU64(17) == ctx->GetU64(0);
        // Restores register 16 from its slot before the branch, so the early-exit path also leaves
        // it as on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        if (!bc0)
        {
            // A zero fourth argument skips this check; otherwise register 17 is asked through its
            // table, and a nonzero answer clears register 21, turning off the later steps it
            // guards.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            }
            else
            {
                // Indirect call pattern used throughout: the object's first word points at a table
                // whose entry holds a signed 16-bit adjustment and, 4 bytes later, a code address;
                // the adjustment is added to the object pointer to form the first argument. Here
                // the entry sits at 496/500.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 496))));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 500))));
                uint t3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0019F5DC);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(21, ctx->GetU64(0));
                }
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            }
            // sub_0047C480 is called with the frame base, zero and 8; the frame base is later
            // passed as the fifth argument (register 8) of two indirect calls.
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0019F5F0);
            ctx->SetS32(6, ((int)8));
            sub_0047C480(ctx, ram);
            // The halfword at frame offset 0 becomes 1 only when the third argument was nonzero.
            bool bc4 = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)1));
            if (!bc4)
            {
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 0), (ushort)(ctx->GetU32(2)));
            }
            // The halfword at frame offset 2 becomes 1 only when bit 0 of the signed halfword at
            // offset 54 of the register-20 object is set.
            ctx->SetS32(2, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 54))));
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            bool bc5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)1));
            if (!bc5)
            {
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 2), (ushort)(ctx->GetU32(2)));
            }
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0019F61C);
            // Register 16 gets register 22 plus 132, and it is also stored at frame offset 24 so
            // later steps can reload it after register 16 has been reused.
            ctx->SetS32(16, (ctx->GetS32(22) + 132));
            sub_0024D728(ctx, ram);
            // Register 18 starts at 1 and is the running outcome: each failing check below sets it
            // to zero, and its final value decides bit 3 of the flags word.
            ctx->SetS32(18, ((int)1));
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(16));
            ctx->SetS32(5, ((int)50));
            ctx->SetS32(4, (ctx->GetS32(19) + 132));
            ctx->SetU64(31, 0x0019F638);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00215D90(ctx, ram);
            // The register 2 result of sub_00215868 (base, number) is used as an address whose
            // halfword is tested. Here bit 9 is isolated: 0x0200 >> 9 & 1 gives 1, which fails the
            // outcome.
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0019F644);
            ctx->SetS32(5, ((int)8));
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, ((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ((int)(ctx->GetU32(3) >> 9)));
            ctx->SetU64(3, (ctx->GetU64(3) & 1UL));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // When bit 9 is clear and the third argument is nonzero, the signed halfword found
                // through entry 25 must be below 1: 0 or -2 keep the outcome, 3 clears it.
                bool bc15 = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24))));
                if (!bc15)
                {
                    ctx->SetU64(31, 0x0019F670);
                    ctx->SetS32(5, ((int)25));
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0))));
                    ctx->SetU64(3, (ctx->GetS64(3) < 1L ? 1UL : 0UL));
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
            }
            ctx->SetU64(31, 0x0019F684);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // sub_001DD428 on register 19 yields an index; the unsigned compare with 6 accepts
            // only 0–5, so a negative value reads as huge and takes the else branch, which fails
            // the outcome.
            sub_001DD428(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(3) < 6UL ? 1UL : 0UL));
            bool bc25 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)4915200));
            if (!bc25)
            {
                // The index picks a 4-byte word from a table whose base is the sum built in
                // register 2; index 3, for example, reads at base + 12. That word is a code
                // address that selects which of the six table entries of register 17 is called.
                ctx->SetS32(3, ((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(2, (ctx->GetS32(2) + 19808));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                case 0x0019F6AC:
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 136))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 140))));
                    break;
                case 0x0019F6BC:
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 168))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172))));
                    break;
                case 0x0019F6CC:
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 184))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 188))));
                    break;
                case 0x0019F6DC:
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204))));
                    break;
                case 0x0019F6EC:
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 216))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 220))));
                    break;
                case 0x0019F6FC:
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 232))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 236))));
                    break;
                // Any other code address is handed to JumpIndirect and this method returns at
                // once, without restoring the saved registers or the stack pointer.
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
                }
                // The chosen entry is called on register 17 plus its adjustment; a zero result
                // fails the outcome.
                uint t5 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0019F710);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // The block that follows runs only while the outcome is still nonzero.
            bool bc16 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20))));
            if (!bc16)
            {
                // With a nonzero sixth argument, a word read from a fixed address is stored
                // through that argument and passed, with register 17, to sub_001C3768.
                bool bc17 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 4784128);
                if (!bc17)
                {
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8920))));
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20))));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0019F744);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0), ctx->GetU32(2));
                    sub_001C3768(ctx, ram);
                }
                // With a nonzero fifth argument, register 17's entry at 424/428 is called; its
                // result goes into register 16, and a zero result also zeroes the slot at 16,
                // disabling the later steps that test that slot.
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 424))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 428))));
                    uint tc = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0019F768);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tc, ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))));
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    if (ctx->GetU64(16) == 0UL)
                    {
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(3));
                }
                else
                {
                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                // With neither a result from the 424/428 call nor an enabled register 21, the
                // outcome is forced to 1 and the following block is skipped.
                if (ctx->GetU64(16) == ctx->GetU64(0) && ctx->GetU64(21) == ctx->GetU64(0))
                {
                    ctx->SetS32(18, ((int)1));
                }
                else
                {
                    // If the word at offset 24 of the first argument is still zero, it is set to
                    // register 19 and eight halfwords are copied from register 19 + 114 to the
                    // first argument + 8. The counter starts at 7 and loops while it stays
                    // non-negative after its decrement: values 6 down to -1 give eight copies, 16
                    // bytes.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 24))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(30) + 24), ctx->GetU32(19));
                        ctx->SetS32(4, (ctx->GetS32(30) + 8));
                        ctx->SetS32(3, (ctx->GetS32(19) + 114));
                        ctx->SetS32(5, ((int)7));
                        bool bc1;
                        do
                        {
                            ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0))));
                            ctx->SetS32(5, (ctx->GetS32(5) + (-1)));
                            ctx->SetS32(3, (ctx->GetS32(3) + 2));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)(ctx->GetU32(2)));
                            bc1 = ctx->GetS64(5) >= 0L;
                            ctx->SetS32(4, (ctx->GetS32(4) + 2));
                        } while (bc1);
                    }
                    // With register 21 still set, sub_001DA440 on the word at offset 236 of
                    // register 22 gives an object whose entry at 192/196 is called; a nonzero
                    // result becomes the fourth argument of the next call.
                    if (ctx->GetU64(21) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x0019F7D0);
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 236))));
                        sub_001DA440(ctx, ram);
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
                        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 192))));
                        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 196))));
                        uint tb = ctx->GetU32(5);
                        ctx->SetU64(31, 0x0019F7E4);
                        ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tb, ctx, ram);
                        bool bc28 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                        if (!bc28)
                        {
                            // This call takes its table pointer from offset 80 of register 19
                            // rather than from the first word, and uses the entry at 80/84; it
                            // passes the word at offset 12 of register 22's field at 236, the
                            // signed halfword at offset 192 of register 22, and the frame base in
                            // register 8. Its result replaces the outcome.
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80))));
                            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 236))));
                            ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 12))));
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84))));
                            ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                            uint tc0 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0019F810);
                            ctx->SetS32(6, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(22) + 192))));
                            RuntimeDispatcher.CallIndirect(tc0, ctx, ram);
                            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                        }
                    }
                    // On a zero outcome only the flags word is reloaded; otherwise the same call
                    // is repeated with register 16 as fourth argument, but only when register 16
                    // and the slot at 16 are both nonzero.
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 52))));
                    }
                    else
                    {
                        bool bc18 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))));
                        if (!bc18)
                        {
                            bool bc19 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                            if (!bc19)
                            {
                                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80))));
                                ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 236))));
                                ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
                                ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
                                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 12))));
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84))));
                                ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                                uint tc1 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0019F850);
                                ctx->SetS32(6, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(22) + 192))));
                                RuntimeDispatcher.CallIndirect(tc1, ctx, ram);
                                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                            }
                        }
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 52))));
                    }
                    // A set bit 9 in the flags word forces the outcome back to 1 and runs
                    // sub_00215868 and sub_00215D90 on register 19 + 132 with 50, the latter with
                    // zero as third argument.
                    ctx->SetS32(2, (ctx->GetS32(2) >> 9));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    bool bc29 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (ctx->GetS32(19) + 132));
                    if (!bc29)
                    {
                        ctx->SetS32(5, ((int)50));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x0019F878);
                        ctx->SetS32(18, ((int)1));
                        sub_00215868(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(5, ((int)50));
                        ctx->SetU64(31, 0x0019F888);
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00215D90(ctx, ram);
                    }
                }
                // With a nonzero sixth argument, the halfwords from entry 29 of the base at frame
                // offset 24 and of register 19 + 132 are compared; if they differ, the object
                // whose address is stored where that argument points is called at 392/396 with 13,
                // then the returned object at 80/84 with zero.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20))));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24))));
                    ctx->SetU64(31, 0x0019F8A8);
                    ctx->SetS32(5, ((int)29));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(16, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0))));
                    ctx->SetS32(4, (ctx->GetS32(19) + 132));
                    ctx->SetU64(31, 0x0019F8B8);
                    ctx->SetS32(5, ((int)29));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(3, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0))));
                    bool bc32 = ctx->GetU64(16) == ctx->GetU64(3);
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20))));
                    if (!bc32)
                    {
                        ctx->SetS32(5, ((int)13));
                        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0))));
                        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 392))));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 396))));
                        uint ta = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0019F8E0);
                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ta, ctx, ram);
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
                        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84))));
                        uint tb0 = ctx->GetU32(6);
                        ctx->SetU64(31, 0x0019F8F8);
                        ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tb0, ctx, ram);
                    }
                }
            }
            // Clears bit 3 and writes the word, then sets bit 3 and writes again only on a nonzero
            // outcome. Example: 12 (bits 2 and 3) & -9 gives 4, and with a nonzero outcome | 8
            // gives 12 again.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 52))));
            ctx->SetS32(2, (-9));
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
            bool bc34 = ctx->GetU64(18) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 52), ctx->GetU32(2));
            if (!bc34)
            {
                ctx->SetU64(2, (ctx->GetU64(2) | 8UL));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 52), ctx->GetU32(2));
            }
            // If the slot at 16 is still nonzero, the signed halfword found through entry 50 of
            // register 19 + 132 is passed with the register-20 object to sub_001DA678; register 16
            // is reloaded from its slot on both sides because the block reuses it.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))));
            bool bc35 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
            if (!bc35)
            {
                ctx->SetS32(4, (ctx->GetS32(19) + 132));
                ctx->SetU64(31, 0x0019F92C);
                ctx->SetS32(5, ((int)50));
                sub_00215868(ctx, ram);
                ctx->SetS32(5, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0))));
                ctx->SetU64(31, 0x0019F938);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                sub_001DA678(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
            }
        }
        // Restores registers 17–23 and 30 and the return address, releases the 192 bytes and
        // reports the return through OnReturn; register 16 was already restored on every path that
        // reaches here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
