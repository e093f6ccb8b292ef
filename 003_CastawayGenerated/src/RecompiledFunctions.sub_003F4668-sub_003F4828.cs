/*
 * Two routines operate on the MIPS register file held in CpuContext. Each takes its arguments in
 * r4–r6 and keeps them in callee-saved registers from r16 up across its calls. Each saves those
 * registers and the return address r31 in a frame taken from r29, restores them at the end and
 * hands r31 to RuntimeDispatcher.OnReturn. sub_003F4668 builds a 64-byte block for entry index r5
 * of the object at r4 from a per-entry table copy, an optional scaling call and a 192-byte-stride
 * record, then writes it to r6; an out-of-range index instead passes r6 to sub_003DB680.
 * sub_003F4828 compares a requested value in r6 with the one stored at offset 196 of the object in
 * r5 and, on a change, runs one of three update paths against the object in r4.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
    // FUNC sub_003F4668 @ 0x003F4668
    public static unsafe void sub_003F4668(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is pushed and no register
        // changes here.
        if (RuntimeDispatcher.CheckEntry(0x003F4668, ctx, ram)) return;

        // Takes a 272-byte frame: r16–r19 go as 128-bit values at 256, 240, 224 and 208, and r31
        // at 192. Offsets 0–63 hold one scratch block, 64–127 a second, and 128–191 the combined
        // result.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-272)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(240)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(224)), ctx->GetVec(18));
        // r17 keeps the index (r5), r18 the object (r4) and r19 the destination (r6) across the
        // calls below. The saves are interleaved, but each register is stored before it is
        // overwritten.
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(208)), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(256)), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        // A negative index fails at once, before any memory is read.
        bool negativeIndex = ctx->GetS64(17) < 0L;
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(192)), ctx->GetU64(31));

        bool inRange = false;
        if (!negativeIndex) {
            // The entry count is the word at offset 24 of the block pointed to by offset 44. A
            // null pointer there counts as zero entries, so every index fails.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(44))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            else
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(24))));
            // Signed compare: with count 3, index 2 gives 1 and passes, while index 3 gives 0 and
            // fails.
            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
            inRange = ctx->GetU64(2) != ctx->GetU64(0);
        }

        if (!inRange) {
            // Out of range: the destination itself goes to sub_003DB680, and nothing else is
            // written to it here. r31 is set first so the dispatcher sees the expected return
            // address.
            ctx->SetU64(31, 4146868ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(256))));
        } else {
            // The same range test is repeated. This time a pass also loads the per-entry table
            // pointer from offset 24 of the object into r2.
            bool negativeIndexAgain = ctx->GetS64(17) < 0L;
            // r16 points at the first scratch block at frame offset 0.
            ctx->SetU64(16, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            bool inRangeAgain = false;
            if (!negativeIndexAgain) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(44))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                else
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(24))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(24))));
                    inRangeAgain = true;
                }
            }

            // Failing the second test sends the scratch block to sub_003DB680 and skips both the
            // table copy and the scaling. r4 is then reloaded from offset 44 for the record test
            // below.
            if (!inRangeAgain) {
                ctx->SetU64(31, 4146920ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003DB680(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(44))));
            } else {
                bool noTable = ctx->GetU64(2) == ctx->GetU64(0);
                // Table entries are 64 bytes, so index 5 gives byte offset 5 << 6 = 320 from the
                // table base.
                ctx->SetS32(4, (int)ctx->GetU32(17) << 6);
                if (!noTable) {
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                    // Copies the whole entry into the scratch block as four 128-bit moves.
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4))));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(16))));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(16)), ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(32))));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(32)), ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(48))));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(48)), ctx->GetVec(3));
                } else {
                    // With a null table pointer, the scratch block goes to sub_003DB680 instead of
                    // being copied.
                    ctx->SetU64(31, 4146984ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003DB680(ctx, ram);
                }

                // The float at offset 96 of the object is compared with the constant whose bit
                // pattern reaches f12 through r1.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(96))));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
                ctx->Cop1Condition = Ps2Float.CompareEq(global::System.Runtime.CompilerServices.Unsafe.As<FpuRegFile, float>(ref ctx->F), global::System.Runtime.CompilerServices.Unsafe.Add(ref global::System.Runtime.CompilerServices.Unsafe.As<FpuRegFile, float>(ref ctx->F), 12));
                // When the two are equal, no scaling call is made.
                if (ctx->Cop1Condition) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(44))));
                } else {
                    // Otherwise f12 becomes the constant divided by the loaded value, and
                    // sub_003DB1D8 is called with r4 and r5 both pointing at the scratch block and
                    // f12 as its float argument.
                    global::System.Runtime.CompilerServices.Unsafe.Add(ref global::System.Runtime.CompilerServices.Unsafe.As<FpuRegFile, float>(ref ctx->F), 12) = Ps2Float.Div(global::System.Runtime.CompilerServices.Unsafe.Add(ref global::System.Runtime.CompilerServices.Unsafe.As<FpuRegFile, float>(ref ctx->F), 12), global::System.Runtime.CompilerServices.Unsafe.As<FpuRegFile, float>(ref ctx->F));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 4147040ul);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_003DB1D8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(44))));
                }
            }

            bool transformed = false;
            // Every path reaching here leaves the offset-44 pointer in r4. When it is null, or its
            // word at offset 20 is null, the record step is skipped.
            if (ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(20))));
                bool noEntries = ctx->GetU64(4) == ctx->GetU64(0);
                // Records at that base are 192 bytes apart.
                ctx->SetS32(2, 192);
                if (!noEntries) {
                    { long _p = (long)(int)ctx->GetS32(17) * (long)(int)ctx->GetS32(2);
                      // The product is formed in 64 bits. LO takes the low 32 bits and HI the high
                      // 32, each sign-extended, as the MIPS multiply unit does, and r3 keeps the
                      // low part; index 2 gives 384.
                      ctx->LO = (ulong)(int)_p;
                      ctx->HI = (ulong)(int)(_p >> 32);
                      ctx->SetS32(3, (int)_p); }
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                    // The word at record offset 176 selects how the second scratch block is
                    // produced.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(176))));
                    bool noFlag = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + 16));
                    // Non-zero: sub_003DB6D0 receives r4 = frame+64 and r5 = record+16.
                    if (!noFlag) {
                        ctx->SetU64(31, 4147092ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                        sub_003DB6D0(ctx, ram);
                    } else {
                        // Zero: the 64 bytes at record+48 are first copied into frame+64. Then
                        // sub_003DBDE0 receives r4 = frame+64, r5 = record+16 and r6 = record+48.
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(48))));
                        ctx->SetS32(6, (int)(ctx->GetS32(2) + 48));
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(6) + (uint)(16))));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80)), ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(6) + (uint)(32))));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(96)), ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(6) + (uint)(48))));
                        ctx->SetU64(31, 4147144ul);
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(112)), ctx->GetVec(2));
                        sub_003DBDE0(ctx, ram);
                    }
                    // r4 now points at the result block at frame+128 for the combining call.
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 128));
                    transformed = true;
                }
            }

            // Without records, the second scratch block goes to sub_003DB680 instead.
            if (!transformed) {
                ctx->SetU64(31, 4147160ul);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                sub_003DB680(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 128));
            }

            // sub_003DB2C8 receives the result block (frame+128), the record block (frame+64) and
            // the table block (frame+0).
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 64));
            ctx->SetU64(31, 4147176ul);
            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DB2C8(ctx, ram);

            // Copies the 64 bytes at frame+128 to the destination in r19. The stores run in a
            // different order from the offsets, but the four stores do not overlap.
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(128))));
            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(144))));
            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(160))));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(176))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetVec(3));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(48)), ctx->GetVec(2));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(16)), ctx->GetVec(4));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(32)), ctx->GetVec(5));

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(256))));
        }

        // Both branches end here: callee-saved registers and r31 are reloaded, and the frame is
        // released before returning.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(240))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(224))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(208))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(192))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(272)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // FUNC sub_003F4828 @ 0x003F4828
    public static unsafe void sub_003F4828(CpuContext* ctx, byte* ram)
    {
        // Skips the body when CheckEntry returns true.
        if (RuntimeDispatcher.CheckEntry(0x003F4828, ctx, ram)) return;

        // Takes a 96-byte frame holding r16–r20 as 128-bit values and r31 at offset 0. r16 keeps
        // the object from r4, r19 the object from r5, and r20 the requested value from r6.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-96)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(17));
        ctx->SetU64(20, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // The word at offset 196 of the r19 object is the stored value that the request is
        // compared against.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(196))));
        bool stateChanged = ctx->GetU64(2) != ctx->GetU64(20);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));

        // Same value and non-zero: the routine returns without writing anything.
        if (!stateChanged && ctx->GetU64(20) != ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80))));
        } else {
            // Reaching here unchanged means both the stored and the requested values are zero.
            if (!stateChanged) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(56))));
                // Tests one bit of the word at offset 56. The top two bits of that word, shifted
                // down by 30, give a slot index in r17 from 0 to 3.
                ctx->SetS32(2, 524288);
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(2)));
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, (int)(ctx->GetU32(4) >> 30));
                if (!flagClear) {
                    // Writes 0xFF at slot r17 of the byte array whose pointer is at offset 120 of
                    // the r16 object.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(120))));
                    ctx->SetS32(4, -1);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(64))));
                    // A slot beyond the count at offset 64 minus 3 is only recorded at offset 116.
                    // With count 5 the limit is 2, so slot 3 takes this path and slot 2 does not.
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + -3));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(17)) ? 1 : 0));
                    if (ctx->GetU64(3) != ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(116)), ctx->GetU32(17));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(120))));
                        ctx->SetS32(3, -1);
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                        // The following byte, sign-extended, is an entry index. A value of -1
                        // skips both calls.
                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(1))));
                        bool noLink = ctx->GetU64(4) == ctx->GetU64(3);
                        ctx->SetS32(2, 208);
                        if (!noLink) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(76))));
                            { long _p = (long)(int)ctx->GetS32(4) * (long)(int)ctx->GetS32(2);
                              // Entries in the array at offset 76 are 208 bytes apart, so index 2
                              // gives base + 416.
                              ctx->LO = (ulong)(int)_p;
                              ctx->HI = (ulong)(int)(_p >> 32);
                              ctx->SetS32(2, (int)_p); }
                            ctx->SetS32(5, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            // When that entry is the r19 object itself, its top-two-bit field at
                            // offset 56 is advanced by one and sub_00403828 runs with r4 = r16 and
                            // r5 = r19. Any other entry goes to sub_003F0B48 as r5.
                            if (ctx->GetU64(5) == ctx->GetU64(19)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(56))));
                                ctx->SetS32(3, 1073676288);
                                // The mask keeps the low 30 bits. Field 1 becomes 2 through (1 +
                                // 1) << 30, while field 3 becomes 0 because 4 << 30 overflows the
                                // 32-bit value.
                                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 65535ul));
                                ctx->SetS32(4, (int)(ctx->GetS32(17) + 1));
                                ctx->SetS32(4, (int)ctx->GetU32(4) << 30);
                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | ctx->GetU64(4)));
                                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 4147452ul);
                                // The updated word is stored before sub_00403828 is called.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(56)), (uint)(ctx->GetU32(2)));
                                sub_00403828(ctx, ram);
                            } else {
                                ctx->SetU64(31, 4147404ul);
                                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_003F0B48(ctx, ram);
                            }
                        }
                        // Both entry outcomes record the slot at offset 116.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(116)), ctx->GetU32(17));
                    }
                }
                // Clears the word at offset 56 on every path of this branch, including after the
                // field update above.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(56)), (uint)(ctx->GetU32(0)));
            } else if (ctx->GetU64(20) != ctx->GetU64(0)) {
                // Changed to non-zero: when offset 140 of r19 is non-null, sub_003F1188 and then
                // sub_003F0CF8 run, each with r4 = r16 and r5 = r19. Both arguments are set again
                // before the second call because argument registers are not preserved across
                // calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(140))));
                bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!noHandler) {
                    ctx->SetU64(31, 4147612ul);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_003F1188(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 4147624ul);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_003F0CF8(ctx, ram);
                }
                // Stores the new value, so a later call with the same non-zero value returns
                // early.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(196)), (uint)(ctx->GetU32(20)));
            } else {
                // Changed to zero: bits 17 and 18 of offset 56 are masked, and the loop path runs
                // only when they equal 0x20000, meaning bit 17 is set and bit 18 clear.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(56))));
                ctx->SetS32(3, 393216);
                ctx->SetS32(4, 131072);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
                bool otherMode = ctx->GetU64(2) != ctx->GetU64(4);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!otherMode) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(72))));
                    // r20 is zero on this path, so the loop runs only when the entry count at
                    // offset 72 is positive.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2)) ? 1 : 0));
                    bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noEntries) {
                        // r18 counts calls and r17 is the byte offset, stepping by 208. With count
                        // 3, the entries at offsets 0, 208 and 416 go to sub_003F0B48.
                        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        bool more;
                        do {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(76))));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                            ctx->SetU64(31, 4147540ul);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(17)));
                            sub_003F0B48(ctx, ram);
                            // The count is reread after each call, so a change made during the
                            // loop alters the number of iterations.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(72))));
                            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                            more = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 208));
                        } while (more);
                    }
                    // After the loop, offset 116 is cleared. When the byte-array pointer at offset
                    // 120 is non-null, its first byte is set to 0xFF.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(120))));
                    bool noBuffer = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(116)), (uint)(ctx->GetU32(0)));
                    if (!noBuffer) {
                        ctx->SetS32(2, -1);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3)), (byte)(ctx->GetU32(2)));
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                }
                // Every changed-to-zero case ends by passing r19 to sub_003F0B48 with r4 = r16,
                // then storing zero at offset 196.
                ctx->SetU64(31, 4147588ul);
                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003F0B48(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(196)), (uint)(ctx->GetU32(20)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80))));
        }

        // Restores r17–r20 and r31, releases the 96-byte frame and returns through the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    }
}
