/*
 * Fills a table of thirteen 44-byte records at offset 100 of the object passed in r4. Each record
 * first gets seven fixed float bit patterns and three zero words, then a list of entries is walked
 * and record fields and single fields near obj+700 are overwritten from helper results. The object
 * address stays in r18 throughout, the entry index in r17, the chosen record index in r19 and the
 * record size 44 in r20. Most entry-driven writes happen only when the helper that fills a stack
 * slot returns nonzero. r2 returns 0 when sub_004583D8 gives zero and 1 otherwise.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object address in r4 and leaves the result in r2. Register 29 serves as the stack
    /// pointer and register 0 reads as zero, so `GetU64(x) + GetU64(0)` copies register x and
    /// `GetU64(0) + GetU64(0)` clears the target.
    /// </summary>
    public static unsafe void sub_00127C08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns before any frame is built, so none of
        // the saves below happen and the restore sequence at the end must not run either.
        if (RuntimeDispatcher.CheckEntry(1211400u, ctx, ram)) return;
        // Reserves a 240-byte frame. The same 240 is added back just before OnReturn, and every
        // save slot (sp+80 up to sp+224, sixteen bytes each for vectors) lies inside it.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -240));
        // Each constant is built in r1 from a high part set by SetS32 and a low part ORed in, then
        // moved as raw bits into an FPU register. f6 down to f0 end up holding the seven patterns
        // the fill loop copies into every record.
        ctx->SetS32(1, 1050214400);
        ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
        ctx->SetFpuBits(6, ctx->GetU32(1));
        // The caller's r18 must be saved before the next step reuses it for the object address;
        // swapping the two would lose the value restored at the end.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(18));
        // r18 keeps the object address from r4 for the whole method, because r4 is overwritten as
        // the first argument of every call.
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(16));
        // The addresses obj+124, obj+128, obj+132 and obj+136 are parked at sp+60, sp+64, sp+68
        // and sp+72. These are offsets 24, 28, 32 and 36 of record 0, later turned into the same
        // field of record r19 by adding r19*44.
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 124));
        ctx->SetS32(3, unchecked(ctx->GetS32(18) + 128));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 60u), ctx->GetU32(2));
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + 132));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 136));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 72u), ctx->GetU32(2));
        // r3 counts the fill loop down from 12, and r2 starts at obj+112, twelve bytes into the
        // first record at obj+100. The stores then reach from r2-12 to r2+24 around it.
        ctx->SetS32(3, 12);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(17));
        // r2 is set only now because it held obj+136 until that value was stored at sp+72.
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 112));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(30));
        // r31 is saved as a full 64-bit word and comes back just before OnReturn, since every call
        // below reloads it.
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetU64(31));
        ctx->SetS32(1, -1069350912);
        ctx->SetU64(1, ctx->GetU64(1) | 13107UL);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->SetS32(1, 1069678592);
        ctx->SetU64(1, ctx->GetU64(1) | 36700UL);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(1, -1077805056);
        ctx->SetU64(1, ctx->GetU64(1) | 36700UL);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetU32(4));
        ctx->SetS32(1, 1076822016);
        ctx->SetU64(1, ctx->GetU64(1) | 23593UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1058799616);
        ctx->SetU64(1, ctx->GetU64(1) | 10486UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1096810496);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        bool l_4;
        // Runs 13 passes. r3 is decremented before the test and goes 11, 10, ... 0, -1, so the
        // pass that reaches -1 is the last. r2 moves 44 bytes per pass, so the last record starts
        // at obj+100+12*44 = obj+628.
        do {
            // Record offsets 0 to 24 take the seven patterns from f6 down to f0, and offsets 28,
            // 32 and 36 get zero from r0. Offset 40 is not written by this loop.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967284u), ctx->GetFpuBits(6));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967288u), ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292u), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12u), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 16u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 20u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 24u), ctx->GetU32(0));
            // The test uses r3 after its decrement, so a pass still runs when r3 becomes 0.
            l_4 = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 44));
        } while (l_4);
        // The word at obj+724 chooses between two setups here, and it is read again for every
        // entry to choose the per-entry path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 724u)));
        {
            bool l_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // r2 is 26 on both branches. On the zero path the same 26 is stored at obj+680 and
            // also passed as r4 to sub_00143BD8.
            ctx->SetS32(2, 26);
            if (l_3) goto L_127DA8;
        }
        ctx->SetS32(4, 26);
        // Each call is preceded by loading r31 with a link value. The caller's own r31 was saved
        // at sp+80.
        ctx->SetU64(31, 1211644UL);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 680u), ctx->GetU32(2));
        sub_00143BD8(ctx, ram);
        // Only the low byte of sub_00143BD8's result is kept, at obj+684.
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(18) + 684u), (byte)ctx->GetU32(2));
L_127DA8:
        ctx->SetU64(31, 1211656UL);
        // sub_00461D60 and then sub_004583D8 both receive the frame base sp in r4. The pair of
        // words later read from sp+0 and sp+4 lies at the start of that area.
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00461D60(ctx, ram);
        ctx->SetS32(3, 4784128);
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        // r5 is the word loaded from the fixed address 4784128+7924, passed together with r6 = 2.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 7924u)));
        ctx->SetU64(31, 1211676UL);
        ctx->SetS32(6, 2);
        sub_004583D8(ctx, ram);
        {
            // A zero result from sub_004583D8 skips all entry work: sub_004582A0 runs with sp and
            // 2 and the method returns 0. A nonzero result leads to the entry loop and a return of
            // 1.
            bool l_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
            if (l_5) goto L_127E44;
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 1211696UL);
        ctx->SetS32(5, 2);
        sub_004582A0(ctx, ram);
        // Return value 0 for the case where sub_004583D8 returned zero.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        goto L_127E80;
L_127E44:
        ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The entry count is (word at sp+4 minus word at sp+0) shifted right arithmetically by 2.
        // For example 0x1010 - 0x1000 = 16 gives 4 entries. The count is saved at sp+56 and serves
        // as the loop bound.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 2));
        {
            // A count of zero or less goes straight to the cleanup call, which still returns 1.
            bool l_8 = ctx->GetS64(2) <= 0;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetU32(2));
            if (l_8) goto L_128300;
        }
        // Fixed output slots for the helpers: r23 = sp+32, r30 = sp+40, r22 = sp+44 and r21 =
        // sp+48. r20 holds 44 for the index*44 products.
        ctx->SetS32(23, unchecked(ctx->GetS32(29) + 32));
        ctx->SetS32(30, unchecked(ctx->GetS32(29) + 40));
        ctx->SetS32(22, unchecked(ctx->GetS32(29) + 44));
        ctx->SetS32(21, unchecked(ctx->GetS32(29) + 48));
        ctx->SetS32(20, 44);
        do {
            {
                // Bounds check for entry r17 against a count recomputed from sp+0 and sp+4. A
                // negative index, or one not below the count, leaves r16 = 0.
                bool l_3 = ctx->GetS64(17) < 0;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                if (!l_3) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                    {
                        bool l_6 = ctx->GetU64(2) == ctx->GetU64(0);
                        // The element address is (word at sp+0) + r17*4. r16 becomes the word at
                        // the address stored in that element; for r17 = 2 the element at base+8 is
                        // read and then dereferenced.
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 2));
                        if (!l_6) {
                            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            goto L_127EF4;
                        }
                    }
                }
                // Out-of-range index: r16 is cleared instead of being loaded.
                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
L_127EF4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 724u)));
            {
                // obj+724 is re-read for each entry instead of cached, and a nonzero value jumps
                // straight to the record path at L_127F5C. sp+32 is zeroed on both paths.
                bool l_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetU32(0));
                if (l_5) goto L_127F5C;
            }
            // sub_0047DF90 gets r16, the address 4915200-27704 and the value 100. A zero result
            // enters the block that sets fields obj+700 to obj+728. A nonzero result falls out of
            // that block to L_127F5C, the same path taken when obj+724 is nonzero.
            ctx->SetS32(5, 4915200);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -27704));
            ctx->SetU64(31, 1211836UL);
            ctx->SetS32(6, 100);
            sub_0047DF90(ctx, ram);
            {
                bool l_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, 4915200);
                if (!l_9) {
                    // Pattern used from here on: sub_00461E78(sp, r17, address) gives a value that
                    // is passed as r6 to a second helper, together with sp, r17 and an output slot
                    // in r7. Only a nonzero result from that helper lets the slot's contents be
                    // stored.
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27696));
                    ctx->SetU64(31, 1211860UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    // r16 now keeps sp+32 as the output slot for this sub_00142F38 call and the
                    // next one.
                    ctx->SetU64(16, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1211884UL);
                    ctx->SetU64(7, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                    sub_00142F38(ctx, ram);
                    {
                        bool l_11 = ctx->GetU64(2) == ctx->GetU64(0);
                        // The word at sp+32 is loaded as r4 whatever the result, but it is used
                        // only when the result is nonzero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        if (!l_11) {
                            // sub_0047DF90 runs on the slot word with the address 4915200-27688
                            // and the value 10. obj+704 becomes 1 on a nonzero result and 0 on
                            // zero, and stays as it was when sub_00142F38 returned zero.
                            ctx->SetS32(5, 4915200);
                            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -27688));
                            ctx->SetU64(31, 1211908UL);
                            ctx->SetS32(6, 10);
                            sub_0047DF90(ctx, ram);
                            {
                                bool l_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 1);
                                if (l_12) goto L_127FD0;
                            }
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 704u), ctx->GetU32(0));
                            goto L_127FFC;
L_127FD0:
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 704u), ctx->GetU32(2));
                        }
L_127FFC:
                        ctx->SetS32(3, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1211948UL);
                        ctx->SetS32(6, unchecked(ctx->GetS32(3) + -27680));
                        // The second sub_00142F38 call reuses the same sp+32 slot through r16, and
                        // its slot word then feeds sub_00129F90.
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1211968UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00142F38(ctx, ram);
                        {
                            bool l_14 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 4915200);
                            if (!l_14) {
                                ctx->SetU64(31, 1211984UL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                                sub_00129F90(ctx, ram);
                                ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                // sub_00129F90's result is stored at obj+700 only when it lies in
                                // 26..38. The value r3-26 is compared unsigned against 13: 30
                                // gives 4 and is kept, while 20 gives -6, which as an unsigned
                                // value is huge and fails.
                                ctx->SetS32(2, unchecked(ctx->GetS32(3) + -26));
                                ctx->SetU64(2, ctx->GetU64(2) < 13UL ? 1UL : 0UL);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 700u), ctx->GetU32(3));
                                }
                                ctx->SetS32(2, 4915200);
                            }
                        }
                        // r16 switches to sp+36 for seven sub_00462068 blocks, and the byte at
                        // sp+36 is read after each call.
                        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 36));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212028UL);
                        ctx->SetS32(6, unchecked(ctx->GetS32(2) + -27664));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212048UL);
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_16 = ctx->GetU64(2) == ctx->GetU64(0);
                            // The byte at sp+36 is read zero-extended every time but written to
                            // obj+708 only when sub_00462068 returned nonzero. The next three
                            // blocks do the same for obj+709, obj+710 and obj+711.
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_16) {
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(18) + 708u), (byte)ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(6, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27640));
                        ctx->SetU64(31, 1212080UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212100UL);
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_19 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_19) {
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(18) + 709u), (byte)ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(6, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27624));
                        ctx->SetU64(31, 1212132UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212152UL);
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_22 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_22) {
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(18) + 710u), (byte)ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(6, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27608));
                        ctx->SetU64(31, 1212184UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212204UL);
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_25 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_25) {
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(18) + 711u), (byte)ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(6, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27584));
                        ctx->SetU64(31, 1212236UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212256UL);
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_28 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_28) {
                                // From here the same byte is stored as a full word, at obj+712,
                                // obj+716 and obj+720, so the upper three bytes of each become
                                // zero.
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 712u), ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(6, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27568));
                        ctx->SetU64(31, 1212288UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212308UL);
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_31 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_31) {
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 716u), ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(6, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27552));
                        ctx->SetU64(31, 1212340UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212360UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00462068(ctx, ram);
                        {
                            bool l_34 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                            if (!l_34) {
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 720u), ctx->GetU32(2));
                            }
                        }
                        ctx->SetS32(3, 4915200);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212392UL);
                        ctx->SetS32(6, unchecked(ctx->GetS32(3) + -27536));
                        sub_00461E78(ctx, ram);
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1212412UL);
                        // The last helper on this path, sub_00458BE0, is given obj+728 itself as
                        // the output argument instead of a stack slot.
                        ctx->SetS32(7, unchecked(ctx->GetS32(18) + 728));
                        sub_00458BE0(ctx, ram);
                        // When sub_00458BE0 returns zero, obj+728 is set to 0.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 728u), ctx->GetU32(0));
                            goto L_12825C;
                        }
                        // Both outcomes end at the loop step with r3 holding the count from sp+56.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                        goto L_128274;
                    }
                }
            }
L_127F5C:
            ctx->SetU64(31, 1212436UL);
            // Record path: sub_00129F90 runs on r16. A result outside 26..38 (the same unsigned
            // test as above) skips this entry with the count reloaded into r3.
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00129F90(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked(ctx->GetS32(4) + -26));
            ctx->SetU64(2, ctx->GetU64(2) < 13UL ? 1UL : 0UL);
            {
                bool l_35 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                if (l_35) goto L_128274;
            }
            ctx->SetU64(31, 1212464UL);
            // sub_00143BD8 receives that result, still in r4, and its return value becomes r19,
            // the record index. The value 127 skips the rest of this entry.
            sub_00143BD8(ctx, ram);
            ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, 127);
            {
                bool l_36 = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(6, 4915200);
                if (!l_36) {
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27520));
                    ctx->SetU64(31, 1212496UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    // r16 = sp+40. Three sub_00461FD0 calls fill sp+40, sp+44 and sp+48, and each
                    // later call runs only if the previous one returned nonzero.
                    ctx->SetU64(16, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1212520UL);
                    ctx->SetU64(7, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                    sub_00461FD0(ctx, ram);
                    {
                        bool l_39 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, 4915200);
                        if (!l_39) {
                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27512));
                            ctx->SetU64(31, 1212544UL);
                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_00461E78(ctx, ram);
                            ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1212564UL);
                            ctx->SetU64(7, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_00461FD0(ctx, ram);
                            {
                                bool l_41 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, 4915200);
                                if (!l_41) {
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27504));
                                    ctx->SetU64(31, 1212588UL);
                                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_00461E78(ctx, ram);
                                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 1212608UL);
                                    ctx->SetU64(7, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                    sub_00461FD0(ctx, ram);
                                    {
                                        bool l_42 = ctx->GetU64(2) == ctx->GetU64(0);
                                        // The product r19*44 is formed and mirrored into LO and HI
                                        // even when the write is skipped. Its low 32 bits give the
                                        // record offset; for example r19 = 3 gives 132.
                                        long l_43 = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(20));
                                        ctx->LO = unchecked((ulong)(int)l_43);
                                        ctx->HI = unchecked((ulong)(int)(l_43 >> 32));
                                        ctx->SetS32(3, unchecked((int)l_43));
                                        if (!l_42) {
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u)));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 44u)));
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                                            // The three floats go to record offsets 0, 4 and 8 at
                                            // obj+100+r19*44. With r19 = 3 that is obj+232,
                                            // obj+236 and obj+240.
                                            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(18)));
                                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 100));
                                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(2));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same three-step chain with other addresses. The last multiply adds 112
                    // instead of 100, so it writes record offsets 12, 16 and 20.
                    ctx->SetS32(6, 4915200);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27496));
                    ctx->SetU64(31, 1212668UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1212688UL);
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00461FD0(ctx, ram);
                    {
                        bool l_47 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, 4915200);
                        if (!l_47) {
                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27488));
                            ctx->SetU64(31, 1212712UL);
                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_00461E78(ctx, ram);
                            ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1212732UL);
                            ctx->SetU64(7, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_00461FD0(ctx, ram);
                            {
                                bool l_49 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, 4915200);
                                if (!l_49) {
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27480));
                                    ctx->SetU64(31, 1212756UL);
                                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_00461E78(ctx, ram);
                                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 1212776UL);
                                    ctx->SetU64(7, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                    sub_00461FD0(ctx, ram);
                                    {
                                        bool l_51 = ctx->GetU64(2) == ctx->GetU64(0);
                                        long l_52 = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(20));
                                        ctx->LO = unchecked((ulong)(int)l_52);
                                        ctx->HI = unchecked((ulong)(int)(l_52 >> 32));
                                        ctx->SetS32(3, unchecked((int)l_52));
                                        if (!l_51) {
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u)));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 44u)));
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                                            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(18)));
                                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 112));
                                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(2));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    ctx->SetS32(6, 4915200);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27472));
                    ctx->SetU64(31, 1212836UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1212856UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461FD0(ctx, ram);
                    {
                        bool l_54 = ctx->GetU64(2) == ctx->GetU64(0);
                        // r3 gets obj+124 from sp+60. LO is seeded with it so the multiply-add
                        // with r19 and r20 leaves obj+124 + r19*44 in r2, which is offset 24 of
                        // record r19.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 60u)));
                        if (!l_54) {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u)));
                            ctx->LO = ctx->GetU64(3);
                            Ps2Mmi.Madd(ctx, 2, 19, 20);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                        }
                    }
                    ctx->SetS32(6, 4915200);
                    // r16 goes back to sp+32 for two sub_00142F38 calls. Each slot word is
                    // converted by sub_00412B08 with r5 = 1 before it is stored.
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 32));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27464));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1212904UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1212924UL);
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00142F38(ctx, ram);
                    {
                        bool l_58 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        if (!l_58) {
                            ctx->SetU64(31, 1212940UL);
                            ctx->SetS32(5, 1);
                            sub_00412B08(ctx, ram);
                            // The target is offset 28 of record r19: obj+128 from sp+64 in LO,
                            // plus r19*44 through Madd into r3. sub_00412B08's result in r2 is
                            // stored there.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
                            ctx->LO = ctx->GetU64(4);
                            Ps2Mmi.Madd(ctx, 3, 19, 20);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        }
                    }
                    ctx->SetS32(6, 4915200);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27440));
                    ctx->SetU64(31, 1212976UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1212996UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00142F38(ctx, ram);
                    {
                        bool l_60 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        if (!l_60) {
                            ctx->SetU64(31, 1213012UL);
                            ctx->SetS32(5, 1);
                            sub_00412B08(ctx, ram);
                            // Same as above for offset 32, starting from obj+132 kept at sp+68.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 68u)));
                            ctx->LO = ctx->GetU64(4);
                            Ps2Mmi.Madd(ctx, 3, 19, 20);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        }
                    }
                    ctx->SetS32(6, 4915200);
                    // sp+52 is zeroed before the first sub_00458BE0 call and is not cleared again
                    // before the second. The second store uses whatever the slot holds after that
                    // call.
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 52));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27424));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1213056UL);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 52u), ctx->GetU32(0));
                    sub_00461E78(ctx, ram);
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1213076UL);
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00458BE0(ctx, ram);
                    {
                        bool l_62 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Offset 36 of record r19 (obj+136 from sp+72 plus r19*44) takes the word
                        // at sp+52.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 72u)));
                        if (!l_62) {
                            ctx->LO = ctx->GetU64(2);
                            Ps2Mmi.Madd(ctx, 3, 19, 20);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        }
                    }
                    ctx->SetS32(6, 4915200);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -27416));
                    ctx->SetU64(31, 1213120UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00461E78(ctx, ram);
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1213140UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00458BE0(ctx, ram);
                    {
                        // A zero result goes straight to the next entry. Only a nonzero result
                        // copies sp+52 into record +40 (obj+140 + index*44).
                        bool l_66 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                        if (l_66) {
                            goto L_128274;
                        }
                    }
                    // Unlike the stores to offsets 24 to 36, this one adds a plain multiply result
                    // to r18 and a constant 140 instead of using an address kept on the stack.
                    long l_67 = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(20));
                    ctx->LO = unchecked((ulong)(int)l_67);
                    ctx->HI = unchecked((ulong)(int)(l_67 >> 32));
                    ctx->SetS32(2, unchecked((int)l_67));
                    ctx->SetS32(3, unchecked(ctx->GetS32(2) + ctx->GetS32(18)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 140u), ctx->GetU32(2));
                }
            }
L_12825C:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
L_128274:
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1));
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(3) ? 1UL : 0UL);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
L_128300:
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 1213196UL);
        ctx->SetS32(5, 2);
        sub_004582A0(ctx, ram);
        ctx->SetS32(2, 1);
L_127E80:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 240));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
