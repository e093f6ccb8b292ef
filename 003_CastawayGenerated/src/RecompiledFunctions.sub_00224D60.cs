/*
 * Chooses a coordinate pair and a companion word for the object found through sub_00255750,
 * steered by a mode byte and a flag byte in the block passed in r6, and reports the outcome
 * through pointers the caller supplies. Registers live in the CpuContext and locals live in a
 * 336-byte frame in emulated RAM. The two words at sp+0 and sp+4 are the working pair, sp+156 is
 * the companion word, and sp+16 holds a descriptor passed to sub_002139D8. Each mode builds or
 * adjusts the pair, then asks the r18 object to accept it through entries of its function table:
 * entry 304/308 first, then 312/316 and 376/380. Success writes a status from 1 to 5 through the
 * r7 pointer, the pair through the r8 pointer and a word through the r9 pointer, and returns 1 in
 * r2. A failed lookup records an error code at offset 72 of the r4 object and returns -1, and a
 * rejected pair returns 0.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers. r4 is the owner object and is kept in r19. r5 is a record
    /// whose halfword at +4 is the first lookup key, kept in r17. r6 is the mode block, kept in
    /// r23, with the mode at +0, an index at +1 and flag bits at +2. r7, r8 and r9 are output
    /// pointers, and r10 points at a halfword that receives the chosen key, kept in r20. The result
    /// in r2 is 1, 0 or -1.
    /// </summary>
    public static unsafe void sub_00224D60(CpuContext* ctx, byte* ram)
    {
        // A true result returns at once, before the frame is built, so no register is saved or
        // restored and OnReturn is not reached.
        if (RuntimeDispatcher.CheckEntry(0x00224D60, ctx, ram)) return;
        // Frame layout used below: sp+0..7 working pair, sp+16..51 descriptor, sp+64..71 scratch
        // for mode 6 coordinates, sp+80..111 four candidate pairs for mode 8, sp+112..119 fallback
        // pair, sp+128..135 per-try pair, sp+144..172 saved pointers and flags, sp+176..335 saved
        // registers. Every exit passes through L35, which undoes this subtraction.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // r16 to r23 and r30 are saved as full 128-bit values, and r31 as 64 bits, because the
        // body overwrites them. L35 reloads them from the same offsets, so any newly used saved
        // register needs its own slot in this range.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18));
        // Adding r0, which reads as zero, is a plain register move. r17, r19, r20 and r23 take the
        // incoming r5, r4, r10 and r6 so those values survive the many calls below.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        // First lookup: sub_00255750 receives the word at offset 180 of the r4 object and the
        // sign-extended halfword at offset 4 of the r5 record. Its result becomes r18, the object
        // whose function table drives the rest of the method.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4));
        // r7, r8 and r9 are parked at sp+144, sp+148 and sp+152 because calls may overwrite those
        // registers. Every success block reloads these three pointers and writes the status, the
        // pair and the word through them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetU32(8));
        // Each call site first sets r31 to the address after the call, as the callee's return
        // address. OnReturn at L35 receives the r31 value saved in the prologue instead.
        ctx->SetU64(31, 0x00224DB4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetU32(9));
        sub_00255750(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // A null first lookup is error 21. This exit leaves the r7 status word untouched, because
        // it comes before the point where that word is zeroed.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            // 0x00510000 plus 0xFFFFA900 wraps in 32-bit arithmetic to 0x0050A900. Every error
            // exit stores a value at that word before reaching L17 or L18.
            ctx->SetS32(4, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFA900, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            // r2 takes the r4 object's table pointer, which L18 needs, and r3 and r5 both carry
            // the error code.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 21);
            goto L18;
        }
        // The word at offset 80 of r18 points to a table of entries, each a signed halfword offset
        // followed by a 32-bit code address. The caller adds the offset to r18 to form r4 and
        // calls the address through CallIndirect. Every callTarget below uses this pattern and
        // differs only in the entry offset.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(2, 0x00490000);
        // The word at 0x00490000 + 10404 is cleared here. Later paths set it to flag bit 4 before
        // calling sub_002139D8 and clear it again on their exits.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10404, ctx->GetU32(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        // The address is copied to a local before r4 is rebuilt, so the call still reaches the
        // entry that was read even though r2 and r4 are reused as arguments.
        uint callTarget224DF4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00224DF4);
        // Example: an entry offset of -8 with r18 = 0x01000100 passes r4 = 0x010000F8.
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget224DF4, ctx, ram);
        // r6 = 1 is set on both branches, so sp+156 always starts at 1. Later paths may replace it
        // with the word at offset 224 of a second object.
        ctx->SetS32(6, 1);
        // A nonzero result from entry 24/28 is treated as an object. The entry is called again,
        // and the object it returns has its own entry 456/460 called, with that object's table
        // offset applied.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint callTarget224E10 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00224E10);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget224E10, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460));
            uint callTarget224E24 = ctx->GetU32(5);
            ctx->SetU64(31, 0x00224E24);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget224E24, ctx, ram);
            ctx->SetS32(6, 1);
        }
        // sub_00175800 is called with r4 pointing at sp+0 and r5 = 1. Its return value in r2 is
        // overwritten before it is used.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x00224E38);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(6));
        sub_00175800(ctx, ram);
        // The first key, zero-extended this time, is written through the r10 pointer. The flag bit
        // 0 path later overwrites it with the key it looks up.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), (ushort)ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        // The status word is zeroed now. Every exit after this point that does not reach a success
        // block leaves the caller a status of 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        // Flag bit 0 of the byte at r23+2 asks for a second object. r21 starts at 0, so modes that
        // need a second object (3, 4, 5 and 7) take error 61 when the bit is clear or the lookup
        // is skipped.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // The index byte at r23+1 must be below the count byte at offset 6 of the r5 record;
            // otherwise the method takes error 52.
            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            if (!(ctx->GetS64(16) < 0))
            {
                // Example: index 3 with count 5 goes on to L0; index 5 with count 5 takes error
                // 52.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 6));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) { goto L0; }
            }
            // Error 52 stores the word read from sp+156 into the 0x0050A900 word, where the other
            // error exits store 1.
            ctx->SetS32(2, 0x00510000);
            ctx->SetS32(3, 52);
            ctx->SetS32(5, 52);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(4));
            goto L17;
        // L0: sub_001E38D0 receives the r5 record and returns a base address. The index doubled
        // selects a halfword there, so index 3 reads base+6. That halfword replaces the key
        // written through r10. Sign-extended, it is the key for a second sub_00255750 lookup
        // against the same word at r4+180.
        L0:
            ctx->SetU64(31, 0x00224E94);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetS32(3, (int)(ctx->GetU32(16) << 1));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), (ushort)ctx->GetU32(5));
            // Shifting left 16 and then arithmetically right 16 sign-extends the halfword: 0xFFFE
            // becomes 0xFFFE0000 and then -2.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180));
            ctx->SetU64(31, 0x00224EB4);
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            sub_00255750(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 0x00510000);
            // A null second lookup is error 23.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFA900, ctx->GetU32(2));
                ctx->SetS32(3, 23);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
                ctx->SetS32(5, 23);
                goto L18;
            }
            // The LoadDoubleLeft/LoadDoubleRight pair at +203 and +196 reads the eight bytes at
            // offsets 196..203 whatever their alignment. The store pair writes them to sp+0..7.
            // The same idiom copies every 8-byte pair in this method.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(21) + 203);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(21) + 196);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
            // The word at offset 224 of the second object becomes the companion word at sp+156.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 224));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(9));
        }
        // The mode byte at r23 picks the branch: 2 here, then 1, 3 or 4, 5, 6, 7 and 8, with any
        // other value taking the default path at L33. r22 = 2 is not changed before mode 5, which
        // reuses it as the constant 2.
        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
        ctx->SetS32(22, 2);
        if (!(ctx->GetU64(16) == ctx->GetU64(22)))
        {
            // For every mode except 2, r20 now holds 1 and serves as a constant. It is the compare
            // value for mode 1 and the value stored by the error exits of modes 3, 4, 5 and 7.
            ctx->SetS32(20, 1);
        }
        else
        {
            // Mode 2: without a second object, r21 falls back to the r4 object, and its eight
            // bytes at offset 196 become the pair.
            if (ctx->GetU64(21) == 0) { ctx->SetU64(21, ctx->GetU64(19)); }
            ctx->SetS32(5, 1);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(21) + 203);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(21) + 196);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29));
            ctx->SetU64(31, 0x00224F20);
            // sub_00215868(r21+132, 1) returns a pointer to a signed halfword, read here as the
            // target side's current value.
            ctx->SetS32(4, ctx->GetS32(21) + 132);
            sub_00215868(ctx, ram);
            ctx->SetS32(16, -1);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(17, ctx->GetS32(18) + 132);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            // Computes (value + 5) modulo 8 with C-style truncation. The +7 bias is applied only
            // to negatives, so shifting right then left by 3 rounds toward zero. Example: 4 gives
            // 9, and 9 >> 3 << 3 = 8, so the result is 1. For -10, the sum is -5; the bias gives
            // 2, which rounds to 0, so the result is -5. r20 keeps this target, which lies in
            // -7..7.
            ctx->SetS32(6, ctx->GetS32(3) + 5);
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(6)) ? 1UL : 0UL);
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            if (ctx->GetU64(2) != 0) { ctx->SetU64(3, ctx->GetU64(6)); }
            ctx->SetS32(20, ctx->GetS32(3) >> 3);
            ctx->SetS32(2, (int)(ctx->GetU32(20) << 3));
            ctx->SetU64(31, 0x00224F54);
            ctx->SetS32(20, ctx->GetS32(6) - ctx->GetS32(2));
            // The same query on r18+132 (r4 = r17, set above) gives the own value to compare
            // against the target.
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            // The step count is (target - own + 8), reduced by truncating modulo 8, then halved
            // toward zero and passed in r5 to entry 288/292. Example: target 1 and own 3 give -2 +
            // 8 = 6; the remainder is 6, and halved it is 3.
            ctx->SetS32(3, ctx->GetS32(20) - ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(3) + 8);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));
            ctx->SetU64(16, (ctx->GetS64(16) < ctx->GetS64(5)) ? 1UL : 0UL);
            ctx->SetS32(3, ctx->GetS32(3) + 15);
            if (ctx->GetU64(16) != 0) { ctx->SetU64(3, ctx->GetU64(5)); }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
            ctx->SetS32(2, ctx->GetS32(3) >> 3);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero:
            // -3 gives (-3 + 1) >> 1 = -1.
            ctx->SetS32(5, (int)(ctx->GetU32(2) >> 31));
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            uint callTarget224F98 = ctx->GetU32(6);
            ctx->SetU64(31, 0x00224F98);
            ctx->SetS32(5, ctx->GetS32(5) >> 1);
            RuntimeDispatcher.CallIndirect(callTarget224F98, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00224FA4);
            ctx->SetS32(5, 1);
            // After entry 288/292 the own value is read again. Any value other than the target is
            // error 82.
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, 1);
            if (!(ctx->GetU64(3) == ctx->GetU64(20)))
            {
                ctx->SetS32(4, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFA900, ctx->GetU32(2));
                ctx->SetS32(3, 82);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
                ctx->SetS32(5, 82);
                goto L18;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            // The acceptance call: entry 304/308 gets r5 = sp (the pair), r6 = the word at offset
            // 224 of r21, and r7 = r8 = 0. A zero result jumps to L26 and returns 0 without
            // writing any output.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 224));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
            uint callTarget224FEC = ctx->GetU32(2);
            ctx->SetU64(31, 0x00224FEC);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget224FEC, ctx, ram);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L26; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 224));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
            uint callTarget225014 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00225014);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // Entries 312/316 (same arguments) and 376/380 follow unconditionally; neither result
            // is tested.
            RuntimeDispatcher.CallIndirect(callTarget225014, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
            uint callTarget225028 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00225028);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget225028, ctx, ram);
            // Mode 2 success writes status 1 and the pair from sp+0. The offset-224 word is
            // re-read from r21 instead of taken from sp+156.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 224));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetU32(3));
            goto L35;
        }
        // r2 = mode - 3 is taken before the mode 1 test so the mode 3/4 test can use a single
        // unsigned comparison. Mode 3 gives 0, mode 4 gives 1, and lower modes wrap to large
        // unsigned values.
        ctx->SetS32(2, ctx->GetS32(16) + -3);
        if (ctx->GetU64(16) == ctx->GetU64(20))
        {
            // Mode 1: the halfword at offset 20 of the object pointed to by r18+232 gates an
            // optional sequence. Zero skips straight to entry 296/300.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint callTarget225088 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00225088);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget225088, ctx, ram);
                // If entry 24/28 yields an object, sub_0019ECD0 gets that object's word at offset
                // 236. The object sub_0019ECD0 returns then has its entry 112/116 called with r5 =
                // 8.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                }
                else
                {
                    ctx->SetU64(31, 0x0022509C);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 8);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                    uint callTarget2250B4 = ctx->GetU32(6);
                    ctx->SetU64(31, 0x002250B4);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget2250B4, ctx, ram);
                    // Shifting left 16 keeps only the low 16 bits of that result. A nonzero value
                    // leads to a call to sub_00200818 with the entry 24/28 object.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002250C8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00200818(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    }
                }
            }
            // Entry 296/300 is called on every mode 1 path. The outputs (status 2, the pair and
            // the sp+156 word) are written before the calls after it, so they stand whatever
            // follows.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));
            uint callTarget2250DC = ctx->GetU32(3);
            ctx->SetU64(31, 0x002250DC);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget2250DC, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(2, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(10));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint callTarget22511C = ctx->GetU32(2);
            ctx->SetU64(31, 0x0022511C);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // The entry 16/20 result is kept in r16; a null result returns 1 at once.
            RuntimeDispatcher.CallIndirect(callTarget22511C, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(16) == ctx->GetU64(0)) { goto L35; }
            // A nonzero word at offset 272 of the r4 object is passed to sub_001E1B80 with r5 = 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 272));
            ctx->SetS32(2, 0x00510000);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x0022513C);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E1B80(ctx, ram);
                ctx->SetS32(2, 0x00510000);
            }
            // sub_002E1BC0 is called, with the word at 0x00510000 + 19456 and r5 = 0, only when
            // r16 equals the global word at 0x00510000 + 20132. All three endings of mode 1 return
            // 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132));
            if (!(ctx->GetU64(16) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, 1);
                goto L35;
            }
            ctx->SetS32(2, 0x00510000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0022515C);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19456));
            sub_002E1BC0(ctx, ram);
            ctx->SetS32(2, 1);
            goto L35;
        }
        // The unsigned test r2 < 2 holds only for modes 3 and 4.
        ctx->SetU64(2, (ctx->GetU64(2) < 2UL) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // r2 = 5 is the compare value the mode 5 test uses.
            ctx->SetS32(2, 5);
        }
        else
        {
            ctx->SetS32(2, 0x00510000);
            // Modes 3 and 4 need the second object. Without it the method takes error 61, storing
            // r20 (1) in the 0x0050A900 word.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 61);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(20));
                ctx->SetS32(5, 61);
                goto L17;
            }
            ctx->SetS32(4, ctx->GetS32(21) + 132);
            ctx->SetU64(31, 0x00225194);
            ctx->SetS32(5, 1);
            // r9 = the signed value from sub_00215868(r21+132, 1); mode 3 uses it unchanged.
            sub_00215868(ctx, ram);
            ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, 4);
            bool notModeFour = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetS32(2, ctx->GetS32(9) + 1);
            if (!notModeFour)
            {
                // Mode 4 adds 2 and reduces with the same truncating modulo 8. Examples: 5 gives
                // 7, and 6 gives 0. -3 gives -1, because -1 < -1 is false and the +7 bias gives 6,
                // which rounds to 0.
                ctx->SetS32(9, ctx->GetS32(9) + 2);
                ctx->SetS32(3, -1);
                ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(9)) ? 1UL : 0UL);
                ctx->SetS32(2, ctx->GetS32(9) + 7);
                if (ctx->GetU64(3) != 0) { ctx->SetU64(2, ctx->GetU64(9)); }
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                ctx->SetS32(9, ctx->GetS32(9) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(9) + 1);
            }
            // The test r9 + 1 < 9 (unsigned) accepts r9 from -1 to 7. -1 is then let through and
            // any other odd value goes to error 95, so the accepted values are -1, 0, 2, 4 and 6.
            // Example: mode 3 with 8 gives 9 and fails.
            ctx->SetU64(2, (ctx->GetU64(2) < 9UL) ? 1UL : 0UL);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (outOfRange) { goto L16; }
            ctx->SetS32(2, -1);
            bool isMinusOne = ctx->GetU64(9) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(9) & 1UL);
            if (!isMinusOne)
            {
                bool isOdd = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 0x00510000);
                if (isOdd) { goto L16; }
            }
            // Builds the descriptor at sp+16 for sub_002139D8: +0 = 1, +4..+11 a copy of the pair,
            // +12 the sp+156 word, +16 the r9 value, +20 = 1, +24 the inverse of flag bit 1, +28
            // flag bit 2, +32 flag bit 4. Some fields get placeholder values first and are
            // overwritten before the call.
            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            ctx->SetS32(8, 1);
            ctx->SetS32(3, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(3));
            ctx->SetS32(2, (int)(ctx->GetU32(7) >> 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU32(8));
            ctx->SetS32(3, (int)(ctx->GetU32(7) >> 2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(8));
            ctx->SetU64(3, ctx->GetU64(3) & 1UL);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 27);
            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 20);
            ctx->SetS32(7, (int)(ctx->GetU32(7) >> 4));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetU64(7, ctx->GetU64(7) & 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(3));
            ctx->SetS32(2, 0x00490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(11));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(8));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(9));
            // The 0x00490000 + 10404 word mirrors flag bit 4 while sub_002139D8 runs; each exit
            // below clears it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10404, ctx->GetU32(7));
            ctx->SetU64(31, 0x00225274);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(7));
            // sub_002139D8(r18, sp+16, sp) receives the descriptor and the pair. A zero result
            // jumps to L24, which clears the global word and returns 0.
            sub_002139D8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L24; }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
            uint callTarget22529C = ctx->GetU32(2);
            ctx->SetU64(31, 0x0022529C);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // A zero acceptance result goes to L25 with r2 already holding 0x00490000, the base
            // L25 uses to clear the global word.
            RuntimeDispatcher.CallIndirect(callTarget22529C, ctx, ram);
            bool firstHandlerFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00490000);
            if (firstHandlerFailed) { goto L25; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            // L12 is shared with mode 6. It runs entry 312/316, the flag bit 3 block and entry
            // 376/380, then writes status 4.
            goto L12;
        }
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            // r2 = 6 is the compare value for the mode 6 test.
            ctx->SetS32(2, 6);
        }
        else
        {
            // Mode 5 begins the same way and needs the second object too.
            ctx->SetS32(2, 0x00510000);
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 61);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(20));
                ctx->SetS32(5, 61);
                goto L17;
            }
            ctx->SetS32(4, ctx->GetS32(21) + 132);
            ctx->SetU64(31, 0x002252DC);
            ctx->SetS32(5, 1);
            sub_00215868(ctx, ram);
            // The second object's value is reduced with the truncating modulo 8 and sign-extended
            // to 16 bits in r16. r30 keeps r18+132 for the flag bit 3 block.
            ctx->SetS32(17, -1);
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, ctx->GetS32(18) + 132);
            ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(3, (ctx->GetS64(17) < ctx->GetS64(16)) ? 1UL : 0UL);
            ctx->SetS32(2, ctx->GetS32(16) + 7);
            if (ctx->GetU64(3) != 0) { ctx->SetU64(2, ctx->GetU64(16)); }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
            ctx->SetS32(16, (int)(ctx->GetU32(16) << 16));
            ctx->SetU64(31, 0x00225314);
            ctx->SetS32(16, ctx->GetS32(16) >> 16);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // r17 = (other - own + 8), reduced by truncating modulo 8 and sign-extended. Example:
            // other 6 and own 1 give 5 + 8 = 13, remainder 5. Other 1 and own 6 give -5 + 8 = 3.
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(16) + 8);
            ctx->SetU64(17, (ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL);
            ctx->SetS32(16, ctx->GetS32(16) + 15);
            if (ctx->GetU64(17) != 0) { ctx->SetU64(16, ctx->GetU64(2)); }
            ctx->SetS32(16, ctx->GetS32(16) >> 3);
            ctx->SetS32(16, (int)(ctx->GetU32(16) << 3));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
            ctx->SetS32(16, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(17, ctx->GetS32(16) >> 16);
            // A positive step count calls entry 16/20 and then entry 288/292 with r5 = r17 / 2, so
            // 5 passes 2. A count of zero or below skips both calls.
            if (ctx->GetS64(17) > 0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget22535C = ctx->GetU32(2);
                ctx->SetU64(31, 0x0022535C);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget22535C, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(5, (int)(ctx->GetU32(16) >> 31));
                ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288));
                ctx->SetS32(5, ctx->GetS32(5) >> 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292));
                uint callTarget22537C = ctx->GetU32(2);
                ctx->SetU64(31, 0x0022537C);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget22537C, ctx, ram);
            }
            ctx->SetU64(31, 0x00225384);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // sub_002142E8 is called on the second object (result kept in r16) and then on r18. A
            // null first result is error 61 and a null second result is error 21; both store r20.
            sub_002142E8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00225390);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002142E8(ctx, ram);
            ctx->SetS32(3, 61);
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(20));
                ctx->SetS32(5, 61);
                goto L17;
            }
            ctx->SetS32(3, 21);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(20));
                ctx->SetS32(5, 21);
                goto L17;
            }
            // Reads the halfword at offset 22 of the object reached through words +236 and then
            // +56 of each result. r4 becomes the difference of the low bytes (unsigned) and r3 the
            // difference of the high bytes (signed). Each is the r18 side minus the second side,
            // times 16. Example: 0x0305 against 0x0102 gives r4 = 3 * 16 = 48 and r3 = 2 * 16 =
            // 32.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
            ctx->SetU64(6, ctx->GetU64(17) & 7UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 22));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 22));
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 16));
            ctx->SetS32(2, (int)(ctx->GetU32(5) << 16));
            ctx->SetU64(4, ctx->GetU64(4) & 255UL);
            ctx->SetU64(5, ctx->GetU64(5) & 255UL);
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(5));
            ctx->SetS32(3, ctx->GetS32(3) >> 24);
            // The pair and the sp+156 word are reloaded from the second object's result, replacing
            // the ones taken earlier.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 203);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 196);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29));
            ctx->SetS32(4, (int)(ctx->GetU32(4) << 4));
            // r6 = r17 & 7 rotates the offset (r3, r4) in quarter turns before it is added to the
            // pair. Case 0 adds (r3, r4), 2 adds (-r4, r3), 4 adds (-r3, -r4) and 6 adds (r4,
            // -r3). Odd values add nothing, since r7 and r8 were zeroed above. With (32, 48), case
            // 2 adds (-48, 32).
            if (!(ctx->GetU64(6) == ctx->GetU64(22)))
            {
                ctx->SetU64(2, (ctx->GetS64(6) < 3L) ? 1UL : 0UL);
                bool notBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4);
                if (!notBelowThree)
                {
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                        goto L1;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    goto L5;
                }
                bool isFour = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(2, 6);
                if (isFour) { goto L2; }
                if (ctx->GetU64(6) == ctx->GetU64(2))
                {
                    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                    goto L3;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                goto L5;
            L1:
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                goto L4;
            }
            // Case 2, where r6 equals r22, which still holds 2.
            ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(4));
            goto L4;
        // L2 is case 4. For case 6, L3 follows after r7 is set.
        L2:
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(3));
            ctx->SetS32(8, ctx->GetS32(0) - ctx->GetS32(4));
            goto L4;
        L3:
            ctx->SetS32(8, ctx->GetS32(0) - ctx->GetS32(3));
        // L4 reloads the first word of the pair. The cases that add nothing enter L5 directly,
        // with that word already in r3.
        L4:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        L5:
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // L5 adds r7 to the word at sp+0 and r8 to the word at sp+4, then stores both back.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // Acceptance by entry 304/308 with the adjusted pair and the sp+156 word. Zero goes to
            // L24 and returns 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
            uint callTarget2254BC = ctx->GetU32(2);
            ctx->SetU64(31, 0x002254BC);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget2254BC, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L24; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
            uint callTarget2254E4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002254E4);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget2254E4, ctx, ram);
            // Flag bit 3: the halfword at offset 114 of the r4 object is passed as r6 to
            // sub_00215D90(r18+132, 1, ...). Bit 0 of it is cleared when entry 16/20 returns null,
            // so 0x0005 becomes 0x0004. If entry 16/20 then yields an object, its word at 1520
            // goes to sub_0011D2B0. The raw bits of floating-point register 0 are then stored at
            // offset 200 of that word's target.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 3));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 114));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget225510 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00225510);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget225510, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, -2);
                    ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
                }
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0022552C);
                ctx->SetS32(5, 1);
                sub_00215D90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget225540 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00225540);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget225540, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    uint callTarget22555C = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0022555C);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget22555C, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
                    ctx->SetU64(31, 0x00225568);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011D2B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                }
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
            uint callTarget225580 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00225580);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget225580, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
            // Mode 5 reports status 5 through L13.
            ctx->SetS32(4, 5);
            goto L13;
        }
        // Mode 6 picks random coordinates and retries up to 10 times.
        bool notModeSix = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(2, 7);
        if (notModeSix) { goto L15; }
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(3, 0x00510000);
        // 0x00510000 plus 0xFFFFA684 and 0xFFFFA6A0 wrap to 0x0050A684 and 0x0050A6A0. The first
        // word, kept at sp+160, is the base of the grid checked below. The second is kept in r30
        // and re-read through r22 as the argument on every try.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA684));
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA6A0));
        // r20 counts tries down from 10, and r21 = -16 masks off the low four bits.
        ctx->SetS32(20, 10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(2));
        ctx->SetS32(21, -16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFA6A0));
    L6:
        ctx->SetS32(20, ctx->GetS32(20) + -1);
        ctx->SetU64(31, 0x002255C4);
        // The byte at sp+18 is cleared on each try; sp+16 and sp+17 receive the two coordinates.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18, (byte)ctx->GetU32(0));
        // sub_001E4378 returns a bound. When the bound is nonzero, the first coordinate is the
        // unsigned remainder of sub_00262AF0's result by that bound; for example, 1234 with bound
        // 40 gives 34. A zero bound gives 0.
        sub_001E4378(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x002255D8);
            sub_00262AF0(ctx, ram);
            // Follows the divide unit's rules: LO gets the quotient and HI the remainder, and a
            // zero divisor sets LO to all ones and HI to the dividend. Only HI is used here.
            uint dividend = ctx->GetU32(2);
            uint divisor = ctx->GetU32(16);
            if (divisor == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)dividend; }
            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
            if (ctx->GetU64(17) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x0007); }
            ctx->SetU64(3, ctx->HI);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFA6A0));
            goto L7;
        }
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFA6A0));
    L7:
        ctx->SetU64(31, 0x00225600);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16, (byte)ctx->GetU32(3));
        // The second coordinate uses sub_001E4380 for its bound in the same way and ends up in r7.
        sub_001E4380(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x00225614);
            sub_00262AF0(ctx, ram);
            uint dividend = ctx->GetU32(2);
            uint divisor = ctx->GetU32(16);
            if (divisor == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)dividend; }
            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
            if (ctx->GetU64(17) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x0007); }
            ctx->SetU64(3, ctx->HI);
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            goto L8;
        }
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
    L8:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // Each coordinate becomes signed byte * 16 + 8. The low nibble ORed in from the old words
        // at sp+64 and sp+68 is removed again by the -16 mask. Example: 34 gives 552, while a
        // remainder of 200 reads as signed -56 and gives -888.
        ctx->SetS32(3, (int)(ctx->GetU32(7) << 24));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetS32(3, ctx->GetS32(3) >> 20);
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(5, ctx->GetU64(5) & 15UL);
        ctx->SetU64(4, ctx->GetU64(4) & 15UL);
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(21));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(21));
        ctx->SetU64(3, ctx->GetU64(3) | 8UL);
        ctx->SetU64(2, ctx->GetU64(2) | 8UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
        ctx->SetS32(6, (int)(ctx->GetU32(6) >> 2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17, (byte)ctx->GetU32(7));
        ctx->SetU64(6, ctx->GetU64(6) & 1UL);
        // The new pair goes to sp+64, then by way of sp+32 to sp+0, where the acceptance calls
        // read it.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // Flag bit 2: sub_00248DB8 and sub_00248DC0, both given sp+16, return a row index and a
        // byte offset. Together they select a byte from the row pointers stored at [[r30+32]+12].
        // Bit 0x20 set in that byte rejects the try.
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x002256B0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 32));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002256BC);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00248DC0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) & 32UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) { goto L14; }
        }
        // With flag bit 1 clear, a grid check follows. When both signed coordinates are in 0..63,
        // the halfword at [sp+160] + 48 + x*2 + y*128 must be zero, or the try is rejected.
        // Coordinates that are negative or 64 and above skip the check. Example: x = 5 and y = 2
        // read offset 48 + 10 + 256 = 314.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        }
        else
        {
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(2, (ctx->GetS64(4) < 64L) ? 1UL : 0UL);
            bool xOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17));
            if (!xOutOfRange)
            {
                ctx->SetU64(2, (ctx->GetS64(3) < 64L) ? 1UL : 0UL);
                bool yOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (yOutOfRange) { goto L10; }
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                if (ctx->GetS64(4) < 0) { goto L11; }
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1));
                if (ctx->GetS64(3) >= 0) { goto L9; }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L10;
        L9:
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 7));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
        L10:
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        L11:
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) { goto L14; }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        }
        // Acceptance by entry 304/308. Zero counts as a failed try and goes to L14.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
        uint callTarget225770 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225770);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225770, ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L14; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
    L12:
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
        uint callTarget22579C = ctx->GetU32(3);
        ctx->SetU64(31, 0x0022579C);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget22579C, ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 3));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 114));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint callTarget2257C8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002257C8);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget2257C8, ctx, ram);
            ctx->SetS32(4, ctx->GetS32(18) + 132);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, -2);
                ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
            }
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002257E4);
            ctx->SetS32(5, 1);
            sub_00215D90(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint callTarget2257F8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002257F8);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget2257F8, ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget225814 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00225814);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget225814, ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
                ctx->SetU64(31, 0x00225820);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0011D2B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
        uint callTarget225838 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00225838);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225838, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(4, 4);
    // L13 is the shared success tail: status from r4 through the r7 pointer, the pair through the
    // r8 pointer, the sp+156 word through the r9 pointer, then it clears the global word and
    // returns 1.
    L13:
        ctx->SetS32(11, 0x00490000);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 10404, ctx->GetU32(0));
        goto L35;
    // L14 reloads the bound argument and loops back to L6 while tries remain. After the tenth
    // failure it clears the global word and returns 0.
    L14:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFA6A0));
        if (!(ctx->GetU64(20) == ctx->GetU64(0))) { goto L6; }
        ctx->SetS32(2, 0x00490000);
        goto L25;
    // L15 handles mode 7; any other mode gets r2 = 8 for the mode 8 test at L20.
    L15:
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            ctx->SetS32(2, 8);
            goto L20;
        }
        ctx->SetS32(2, 0x00510000);
        if (ctx->GetU64(21) == ctx->GetU64(0))
        {
            ctx->SetS32(3, 61);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(20));
            ctx->SetS32(5, 61);
            goto L17;
        }
        // Mode 7 reduces the halfword at offset 116 of the r4 object with the truncating modulo 8
        // and accepts only 0, 2, 4 or 6; -1 is odd here and rejected. Example: 10 gives 2. -2
        // stays -2, and -2 + 1 fails the unsigned range test, so it is error 95.
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 116));
        ctx->SetS32(4, -1);
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(8)) ? 1UL : 0UL);
        ctx->SetS32(3, ctx->GetS32(8) + 7);
        if (ctx->GetU64(2) != 0) { ctx->SetU64(3, ctx->GetU64(8)); }
        ctx->SetS32(3, ctx->GetS32(3) >> 3);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
        ctx->SetS32(8, ctx->GetS32(8) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(8) + 1);
        ctx->SetU64(2, (ctx->GetU64(2) < 9UL) ? 1UL : 0UL);
        bool rowOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00510000);
        if (!rowOutOfRange)
        {
            ctx->SetU64(2, ctx->GetU64(8) & 1UL);
            bool isEven = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (isEven) { goto L19; }
        }
    // L16 is error 95 and stores r20 (1) in the 0x0050A900 word. Mode 3 and mode 4 rejections also
    // arrive here.
    L16:
        ctx->SetS32(3, 95);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA900, ctx->GetU32(20));
        ctx->SetS32(5, 95);
    // L17 loads the r4 object's table. L18 stores the code from r3 as a halfword at offset 72 of
    // that object, calls its entry 56/60 with r5 holding the same code, and returns -1.
    L17:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
    L18:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 72, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        uint callTarget22590C = ctx->GetU32(3);
        ctx->SetU64(31, 0x0022590C);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget22590C, ctx, ram);
        ctx->SetS32(2, -1);
        goto L35;
    // L19 builds the same descriptor as modes 3 and 4, with the mode 7 value at +16, then runs the
    // same acceptance sequence. Failures go to L31.
    L19:
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetS32(7, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 16, ctx->GetU32(4));
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(20));
        ctx->SetU64(3, ctx->GetU64(3) ^ 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(20));
        ctx->SetU64(3, ctx->GetU64(3) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
        ctx->SetS32(6, (int)(ctx->GetU32(2) >> 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(6) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(20));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 27);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 20);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(20));
        ctx->SetS32(7, 0x00490000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 10404, ctx->GetU32(2));
        ctx->SetU64(31, 0x00225998);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
        sub_002139D8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // A zero result from sub_002139D8 or from entry 304/308 goes to L31, which returns 0.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L31; }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
        uint callTarget2259C0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002259C0);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget2259C0, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L31; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
        uint callTarget2259E8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002259E8);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget2259E8, ctx, ram);
        // Flag bit 3 block, as in mode 5. Without the bit, L30 runs entry 376/380 straight away.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 3));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            goto L30;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 114));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint callTarget225A14 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225A14);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225A14, ctx, ram);
        ctx->SetS32(4, ctx->GetS32(18) + 132);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, -2);
            ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
        }
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00225A30);
        ctx->SetS32(5, 1);
        sub_00215D90(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint callTarget225A44 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225A44);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225A44, ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            goto L30;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint callTarget225A60 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225A60);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225A60, ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
        ctx->SetU64(31, 0x00225A6C);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0011D2B0(ctx, ram);
        // Stores the raw bits of floating-point register 0, where sub_0011D2B0 leaves its float
        // result, at offset 200. L29 then reloads r18's table.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
        goto L29;
    // L20 handles mode 8; every other mode reads the flag byte and takes the default path at L33.
    L20:
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            goto L33;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint callTarget225A90 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225A90);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // Mode 8 needs entry 24/28 to yield an object. If it does not, the default path handles
        // the call.
        RuntimeDispatcher.CallIndirect(callTarget225A90, ctx, ram);
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L32; }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
        // sp+172 holds the address sp+128, the per-try pair passed to sub_002139D8 as its third
        // argument in this mode.
        ctx->SetS32(9, ctx->GetS32(29) + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172, ctx->GetU32(9));
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool counting;
        do
        {
            counting = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (counting);
        // sp+164, the best candidate index, starts at -1. sub_00175800 is called on sp+112 with r5
        // and r6 set to -1, and the eight bytes at sp+112 are copied into the slot of any try that
        // fails.
        ctx->SetS32(6, -1);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetS32(5, -1);
        ctx->SetU64(31, 0x00225AF4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetU32(6));
        sub_00175800(ctx, ram);
        // r30 = 1 is a constant for descriptor fields. sp+168 is set to 1 when any try succeeds.
        ctx->SetS32(30, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(29) + 16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint callTarget225B14 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225B14);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225B14, ctx, ram);
        // The chain head r21 is the entry 24/28 object, or the word at its offset 320 when that
        // word is nonzero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(3) != 0) { ctx->SetU64(21, ctx->GetU64(3)); }
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 17));
        // First pass over i = 0..3: r4 << 17 >> 16 gives the value 2i. r19 becomes the slot offset
        // i*8, so from here on r19 no longer holds the r4 object.
        do
        {
            ctx->SetS32(22, ctx->GetS32(4) + 1);
            ctx->SetS32(17, ctx->GetS32(2) >> 16);
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(19, (int)(ctx->GetU32(4) << 3));
            // Walks the chain through each link's word at offset 316, calling
            // sub_00215D90(link+132, 1, 2i) on each link until a null one.
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 132);
                while (true)
                {
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x00225B4C);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00215D90(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                }
            }
            // Entry 24/28 is called again, and the object it returns has its entry 456/460 called.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint callTarget225B6C = ctx->GetU32(2);
            ctx->SetU64(31, 0x00225B6C);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget225B6C, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460));
            uint callTarget225B80 = ctx->GetU32(5);
            ctx->SetU64(31, 0x00225B80);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget225B80, ctx, ram);
            // Each try rebuilds the descriptor. The pair is copied through sp+128 into +4..+11,
            // and +0, +12 and +20 are set to 1. +24 gets the inverse of flag bit 1, +28 gets flag
            // bit 2, and +32 and the global word get flag bit 4. +16 keeps -1.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 135);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(30));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 135);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 128);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 27);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 20);
            ctx->SetS32(6, (int)(ctx->GetU32(3) >> 2));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(30));
            ctx->SetU64(6, ctx->GetU64(6) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(6));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            ctx->SetU64(3, ctx->GetU64(3) & 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 20, ctx->GetU32(30));
            ctx->SetS32(11, 0x00490000);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 10404, ctx->GetU32(3));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172));
            ctx->SetU64(31, 0x00225BF0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
            // sub_002139D8(r18, sp+16, sp+128): success sets sp+168 and stores the sp+128 pair in
            // slot i at sp+80 + i*8. Failure stores the pair from sp+112 there instead.
            sub_002139D8(ctx, ram);
            ctx->SetS32(3, 1);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 135);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 128);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 87);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 80);
                ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
                goto L21;
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 119);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 112);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 87);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 80);
            ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
        // L21: i becomes i + 1, and the pass stops after i = 3.
        L21:
            ctx->SetS32(4, ctx->GetS32(2) >> 16);
            ctx->SetU64(3, (ctx->GetS64(4) < 4L) ? 1UL : 0UL);
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 17));
        } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
        // Any success goes to L27 to pick the nearest slot. There, r17 = 0x7FFF0000 becomes
        // 0x7FFFFFFF as the starting best distance.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
        ctx->SetS32(17, 0x7FFF0000);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { goto L27; }
        // With flag bit 4 set, a second pass repeats the four tries.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 4));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(20, ctx->GetS32(29) + 16);
            ctx->SetS32(30, 1);
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 17));
            do
            {
                ctx->SetS32(22, ctx->GetS32(4) + 1);
                ctx->SetS32(17, ctx->GetS32(2) >> 16);
                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(19, (int)(ctx->GetU32(4) << 3));
                if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    while (true)
                    {
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 0x00225C94);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00215D90(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(4, ctx->GetS32(16) + 132);
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint callTarget225CB4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00225CB4);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget225CB4, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460));
                uint callTarget225CC8 = ctx->GetU32(5);
                ctx->SetU64(31, 0x00225CC8);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget225CC8, ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 135);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(30));
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 135);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 128);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 27);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 20);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(30));
                ctx->SetS32(3, (int)(ctx->GetU32(3) >> 2));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
                ctx->SetS32(7, 0x00490000);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 20, ctx->GetU32(30));
                // In this second pass, +32 and the global word are 0, and +20 is still set to 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                ctx->SetU64(31, 0x00225D30);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 10404, ctx->GetU32(0));
                sub_002139D8(ctx, ram);
                ctx->SetS32(8, 1);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(8));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 135);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 128);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 87);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(2) + 80);
                    ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
                    goto L22;
                }
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 119);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 112);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 87);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 80);
                ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
            L22:
                ctx->SetS32(4, ctx->GetS32(2) >> 16);
                ctx->SetU64(3, (ctx->GetS64(4) < 4L) ? 1UL : 0UL);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 17));
            } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
        }
        // If still nothing is found, a third pass runs whether or not flag bit 4 is set.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
        ctx->SetS32(17, 0x7FFF0000);
        if (!(ctx->GetU64(8) == ctx->GetU64(0))) { goto L27; }
        ctx->SetS32(20, ctx->GetS32(29) + 16);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(30, 1);
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 17));
        while (true)
        {
            ctx->SetS32(22, ctx->GetS32(4) + 1);
            ctx->SetS32(17, ctx->GetS32(2) >> 16);
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(19, (int)(ctx->GetU32(4) << 3));
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 132);
                while (true)
                {
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x00225DC4);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00215D90(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint callTarget225DE4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00225DE4);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget225DE4, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460));
            uint callTarget225DF8 = ctx->GetU32(5);
            ctx->SetU64(31, 0x00225DF8);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget225DF8, ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 135);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 128);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(30));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 135);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 128);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 27);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 20);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(30));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 2));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(3, ctx->GetU64(3) & 1UL);
            ctx->SetS32(10, 0x00490000);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(3));
            // The third pass writes 0 to +20 as well as to +32 and the global word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
            ctx->SetU64(31, 0x00225E60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 10404, ctx->GetU32(0));
            sub_002139D8(ctx, ram);
            ctx->SetS32(11, 1);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(11));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 87);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 80);
                ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
                goto L23;
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 119);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 112);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 87);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 80);
            ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
        L23:
            ctx->SetS32(4, ctx->GetS32(2) >> 16);
            ctx->SetU64(3, (ctx->GetS64(4) < 4L) ? 1UL : 0UL);
            if (ctx->GetU64(3) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 17));
        }
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
        ctx->SetS32(17, 0x7FFF0000);
        // After three passes without success, the method clears the global word and returns 0.
        if (!(ctx->GetU64(11) == ctx->GetU64(0))) { goto L27; }
    L24:
        ctx->SetS32(2, 0x00490000);
    L25:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10404, ctx->GetU32(0));
    L26:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L35;
    // L27 scans the four slots. r19 is the index, r16 walks sp+80 in steps of 8, and r20 holds (i
    // + 1) << 16.
    L27:
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(17) | 0xFFFFUL);
        ctx->SetS32(20, 65536);
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        ctx->SetS32(22, 65536);
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00225EEC);
            ctx->SetS32(5, ctx->GetS32(29) + 112);
            // If sub_0011D130(slot, sp+112) returns 1, the slot is skipped. Other slots are ranked
            // by squared distance from the current pair.
            sub_0011D130(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!noMatch)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                // dx and dy are slot minus pair, and only the low 32 bits of each product are
                // kept. Example: slot (100, 50) against pair (97, 46) gives 9 + 16 = 25.
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                long squareX = (long)ctx->GetS32(4) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)squareX;
                ctx->HI = (ulong)(int)(squareX >> 32);
                ctx->SetS32(4, (int)squareX);
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                long squareY = (long)ctx->GetS32(3) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)squareY;
                ctx->HI = (ulong)(int)(squareY >> 32);
                ctx->SetS32(3, (int)squareY);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                // Strict less-than keeps the earliest slot among equal distances and records its
                // index at sp+164.
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(17)) ? 1UL : 0UL);
                bool notCloser = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                if (notCloser) { goto L28; }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetU32(19));
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            }
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        L28:
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            ctx->SetS32(19, ctx->GetS32(2) >> 16);
            ctx->SetU64(2, (ctx->GetS64(19) < 4L) ? 1UL : 0UL);
            ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(22));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        // An index of -1 means every slot was skipped, so L31 returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 3));
        if (ctx->GetS64(3) < 0) { goto L31; }
        // The chosen slot becomes the pair, and the chain is walked again, giving each link the
        // value 2 * index.
        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 17));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 87);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 80);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        ctx->SetS32(17, ctx->GetS32(3) >> 16);
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            while (true)
            {
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 0x00225F84);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00215D90(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(4, ctx->GetS32(16) + 132);
            }
        }
        // Entry 24/28 and then 456/460 run as in each pass, before acceptance by 304/308. Zero
        // goes to L31 and returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint callTarget225FA4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225FA4);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225FA4, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460));
        uint callTarget225FB8 = ctx->GetU32(5);
        ctx->SetU64(31, 0x00225FB8);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225FB8, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
        uint callTarget225FDC = ctx->GetU32(2);
        ctx->SetU64(31, 0x00225FDC);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget225FDC, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L31; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
        uint callTarget226004 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00226004);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget226004, ctx, ram);
    // L29/L30 run entry 376/380, then write status 4, the pair and the sp+156 word, clear the
    // global word and return 1. Mode 7's paths join here too.
    L29:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
    L30:
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
        uint callTarget226018 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00226018);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget226018, ctx, ram);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(4, 4);
        ctx->SetS32(7, 0x00490000);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(4));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(9) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(9));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 10404, ctx->GetU32(0));
        goto L35;
    // L31 clears the global word and returns 0.
    L31:
        ctx->SetS32(8, 0x00490000);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10404, ctx->GetU32(0));
        goto L35;
    // L32 is the mode 8 fallback; it reads the flag byte that L33 expects in r3.
    L32:
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
    // L33 is the default path. Its descriptor has the same layout as in modes 3 and 4, except that
    // +16 = -1. It makes up to three sub_002139D8 tries, first clearing +32 and the global word
    // (only with flag bit 4), then +20.
    L33:
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(4));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(6));
        ctx->SetS32(4, (int)(ctx->GetU32(3) >> 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(4) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 27);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 20);
        ctx->SetS32(3, (int)(ctx->GetU32(3) >> 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) & 1UL);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetS32(8, 0x00490000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(7));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10404, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002260EC);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
        // r3 keeps the latest sub_002139D8 result. A nonzero result skips the retries and reloads
        // r18's table for acceptance.
        sub_002139D8(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        }
        else
        {
            // With flag bit 4 set, the second try clears +32 and the global word.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetS32(9, 0x00490000);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 10404, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00226124);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002139D8(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // The third try also writes +20 = 0, and a failure goes to L34, which returns 0.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00226144);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002139D8(ctx, ram);
                ctx->SetS32(10, 0x00490000);
                if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L34; }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
        }
        // Acceptance by entry 304/308. A nonzero result continues with 312/316, the flag bit 3
        // block and 376/380, then writes status 3.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
        uint callTarget226170 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00226170);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget226170, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
            uint callTarget226198 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00226198);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget226198, ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 2));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 3));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 114));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget2261C4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002261C4);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget2261C4, ctx, ram);
                ctx->SetS32(4, ctx->GetS32(18) + 132);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, -2);
                    ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
                }
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002261E0);
                ctx->SetS32(5, 1);
                sub_00215D90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget2261F4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002261F4);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget2261F4, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    uint callTarget226210 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00226210);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget226210, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
                    ctx->SetU64(31, 0x0022621C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011D2B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                }
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
            uint callTarget226234 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00226234);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget226234, ctx, ram);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(4, 3);
            ctx->SetS32(9, 0x00490000);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(4));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(11) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(11));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 10404, ctx->GetU32(0));
            goto L35;
        }
        // r10 holds the base L34 uses to clear the global word.
        ctx->SetS32(10, 0x00490000);
    L34:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 10404, ctx->GetU32(0));
    // L35 restores the saved registers, releases the 336-byte frame and passes the restored r31 to
    // OnReturn. r2 is left holding the result.
    L35:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
