/*
 * Sets up the object whose address arrives in a0 and returns that same address in v0. After saving
 * s0-s2 and ra, it clears most of the object's words and runs sub_0027CA40 on the area at offset
 * 172. It then builds five 16-byte records at offsets 40 through 119, staging each one in a
 * scratch block at sp. Offsets 4 to 36 get pointers from nine global slots at 0x490000 plus an
 * offset; any slot found zero is filled by calling sub_003C03B0 and then a routine chosen for that
 * slot. With the word at offset 0 set to 1, the pointers, records and constant addresses are
 * passed to a chain of calls, and sub_00277070 runs last.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled MIPS functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Uses the MIPS register convention held in ctx: a0 carries the object address in, v0
        /// carries it out, and s0-s2 and ra are put back from the frame before returning. This
        /// method itself writes object words up to offset 168, and offset 172 is handed on, so the
        /// object must extend past that.
        /// </summary>
        public static unsafe void sub_0029ABA8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the method returns at once:
            // no frame is built, sp is unchanged and OnReturn is not called from here.
            if (RuntimeDispatcher.CheckEntry(0x0029ABA8u, ctx, ram)) return;
            // Reserves a 112-byte frame. Layout used below: sp+0..15 is the scratch record,
            // sp+16..23 and sp+32..39 hold 8-byte source values, ra sits at sp+48, and s2, s1 and
            // s0 sit at sp+64, +80 and +96.
            ctx->SetS32(R.sp, (int)(ctx->GetS32(R.sp) + -112));
            // v1 is built in two steps: 5046272 (0x4D0000) minus 6816 gives 0x4CE560, which is
            // stored at offset 132 just before the first call.
            ctx->SetS32(R.v1, (int)(5046272));
            // Callee-saved registers are saved with 128-bit writes, so their full width, not only
            // the low 64 bits, is restored at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 96u, ctx->GetVec(R.s0));
            ctx->SetS32(R.v1, (int)(ctx->GetS32(R.v1) + -6816));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 80u, ctx->GetVec(R.s1));
            // s0 keeps the object address for the whole body; adding the zero register is a plain
            // register copy.
            ctx->SetU64(R.s0, ((ulong)ctx->GetU64(R.a0)) + (((ulong)ctx->GetU64(R.zero))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 64u, ctx->GetVec(R.s2));
            // a0 becomes the address of offset 172 of the object, the argument set up for
            // sub_0027CA40 below.
            ctx->SetS32(R.a0, (int)(ctx->GetS32(R.s0) + 172));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.sp) + 48u, ctx->GetU64(R.ra));
            // Clears 26 words of the object before any call. Offsets 28, 32, 36, 124, 132, 152 and
            // 156 are not in this list and get their values further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0), ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 4u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 8u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 12u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 16u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 20u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 24u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 48u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 40u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 64u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 56u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 80u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 72u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 96u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 88u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 112u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 104u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 120u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 128u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 136u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 140u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 144u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 148u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 160u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 164u, ctx->GetU32(R.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 168u, ctx->GetU32(R.zero));
            // ra gets 0x29AC3C, the link value a jal at this point would leave, so the callee and
            // the dispatcher see a consistent return address; every later SetU64 on ra before a
            // call does the same.
            ctx->SetU64(R.ra, (ulong)(2731068u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 132u, ctx->GetU32(R.v1));
            {
                // jal 0x0027CA40 -> sub_0027CA40
                sub_0027CA40(ctx, ram);
            }
            // This starts a pattern used five times: an 8-byte value is copied from a constant
            // address into sp+16, the scratch record at sp is filled, and its 16 bytes are then
            // copied into the object.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(2883584));
            // a3 = 0x4D0000 - 23424 = 0x4CA480, the first of four 8-byte source values spaced 8
            // bytes apart (0x4CA480, 0x4CA488, 0x4CA490, 0x4CA498).
            ctx->SetS32(R.a3, (int)(ctx->GetS32(R.v0) + -23424));
            // The LoadDoubleLeft/Right pair reads 8 bytes that need not be 8-byte aligned, and the
            // StoreDoubleLeft/Right pair at sp+23/sp+16 writes them back the same way, so the copy
            // works at any alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.a3) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.a3));
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.sp) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.sp) + 16u);
            // s1 keeps sp+16 as the a1 source for the copy calls of the first, third, fourth and
            // fifth records.
            ctx->SetS32(R.s1, (int)(ctx->GetS32(R.sp) + 16));
            // s2 = 0x2C0000 - 22280 = 0x2BA8F8 becomes word 3 (sp+12) of the first record. The
            // later records use 0x2BA970, 0x2BA9E8, 0x2BAA60 and 0x2BAAD8, each 120 bytes after
            // the previous one.
            ctx->SetS32(R.s2, (int)(ctx->GetS32(R.v1) + -22280));
            // The test is taken before sp+8 is written. The object address lands at sp+8 on both
            // paths, so word 2 of every record holds the object's own address.
            bool copy_cond0 = ctx->GetU64(R.s0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 8u, ctx->GetU32(R.s0));
            // For a non-zero object address, sub_00463750 is called with a0 = sp, a1 = sp+16 and
            // a2 = 8. Otherwise only the word at sp is cleared and the call is skipped. Either way
            // s2 ends up at sp+12.
            if (copy_cond0)
            {
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.sp)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.a1, (((ulong)ctx->GetU64(R.s1)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.ra, (ulong)(2731128u));
                ctx->SetS32(R.a2, (int)(8));
                {
                    // jal 0x00463750 -> sub_00463750
                    sub_00463750(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), ctx->GetU32(R.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            // Second record: s2 = 0x2C0000 - 22160 = 0x2BA970.
            ctx->SetS32(R.v0, (int)(2883584));
            ctx->SetS32(R.v1, (int)(5046272));
            ctx->SetS32(R.s2, (int)(ctx->GetS32(R.v0) + -22160));
            // The 16 scratch bytes at sp are read as two unaligned doublewords into t0 and a0 and
            // written to offsets 40..47 and 48..55. This completes the first record and must
            // happen before the scratch block is reused.
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.sp) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.sp));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.sp) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.sp) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.s0) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.s0) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.s0) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.s0) + 48u);
            // This record alone stages its source at sp+32. a1 is set to that address here, and
            // the copy call below reuses it instead of s1.
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.sp) + 32));
            // a2 = 0x4D0000 - 23416 = 0x4CA488 serves only as the load base; it is set to 8 again
            // before the call.
            ctx->SetS32(R.a2, (int)(ctx->GetS32(R.v1) + -23416));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.a2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.a2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.sp) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.sp) + 32u);
            bool copy_cond1 = ctx->GetU64(R.s0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 8u, ctx->GetU32(R.s0));
            if (copy_cond1)
            {
                // a1 is not reloaded on this path, so it still holds sp+32.
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.sp)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.ra, (ulong)(2731232u));
                ctx->SetS32(R.a2, (int)(8));
                {
                    // jal 0x00463750 -> sub_00463750
                    sub_00463750(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), ctx->GetU32(R.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            ctx->SetS32(R.v0, (int)(2883584));
            ctx->SetS32(R.v1, (int)(5046272));
            // Third record: s2 = 0x2BA9E8. Its source is 0x4D0000 - 23408 = 0x4CA490, read after
            // the second record is stored.
            ctx->SetS32(R.s2, (int)(ctx->GetS32(R.v0) + -22040));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a3, ctx->GetU32(R.sp) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a3, ctx->GetU32(R.sp));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.sp) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.sp) + 8u);
            // The second record goes to offsets 56..71 before the scratch block is refilled.
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a3, ctx->GetU32(R.s0) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a3, ctx->GetU32(R.s0) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.s0) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.s0) + 64u);
            ctx->SetS32(R.v0, (int)(ctx->GetS32(R.v1) + -23408));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a2, ctx->GetU32(R.v0) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a2, ctx->GetU32(R.v0));
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a2, ctx->GetU32(R.sp) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a2, ctx->GetU32(R.sp) + 16u);
            bool copy_cond2 = ctx->GetU64(R.s0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 8u, ctx->GetU32(R.s0));
            if (copy_cond2)
            {
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.sp)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.a1, (((ulong)ctx->GetU64(R.s1)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.ra, (ulong)(2731336u));
                ctx->SetS32(R.a2, (int)(8));
                {
                    // jal 0x00463750 -> sub_00463750
                    sub_00463750(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), ctx->GetU32(R.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            ctx->SetS32(R.v0, (int)(2883584));
            ctx->SetS32(R.v1, (int)(5046272));
            // Fourth record: s2 = 0x2BAA60, with source 0x4D0000 - 23400 = 0x4CA498.
            ctx->SetS32(R.s2, (int)(ctx->GetS32(R.v0) + -21920));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.sp) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.sp));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a1, ctx->GetU32(R.sp) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a1, ctx->GetU32(R.sp) + 8u);
            // The third record lands at offsets 72..87.
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.s0) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.s0) + 72u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a1, ctx->GetU32(R.s0) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a1, ctx->GetU32(R.s0) + 80u);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v1) + -23400));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.a1) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.a1));
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.t0, ctx->GetU32(R.sp) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.t0, ctx->GetU32(R.sp) + 16u);
            bool copy_cond3 = ctx->GetU64(R.s0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 8u, ctx->GetU32(R.s0));
            if (copy_cond3)
            {
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.sp)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.a1, (((ulong)ctx->GetU64(R.s1)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.ra, (ulong)(2731440u));
                ctx->SetS32(R.a2, (int)(8));
                {
                    // jal 0x00463750 -> sub_00463750
                    sub_00463750(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), ctx->GetU32(R.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            ctx->SetS32(R.v1, (int)(5046272));
            ctx->SetS32(R.v0, (int)(2883584));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a2, ctx->GetU32(R.sp) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a2, ctx->GetU32(R.sp));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a3, ctx->GetU32(R.sp) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a3, ctx->GetU32(R.sp) + 8u);
            // The fourth record lands at offsets 88..103. Offsets 96 and 88 are read back later to
            // decide whether sub_002806D8 runs.
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a2, ctx->GetU32(R.s0) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a2, ctx->GetU32(R.s0) + 88u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a3, ctx->GetU32(R.s0) + 103u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a3, ctx->GetU32(R.s0) + 96u);
            // Fifth record: s2 = 0x2C0000 - 21800 = 0x2BAAD8.
            ctx->SetS32(R.s2, (int)(ctx->GetS32(R.v0) + -21800));
            // The fifth source is not next to the first four: 0x4D0000 - 28408 = 0x4C9108.
            ctx->SetS32(R.t0, (int)(ctx->GetS32(R.v1) + -28408));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a1, ctx->GetU32(R.t0) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a1, ctx->GetU32(R.t0));
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a1, ctx->GetU32(R.sp) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a1, ctx->GetU32(R.sp) + 16u);
            bool copy_cond4 = ctx->GetU64(R.s0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 8u, ctx->GetU32(R.s0));
            if (copy_cond4)
            {
                ctx->SetU64(R.a1, (((ulong)ctx->GetU64(R.s1)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.sp)) + (((ulong)ctx->GetU64(R.zero)))));
                ctx->SetU64(R.ra, (ulong)(2731544u));
                ctx->SetS32(R.a2, (int)(8));
                {
                    // jal 0x00463750 -> sub_00463750
                    sub_00463750(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), ctx->GetU32(R.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp) + 12u, ctx->GetU32(R.s2));
            }
            // v0 = 0x4D0000 - 23392 = 0x4CA4A0 goes to offset 124. That word is a3 for
            // sub_002806D8 and for every sub_0027A1D0 call below.
            ctx->SetS32(R.v0, (int)(5046272));
            // s1 = 0x490000 is the base of the nine global pointer slots read next, at offsets
            // between 10520 and 12100.
            ctx->SetS32(R.s1, (int)(4784128));
            ctx->SetS32(R.v0, (int)(ctx->GetS32(R.v0) + -23392));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.v1, ctx->GetU32(R.sp) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.v1, ctx->GetU32(R.sp));
            Ps2Memory.LoadDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.sp) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.sp) + 8u);
            // The fifth record lands at offsets 104..119, completing the records at 40, 56, 72, 88
            // and 104.
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.v1, ctx->GetU32(R.s0) + 111u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.v1, ctx->GetU32(R.s0) + 104u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, R.a0, ctx->GetU32(R.s0) + 119u);
            Ps2Memory.StoreDoubleRight(ctx, ram, R.a0, ctx->GetU32(R.s0) + 112u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 124u, ctx->GetU32(R.v0));
            // Slot 0x492930 (0x490000 + 10544). When it is zero, sub_003C03B0 is called with a0 =
            // 16, its v0 is passed as a0 to sub_0027B220, and that routine's v0 is written to the
            // slot. When it is non-zero, the cached pointer is used and neither routine runs.
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10544u)));
            bool beq_cond0 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            if (!beq_cond0)
            {
                ctx->SetS32(R.s1, (int)(4784128));
            }
            else
            {
                ctx->SetU64(R.ra, (ulong)(2731628u));
                ctx->SetS32(R.a0, (int)(16));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731636u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x0027B220 -> sub_0027B220
                    sub_0027B220(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10544u, ctx->GetU32(R.v0));
                // The slot is read back from RAM rather than taken from v0, so v1 is the value
                // actually stored there.
                ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10544u)));
                ctx->SetS32(R.s1, (int)(4784128));
            }
            // The next blocks share one shape: read the next slot, store the previous slot's
            // pointer in the object, and fill the new slot if it is zero. The store to offset 4
            // sits between the read and the branch, so it happens before this slot's calls.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10548u)));
            bool bne_cond1 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 4u, ctx->GetU32(R.v1));
            if (!bne_cond1)
            {
                // Slot 0x492934 (10548) is filled through sub_003C03B0 with a0 = 16 and then
                // sub_0027B500.
                ctx->SetU64(R.ra, (ulong)(2731668u));
                ctx->SetS32(R.a0, (int)(16));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731676u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x0027B500 -> sub_0027B500
                    sub_0027B500(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10548u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10548u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x492938 (10552) is filled through sub_0027B8D8, and its pointer ends up at
            // offset 12; the pointer from slot 10548 goes to offset 8 just below.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10552u)));
            bool bne_cond2 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 8u, ctx->GetU32(R.v1));
            if (!bne_cond2)
            {
                ctx->SetU64(R.ra, (ulong)(2731708u));
                ctx->SetS32(R.a0, (int)(16));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731716u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x0027B8D8 -> sub_0027B8D8
                    sub_0027B8D8(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10552u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10552u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x492F40 (12096) is filled through sub_00280568 and stored at offset 16. That
            // field is a0 for sub_002806D8 later.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 12096u)));
            bool bne_cond3 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 12u, ctx->GetU32(R.v1));
            if (!bne_cond3)
            {
                ctx->SetU64(R.ra, (ulong)(2731748u));
                ctx->SetS32(R.a0, (int)(16));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731756u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x00280568 -> sub_00280568
                    sub_00280568(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 12096u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 12096u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x492940 (10560) is filled through sub_0027C2A8 and stored at offset 20.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10560u)));
            bool bne_cond4 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 16u, ctx->GetU32(R.v1));
            if (!bne_cond4)
            {
                ctx->SetU64(R.ra, (ulong)(2731788u));
                ctx->SetS32(R.a0, (int)(16));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731796u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x0027C2A8 -> sub_0027C2A8
                    sub_0027C2A8(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10560u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10560u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x492F44 (12100) is filled through sub_00280950 and stored at offset 24.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 12100u)));
            bool bne_cond5 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 20u, ctx->GetU32(R.v1));
            if (!bne_cond5)
            {
                ctx->SetU64(R.ra, (ulong)(2731828u));
                ctx->SetS32(R.a0, (int)(16));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731836u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x00280950 -> sub_00280950
                    sub_00280950(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 12100u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 12100u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x492918 (10520) is filled through sub_0027A020, with a0 = 20 for the first
            // call, and stored at offset 28. Offset 28 gates all five sub_0027A1D0 calls below.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10520u)));
            bool bne_cond6 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 24u, ctx->GetU32(R.v1));
            if (!bne_cond6)
            {
                ctx->SetU64(R.ra, (ulong)(2731868u));
                ctx->SetS32(R.a0, (int)(20));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731876u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x0027A020 -> sub_0027A020
                    sub_0027A020(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10520u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10520u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x49291C (10524) is filled through sub_00272B68, with a0 = 32 for the first
            // call, and stored at offset 32.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10524u)));
            bool bne_cond7 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 28u, ctx->GetU32(R.v1));
            if (!bne_cond7)
            {
                ctx->SetU64(R.ra, (ulong)(2731908u));
                ctx->SetS32(R.a0, (int)(32));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731916u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x00272B68 -> sub_00272B68
                    sub_00272B68(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10524u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10524u)));
            ctx->SetS32(R.s1, (int)(4784128));
            // Slot 0x49292C (10540) is filled through sub_00273678, with a0 = 140 for the first
            // call. It is read into a0 and stored at offset 36.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10540u)));
            bool bne_cond8 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 32u, ctx->GetU32(R.v1));
            if (!bne_cond8)
            {
                ctx->SetU64(R.ra, (ulong)(2731948u));
                ctx->SetS32(R.a0, (int)(140));
                {
                    // jal 0x003C03B0 -> sub_003C03B0
                    sub_003C03B0(ctx, ram);
                }
                ctx->SetU64(R.ra, (ulong)(2731956u));
                ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.v0)) + (((ulong)ctx->GetU64(R.zero)))));
                {
                    // jal 0x00273678 -> sub_00273678
                    sub_00273678(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1) + 10540u, ctx->GetU32(R.v0));
            }
            ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 10540u)));
            // Offset 0 is set to 1 only after all nine pointer fields are filled. Each later block
            // re-reads or reuses this word and skips its call when it is zero.
            ctx->SetS32(R.v0, (int)(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0), ctx->GetU32(R.v0));
            // v1 and a2 both point at the fourth record (offset 88); a2 stays as the third
            // argument of sub_002806D8.
            ctx->SetS32(R.v1, (int)(ctx->GetS32(R.s0) + 88));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 36u, ctx->GetU32(R.a0));
            ctx->SetU64(R.a2, (((ulong)ctx->GetU64(R.v1)) + (((ulong)ctx->GetU64(R.zero)))));
            // a0 becomes a flag: 1 when the word at offset 96 (record 4, word 2) is non-zero,
            // otherwise 1 only when the word at offset 88 is non-zero. Example: an object at
            // 0x100000 has 0x100000 at offset 96, so the flag is 1 without reading offset 88.
            ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 8u)));
            bool bne_cond9 = ctx->GetU64(R.v0) != ctx->GetU64(R.zero);
            ctx->SetU64(R.a0, (((ulong)ctx->GetU64(R.zero)) + (((ulong)ctx->GetU64(R.zero)))));
            if (bne_cond9)
            {
                ctx->SetS32(R.a0, (int)(1));
            }
            else
            {
                ctx->SetS32(R.v0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 88u)));
                if (ctx->GetU64(R.v0) != ctx->GetU64(R.zero))
                {
                    ctx->SetS32(R.a0, (int)(1));
                }
            }
            ctx->SetS32(R.v0, (int)(5046272));
            // When the flag is set, sub_002806D8 gets a0 = pointer at offset 16, a1 = 75, a2 = the
            // fourth record and a3 = the word at offset 124.
            if (ctx->GetU64(R.a0) != ctx->GetU64(R.zero))
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 16u)));
                ctx->SetS32(R.a1, (int)(75));
                ctx->SetU64(R.ra, (ulong)(2732036u));
                ctx->SetS32(R.a3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 124u)));
                {
                    // jal 0x002806D8 -> sub_002806D8
                    sub_002806D8(ctx, ram);
                }
                // v0 is set back to 0x4D0000 because it is the base for a1 in the next block.
                ctx->SetS32(R.v0, (int)(5046272));
            }
            // sub_0027B380 runs only if offset 0 is non-zero. It gets a0 = pointer at offset 4, a1
            // = 0x4D0000 - 23376 = 0x4CA4B0 and a2 = the first record at offset 40.
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond1 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23376));
            if (!beq_cond1)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 4u)));
                ctx->SetU64(R.ra, (ulong)(2732064u));
                ctx->SetS32(R.a2, (int)(ctx->GetS32(R.s0) + 40));
                {
                    // jal 0x0027B380 -> sub_0027B380
                    sub_0027B380(ctx, ram);
                }
            }
            // Four sub_0027B660 calls follow. Each re-reads offset 0 and passes a0 = pointer at
            // offset 8 and a2 = the second record at offset 56. Only a1 differs: 0x4CA4C0,
            // 0x4CA4D8, 0x4CA4F0 and 0x4CA508, 24 bytes apart.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond2 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23360));
            if (!beq_cond2)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 8u)));
                ctx->SetU64(R.ra, (ulong)(2732092u));
                ctx->SetS32(R.a2, (int)(ctx->GetS32(R.s0) + 56));
                {
                    // jal 0x0027B660 -> sub_0027B660
                    sub_0027B660(ctx, ram);
                }
            }
            // Second sub_0027B660 call: a1 = 0x4D0000 - 23336 = 0x4CA4D8.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond3 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23336));
            if (!beq_cond3)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 8u)));
                ctx->SetU64(R.ra, (ulong)(2732120u));
                ctx->SetS32(R.a2, (int)(ctx->GetS32(R.s0) + 56));
                {
                    // jal 0x0027B660 -> sub_0027B660
                    sub_0027B660(ctx, ram);
                }
            }
            // Third call: a1 = 0x4D0000 - 23312 = 0x4CA4F0.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond4 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23312));
            if (!beq_cond4)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 8u)));
                ctx->SetU64(R.ra, (ulong)(2732148u));
                ctx->SetS32(R.a2, (int)(ctx->GetS32(R.s0) + 56));
                {
                    // jal 0x0027B660 -> sub_0027B660
                    sub_0027B660(ctx, ram);
                }
            }
            // Fourth call: a1 = 0x4D0000 - 23288 = 0x4CA508.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond5 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23288));
            if (!beq_cond5)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 8u)));
                ctx->SetU64(R.ra, (ulong)(2732176u));
                ctx->SetS32(R.a2, (int)(ctx->GetS32(R.s0) + 56));
                {
                    // jal 0x0027B660 -> sub_0027B660
                    sub_0027B660(ctx, ram);
                }
            }
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond6 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23264));
            if (!beq_cond6)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 8u)));
                ctx->SetU64(R.ra, (ulong)(2732204u));
                ctx->SetS32(R.a2, (int)(ctx->GetS32(R.s0) + 56));
                {
                    // jal 0x0027B660 -> sub_0027B660
                    sub_0027B660(ctx, ram);
                }
            }
            // Five sub_0027A1D0 calls follow, and each needs both offset 0 and the pointer at
            // offset 28 to be non-zero. Each passes a0 = pointer at offset 28, a1 = a constant
            // address, a2 = a 32-bit constant, a3 = word at offset 124 and t0 = 0. This first one
            // has a1 = 0x4CA538.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond7 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23240));
            if (!beq_cond7)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 28u)));
                bool beq_cond8 = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                ctx->SetS32(R.v0, (int)(5046272));
                if (!beq_cond8)
                {
                    // a2 is built in two parts: the upper half loaded here, with the low 16 bits
                    // ORed in two lines below.
                    ctx->SetS32(R.a2, (int)(-1636892672));
                    ctx->SetS32(R.a3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 124u)));
                    ctx->SetU64(R.a2, (ulong)(ctx->GetU64(R.a2) | 65023ul));
                    ctx->SetU64(R.ra, (ulong)(2732252u));
                    ctx->SetU64(R.t0, (((ulong)ctx->GetU64(R.zero)) + (((ulong)ctx->GetU64(R.zero)))));
                    {
                        // jal 0x0027A1D0 -> sub_0027A1D0
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(R.v0, (int)(5046272));
                    // After the call, offset 0 is re-read into v1 so that the next block tests its
                    // current value.
                    ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
                }
            }
            // There is no fresh read here. v1 is either the word re-read after the previous call
            // or, if that call was skipped, the word read before it, so a zero at offset 0 skips
            // this block too. a1 = 0x4CA548.
            bool beq_cond15 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23224));
            if (!beq_cond15)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 28u)));
                bool beq_cond9 = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                // The upper half of a2 is loaded before the offset-28 test and is only used when
                // the call is made.
                ctx->SetS32(R.a2, (int)(1098186752));
                if (!beq_cond9)
                {
                    ctx->SetS32(R.a3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 124u)));
                    ctx->SetU64(R.a2, (ulong)(ctx->GetU64(R.a2) | 30644ul));
                    ctx->SetU64(R.ra, (ulong)(2732296u));
                    ctx->SetU64(R.t0, (((ulong)ctx->GetU64(R.zero)) + (((ulong)ctx->GetU64(R.zero)))));
                    {
                        // jal 0x0027A1D0 -> sub_0027A1D0
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
            // The third call re-reads offset 0; a1 = 0x4D0000 - 23208 = 0x4CA558.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond10 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23208));
            if (!beq_cond10)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 28u)));
                bool beq_cond11 = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                ctx->SetS32(R.v0, (int)(5046272));
                if (!beq_cond11)
                {
                    ctx->SetS32(R.a2, (int)(-1712848896));
                    ctx->SetS32(R.a3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 124u)));
                    ctx->SetU64(R.a2, (ulong)(ctx->GetU64(R.a2) | 1227ul));
                    ctx->SetU64(R.ra, (ulong)(2732344u));
                    ctx->SetU64(R.t0, (((ulong)ctx->GetU64(R.zero)) + (((ulong)ctx->GetU64(R.zero)))));
                    {
                        // jal 0x0027A1D0 -> sub_0027A1D0
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(R.v0, (int)(5046272));
                    ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
                }
            }
            // Uses v1 the same way as above; a1 = 0x4D0000 - 23200 = 0x4CA560.
            bool beq_cond16 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23200));
            if (!beq_cond16)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 28u)));
                bool beq_cond12 = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                ctx->SetS32(R.a2, (int)(1258946560));
                if (!beq_cond12)
                {
                    ctx->SetS32(R.a3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 124u)));
                    ctx->SetU64(R.a2, (ulong)(ctx->GetU64(R.a2) | 40200ul));
                    ctx->SetU64(R.ra, (ulong)(2732388u));
                    ctx->SetU64(R.t0, (((ulong)ctx->GetU64(R.zero)) + (((ulong)ctx->GetU64(R.zero)))));
                    {
                        // jal 0x0027A1D0 -> sub_0027A1D0
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
            // Last sub_0027A1D0 call, with a fresh read of offset 0 and a1 = 0x4D0000 - 23184 =
            // 0x4CA570.
            ctx->SetS32(R.v0, (int)(5046272));
            ctx->SetS32(R.v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0))));
            bool beq_cond13 = ctx->GetU64(R.v1) == ctx->GetU64(R.zero);
            ctx->SetS32(R.a1, (int)(ctx->GetS32(R.v0) + -23184));
            if (!beq_cond13)
            {
                ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 28u)));
                bool beq_cond14 = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                ctx->SetS32(R.a2, (int)(136249344));
                if (!beq_cond14)
                {
                    ctx->SetS32(R.a3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 124u)));
                    ctx->SetU64(R.a2, (ulong)(ctx->GetU64(R.a2) | 50863ul));
                    ctx->SetU64(R.ra, (ulong)(2732432u));
                    ctx->SetU64(R.t0, (((ulong)ctx->GetU64(R.zero)) + (((ulong)ctx->GetU64(R.zero)))));
                    {
                        // jal 0x0027A1D0 -> sub_0027A1D0
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
            // Offsets 152 and 156 are cleared only here, after the calls above and before
            // sub_00277070.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 152u, ctx->GetU32(R.zero));
            ctx->SetS32(R.v0, (int)(5308416));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 156u, ctx->GetU32(R.zero));
            ctx->SetS32(R.a1, (int)(63));
            ctx->SetU64(R.ra, (ulong)(2732456u));
            // sub_00277070 gets a0 = the word at 0x510000 + 20256 (0x514F20) and a1 = 63. No
            // object field goes in the argument registers, though s0 still holds the object
            // address.
            ctx->SetS32(R.a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 20256u)));
            {
                // jal 0x00277070 -> sub_00277070
                sub_00277070(ctx, ram);
            }
            // The incoming a0 is returned in v0. It is copied before the restores because s0 is
            // overwritten next.
            ctx->SetU64(R.v0, (((ulong)ctx->GetU64(R.s0)) + (((ulong)ctx->GetU64(R.zero)))));
            // Restores s1, s0 and s2 at full width and ra from the frame; these reads must come
            // before sp moves back.
            ctx->SetVec(R.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 80u));
            ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 96u));
            ctx->SetVec(R.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 64u));
            ctx->SetU64(R.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.sp) + 48u));
            // Releases the 112-byte frame, leaving sp as it was on entry.
            ctx->SetS32(R.sp, (int)(ctx->GetS32(R.sp) + 112));
            // Reports the return to the dispatcher with the restored ra, the link value this
            // method's caller set.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R.ra));
        }
    }
}
