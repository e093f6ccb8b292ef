/*
 * Tears down or resets the object whose address arrives in register 4, on an emulated MIPS-style
 * register file (ctx) and byte-addressed memory (ram). Register 29 is the stack pointer, register
 * 31 the return address, and register 0 serves throughout as the zero value. The routine saves the
 * callee-saved registers and keeps the object in register 20. It then walks two pointer tables on
 * the object and releases or clears their entries, runs a fixed chain of calls guarded by nonzero
 * fields, and stores new values into two object fields. It finishes by restoring every saved
 * register and returning through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00281D18
    public static void sub_00281D18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the whole body is
        // skipped, including frame setup and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x00281D18, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5308416);
        // Registers 16–23 and 30 are stored as full 128-bit values so their upper halves survive,
        // and they are reloaded in the mirrored block at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        ctx->SetS32(3, 4980736);
        // Adding register 0 is a plain move: register 20 holds the object pointer for the rest of
        // the routine.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        ctx->SetS32(3, ctx->GetS32(3) + 32552);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404));
        ctx->SetS32(6, ctx->GetS32(6) + 32656);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        ctx->SetS32(5, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 30 is fixed at 4784128 here, and the entry count at register 30 + 10180 is read
        // from it by both loops below.
        ctx->SetS32(30, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 140, ctx->GetU32(3));
        // Each call is preceded by putting the address just past the call site in register 31, so
        // the callee's own OnReturn reports a return into this routine.
        ctx->SetU64(31, 0x00281D78);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 132, ctx->GetU32(6));
        sub_00249FB8(ctx, ram);
        ctx->SetU64(31, 0x00281D80);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_002823F8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(20) + 256);
        ctx->SetU64(31, 0x00281D8C);
        ctx->SetS32(5, 15);
        // Called with register 4 pointing at the word at object +256 and register 5 set to 15. A
        // zero result in register 2 skips the whole first table walk.
        sub_001249A0(ctx, ram);
        bool cond_281D98 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, 5308416);
        if (!cond_281D98)
        {
            // Register 21 is the loop index and starts at 0.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00281DA0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944428));
            sub_00251AE8(ctx, ram);
            ctx->SetU64(31, 0x00281DA8);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0033F260(ctx, ram);
            // A count of zero at register 30 + 10180 skips the loop. Otherwise the body runs at
            // least once, like a do-while.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10180));
            bool cond_281DC0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            if (!cond_281DC0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
                while (true)
                {
                    ctx->SetS32(22, (int)(ctx->GetU32(21) << 2));
                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // A null table entry is skipped, and only the count is reloaded for the bound
                    // test.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10180));
                    }
                    else
                    {
                        ctx->SetS32(4, 5308416);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196));
                        ctx->SetS32(4, ctx->GetS32(4) + 19376);
                        // Index times 64 picks a 64-byte record from the array whose base is read
                        // at 5308416 + 19376 + 108. Index 3 gives byte offset 192, and register 19
                        // receives that record's +36 word.
                        ctx->SetS32(2, (int)(ctx->GetU32(21) << 6));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 508));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944428));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                        ctx->SetS32(18, ctx->GetS32(5) + 32);
                        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 32));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00281E04);
                        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(16));
                        sub_002515B8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        uint r2_281E28 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00281E18);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                        RuntimeDispatcher.CallIndirect(r2_281E28, ctx, ram);
                        ctx->SetU64(31, 0x00281E20);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944428));
                        sub_00251AE8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00281E30);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_0033F478(ctx, ram);
                        // The entry is reread from the table rather than reused from a register,
                        // because the calls above may have clobbered every caller-saved register.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
                        ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2));
                        ctx->SetU64(31, 0x00281E40);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_00144AD8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10180));
                    }
                    // The index is incremented, and the loop continues while the unsigned index is
                    // below the count, which is reread from memory on every pass.
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
                }
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10180));
        // Registers 19, 21, 22 and 23 are set here to the addresses of object fields +232, +264,
        // +144 and +136 for the calls after the second loop.
        ctx->SetS32(21, ctx->GetS32(20) + 264);
        ctx->SetU64(3, ctx->GetU64(3) & 1UL);
        ctx->SetS32(19, ctx->GetS32(20) + 232);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        ctx->SetS32(22, ctx->GetS32(20) + 144);
        bool cond_281E94 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(23, ctx->GetS32(20) + 136);
        if (!cond_281E94)
        {
            ctx->SetS32(18, 1);
            bool loop_cond_281F04;
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 196));
                ctx->SetS32(16, (int)(ctx->GetU32(17) << 2));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                // For index r17 this takes the entry in the table at object +196, and the same
                // index is then used in the table at +200 below.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool cond_281EB4 = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 5 is set to 3 whatever the null test gives. When the entry is non-null
                // it becomes the second argument of the indirect call.
                ctx->SetS32(5, 3);
                if (!cond_281EB4)
                {
                    // The entry's +4 word points to a descriptor. Its signed halfword at +8 is
                    // added to the entry address to form register 4, and its word at +12 is the
                    // call target.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint r2_281ECC = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00281EAC);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r2_281ECC, ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 196));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                // The slot is cleared to zero whether or not a call was made, so a null entry
                // stays null.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool cond_281EF0 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!cond_281EF0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint r2_281F08 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00281EE0);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r2_281F08, ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10180));
                {
                    // This is an unsigned 32-bit divide of the index by the count. A zero divisor
                    // gives LO all ones and HI the dividend, and is then reported as break code 7
                    // just below.
                    uint divPs1_A = ctx->GetU32(17), divPs1_B = ctx->GetU32(3);
                    if (divPs1_B == 0) {
                        ctx->LO = 0xFFFFFFFFFFFFFFFF;
                        ctx->HI = (ulong)(int)divPs1_A;
                    } else {
                        ctx->LO = (ulong)(int)(divPs1_A / divPs1_B);
                        ctx->HI = (ulong)(int)(divPs1_A % divPs1_B);
                    }
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7);
                }
                // The remainder chooses which bit of the word at object +256 is cleared. For
                // example, index 5 with count 4 gives remainder 1, mask 2, and bit 1 is cleared.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 256));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(3, ctx->GetU64(17) < ctx->GetU64(3) ? 1UL : 0UL);
                ctx->SetU64(2, ctx->HI);
                ctx->SetS32(2, (int)(ctx->GetU32(18) << (((int)ctx->GetU32(2)) & 31)));
                // A NOR with register 0 is a bitwise NOT, which turns the single-bit mask into a
                // clearing mask.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                // The loop test uses the index-below-count flag, which was computed before the new
                // mask is stored.
                loop_cond_281F04 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 256, ctx->GetU32(4));
            } while (loop_cond_281F04);
        }
        // If the +200 table pointer is non-null it is passed to sub_003C0540, and the same is done
        // for the +196 table pointer just after.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 196));
        }
        else
        {
            ctx->SetU64(31, 0x00281F34);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 196));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 952));
        }
        else
        {
            ctx->SetU64(31, 0x00281F48);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 952));
        }
        // A nonzero word at object +952 is passed on with register 5 set to 3, and the field is
        // then zeroed whether or not the call ran.
        bool cond_281F8C = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!cond_281F8C)
        {
            ctx->SetU64(31, 0x00281F5C);
            ctx->SetS32(5, 3);
            sub_0034E770(ctx, ram);
            ctx->SetS32(2, 4980736);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 952, ctx->GetU32(0));
        // The call gets 4980736 + 23448 = 5004184 as its first argument and 6 as its second.
        ctx->SetS32(4, ctx->GetS32(2) + 23448);
        ctx->SetU64(31, 0x00281F70);
        ctx->SetS32(5, 6);
        sub_0027BD98(ctx, ram);
        // A zero first word in the object skips the whole chain of field-guarded calls that
        // follows.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool cond_281FBC = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, 5308416);
        if (!cond_281FBC)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(31, 0x00281F88);
            ctx->SetS32(5, ctx->GetS32(20) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetU64(31, 0x00281F94);
            ctx->SetS32(5, ctx->GetS32(20) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
            ctx->SetU64(31, 0x00281FA0);
            ctx->SetS32(5, ctx->GetS32(20) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 when either the word at object +96 or the word at object +88 is
            // nonzero. If so, the call gets object +16's word and the address object +88.
            ctx->SetS32(3, ctx->GetS32(20) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool cond_281FF8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!cond_281FF8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 88));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool cond_282014 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(20) + 104);
            if (!cond_282014)
            {
                ctx->SetU64(31, 0x00281FD4);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(20) + 104);
            }
            // The same two-word test is applied to object +112 and +104, and when it passes
            // sub_0027C518 receives object +20's word and the address object +104.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool cond_282030 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!cond_282030)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 104));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
            }
            else
            {
                ctx->SetU64(31, 0x00282008);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
            }
            // Each nonzero word at +24, +28, +32 and +36 is passed to its own call, each with
            // object +124's word as the second argument. The value tested is the one loaded at the
            // end of the preceding block.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
            }
            else
            {
                ctx->SetU64(31, 0x0028201C);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32));
            }
            else
            {
                ctx->SetU64(31, 0x00282030);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36));
            }
            else
            {
                ctx->SetU64(31, 0x00282044);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36));
            }
            bool cond_282090 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5308416);
            if (!cond_282090)
            {
                ctx->SetU64(31, 0x00282058);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                sub_0027B058(ctx, ram);
                ctx->SetS32(3, 5308416);
            }
        }
        ctx->SetU64(31, 0x00282064);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944404));
        sub_0024A3C0(ctx, ram);
        ctx->SetU64(31, 0x0028206C);
        // sub_00293360 receives the object. The next two calls are made with register 4 as the
        // previous call leaves it.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00293360(ctx, ram);
        ctx->SetU64(31, 0x00282074);
        sub_00293AE0(ctx, ram);
        ctx->SetU64(31, 0x0028207C);
        sub_002868C0(ctx, ram);
        ctx->SetU64(31, 0x00282088);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        // Object +264 is passed with a second argument of 2.
        sub_002BB530(ctx, ram);
        // Fields +236 and +232 are compared unsigned. Either way, register 4 ends up as the word
        // at +232, and that word is passed on when it is nonzero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 232));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 16);
            bool loop_cond_2820E0;
            do {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                loop_cond_2820E0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 16);
            } while (loop_cond_2820E0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x002820CC);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        // Object +144, held in register 22, is passed with a second argument of 2.
        ctx->SetU64(31, 0x002820D8);
        ctx->SetS32(5, 2);
        sub_00142BC8(ctx, ram);
        ctx->SetS32(4, 4915200);
        // The exit values are 4915200 − 3272 = 4911928 for object +140, through register 23 at
        // +136 plus 4, and 4980736 − 2192 = 4978544 for object +132.
        ctx->SetS32(2, ctx->GetS32(4) + -3272);
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(4) + -2192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 132, ctx->GetU32(3));
        // Only when bit 0 of the caller's second argument was set is the object handed to
        // sub_003C0480.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        bool cond_282138 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        if (!cond_282138)
        {
            ctx->SetU64(31, 0x00282104);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Register 31 is restored last among the saved registers, and only then is the frame
        // popped and control returned to the saved address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
