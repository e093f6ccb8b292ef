/*
 * When its third argument (r6) is at least 5, this guest routine walks a growable array of 36-byte
 * entries held by the object in r4. The object stores the array's start pointer at offset 240, its
 * end at 244 and its limit at 248. The routine makes sure an entry exists for each index below a
 * count, then updates each entry's halfword at offset 4. The count and each new halfword come from
 * calls to sub_001B71B8, passed the second argument and a pointer to a halfword slot on the stack.
 * Missing entries are built in a stack scratch record and appended in place when there is room;
 * otherwise sub_001D0388 is called. Guest registers live in ctx and memory in ram, and the saved
 * registers are spilled to a 240-byte frame and restored before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

// Auto-generated PS2 recompiled functions.

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002137D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address the routine returns at once, before
            // any frame is built, so nothing is saved or restored on that path.
            if (RuntimeDispatcher.CheckEntry(0x002137D8u, ctx, ram)) return;
            // Reserves a 240-byte frame on the guest stack pointer r29; offsets 96 to 224 keep the
            // 128-bit values of r16-r23 and r30, and offset 80 keeps r31.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            // r6 becomes 1 when the third argument, read as signed 64-bit, is below 5; the
            // following test then skips the whole body, so 0 to 4 and negative values do nothing.
            ctx->SetU64(6, (ulong)((ctx->GetS64(6) < 5L) ? 1 : 0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
            // Register 0 reads as zero, so adding it is a plain copy: r17 keeps the first argument
            // and r23 the second, both surviving the nested calls.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
            ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));

            bool f = !(ctx->GetU64(6) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
            if (!f)
            {
                // r4 and r20 point at the array header at object+240; r5 is the start pointer and
                // r2 the end pointer, so their difference is the used size in bytes.
                ctx->SetS32(4, ctx->GetS32(17) + 240);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // r3 is assembled into 0x38E38E39; only the low 32 bits of the product are kept,
                // so for a size of 72 the low word is 8 and the shift by 2 gives 2 entries.
                ctx->SetS32(3, 0x38E30000);
                ctx->SetU64(3, ctx->GetU64(3) | 0x8E39);
                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                long t0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)t0; ctx->HI = (ulong)(int)(t0 >> 32); ctx->SetS32(2, (int)t0);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                // r19 is the entry index, starting at 0.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> (2 & 31)));
                // r31 is set to the guest return address before each call in this routine.
                ctx->SetU64(31, 0x00213850u);
                // The entry count is stored as a halfword at sp+0, whose address goes in r5, with
                // r4 the second argument and r6 set to 1, so sub_001B71B8 can read or replace it.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0, (ushort)(ctx->GetU32(2) & 0xFFFFu));
                sub_001B71B8(ctx, ram);
                // The count is read back sign-extended after the call; zero or negative goes
                // straight to the epilogue.
                ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0)));
                var f0 = ctx->GetS64(2) <= 0L;
                ctx->SetS32(21, 0x38E30000);
                if (!f0)
                {
                    // sp+68 and sp+72 hold the addresses of the halfword slots sp+64 and sp+66,
                    // reloaded into r5 for the two calls made on each pass.
                    ctx->SetS32(2, ctx->GetS32(29) + 64);
                    ctx->SetS32(4, ctx->GetS32(29) + 66);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(4));
                    ctx->SetU64(21, ctx->GetU64(21) | 0x8E39);
                    bool f4;
                    do
                    {
                        // Each outer pass recomputes how many 36-byte entries the array holds,
                        // with r22 holding the next index.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        ctx->SetS32(22, ctx->GetS32(19) + 1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)(ctx->GetU32(0) & 0xFFFFu));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        long t1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(21); ctx->LO = (ulong)(int)t1; ctx->HI = (ulong)(int)(t1 >> 32); ctx->SetS32(2, (int)t1);
                        ctx->SetS32(2, ctx->GetS32(2) >> (2 & 31));
                        // If the index is already below that count the entry exists and the append
                        // loop is skipped.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1 : 0));
                        bool f1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66, (ushort)(ctx->GetU32(0) & 0xFFFFu));
                        if (!f1)
                        {
                            // r30 gets 0x004C0000 minus 32768, r18 the address of the scratch
                            // record at sp+16, and r16 the array header for the limit test.
                            ctx->SetS32(3, 0x004C0000);
                            ctx->SetS32(18, ctx->GetS32(29) + 16);
                            ctx->SetS32(30, ctx->GetS32(3) + -32768);
                            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                            bool f3;
                            do
                            {
                                ctx->SetU64(31, 0x002138B0u);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // sub_001E1888 is called with r4 pointing at the scratch record,
                                // whose fields from sp+20 on are later copied into a new entry.
                                sub_001E1888(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                // Unsigned compare of end against limit: when there is room for
                                // one more entry the in-place path runs, otherwise sub_001D0388 is
                                // called instead.
                                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                                var f2 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                if (!f2)
                                {
                                    // In-place append: end is advanced by 36 and stored, while r4
                                    // keeps the old end, where the record is written.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(2) + 36);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244, ctx->GetU32(2));
                                    // The entry's first word is r30, not the scratch record's
                                    // first word; offset 4 takes the halfword at sp+20, and
                                    // offsets 8 to 32 copy sp+24 to sp+48 word by word, the last
                                    // three moving as raw bits through f0 and f1.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(30));
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20) & 0xFFFFu));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4, (ushort)(ctx->GetU32(2) & 0xFFFFu));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(2));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetFpuBits(0));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x00213924u);
                                    // r4 is the array header, r5 the end pointer read above, and
                                    // r6 the scratch record.
                                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_001D0388(ctx, ram);
                                }
                                // The count is recomputed after either path and the loop repeats
                                // until the index is below it, so a gap of several entries is
                                // closed one entry per pass.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                                ctx->SetS32(4, 0x004C0000);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                                ctx->SetS32(4, ctx->GetS32(4) + -32736);
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                long t2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(21); ctx->LO = (ulong)(int)t2; ctx->HI = (ulong)(int)(t2 >> 32); ctx->SetS32(2, (int)t2);
                                ctx->SetS32(2, ctx->GetS32(2) >> (2 & 31));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1 : 0));
                                f3 = ctx->GetU64(2) == ctx->GetU64(0);
                                // The scratch record's first word is set to 0x004C0000 minus 32736
                                // at the end of every pass, before sub_001E1888 sees it on the
                                // next pass.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
                            } while (f3);
                        }
                        // r16 becomes the byte offset of entry r19, the index times 36; for
                        // example, index 3 gives 108.
                        ctx->SetS32(16, 36);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                        long t3 = (long)ctx->GetS32(19) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)t3; ctx->HI = (ulong)(int)(t3 >> 32); ctx->SetS32(16, (int)t3);
                        // Slot sp+64 is cleared before its address is passed to the first call.
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)(ctx->GetU32(0) & 0xFFFFu));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        // r19 advances to the next index before the calls, since r22 held index
                        // plus one.
                        ctx->SetU64(19, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                        // Slot sp+66 is preloaded with the entry's signed halfword at offset 4 and
                        // passed to the second call, which may rewrite it.
                        ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4)));
                        ctx->SetU64(31, 0x0021397Cu);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66, (ushort)(ctx->GetU32(2) & 0xFFFFu));
                        sub_001B71B8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0021398Cu);
                        ctx->SetS32(6, 1);
                        sub_001B71B8(ctx, ram);
                        // The start pointer is reread from object+240 rather than reused, so the
                        // entry address reflects the array as it stands after the calls; the value
                        // left in sp+66 is written back to offset 4.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                        // The loop continues while the advanced index stays below the count reread
                        // from sp+0; a count of 3 processes indices 0, 1 and 2.
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0)));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 66)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetU64(3, (ulong)((ctx->GetS64(19) < ctx->GetS64(3)) ? 1 : 0));
                        f4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)(ctx->GetU32(4) & 0xFFFFu));
                    } while (f4);
                }
            }

            // Restores the saved registers and r31 from the frame, releases the 240 bytes and
            // hands control to the dispatcher at the guest return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
