/*
 * Four routines that work on an emulated register file and guest RAM. In each, register 29 is the
 * stack pointer, registers 4 to 6 carry arguments, register 2 holds the result and register 31
 * holds the return address passed to RuntimeDispatcher.OnReturn. sub_002100E0 fills a six-word
 * record at its second argument from the object at its first: a flag at +0, coordinates at +4 and
 * +8, a sub_00255750 result at +12, a counter at +16 and the object's word at +224 at +20.
 * sub_00210240 and sub_00210418 read records at those same offsets, treating a nonzero +12 as a
 * pointer whose word at +240 is an array of 36-byte entries indexed by +16, and turning +4 and +8,
 * each shifted right by 4, into a three-byte stack record for sub_00255790 or sub_002557D8.
 * sub_00210368 gets such a record on its own stack from sub_00223D10, and sub_00210240 calls it
 * first when the record's flag is zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        public static unsafe void sub_002100E0(CpuContext* ctx, byte* ram) {
            // 2162912 is 0x2100E0, the address in the method's name; when CheckEntry returns true,
            // the body is skipped before any register or stack change.
            if (RuntimeDispatcher.CheckEntry(2162912u, ctx, ram)) return;
            // Reserves an 80-byte frame: registers 16 to 18 are saved as 128-bit values and
            // register 31 as 64 bits, and the epilogue restores them from the same offsets before
            // adding 80 back.
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            // Register 17 keeps the output record (second argument) and register 18 the source
            // object (first argument) across every call below; adding register 0, which reads as
            // zero, is a plain copy.
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // Adding 4294944416 to a 32-bit address wraps, so this reads 22880 bytes below the
            // base in register 2; the pointer loaded into register 6 supplies the limits at +16
            // and +20 for the bounds test.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 196u))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 200u))));
            // The shifts are arithmetic, so negative coordinates stay negative; the shift pair
            // below keeps only bits 0 to 7 of each, sign-extended, for the bounds test.
            ctx->SetS32(3, ((ctx->GetS32(3)) >> 4));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2u), (byte)(ctx->GetU32(0)));
            ctx->SetS32(4, ((ctx->GetS32(4)) >> 4));
            ctx->SetS32(2, (int)(((uint)(ctx->GetS32(3))) << 24));
            // Example: a word of 2608 at +196 becomes 163 after the shift; its low byte 0xA3
            // sign-extends to -93, which the test below treats as out of range.
            ctx->SetS32(5, ((ctx->GetS32(2)) >> 24));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)(ctx->GetU32(3)));
            // Register 2 ends as 0 only when 0 < x < (limit at +16) - 1 and 0 < y < (limit at +20)
            // - 1 on the sign-extended bytes; every other path stores 1 or jumps to L0 with 1
            // already set.
            bool l4 = ((ctx->GetS64(5)) <= 0L);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1u), (byte)(ctx->GetU32(4)));
            if (!l4) {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 16u))));
                ctx->SetS32(2, ((ctx->GetS32(2)) + -1));
                ctx->SetU64(2, (((ctx->GetS64(5)) < (ctx->GetS64(2))) ? 1UL : 0UL));
                bool l5 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(2, (int)(((uint)(ctx->GetS32(4))) << 24));
                if (!l5) {
                    ctx->SetS32(4, ((ctx->GetS32(2)) >> 24));
                    bool l6 = ((ctx->GetS64(4)) <= 0L);
                    ctx->SetS32(2, 1);
                    if (l6) { goto L0; }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 20u))));
                    ctx->SetS32(2, ((ctx->GetS32(2)) + -1));
                    ctx->SetU64(2, (((ctx->GetS64(4)) < (ctx->GetS64(2))) ? 1UL : 0UL));
                    bool l7 = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
                    // The zero is loaded before the branch, so the jump to L0 carries the in-range
                    // result.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (l7) { goto L0; }
                }
            }
            ctx->SetS32(2, 1);
            L0:;
            bool l8 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetS32(4, -16);
            if (!l8) {
                // Out of range: +0 becomes 0 and +4 gets -16. OR-ing with -16 (0xFFFFFFF0, built
                // from -65536 and 65520) and then AND-ing with -16 leaves -16 whatever +8 held, so
                // +8 also becomes -16.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u))));
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, (ctx->GetU64(3) | 65520UL));
                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (uint)(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), (uint)(ctx->GetU32(4)));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(4)));
                {
                    // l9 is the constant 1, so the jump always happens after the store at +8 and
                    // skips the in-range copy.
                    int l9 = 1;
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), (uint)(ctx->GetU32(2)));
                    if (l9 != 0) { goto L1; }
                }
            }
            ctx->SetS32(2, 1);
            // In range: +0 becomes 1, and the left/right load and store pairs copy the 8 bytes at
            // object+196..203 to record+4..11 at any alignment; these are the raw coordinate
            // words, not the shifted bytes.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (uint)(ctx->GetU32(2)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(18) + 203u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(18) + 196u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 11u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 4u));
            L1:;
            // Both paths store the object's word at +224 into record+20.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u))));
            ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
            {
                int l12 = 1;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20u), (uint)(ctx->GetU32(2)));
                // The constant jump to L3 starts the walk with one call on the object itself.
                if (l12 != 0) { goto L3; }
            }
            // Walk: sub_00253600 is called on the current pointer; while it returns nonzero, L2
            // calls it again on that pointer and takes the result as the next one. Register 16
            // ends at the first pointer for which it returns 0, which is the object itself if the
            // first call returns 0.
            L2:;
            ctx->SetU64(31, 2163136UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00253600(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            L3:;
            ctx->SetU64(31, 2163148UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00253600(ctx, ram);
            bool l13 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // The 26 is set before the branch; the loop test ignores it, and it is the second
            // argument of sub_00215868 once the loop exits.
            ctx->SetS32(5, 26);
            if (l13) { goto L2; }
            // The end pointer plus 132 is the first argument of both sub_00215868 calls, with
            // selector 26 and then 14.
            ctx->SetS32(16, ((ctx->GetS32(16)) + 132));
            ctx->SetU64(31, 2163168UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00215868(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 180u))));
            ctx->SetU64(31, 2163180UL);
            // The signed halfword at the address sub_00215868 returned goes with the object's word
            // at +180 to sub_00255750, whose result is stored at record+12.
            ctx->SetS32(5, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
            sub_00255750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), (uint)(ctx->GetU32(2)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2163196UL);
            ctx->SetS32(5, 14);
            sub_00215868(ctx, ram);
            // The signed halfword is stored at +16 as read, then rewritten one lower below unless
            // it was -1.
            ctx->SetS32(2, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
            ctx->SetS32(3, -1);
            bool l14 = ((ctx->GetU64(2)) == (ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), (uint)(ctx->GetU32(2)));
            // A value of -1 is kept. A value of 0 becomes -1 and also triggers
            // sub_00215D90(end+132, 14, -1). Any other value v is stored as v-1; for example, 5
            // becomes 4.
            if (!l14) {
                ctx->SetS32(2, ((ctx->GetS32(2)) + -1));
                bool l15 = !((ctx->GetU64(2)) == (ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), (uint)(ctx->GetU32(2)));
                if (!l15) {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(5, 14);
                    ctx->SetU64(31, 2163240UL);
                    ctx->SetS32(6, -1);
                    sub_00215D90(ctx, ram);
                }
            }
            // Restores the saved registers from the prologue's offsets, pops the frame and returns
            // to the address in register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// If the record's flag at +0 is zero, it first calls sub_00210368 on the object. It then
        /// updates state from the record by one of two paths, depending on whether +12 is zero.
        /// </summary>
        public static unsafe void sub_00210240(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2163264u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
            // Register 18 holds the record and register 19 the object for the whole body; register
            // 4 still holds the object at the sub_00210368 call, so that call receives it as its
            // argument.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
            bool l4 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!l4) {
                ctx->SetU64(31, 2163312UL);
                sub_00210368(ctx, ram);
            }
            // Builds the three-byte record at sp: +4 and +8 each shifted right by 4, then the low
            // byte of +20. It is passed by address to sub_00255790 and sub_002557D8 below.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20u))));
            ctx->SetS32(2, ((ctx->GetS32(2)) >> 4));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12u))));
            ctx->SetS32(3, ((ctx->GetS32(3)) >> 4));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)(ctx->GetU32(2)));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1u), (byte)(ctx->GetU32(3)));
            bool l5 = !((ctx->GetU64(5)) == (ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2u), (byte)(ctx->GetU32(4)));
            // +12 is zero: the flag at +0 is read again after the possible sub_00210368 call; if
            // it is still zero, only the register restore follows.
            if (!l5) {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
                bool l6 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(16, 5308416);
                if (l6) { goto L0; }
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                // 4294944388 wraps to 22908 bytes below 5308416. The word there is reloaded for
                // the second call because only registers 16 to 19 are saved by these routines.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944388u))));
                ctx->SetU64(31, 2163380UL);
                ctx->SetS32(17, ((ctx->GetS32(19)) + 132));
                sub_00255790(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944388u))));
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2163396UL);
                // sub_002557D8 gets the same stack record plus the object's signed halfword at
                // +192 as its third argument.
                ctx->SetS32(6, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 192u))));
                sub_002557D8(ctx, ram);
                // Two sub_00215D90 calls on object+132 (selector 14 with -1, then 26 with 0) are
                // followed by sub_00253EC8(object, record+20).
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(5, 14);
                ctx->SetU64(31, 2163412UL);
                ctx->SetS32(6, -1);
                sub_00215D90(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(5, 26);
                ctx->SetU64(31, 2163428UL);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00215D90(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20u))));
                ctx->SetU64(31, 2163440UL);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00253EC8(ctx, ram);
                {
                    // Register 16 is restored inside the block because L1 lies past the shared
                    // restore at L0.
                    int l7 = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
                    if (l7 != 0) { goto L1; }
                }
            }
            // +12 is nonzero: the object it points to has the base of 36-byte entries at +240, and
            // +16 is the index. The object's halfword at +192 is written to +4 of that entry; for
            // example, index 3 gives base+108, so the store lands at base+112.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16u))));
            ctx->SetS32(2, 36);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 240u))));
            ctx->SetS32(16, ((ctx->GetS32(19)) + 132));
            { long l8 = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2)); ctx->LO = (ulong)(int)l8; ctx->HI = (ulong)(int)(l8 >> 32); ctx->SetS32(2, (int)l8); }
            ctx->SetS32(7, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 192u))));
            // The entry address uses the full 32-bit index, but sub_00215D90 with selector 14
            // receives it cut to a signed 16-bit value.
            ctx->SetS32(6, (int)(((uint)(ctx->GetS32(6))) << 16));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, ((ctx->GetS32(6)) >> 16));
            ctx->SetS32(5, 14);
            ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(2))));
            ctx->SetU64(31, 2163500UL);
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3) + 4u), (ushort)(ctx->GetU32(7)));
            sub_00215D90(ctx, ram);
            // +12 is reloaded because register 3 was overwritten; selector 26 is paired with the
            // halfword at +192 of the object +12 points to.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12u))));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, 26);
            ctx->SetU64(31, 2163520UL);
            ctx->SetS32(6, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 192u))));
            sub_00215D90(ctx, ram);
            // Both update paths end with sub_00253EC8(object, record+20).
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20u))));
            ctx->SetU64(31, 2163532UL);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00253EC8(ctx, ram);
            // Target of the early exit, which must still restore register 16 before the shared
            // restore.
            L0:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            L1:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// sub_00223D10 fills a record on the stack from the object in the first argument. Then
        /// either the halfword at +4 of the matching 36-byte entry is zeroed, or, when the record
        /// has no pointer at +12 but a nonzero flag, sub_002557D8 runs with a third argument of 0.
        /// </summary>
        public static unsafe void sub_00210368(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2163560u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
            // sub_00223D10 gets the frame base as its first argument and the object as its second;
            // the words at sp+0 to +20 are then read at the same record offsets used by
            // sub_00210240.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2163588UL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00223D10(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12u))));
            bool l4 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // +16 is loaded before the branch so it is ready as the entry index when +12 is
            // nonzero.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u))));
            if (!l4) {
                // The entry address is *(pointer+240) + index*36; its halfword at +4 is set to 0,
                // the slot where sub_00210240 writes the object's +192 halfword.
                ctx->SetS32(4, 36);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 240u))));
                { long l5 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(4)); ctx->LO = (ulong)(int)l5; ctx->HI = (ulong)(int)(l5 >> 32); ctx->SetS32(3, (int)l5); }
                ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(3))));
                {
                    int l7 = 1;
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4u), (ushort)(ctx->GetU32(0)));
                    if (l7 != 0) { goto L0; }
                }
            }
            // If +12 and the flag at sp+0 are both zero, the body goes straight to L0; the word at
            // +4 is loaded ahead of the test so it is ready for the shift.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            bool l8 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
            if (!l8) {
                ctx->SetS32(6, 5308416);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
                // The three-byte record goes at sp+32, clear of the words at sp+0 to +23 filled by
                // sub_00223D10.
                ctx->SetS32(5, ((ctx->GetS32(29)) + 32));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u))));
                ctx->SetS32(2, ((ctx->GetS32(2)) >> 4));
                ctx->SetS32(3, ((ctx->GetS32(3)) >> 4));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4294944388u))));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 32u), (byte)(ctx->GetU32(2)));
                // The third argument is 0 here, where sub_00210240 passes the object's halfword at
                // +192.
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 33u), (byte)(ctx->GetU32(3)));
                ctx->SetU64(31, 2163684UL);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 34u), (byte)(ctx->GetU32(7)));
                sub_002557D8(ctx, ram);
            }
            L0:;
            // Both paths end with sub_00215D90 on object+132 (selector 26 with 0, then 14 with
            // -1), the reverse order of the calls in sub_00210240.
            ctx->SetS32(16, ((ctx->GetS32(16)) + 132));
            ctx->SetS32(5, 26);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2163704UL);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00215D90(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, 14);
            ctx->SetU64(31, 2163720UL);
            ctx->SetS32(6, -1);
            sub_00215D90(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns a value in register 2, or 0. With a nonzero flag at +0 and nonzero +12,
        /// sub_00255750 gets the pointer's word at +180 and the halfword at +4 of the entry indexed
        /// by +16. With +12 zero and +20 in 1 to 3, the shifted coordinates go through
        /// sub_00255790, then sub_00255750 with the object's +180 word.
        /// </summary>
        public static unsafe void sub_00210418(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2163736u, ctx, ram)) return;
            // The 48-byte frame saves only register 16 and the return address; register 16 keeps
            // the object for the second sub_00255750 call.
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
            bool l4 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!l4) {
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u))));
                bool l5 = ((ctx->GetU64(6)) == (ctx->GetU64(0)));
                ctx->SetS32(4, 36);
                if (!l5) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 16u))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 240u))));
                    { long l6 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(4)); ctx->LO = (ulong)(int)l6; ctx->HI = (ulong)(int)(l6 >> 32); ctx->SetS32(3, (int)l6); }
                    // This +180 word comes from the object +12 points to, not from the first
                    // argument.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 180u))));
                    ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(3))));
                    ctx->SetU64(31, 2163800UL);
                    ctx->SetS32(5, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 4u))));
                    sub_00255750(ctx, ram);
                    {
                        // The sub_00255750 result stays in register 2 as the return value;
                        // register 16 is restored here because L0 skips the restore before it.
                        int l8 = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                        if (l8 != 0) { goto L0; }
                    }
                }
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20u))));
                // The unsigned compare of (+20) - 1 against 3 accepts only 1, 2 and 3: 0 gives -1,
                // which as an unsigned 64-bit value is far above 3, and 4 gives 3, which is not
                // below 3.
                ctx->SetS32(2, ((ctx->GetS32(7)) + -1));
                ctx->SetU64(2, (((ctx->GetU64(2)) < (3UL)) ? 1UL : 0UL));
                bool l9 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(6, 5308416);
                if (!l9) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
                    ctx->SetS32(2, ((ctx->GetS32(2)) >> 4));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4294944388u))));
                    ctx->SetS32(3, ((ctx->GetS32(3)) >> 4));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // The stored bytes are x at sp, y at sp+1 and the +20 value at sp+2, the
                    // record layout used by the other three routines.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1u), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)(ctx->GetU32(3)));
                    ctx->SetU64(31, 2163868UL);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2u), (byte)(ctx->GetU32(7)));
                    sub_00255790(ctx, ram);
                    // The sub_00255790 result becomes the second argument of sub_00255750, whose
                    // result is returned.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u))));
                    ctx->SetU64(31, 2163880UL);
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00255750(ctx, ram);
                    {
                        int l11 = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                        if (l11 != 0) { goto L0; }
                    }
                }
            }
            // The result is 0 when +0 is zero, or when +12 is zero and +20 is outside 1 to 3.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            L0:;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
