/*
 * Walks a two-level table reached from the object whose pointer arrives in register 4, and packs
 * one 16-byte record into an output buffer for each inner element that passes a flag test.
 * sub_00453B50 supplies a count, stored at offset 376. If that count is nonzero, sub_003BD250 and
 * then sub_003BFB58 produce the buffer, which is kept at offset 372. Each inner element is
 * resolved through sub_004127D8. An element whose flags carry bit 2048 goes to sub_0040DD78
 * instead of the buffer, and the count is lowered to match. Registers follow the MIPS convention:
 * 0 reads as zero, 29 is the stack pointer, 31 the return address, 4–7 carry arguments and 2
 * carries results.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0017EB08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry, the body is skipped
        // entirely, including the stack frame setup.
        if (RuntimeDispatcher.CheckEntry(1567496u, ctx, ram))
        {
            return;
        }

        // Reserves a 128-byte frame. Registers 16–22 keep values across the calls below, so their
        // full 128-bit contents are saved here, and register 31 is saved at offset 0 because each
        // call overwrites it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 128));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        // Adding register 0 (zero) is a plain move: register 17 keeps the incoming object pointer
        // for the whole method.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1567544u);
        // The pointer at object offset 380 is the table object used throughout; it is passed to
        // sub_00453B50, whose result arrives in register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
        sub_00453B50(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 116)));
        // -65536 sign-extends to 0xFFFF...FFFF0000, and ORing in 32767 gives ...FFFF7FFF. The AND
        // below therefore clears only bit 15 (32768) of the word at offset 116, and it can be set
        // again later.
        ctx->SetS32(4, -65536);
        ctx->SetU64(4, ctx->GetU64(4) | 32767ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376, (uint)ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        // The result of sub_00453B50 is stored as the count at offset 376 before this test, so a
        // zero count leaves it at 0, skips all table work and falls through to the final field
        // resets.
        bool var8 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 116, (uint)ctx->GetU64(3));
        if (!var8)
        {
            ctx->SetU64(31, 1567580u);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 376)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1567600u);
            // The size argument is the count times 16, one slot per record; for example, a count
            // of 5 gives 80. Register 6 is the zero third argument.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 4));
            sub_003BFB58(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
            // Register 16 becomes the write cursor into the buffer, and the buffer's start is kept
            // at offset 372.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 372, (uint)ctx->GetU64(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 156)));
            // The unsigned compare 0 < value yields 1 for any nonzero word at table offset 156 and
            // 0 otherwise; that flag is stored at offset 884.
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 884, (uint)ctx->GetU64(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 80)));
            // A table count at offset 80 that is zero or negative (signed test) skips both loops.
            bool var9 = ctx->GetS64(3) <= 0;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!var9)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
                // Outer entries are 32 bytes apart starting at the pointer at table offset 76, so
                // index 3 sits at byte offset 96.
                ctx->SetS32(4, (int)(ctx->GetU32(5) << 5));
                bool var10;
                do
                {
                    // The next outer index goes into register 22 because register 5 is reused as
                    // an argument and flag inside the inner loop.
                    ctx->SetS32(22, (int)(ctx->GetS32(5) + 1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
                    ctx->SetS32(19, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    bool var12 = ctx->GetS64(3) <= 0;
                    // Register 20 is the inner index; the inner loop runs only when the outer
                    // entry's count at offset 4 is positive.
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!var12)
                    {
                        // Register 21 holds a base value reused for the first argument of both
                        // sub_004127D8 and sub_0040DD78; 132 is the inner element stride.
                        ctx->SetS32(21, 5832704);
                        ctx->SetS32(2, 132);
                        bool var11;
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                            // The signed 64-bit product of index and stride is split into LO (low
                            // 32 bits) and HI (high 32 bits), and the low half becomes the offset.
                            // Index 2 gives 264.
                            long var13 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                            ctx->LO = unchecked((ulong)((int)var13));
                            ctx->HI = unchecked((ulong)((int)(var13 >> 32)));
                            ctx->SetS32(2, (int)var13);
                            ctx->SetS32(4, (int)(ctx->GetS32(21) - 6384));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(18, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            // Each inner element records a pointer back to its outer entry at its
                            // offset 32.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, (uint)ctx->GetU64(19));
                            ctx->SetU64(31, 1567716u);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
                            sub_004127D8(ctx, ram);
                            // The lookup result is stored at record offset 4 and then followed:
                            // through its field at 20 when nonzero, otherwise through the field at
                            // 20 of the object at offset 24. Either way, register 3 ends as the
                            // object whose field at 4 fills record offset 8.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, (uint)ctx->GetU64(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
                                bool var14 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!var14)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                                }

                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)ctx->GetU64(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 48)));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                            ctx->SetU64(2, (uint)(ctx->GetU32(2) & 64));
                            bool var15 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            // With bit 64 set in the halfword at offset 12, the byte at offset 15
                            // is tested as 2-bit fields. Register 5 becomes 1 if bits 0–1 or bits
                            // 2–3 equal 1, or if the byte shifted right by 6 equals 1. For
                            // example, 0x04 matches through bits 2–3, while 0x80 (shifted value 2)
                            // does not match.
                            if (!var15)
                            {
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 15)));
                                ctx->SetS32(4, 1);
                                ctx->SetU64(2, (uint)(ctx->GetU32(3) & 3));
                                bool var16 = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetU64(3, (uint)(ctx->GetU32(3) & 255));
                                bool var19 = var16;
                                if (!var16)
                                {
                                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 2));
                                    ctx->SetU64(2, (uint)(ctx->GetU32(2) & 3));
                                    bool var17 = ctx->GetU64(2) == ctx->GetU64(4);
                                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 6));
                                    var19 = var17 || (ctx->GetU64(2) == ctx->GetU64(4));
                                }

                                if (var19)
                                {
                                    ctx->SetS32(5, 1);
                                }
                            }

                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                                ctx->SetU64(2, (uint)(ctx->GetU32(3) & 4096));
                                // When the byte test matched and bit 4096 of record offset 8 is
                                // clear, bit 65536 is added to that word. Every path then rereads
                                // the word into register 2.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, 65536);
                                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)ctx->GetU64(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                                }
                            }

                            ctx->SetU64(2, (uint)(ctx->GetU32(2) & 2048));
                            bool var18 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)(ctx->GetS32(21) - 6384));
                            // Elements with bit 2048 produce no record: sub_0040DD78 is called
                            // with a third argument of 1, the count at offset 376 drops by one,
                            // and bit 15 at offset 116 is set. This keeps the count equal to the
                            // number of records written.
                            if (!var18)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
                                ctx->SetU64(31, 1567888u);
                                ctx->SetS32(6, 1);
                                sub_0040DD78(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 376)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 116)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) - 1));
                                ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376, (uint)ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 116, (uint)ctx->GetU64(3));
                            }
                            else
                            {
                                // Completes the record: the halfword at +0 comes from the outer
                                // entry's offset 12, the halfword at +2 is zero, and +12 takes the
                                // element's first word. Only this path advances the cursor by 16.
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2, (ushort)ctx->GetU64(0));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU64(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetU64(2));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 16));
                            }

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                            ctx->SetS32(20, (int)(ctx->GetS32(20) + 1));
                            // The inner count is reread from the outer entry on every pass. The
                            // loop continues while the incremented index is still below it
                            // (signed).
                            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1u : 0u);
                            var11 = ctx->GetU64(2) == ctx->GetU64(0);
                            // Register 2 is reset to the stride because it was overwritten as the
                            // result of the previous product.
                            ctx->SetS32(2, 132);
                        } while (!var11);
                    }

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
                    // The saved index+1 is restored to register 5 and compared with the table
                    // count reloaded from offset 80.
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                    var10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetU32(5) << 5));
                } while (!var10);
            }
        }

        // For each nonzero word at table offsets 36, 40 and 44, the object's word at 12, 16 or 20
        // respectively is cleared. This also runs when the count was zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
        }

        // Restores registers 16–22 and 31 from the same frame offsets used on entry, releases the
        // 128 bytes, and passes the restored return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
