/*
 * Each of the three functions returns in r2 a node taken from a singly linked free list, or newly
 * obtained through sub_003AD6B8 and set up by sub_003ACB48 when that list is empty. In every path
 * the function writes a tag word at offset 12 of the node. sub_0039E3F0 and sub_0039E690 can
 * derive a code from bits 17–31 of a global word and remap it through a byte table and a word
 * table. sub_0039E3F0 then stores either a match flag from sub_003A8700 or zero as the tag,
 * sub_0039E5D0 always stores zero, and sub_0039E690 stores the remapped code. A popped node is
 * pushed onto one shared bounded array record when it has room. Registers follow the MIPS
 * convention: r4–r7 hold arguments, r2 the result, r29 the stack pointer and r31 the return
 * address, and r16/r17 are saved and restored around the body.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Function at 0x0039E3F0
    /// </summary>
    public static unsafe void sub_0039E3F0(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and no
        // register changes here.
        if (CheckEntry(0x0039E3F0, ctx, ram)) return;
        // Reserves a 48-byte frame: r31 goes at offset 0, the full 128-bit r17 at 16 and r16 at
        // 32. The epilogue reads the same offsets, so they must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 5439488 is 0x530000. Adding -26280, written as the unsigned 4294941016, gives the base
        // of a block that is read at offsets 0, 8 and 60 below.
        ctx->SetS32(2, 5439488);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // The low two bits of the word at block+60 are compared with this 1 to choose between the
        // two main branches.
        ctx->SetS32(5, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
        ctx->SetS32(2, ctx->GetS32(2) + -26280);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 60u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // Only the two low bits decide the branch. For example, a word ending in 5 gives 1 and
        // takes the code path, while one ending in 6 gives 2 and takes the plain path.
        ctx->SetU64(2, ctx->GetU64(6) & 3UL);
        bool r219li1e8 = (ctx->GetU64(2) != ctx->GetU64(5));
        // r3 was count*4 plus the array address, so this reads the word just before that point,
        // the last entry. For example, count 3 at array A reads A+8. Only the first branch uses
        // it, as argument r4 to sub_003A8700.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        bool allocated;
        if (!r219li1e8) {
            // The logical shift keeps bits 17–31, so the code in r16 is 0..32767 and is never
            // negative.
            ctx->SetS32(16, (int)ctx->GetU32(6) >>> 17);
            ctx->SetS32(5, ctx->GetS32(16) + -32);
            // This unsigned test of code-32 below 95 accepts exactly codes 32..126, because
            // smaller codes wrap to a huge unsigned value. For example, 65 gives 33 and passes,
            // while 20 fails.
            ctx->SetU64(2, (ctx->GetU64(5) < 95UL) ? 1UL : 0UL);
            bool r220li1e8 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!r220li1e8) {
                // The byte table starts at 0x510000-27607 and is indexed by the code. If bit value
                // 2 of the entry is set, the code becomes code-32, so 97 becomes 65.
                ctx->SetS32(2, ctx->GetS32(2) + -27607);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(3) & 2UL);
                if (ctx->GetU64(3) != 0UL) {
                    ctx->SetU64(16, ctx->GetU64(5));
                }
            } else {
                // Codes 0..19 are replaced by the word at 0x4F0000-26400 + code*4. Codes 20..31
                // and 127 and above stay unchanged.
                ctx->SetU64(2, (ctx->GetS64(16) < 20L) ? 1UL : 0UL);
                bool r221li1e8 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5177344);
                if (!r221li1e8) {
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -26400);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(3)));
                }
            }
            // r31 is set to the address after the call so that the callee's return continues here.
            // r4 holds the last array entry and r5 still holds the original code minus 32.
            ctx->SetU64(31, 0x0039e47cUL);
            sub_003A8700(ctx, ram);
            // r17 becomes 1 exactly when the call's result equals the remapped code, since an
            // unsigned value below 1 can only be zero.
            ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
            ctx->SetS32(7, 4849664);
            // 4849664 + 4294964764 wraps to 0x4A0000-2532, the head of a free list whose next
            // links sit at node+12. A zero head sends control to the allocation path.
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(7) + 4294964764u));
            bool r222li1e8 = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(17, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            if (!r222li1e8) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
                // The pointer at 0x4A0000-8332 names a record with a bound at +0, a count at +4
                // and the address of a word array at +8. All three functions push popped nodes
                // onto this record.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                // Bit value 4 is set in the node's first word. If the array has no room it is
                // cleared again, so the bit stays set only for a node that was recorded.
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                // The head advances to the node's link at +12 before that word is overwritten with
                // the tag further down.
                Write32(ctx, ram, ctx->GetU32(7) + 4294964764u, ctx->GetU32(4));
                Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
                // This is a signed count < bound test. For example, count 2 and bound 4 store the
                // node in slot 2 and make the count 3, while count 4 takes the else branch.
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                } else {
                    // -5 has every bit set except value 4, so the AND clears only the flag set
                    // above.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                // Leaving allocated false makes the shared tail skip the +8 store, so a reused
                // node keeps whatever it already had at +8.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                allocated = false;
            } else {
                // The allocation call receives r4 = the word at 0x530000-26344 and r5 = 16. Its
                // result is kept in r16, which the next call leaves intact.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0039e500UL);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5);
                ctx->SetU64(31, 0x0039e510UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003ACB48 receives the new node in r4 and 5 in r5. This path neither sets nor
                // clears the flag bit itself.
                sub_003ACB48(ctx, ram);
                // 0x500000 is finished to 0x500000-32320 in the shared tail and stored at +8.
                ctx->SetS32(3, 5242880);
                Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                allocated = true;
            }
        } else {
            // When the low bits are not 1, this branch runs the same pop-or-allocate sequence with
            // no code and no sub_003A8700 call, and the tag at +12 is zero.
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(8) + 4294964764u));
            bool r223li1e8 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(3, 4849664);
            if (!r223li1e8) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, ctx->GetU64(2) | 4UL);
                Write32(ctx, ram, ctx->GetU32(8) + 4294964764u, ctx->GetU32(4));
                Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                    Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                } else {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                allocated = false;
            } else {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0039e598UL);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5);
                ctx->SetU64(31, 0x0039e5a8UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                allocated = true;
            }
        }
        // Only fresh nodes get here. The tail completes r3 to 0x500000-32320, stores it at +8 and
        // returns the node in r2.
        if (allocated) {
            ctx->SetS32(3, ctx->GetS32(3) + -32320);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        // r16, r17 and r31 are reloaded from their save offsets and the 48-byte frame is popped
        // before OnReturn continues at r31.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0039E5D0
    /// </summary>
    public static unsafe void sub_0039E5D0(CpuContext* ctx, byte* ram) {
        // This is the same sequence as the plain branch of sub_0039E3F0. r17 is never touched, so
        // the 32-byte frame saves only r16 and r31.
        if (CheckEntry(0x0039E5D0, ctx, ram)) return;
        ctx->SetS32(8, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // This function pops from the same list head at 0x4A0000-2532 as sub_0039E3F0, so nodes
        // freed to it can serve either function.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(8) + 4294964764u));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        bool r15li1e8 = (ctx->GetU64(5) == ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!r15li1e8) {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 12u));
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(7, ctx->GetU64(2) | 4UL);
            Write32(ctx, ram, ctx->GetU32(8) + 4294964764u, ctx->GetU32(4));
            Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
            // With room (count < bound) the node is appended and the count is incremented.
            // Otherwise the flag value 4 just set is cleared again.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
            } else {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            }
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            // A reused node gets tag 0 at +12, and its +8 word is left unchanged.
            Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
        } else {
            // A fresh node is made as in sub_0039E3F0: arguments 16, then 5, then tag 0 at +12 and
            // 0x500000-32320 at +8.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x0039e658UL);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(31, 0x0039e668UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -32320);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        // The epilogue mirrors the prologue's 32-byte layout.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0039E690
    /// </summary>
    public static unsafe void sub_0039E690(CpuContext* ctx, byte* ram) {
        if (CheckEntry(0x0039E690, ctx, ram)) return;
        ctx->SetS32(2, 5439488);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The code comes from the word at 0x530000-26220, not from the block sub_0039E3F0 reads.
        // Bits 17–31 put 0..32767 into r17.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294941076u));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(17, (int)ctx->GetU32(3) >>> 17);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(17) + -32);
        // This is the same remap as in sub_0039E3F0. Codes 32..126 whose table byte has bit value
        // 2 set become code-32, and codes 0..19 come from the word table.
        ctx->SetU64(2, (ctx->GetU64(4) < 95UL) ? 1UL : 0UL);
        bool r176li1e8 = (ctx->GetU64(2) == ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!r176li1e8) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + -27607);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & 2UL);
            if (ctx->GetU64(3) != 0UL) {
                ctx->SetU64(17, ctx->GetU64(4));
            }
        } else {
            ctx->SetU64(2, (ctx->GetS64(17) < 20L) ? 1UL : 0UL);
            bool r177li1e8 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5177344);
            if (!r177li1e8) {
                ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -26400);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(3)));
            }
        }
        ctx->SetS32(7, 4849664);
        // This list head at 0x4A0000-2524 sits eight bytes past the one the other two functions
        // use, but pushes still go to the shared array record.
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
        bool r178li1e8 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(3, 4849664);
        if (!r178li1e8) {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            } else {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // The tag is the remapped code itself, with no comparison call.
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        } else {
            // A fresh node is requested with arguments 16 and 7. It gets the code at +12 and
            // 0x500000-27280 at +8, which differs from the other two functions.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x0039e76cUL);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 0x0039e77cUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        // r16, r17 and r31 are restored from the same offsets they were saved to, and the 48-byte
        // frame is popped.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }
}
