/*
 * Runs one routine on an object whose address arrives in register 4, using flag bits in its word
 * at +916 to choose how to refill two 248-byte blocks at +388 and +636 and which helpers to call
 * next. With bit 4 set, both blocks are copied from a fixed table. With bit 2 set, a few fields in
 * the first block are reset and that block is mirrored into the second. Otherwise a pointer at
 * +372 and its bit 512 decide between copying both blocks from a region based on the word at +28,
 * or calling sub_00245708 and then sub_0017D2A0 once per block. The second block is only touched
 * when the word at +32 is nonzero; the latter two paths end in a check that may call sub_00332C40.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_00332F80 at 0x00332F80
    /// </summary>
    public static unsafe void sub_00332F80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the body is skipped, so no stack
        // frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00332F80u, ctx, ram))
        {
            return;
        }
        // Builds a 112-byte frame with register 29 as the stack pointer. Offsets 32 to 96 hold
        // five 128-bit saved registers, +16 holds the return address, and +0 and +4 are two local
        // words used near the end.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Keeps the object pointer in register 17 for the whole routine, because register 4 is
        // reused as a copy cursor and as a call argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd(0xFFBF0010)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 916u)); // lw(0x8e230394)
        // Only bit 4 is tested here; when it is set, this branch always ends by jumping to L1 and
        // skips every helper call.
        ctx->SetU64(2, ctx->GetU64(3) & 4UL);
        bool branchCondition_00332FC8 = ctx->GetU64(2) == ctx->GetU64(0);
        // Sets the destination cursor to the first block at +388 before the branch, so both copy
        // loops below start from it.
        ctx->SetS32(4, ctx->GetS32(17) + 388); // addiu(0x26240184)
        if (!branchCondition_00332FC8)
        {
            ctx->SetS32(3, 5373952);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // addu(0x00602821)
            ctx->SetS32(3, ctx->GetS32(3) + 20952);
            // When either address has any of its low three bits set, the ldl/ldr and sdl/sdr loop
            // is used; when both are 8-byte aligned, the plain 64-bit load/store loop is used.
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(3)); // or(0x00831025)
            ctx->SetU64(2, ctx->GetU64(2) & 7UL); // andi(0x30420007)
            bool branchCondition_00332FF4 = ctx->GetU64(2) == ctx->GetU64(0);
            // The end marker is 224 bytes past the source, so either loop runs exactly 7 times (7
            // × 32 = 224) and stops when the source cursor equals it.
            ctx->SetS32(2, ctx->GetS32(3) + 224); // addiu(0x246200E0)
            if (!branchCondition_00332FF4)
            {
                 // Unaligned path: each left/right pair at offsets +7 and +0 moves one full
                 // doubleword whatever the alignment, four per pass.
                 while (true)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u); // ldl(0x68660007)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 24u);
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu(0x24630020)
                    // Both cursors advance by 32; the loop ends only on exact equality, which
                    // holds because 224 is a multiple of 32.
                    bool branchCondition_00333104 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                    if (!branchCondition_00333104) break;
                }
            }
            else
            {
                // Aligned path: the same 32 bytes per pass, moved with plain 64-bit reads and
                // writes.
                while (true)
                {
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // ld(0xDC660000)
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u)); // ld(0xDC670008)
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u)); // ld(0xDC680010)
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u)); // ld(0xDC690018)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(7));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(9));
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu(0x24630020)
                    bool branchCondition_003330A0 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                    if (!branchCondition_003330A0) break;
                }
            }
            // Copies the last 24 bytes with the unaligned pair form on either path, bringing the
            // block to 248 bytes (224 + 24).
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u); // ldl(0x68620007)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15u); // ldl(0x6866000F)
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 16u);
            // The word at +32 gates everything done to the second block. When it is zero, the
            // routine goes straight to the epilogue.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)); // lw(0x8E220020)
            bool branchCondition_003331C8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(17) + 636); // addiu(0x2624027C)
            if (branchCondition_003331C8)
            {
                goto L1;
            }
            ctx->SetS32(3, ctx->GetS32(5) + 20952);
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(3)); // or(0x00831025)
            ctx->SetU64(2, ctx->GetU64(2) & 7UL); // andi(0x30420007)
            bool branchCondition_003331E4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) + 224); // addiu(0x246200E0)
            if (!branchCondition_003331E4)
            {
                 while (true)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 24u);
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu(0x24630020)
                    bool branchCondition_003332F0 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                    if (!branchCondition_003332F0) break;
                }
            }
            else
            {
                while (true)
                {
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // ld(0xDC680000)
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u)); // ld(0xDC690008)
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u)); // ld(0xDC650010)
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u)); // ld(0xDC660018)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(6));
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu(0x24630020)
                    bool branchCondition_003332DC = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                    if (!branchCondition_003332DC) break;
                }
            }
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23u);
            // The flag is constant, so the jump to L1 always happens. The store on the next line
            // still runs first, so all 24 tail bytes are written.
            int branchCondition_003333EC = 1;
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16u);
            if (branchCondition_003333EC != 0)
            {
                goto L1;
            }
        }
        ctx->SetU64(2, ctx->GetU64(3) & 2UL); // andi(0x30620002)
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372u));
        }
        else
        {
            // The raw bit pattern 1073741824 is moved through FPU register 0 and stored unchanged
            // as the word at +392.
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1(0x44810000)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)); // lw(0x8E220020)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 392u, ctx->GetFpuBits(0));
            // Zeroes the words at +388, +396, +628 and +632. These writes come before the copy
            // below, so the mirror at +636 also gets them along with the value at +392.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 388u, ctx->GetU32(0)); // sw(0xae200184)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 396u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 628u, ctx->GetU32(0));
            bool branchCondition_00333454 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 632u, ctx->GetU32(0));
            if (branchCondition_00333454)
            {
                goto L1;
            }
            // Copies the first block (+388 to +635) into the second (+636 onward). The ranges meet
            // but do not overlap, so the copy direction does not matter.
            ctx->SetS32(5, ctx->GetS32(17) + 636); // addiu(0x2625027C)
            ctx->SetS32(3, ctx->GetS32(17) + 388); // addiu(0x26230184)
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(5)); // or(0x00651025)
            ctx->SetU64(2, ctx->GetU64(2) & 7UL); // andi(0x30420007)
            bool branchCondition_00333478 = ctx->GetU64(2) == ctx->GetU64(0);
            // End marker is +612, which is 388 + 224, so again 7 passes of 32 bytes and then a
            // 24-byte tail.
            ctx->SetS32(2, ctx->GetS32(17) + 612); // addiu(0x26220264)
            if (!branchCondition_00333478)
            {
                 while (true)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u); // ldl(0x68640007)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15u); // ldl(0x6866000F)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 31u); // ldl(0x6868001F)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 24u);
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu(0x24630020)
                    bool branchCondition_003334B8 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 32);
                    if (!branchCondition_003334B8) break;
                }
            }
            else
            {
                while (true)
                {
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // ld(0xDC690000)
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u)); // ld(0xDC640008)
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u)); // ld(0xDC660010)
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u)); // ld(0xDC670018)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5), ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU64(4));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU64(7));
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu(0x24630020)
                    bool branchCondition_0033354C = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 32);
                    if (!branchCondition_0033354C) break;
                }
            }
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u); // ldl(0x68680007)
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 15u); // ldl(0x6869000F)
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 23u); // ldl(0x68620017)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 23u);
            // Constant flag, so the jump to L1 always happens after the final store on the next
            // line.
            int branchCondition_003335FC = 1;
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 16u);
            if (branchCondition_003335FC != 0)
            {
                goto L1;
            }
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u)); // lw(0x8E240390)
        }
        else
        {
            // Reads the word at offset 8 of the record that +372 points to and keeps only bit 512.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lw(0x8C420008)
            ctx->SetU64(2, ctx->GetU64(2) & 512UL); // andi(0x30420200)
            bool branchCondition_00333680 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is overwritten after the test result has been taken, and only matters on
            // the copy path.
            ctx->SetS32(2, 131072);
            if (!branchCondition_00333680)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u)); // lw(0x8E23001C)
                // Forms 131072 | 32768 = 163840, which is added to the word at +28. The source
                // then starts 11288 bytes above that sum.
                ctx->SetU64(2, ctx->GetU64(2) | 32768UL); // ori(0x34428000)
                ctx->SetS32(5, ctx->GetS32(17) + 388); // addiu(0x26250184)
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, ctx->GetS32(3) + 11288); // addiu(0x24642C18)
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(5)); // or(0x00851025)
                ctx->SetU64(2, ctx->GetU64(2) & 7UL); // andi(0x30420007)
                bool branchCondition_003336B8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                if (!branchCondition_003336B8)
                {
                    // End marker is the sum plus 11512, 224 past the start at +11288, so the loop
                    // again runs 7 times.
                    ctx->SetS32(3, ctx->GetS32(3) + 11512);
                    // Register 20 must be set before L0, which adds 19760 to it to address the
                    // fields it checks. Both paths into L0 from here set it.
                    ctx->SetS32(20, 5308416); // lui(0x0051)
                     while (true)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u); // ldl(0x68860007)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 8u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 16u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 31u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 24u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 31u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 24u);
                        ctx->SetS32(4, ctx->GetS32(4) + 32); // addiu(0x24840020)
                        bool branchCondition_003337C4 = !(ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                        if (!branchCondition_003337C4) break;
                    }
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 11512);
                    ctx->SetS32(20, 5308416); // lui(0x0051)
                     while (true)
                    {
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4))); // ld(0xDC820000)
                        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u)); // ld(0xDC860008)
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u)); // ld(0xDC870010)
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u)); // ld(0xDC880018)
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5), ctx->GetU64(2));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU64(6));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU64(8));
                        ctx->SetS32(4, ctx->GetS32(4) + 32); // addiu(0x24840020)
                        bool branchCondition_003338EC = !(ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                        if (!branchCondition_003338EC) break;
                    }
                }
                // Same 24-byte tail, completing 248 bytes into the first block.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u); // ldl(0x68890007)
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15u); // ldl(0x6882000F)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 23u); // ldl(0x68830017)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(5));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 16u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)); // lw(0x8E220020)
                bool branchCondition_00333998 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 131072);
                if (branchCondition_00333998)
                {
                    goto L0;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u)); // lw(0x8E23001C)
                ctx->SetU64(2, ctx->GetU64(2) | 32768UL); // ori(0x34428000)
                ctx->SetS32(5, ctx->GetS32(17) + 636); // addiu(0x2625027C)
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, ctx->GetS32(3) + 11288); // addiu(0x24642C18)
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(5)); // or(0x00851025)
                ctx->SetU64(2, ctx->GetU64(2) & 7UL); // andi(0x30420007)
                bool branchCondition_003339D0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 11512);
                if (!branchCondition_003339D0)
                {
                     while (true)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15u); // ldl(0x6888000F)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23u); // ldl(0x68890017)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 31u); // ldl(0x6882001F)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 24u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 31u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 24u);
                        ctx->SetS32(4, ctx->GetS32(4) + 32); // addiu(0x24840020)
                        bool branchCondition_00333A60 = !(ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                        if (!branchCondition_00333A60) break;
                    }
                }
                else
                {
                     while (true)
                    {
                        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4))); // ld(0xDC860000)
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u)); // ld(0xDC870008)
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u)); // ld(0xDC880010)
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u)); // ld(0xDC890018)
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5), ctx->GetU64(6));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU64(9));
                        ctx->SetS32(4, ctx->GetS32(4) + 32); // addiu(0x24840020)
                        bool branchCondition_00333B4C = !(ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                        if (!branchCondition_00333B4C) break;
                    }
                }
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u); // ldl(0x68820007)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 15u); // ldl(0x6883000F)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 23u); // ldl(0x68860017)
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 23u);
                // Constant flag, so the jump to L0 always happens after the final store, leaving
                // the helper calls at 421-445 unreached on this path.
                int branchCondition_00333C0C = 1;
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 16u);
                if (branchCondition_00333C0C != 0)
                {
                    goto L0;
                }
            }
            // Reached when bit 512 is clear. The word at +912 becomes the argument for
            // sub_00245708, as on the null-pointer path.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u)); // lw(0x8E240390)
        }
        // Register 16 holds the first block's address and register 18 holds +336. Both survive the
        // calls below and are passed as arguments.
        ctx->SetS32(16, ctx->GetS32(17) + 388); // addiu(0x26300184)
        ctx->SetS32(18, ctx->GetS32(17) + 336); // addiu(0x26320150)
        // Puts the return address in register 31 before each call, following the MIPS call
        // convention this code keeps.
        ctx->SetU64(31, 3355712UL);
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0)); // addu(0x02009821)
        sub_00245708(ctx, ram);
        ctx->SetS32(20, 5308416); // lui(0x0051)
        // Register 8 becomes 1 only when sub_00245708 returned 14 in register 2. For example, 14 ^
        // 14 = 0 and 0 < 1 gives 1, while 15 ^ 14 = 1 gives 0.
        ctx->SetU64(2, ctx->GetU64(2) ^ 14UL); // xori(0x3842000E)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(8, (ctx->GetU64(2) < 1UL ? 1UL : 0u)); // sltiu(0x2C480001)
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu(0x02402821)
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu(0x02003021)
        ctx->SetU64(31, 3355744UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu(0x00003821)
        sub_0017D2A0(ctx, ram);
        // Reads the +32 gate after the first call has returned, so only the value present then
        // decides whether the second call is made.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)); // lw(0x8E220020)
        bool branchCondition_00333C70 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu(0x02402821)
        if (!branchCondition_00333C70)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(17) + 636); // addiu(0x2626027C)
            ctx->SetS32(7, 1); // addiu(0x24070001)
            ctx->SetU64(31, 3355776UL);
            // Register 8 is 0 for the second call regardless of the value-14 test done for the
            // first.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu(0x00004021)
            sub_0017D2A0(ctx, ram);
        }
// Clears the two local words at +0 and +4. Below they may be set to 1, and their address is passed
// to sub_00332C40.
L0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(20) + 19760);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 900u));
        // If the word at offset 900 from register 20 + 19760 is nonzero, the whole block is
        // skipped and the routine goes to L1 with both locals still zero.
        bool branchCondition_00333CE4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        if (!branchCondition_00333CE4)
        {
            // When the word at offset 380 is zero, bit 1 of the flag word decides whether the
            // local at +0 becomes 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u)); // lw(0x8C62017C)
            bool branchCondition_00333D14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(20) + 19760);
            if (!branchCondition_00333D14)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 916u)); // lw(0x8E220394)
                ctx->SetU64(2, ctx->GetU64(2) & 1UL); // andi(0x30420001)
                bool branchCondition_00333D3C = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1); // addiu(0x24020001)
                if (!branchCondition_00333D3C)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                }
                // Restores register 2 to the base, because the store path above overwrote it with
                // 1.
                ctx->SetS32(2, ctx->GetS32(20) + 19760);
            }
            ctx->SetS32(3, 1); // addiu(0x24030001)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u)); // lw(0x8C44017C)
            bool branchCondition_00333D68 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw(0x8FA20000)
            if (!branchCondition_00333D68)
            {
                // When the word at offset 380 equals 1 and flag bit 8 is set, the local at +4 gets
                // register 4, which is 1 at this point.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 916u)); // lw(0x8E220394)
                ctx->SetU64(2, ctx->GetU64(2) & 8UL); // andi(0x30420008)
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw(0x8FA20000)
            }
            // sub_00332C40 is called if either local word is nonzero. When both are zero, the call
            // is skipped.
            bool branchCondition_00333DA8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!branchCondition_00333DA8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw(0x8FA20004)
                bool branchCondition_00333D58 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 is restored before the branch so that L2 can skip the identical
                // reload at L1 on the no-call path.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                if (branchCondition_00333D58)
                {
                    goto L2;
                }
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3355900UL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // addu(0x03A03021)
            sub_00332C40(ctx, ram);
        }
L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
L2:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld(0xDFBF0010)
        // Releases the 112-byte frame before handing the saved return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu(0x27BD0070)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
