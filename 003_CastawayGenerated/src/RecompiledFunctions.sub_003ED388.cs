/*
 * Sets up an object passed in register 4 and fills its fields from the other three arguments. It
 * first calls two routines with those arguments and keeps the resulting handle in field 44. It
 * then sizes and fills several buffers from that handle's count at offset 24: two buffers at 36
 * and 40, a block of 64-byte entries at 12, and a 96-byte block at 20. A selector in register 6
 * picks two counts for fields 64 and 68, either from a jump table or as defaults. From their sum
 * it allocates an array of 208-byte elements at 76 and an optional block at 120, then sets up each
 * element. Registers 16–23 and 31 are saved in a 160-byte stack frame and restored before
 * returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003ED388(CpuContext* ctx, byte* ram)
        {
            // The constant equals the hex address in the method name; when the dispatcher reports
            // the entry as handled, nothing else runs.
            if (RuntimeDispatcher.CheckEntry(4117384, ctx, ram)) return;
            // Register 29 is the stack pointer. The 160-byte frame holds eight 128-bit register
            // saves at 32–144, the return register at 16, and 12 bytes of scratch at 0–11 that the
            // entry loop below uses.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            // Arguments are moved to callee-saved registers so they survive the calls: object to
            // 17, second argument to 16, selector to 22 and flags to 18.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(31, 4117444);
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            // Registers 4–7 still hold the incoming arguments here, so sub_003ED248 gets the same
            // four values this method got.
            sub_003ED248(ctx, ram);  // jal
            ctx->SetS32(4, 5767168);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 32008);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4117468);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // Called with a fixed address built in register 4, the second argument, and zeros in
            // registers 6 and 7. Its result in register 2 is kept in register 16 as the new
            // handle.
            sub_004127D8(ctx, ram);  // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
            bool cond_30 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Any handle already in field 44 is passed to sub_004525B8 and the field zeroed before
            // the new handle is stored.
            if (!cond_30)
            {
                ctx->SetU64(31, 4117488);
                sub_004525B8(ctx, ram);  // jal
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(16));
            // Field 0 keeps only bit 1 of its old value and gains the flag bits from the fourth
            // argument. For example, old 0x7 and flags 0x10 give 0x12.
            ctx->SetU64(2, ctx->GetU64(2) & 2);
            ctx->SetU64(2, ctx->GetU64(18) | ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            // With a null handle the count is treated as zero, so all the buffer setup below is
            // skipped.
            bool cond_51 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_51)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            bool cond_54 = ctx->GetS64(2) <= 0;
            // An unsigned test, so a negative selector counts as large and takes the default
            // branch at the end. It is recomputed inside the block, with the same result.
            ctx->SetU64(23, ctx->GetU64(22) < 7 ? 1 : (ulong)0);
            if (!cond_54)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                bool cond_5b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_5b)
                {
                    // Same count as above, re-read through field 44. Shifted left by 6 it becomes
                    // the byte size of count entries of 64 bytes each; a count of 5 gives 320.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                }
                ctx->SetS32(21, (int)ctx->GetU32(5) << 6);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(19, ctx->GetS32(17) + 36);
                ctx->SetU64(23, ctx->GetU64(22) < 7 ? 1 : (ulong)0);
                // Runs exactly twice, with register 16 as 0 and then 1. Each pass allocates one
                // buffer and stores its pointer at object+36+index*4, so at fields 36 and 40.
                do
                {
                    ctx->SetU64(31, 4117576);
                    ctx->SetS32(20, ctx->GetS32(16) + 1);
                    sub_003BD250(ctx, ram);  // jal
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 4117600);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_003BFC60 gets the value returned by sub_003BD250 in register 4, the size
                    // in register 5, 16 in register 6 and zeros in registers 7 and 8. A zero
                    // result means no buffer.
                    sub_003BFC60(ctx, ram);  // jal
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                    // The pointer is stored even when it is zero, so a failed allocation leaves a
                    // null in the slot and skips the per-entry calls.
                    bool cond_99 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    if (!cond_99)
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        while (true)
                        {
                            // The handle's count is re-read on every pass rather than cached, so
                            // the loop bound follows whatever the handle holds at that moment.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                            }
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1 : (ulong)0);
                            bool cond_e8 = ctx->GetU64(2) != ctx->GetU64(0);
                            // Register 2 is set to the slot address before the exit test. Each
                            // call then gets that buffer's base plus entry index times 64, for
                            // example base+128 for entry 2.
                            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
                            if (!cond_e8) break;
                            ctx->SetS32(3, (int)ctx->GetU32(16) << 6);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetU64(31, 4117652);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                            sub_003DB680(ctx, ram);  // jal
                        }
                    }
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(16) < 2 ? 1 : (ulong)0);
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                // The first of the two buffers is also published at field 24.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                bool cond_103 = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
                if (!cond_103)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                }
                else
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 4117732);
                // The byte size is again count*64, taken from the current handle, or 0 when field
                // 44 is null.
                ctx->SetS32(16, (int)ctx->GetU32(16) << 6);
                sub_003BD250(ctx, ram);  // jal
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 16);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4117756);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);  // jal
                bool cond_12c = ctx->GetU64(2) == ctx->GetU64(0);
                // Field 12 gets the new block, or zero if allocation failed; in that case the
                // entry initialisation is skipped.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                if (!cond_12c)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                    bool cond_133 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond_133)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                    }
                    bool cond_13b = ctx->GetS64(7) <= 0;
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond_13b)
                    {
                        // The two halves combine so register 6 ends with all ones in its low 32
                        // bits, and its low byte written below is 0xFF. FPU registers 0 and 1 get
                        // the given bit patterns, which are stored into every entry.
                        ctx->SetS32(6, -65536);
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(1, 1092616192);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetU64(6, ctx->GetU64(6) | 65535);
                        bool cond_2f9;
                        // Sets up one 64-byte entry per pass. The exit test uses the index before
                        // this pass's increment plus one against the count, so with a count of 3
                        // the entries at offsets 0, 64 and 128 are written.
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 6);
                            ctx->SetU64(4, ctx->GetU64(0) | 65535);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(5, ctx->GetS64(16) < ctx->GetS64(7) ? 1 : (ulong)0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60, ctx->GetU32(0));
                            ctx->SetS32(3, ctx->GetS32(2) + 40);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                            // The stack scratch at 0–11 is filled and then copied as an 8-byte
                            // unaligned load plus a 4-byte load. This writes three words at entry
                            // offsets 16–27 (here zeros) through paired left/right stores, which
                            // do not need 8-byte alignment.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 23);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(9));
                            // Same copy pattern with FPU register 0's bits, so offsets 28–39 get
                            // three copies of that value.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 35);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 28);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(9));
                            // Bytes 40 through 45 of the entry all end up 0xFF. Offset 44 gets it
                            // from register 6 and the rest from register 4's low byte.
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 4, (byte)ctx->GetU32(6));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 5, (byte)ctx->GetU32(4));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 2, (byte)ctx->GetU32(4));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 3, (byte)ctx->GetU32(4));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 40, (byte)ctx->GetU32(4));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1, (byte)ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetFpuBits(0));
                            cond_2f9 = ctx->GetU64(5) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetFpuBits(1));
                        } while (cond_2f9);
                    }
                }
            }
            // Field 16 is cleared on every path, including when no handle exists.
            ctx->SetU64(31, 4117984);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
            sub_003BD250(ctx, ram);  // jal
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 96);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4118008);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // A fixed 96-byte block is requested with the same 16 and zero arguments. It is stored
            // at field 20 whether or not it is zero.
            sub_003BFC60(ctx, ram);  // jal
            bool cond_440 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
            if (!cond_440)
            {
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4118032);
                ctx->SetS32(6, 96);
                // When the block exists, sub_0047C480 gets the block, zero and 96 as its three
                // arguments.
                sub_0047C480(ctx, ram);  // jal
            }
            bool cond_46b = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(2, 5242880);
            if (!cond_46b)
            {
                // Selector values 0–6 index a table of 4-byte entries at 5242880-272. For selector
                // 3, the entry at table base+12 is read and compared against the known case
                // values.
                ctx->SetS32(3, (int)ctx->GetU32(22) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -272);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                    // Four table values share one outcome: fields 64 and 68 become 3 and 0.
                    case 4118064:
                    case 4118072:
                    case 4118080:
                    case 4118088:
                        ctx->SetS32(2, 3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));
                        break;
                    case 4118096:
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));
                        break;
                    case 4118112:
                        ctx->SetS32(2, 3);
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(3));
                        break;
                    case 4118124:
                        ctx->SetS32(2, 6);
                        ctx->SetS32(3, 9);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(3));
                        break;
                    // A table value outside the listed cases is handed to the dispatcher. This
                    // method then returns at once, without the remaining setup and without
                    // restoring registers or the stack frame.
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            else
            {
                // Selectors of 7 or more get the same pair as the last case, 6 and 9, for a total
                // of 15.
                ctx->SetS32(2, 6);
                ctx->SetS32(3, 9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(3));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));
            // The total of fields 64 and 68 goes to field 72 and sizes the element array. With 6
            // and 9 it is 15.
            ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
            bool cond_53e = ctx->GetS64(18) <= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(18));
            if (!cond_53e)
            {
                ctx->SetS32(4, 208);
                ctx->SetS32(19, ctx->GetS32(18) + -1);
                // The multiply also sets the HI and LO registers, matching the side effects of a
                // MIPS multiply. Only the low 32 bits are used as the size: 15*208=3120, plus 16
                // bytes for a header is 3136.
                long product_547 = (long)ctx->GetS32(18) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)product_547;
                ctx->HI = (ulong)(int)(product_547 >> 32);
                ctx->SetS32(4, (int)product_547);
                ctx->SetU64(31, 4118180);
                ctx->SetS32(4, ctx->GetS32(4) + 16);
                sub_003C0418(ctx, ram);  // jal
                ctx->SetS32(20, ctx->GetS32(2) + 16);
                // The element count is written into the first word of the returned block, and the
                // elements start 16 bytes in. Field 76 gets that element start, not the block
                // start.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
                bool cond_55b = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                if (!cond_55b)
                {
                    ctx->SetS32(18, -1);
                    bool cond_57b;
                    // Register 19 starts at count-1 and drops before each call, and the loop ends
                    // when it reaches -1. So sub_003ED010 runs exactly count times, on elements
                    // 208 bytes apart.
                    do
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4118212);
                        ctx->SetS32(19, ctx->GetS32(19) + -1);
                        sub_003ED010(ctx, ram);  // jal
                        cond_57b = ctx->GetU64(19) != ctx->GetU64(18);
                        ctx->SetS32(16, ctx->GetS32(16) + 208);
                    } while (cond_57b);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(20));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // A block is made at field 120 only when field 64 is 2 or more. It is passed to
            // sub_003BFB58 with field 64 minus one and zero as arguments.
            bool cond_591 = ctx->GetS64(2) <= 0;
            if (cond_591)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 4118252);
                sub_003BD250(ctx, ram);  // jal
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4118272);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                sub_003BFB58(ctx, ram);  // jal
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
            // When no element array exists, any block at field 120 is passed to sub_003BFF60 with
            // the value from sub_003BD250. All of fields 64, 68, 72 and 120 end up zero.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 4118424);
                    sub_003BD250(ctx, ram);  // jal
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120));
                    ctx->SetU64(31, 4118436);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);  // jal
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120));
                bool cond_664 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, -1);
                // The block at field 120 is passed to sub_0047C480 with -1 and field 64 minus one
                // as the other two arguments.
                if (!cond_664)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
                    ctx->SetU64(31, 4118312);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    sub_0047C480(ctx, ram);  // jal
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
                bool cond_684 = ctx->GetS64(2) <= 0;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_684)
                {
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    bool cond_6f2;
                    // Register 18 moves 208 bytes per element, and register 16 is the element
                    // index, written at element offset 68.
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68, ctx->GetU32(16));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        // Only elements whose index is at least field 64 call sub_004033B0 with
                        // the object and index, and the result goes to element offset 56. With 6
                        // and 9, elements 6–14 do so.
                        ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(16) ? 1 : (ulong)0);
                        bool cond_6b4 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!cond_6b4)
                        {
                            ctx->SetU64(31, 4118368);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_004033B0(ctx, ram);  // jal
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(2));
                        }
                        // The bound is re-read from field 72 on each pass, so the loop follows the
                        // stored count rather than a cached one.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1 : (ulong)0);
                        cond_6f2 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(18) + 208);
                    } while (cond_6f2);
                }
            }
            ctx->SetU64(31, 4118460);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // After all fields are set up, the object itself is passed to sub_003F4B78 as a final
            // step.
            sub_003F4B78(ctx, ram);  // jal
            // The callee-saved registers and return register are restored from the offsets used at
            // entry, and the frame is released before control passes to the saved return value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
