/*
 * Updates an object whose address arrives in $4 and stays in $16; the object holds an array of
 * 20-byte records between a begin pointer at +16 and an end pointer at +20. It refreshes the
 * halfword tag at +36 from a global object and checks the flags at +208, +216, +90 and +52.
 * Depending on those flags it either calls sub_001E1178 and sets +52, or clears the records that
 * carry the current tag through sub_001E0EF0. It then compares the tag with its value on entry: if
 * the tag is unchanged and +40 is set, records are passed to sub_001E1000 and records flagged at
 * +16 are erased by shifting the tail down; if the tag changed, records with the old tag go to
 * sub_001E0F88 and records with the new tag go to sub_001E0EF0. Each loop rereads the bounds and
 * recounts after every pass, so changes a callee makes to the array are picked up. Registers
 * $16–$21 and $31 are saved in a 112-byte stack frame and restored before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System;
using System.Runtime.CompilerServices;
using Castaway.Core;

using static System.Math;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // PS2 0x001BFB40
        public static unsafe void sub_001BFB40(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the function returns at once, before
            // any register or stack change; otherwise the body runs as the code at 0x001BFB40.
            if (RuntimeDispatcher.CheckEntry(0x001BFB40u, ctx, ram)) return;
            // entry @ 0x001BFB40 ABI=non_leaf
            /* 001BFB40 */ ctx->SetS32(29, ctx->GetS32(29) + -112);
            // 001BFB44 sq $16, 96($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            // 001BFB48 sq $17, 80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            // 001BFB4C addu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // 001BFB50 sq $18, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            // 001BFB54 lui $4, 0xCCCC
            ctx->SetS32(4, -859045888);
            // 001BFB58 sq $19, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            // 001BFB5C ori $4, $4, 0xCCCD
            ctx->SetU64(4, ctx->GetU64(4) | 0xCCCDul);
            // 001BFB60 sq $20, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            // 001BFB64 sq $21, 16($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            // 001BFB68 sd $31, 0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // 001BFB6C lw $2, 20($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // 001BFB70 lw $3, 16($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // 001BFB74 subu $2, $2, $3
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            // 001BFB78 mult $2, $2, $4
            {
                // The signed 32×32 product is split the way mult splits it: the low word goes to
                // LO and to $2, the high word to HI. $4 holds 0xCCCCCCCD, and 5 × 0xCCCCCCCD is 1
                // modulo 2^32, so a byte difference that divides by 5 yields that difference
                // divided by 5 in the low word. The shift by 2 below then gives the record count.
                // Example: end − begin = 60 gives 60 × 0xCCCCCCCD ≡ 12, and 12 >> 2 = 3 records.
                long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)_p;
                ctx->HI = (ulong)(int)(_p >> 32);
                ctx->SetS32(2, (int)_p);
            }
            // 001BFB7C sra $2, $2, 2
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // 001BFB80 beq $2, $0
            bool _c = ctx->GetU64(2) == ctx->GetU64(0);
            // delay slot @ 0x001BFB84: lui $2, 0x51
            ctx->SetS32(2, 5308416);
            // The delay-slot load of 0x510000 into $2 runs before the branch outcome is used, so
            // $2 holds that base on both paths. When the record count is zero, the whole body is
            // skipped and only the epilogue runs.
            if (!_c)
            {
                // Reads a pointer word at 0x510000 + 20132; when it is zero, the tag at +36 is
                // cleared instead of copied.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
                bool _nonZero = ctx->GetU64(2) != ctx->GetU64(0);
                // $21 keeps the unsigned tag at +36 as it was on entry, so the later comparisons
                // can tell whether the refresh below changed it.
                ctx->SetZ32(21, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 36u));
                if (!_nonZero)
                {
                    // Stores the low 16 bits of $0, which is zero.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 36u, (ushort)ctx->GetU32(0));
                }
                else
                {
                    // Copies the halfword at +192 of the global object into the tag at +36 of this
                    // object.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 36u, (ushort)ctx->GetU32(2));
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
                bool _flagA = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!_flagA)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 216u));
                    bool _flagB = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!_flagB)
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 90u));
                        // Unsigned 0 < value is true for every nonzero value, negative halfwords
                        // included, so only a zero at +90 yields 0.
                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
                    }
                }

                // All three flags are clear, so the word at +52 decides whether the clearing pass
                // runs. $4 is set to the object for the call either way.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                    bool _clear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!_clear)
                    {
                        // As a jal would, $31 is loaded with the address after the call site
                        // before the direct call. $17 starts at zero as the record index for the
                        // loop below.
                        ctx->SetU64(31, 0x001BFBF0ul);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001E1118(ctx, ram);
                        // $4 now points at the begin/end pair at +16/+20, so the end pointer is
                        // read as ($4)+4.
                        ctx->SetS32(4, ctx->GetS32(16) + 16);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        // Rebuilds 0xCCCCCCCD in $3 with the lui/ori pair, for the same
                        // divide-by-20 count used at entry, now taken after sub_001E1118 returns.
                        ctx->SetS32(3, -859045888);
                        ctx->SetU64(3, ctx->GetU64(3) | 0xCCCDul);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        {
                            long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_p;
                            ctx->HI = (ulong)(int)(_p >> 32);
                            ctx->SetS32(2, (int)_p);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        bool _empty = ctx->GetU64(2) == ctx->GetU64(0);
                        // $19 keeps object + 16 so the loop can reread the end pointer.
                        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                        // Loop over the records: $17 is the index, $18 the byte offset stepping by
                        // 20, and $20 holds the multiplier for the recount.
                        if (!_empty)
                        {
                            ctx->SetS32(20, -859045888);
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(20, ctx->GetU64(20) | 0xCCCDul);
                            bool _more;
                            do
                            {
                                // The begin pointer and the tag at +36 are reread on every pass,
                                // so changes made by sub_001E0EF0 are seen on the next record.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 36u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                // Only records whose halfword at +2 equals the current tag are
                                // processed.
                                if (ctx->GetU64(3) != ctx->GetU64(4))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                else
                                {
                                    // A matching record has its word at +12 zeroed. Then
                                    // sub_001E0EF0 is called with $4 = object and $5 = record
                                    // address, rebuilt from a fresh begin read plus the offset.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                    ctx->SetU64(31, 0x001BFC54ul);
                                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(18));
                                    sub_001E0EF0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                // After each record, the count is recomputed from the current end
                                // and begin, and the loop continues while the unsigned index is
                                // below it. The do-while form is only reached when the count was
                                // nonzero.
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                {
                                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                                    ctx->LO = (ulong)(int)_p;
                                    ctx->HI = (ulong)(int)(_p >> 32);
                                    ctx->SetS32(2, (int)_p);
                                }
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul);
                                _more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(18, ctx->GetS32(18) + 20);
                            } while (_more);
                        }
                        // Clears the word at +52 after the pass, or directly when the array was
                        // empty. This store is reached only when +52 was nonzero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
                    }
                }
                else
                {
                    // At least one flag is set: sub_001E1178 is called with the object, then +52
                    // is set to 1, which the branch above tests before running its clearing pass.
                    ctx->SetU64(31, 0x001BFBD4ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001E1178(ctx, ram);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
                }

                // Compares the tag now at +36 with the entry value in $21; equal and unequal tags
                // take separate paths.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 36u));
                if (ctx->GetU64(21) == ctx->GetU64(2))
                {
                    // With the tag unchanged, nothing more happens unless the word at +40 is
                    // nonzero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, ctx->GetS32(16) + 16);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(3, -859045888);
                        ctx->SetU64(3, ctx->GetU64(3) | 0xCCCDul);
                        // $19 = object + 16, the address of the begin/end pair, used for rereading
                        // the end pointer inside both passes.
                        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        {
                            long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_p;
                            ctx->HI = (ulong)(int)(_p >> 32);
                            ctx->SetS32(2, (int)_p);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        bool _empty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_empty)
                        {
                            // First pass: each record with a nonzero word at +12 is passed to
                            // sub_001E1000 with $4 = object and $5 = record address. Here $20 is
                            // the byte offset and $18 holds the multiplier.
                            ctx->SetS32(18, -859045888);
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(18, ctx->GetU64(18) | 0xCCCDul);
                            bool _more;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(20));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x001BFE1Cul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_001E1000(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                ctx->SetS32(20, ctx->GetS32(20) + 20);
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                {
                                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                                    ctx->LO = (ulong)(int)_p;
                                    ctx->HI = (ulong)(int)(_p >> 32);
                                    ctx->SetS32(2, (int)_p);
                                }
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul);
                                _more = ctx->GetU64(2) != ctx->GetU64(0);
                                // $5 ends as the latest begin pointer, which the recount after the
                                // loop subtracts from the end. If the loop never ran, $5 still
                                // holds the begin read before it.
                                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            } while (_more);
                        }

                        // The record count is taken from memory again, so the second pass sees the
                        // bounds as the first pass left them.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetS32(3, -859045888);
                        ctx->SetU64(3, ctx->GetU64(3) | 0xCCCDul);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        {
                            long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_p;
                            ctx->HI = (ulong)(int)(_p >> 32);
                            ctx->SetS32(2, (int)_p);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        bool _none = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_none)
                        {
                            // Second pass: $21 is reused as the constant 20, since its entry tag
                            // is not needed again on this path. $20 holds the multiplier, and $18
                            // = $17 × 20 is the byte offset of record $17.
                            ctx->SetS32(20, -859045888);
                            ctx->SetS32(21, 20);
                            ctx->SetU64(20, ctx->GetU64(20) | 0xCCCDul);
                            {
                                long _p = (long)ctx->GetS32(17) * (long)ctx->GetS32(21);
                                ctx->LO = (ulong)(int)_p;
                                ctx->HI = (ulong)(int)(_p >> 32);
                                ctx->SetS32(18, (int)_p);
                            }
                            bool _more;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18));
                                // Records with a zero word at +16 are kept and skipped; every
                                // other record is removed from the array.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                else
                                {
                                    // Before removal, sub_001E0F88 is called with the object and
                                    // the record address if the record's word at +12 is nonzero.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x001BFEA0ul);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001E0F88(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                    }
                                    // $4 is the record being removed, $3 the record after it and
                                    // $5 the end pointer. If $3 is below the end, the tail is
                                    // shifted down by one record. Example: with 4 records and
                                    // removal of index 1, records 2 and 3 are copied into slots 1
                                    // and 2.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(18));
                                    ctx->SetS32(3, ctx->GetS32(4) + 20);
                                    // Unsigned compare: when the removed record is the last one,
                                    // $3 equals the end and no copy is made.
                                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                                    bool _atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(6, ctx->GetS32(17) + -1);
                                    if (!_atEnd)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                                        bool _copy;
                                        do
                                        {
                                            // Each pass copies one 20-byte record. Two doublewords
                                            // are read through ldl/ldr pairs into $4 and $7 and a
                                            // word into $8, then written back with sdl/sdr pairs
                                            // and sw. The unaligned forms are used because records
                                            // 20 bytes apart cannot all sit on 8-byte boundaries.
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 15u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 8u);
                                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(8));
                                            ctx->SetS32(2, ctx->GetS32(2) + 20);
                                            // The copy stops when the source reaches the end
                                            // pointer held in $5; the destination always trails
                                            // the source by 20 bytes.
                                            _copy = ctx->GetU64(2) != ctx->GetU64(5);
                                            ctx->SetS32(3, ctx->GetS32(3) + 20);
                                        } while (_copy);
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                    // The index is set to i − 1, so the increment below lands on
                                    // the same index again, which now holds the shifted-in record.
                                    // Example: removing index 0 sets $17 to −1, and the increment
                                    // returns it to 0.
                                    ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
                                    // The end pointer at +20 is lowered by 20, shrinking the array
                                    // by one record whether or not a tail was copied.
                                    ctx->SetS32(2, ctx->GetS32(2) + -20);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                {
                                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                                    ctx->LO = (ulong)(int)_p;
                                    ctx->HI = (ulong)(int)(_p >> 32);
                                    ctx->SetS32(2, (int)_p);
                                }
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul);
                                _more = ctx->GetU64(2) != ctx->GetU64(0);
                                {
                                    // The offset for the next index is computed after the loop
                                    // test, so $18 matches $17 on the next pass, including the
                                    // repeat visit after a removal.
                                    long _p = (long)ctx->GetS32(17) * (long)ctx->GetS32(21);
                                    ctx->LO = (ulong)(int)_p;
                                    ctx->HI = (ulong)(int)(_p >> 32);
                                    ctx->SetS32(18, (int)_p);
                                }
                            } while (_more);
                        }

                        // After both passes, sub_001E1178 is called with the object only when the
                        // word at +44 is zero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x001BFF44ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001E1178(ctx, ram);
                        }
                    }
                }
                else
                {
                    // The tag changed. If the old tag was nonzero, each record whose +2 halfword
                    // equals it is passed to sub_001E0F88 with the object and the record address.
                    if (ctx->GetU64(21) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, ctx->GetS32(16) + 16);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(3, -859045888);
                        ctx->SetU64(3, ctx->GetU64(3) | 0xCCCDul);
                        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        {
                            long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_p;
                            ctx->HI = (ulong)(int)(_p >> 32);
                            ctx->SetS32(2, (int)_p);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        bool _empty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_empty)
                        {
                            ctx->SetS32(18, -859045888);
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(18, ctx->GetU64(18) | 0xCCCDul);
                            bool _more;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(20));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                                // The comparison uses $21, the tag saved on entry, not the current
                                // value at +36.
                                if (ctx->GetU64(3) != ctx->GetU64(21))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x001BFCE4ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_001E0F88(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                {
                                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                                    ctx->LO = (ulong)(int)_p;
                                    ctx->HI = (ulong)(int)(_p >> 32);
                                    ctx->SetS32(2, (int)_p);
                                }
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul);
                                _more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(20, ctx->GetS32(20) + 20);
                            } while (_more);
                        }
                        // Reloads the current tag so the test below sees it. When the old tag was
                        // zero, $2 already holds the current tag from the read before the
                        // comparison.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 36u));
                    }

                    // When the new tag is zero, the matching pass is skipped and +44 is loaded
                    // directly.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    }
                    else
                    {
                        // New tag nonzero: each record whose +2 halfword equals the current +36
                        // value, reread on every pass, is passed to sub_001E0EF0 with the object
                        // and the record address.
                        ctx->SetS32(4, ctx->GetS32(16) + 16);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(3, -859045888);
                        ctx->SetU64(3, ctx->GetU64(3) | 0xCCCDul);
                        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        {
                            long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_p;
                            ctx->HI = (ulong)(int)(_p >> 32);
                            ctx->SetS32(2, (int)_p);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        bool _empty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_empty)
                        {
                            ctx->SetS32(18, -859045888);
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(18, ctx->GetU64(18) | 0xCCCDul);
                            bool _more;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 36u));
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(20));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                                if (ctx->GetU64(3) != ctx->GetU64(4))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x001BFD70ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_001E0EF0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                {
                                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                                    ctx->LO = (ulong)(int)_p;
                                    ctx->HI = (ulong)(int)(_p >> 32);
                                    ctx->SetS32(2, (int)_p);
                                }
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul);
                                _more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(20, ctx->GetS32(20) + 20);
                            } while (_more);
                        }
                        // Both branches leave the word at +44 in $2 for the test below.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    }

                    // sub_001E1178 is called only when +44 is zero and +40 is nonzero.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x001BFDB4ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001E1178(ctx, ram);
                        }
                    }
                }
            }
            // lq $16, 96($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // lq $17, 80($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // lq $18, 64($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // lq $19, 48($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // lq $20, 32($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // lq $21, 16($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // ld $31, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            // addiu $sp, $sp, 112
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // Before this point, $16–$21 and $31 were reloaded from the frame offsets they were
            // saved to, and the 112-byte frame was released. Control then leaves through
            // RuntimeDispatcher.OnReturn with the restored $31.
            return;
        }
    }
}
