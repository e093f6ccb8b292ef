/*
 * Two routines share one CPU context and RAM image. Each takes an object pointer in register 4 and
 * arguments in registers 5 and 6, and returns its result in register 2. Each checks a byte index
 * held in the object against a count stored in the word just before an array, and may return
 * early. When register 6 is nonzero, each builds a byte sequence in its stack frame from a
 * formatting call and two 16-bit character fields of a record. When register 5 is nonzero, each
 * calls entries of a table reached through object+32 via RuntimeDispatcher.CallIndirect. Each
 * saves registers in its own frame and restores them on every exit before
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in register 4, a flag in register 5 (kept in 19) and a flag in register
        /// 6. It returns 1 when the byte at object+24 is below the count, 0 when register 5 was
        /// zero, and otherwise the result of its last table call.
        /// </summary>
        public static unsafe void sub_00137568(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports a match for this entry address, the body is skipped and
            // no frame is built, so nothing below may run before this check.
            if (RuntimeDispatcher.CheckEntry(0x00137568u, ctx, ram)) return;

            // Reserves a 1632-byte frame. Offsets 0 and 512 are buffers used below, the return
            // address sits at 1536, and registers 16-20 take 16 bytes each from 1552 up to 1632.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -1632));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1616u)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1568u)), ctx->GetVec(19));
            // Register 16 keeps the object pointer across every call below; its old value was
            // saved just before it is overwritten.
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1600u)), ctx->GetVec(17));
            // Register 19 keeps the second argument, which later decides whether the table calls
            // run.
            ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1584u)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1552u)), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, unchecked((ctx->GetU32(29) + 1536u)), ctx->GetU64(31));
            // Follows the pointer at object+8 twice. The resulting address, when nonzero, has its
            // element count in the word just before it.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 8u)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2))))));
            var b0 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(16) + 24u)))));
            if (!b0)
            {
                var c0 = 1;
                // Adding 4294967292 wraps around to subtracting 4, which reads the count word.
                // Since c0 is always 1, control then skips the zeroing below.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 4294967292u)))));
                if (c0 != 0) goto L0;
            }
            // Reached only when the array address is zero, which gives a count of 0.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            L0:
            ctx->SetU64(2, unchecked(ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
            var b1 = unchecked(!(ctx->GetU64(2) == ctx->GetU64(0)));
            // Set before the branch so the in-range path returns 1 through the shared restore
            // code.
            ctx->SetS32(2, 1);
            if (!b1)
            {
                // Register 6, the third argument, decides whether the byte sequence is built.
                var b2 = unchecked(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(2, 4915200);
                if (!b2)
                {
                    // Reloads the array address and the byte index, and loads the pointer at
                    // object+12. With the count, these become the arguments in registers 6, 7 and
                    // 8.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 8u)))));
                    // The fixed value in register 2 plus this constant forms the second argument
                    // to sub_003D6990.
                    ctx->SetS32(5, unchecked(ctx->GetS32(2) + -22736));
                    ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(16) + 24u)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3))))));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 12u)))));
                    var b3 = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!b3)
                    {
                        // Same wrap-around read of the count word; the count stays 0 when the
                        // array address is zero.
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 4294967292u)))));
                    }
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(7))))));
                    // Register 31 is loaded with a fixed value before each call. The caller's
                    // value is saved at frame offset 1536 and restored at the end.
                    ctx->SetU64(31, 1275368u);
                    // The frame base is the first argument, a buffer for sub_003D6990.
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_003D6990(ctx, ram);
                    // The record pointer at object+0 gates the copying; when it is zero, nothing
                    // is appended.
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16))))));
                    var b4 = unchecked(ctx->GetU64(17) == ctx->GetU64(0));
                    // Register 18 addresses the 1024-byte region at frame offset 512.
                    ctx->SetS32(18, unchecked(ctx->GetS32(29) + 512));
                    if (!b4)
                    {
                        // sub_0047CD78 receives the region at offset 512, the buffer at offset 0
                        // and a length of 1024.
                        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, 1024);
                        ctx->SetU64(31, 1275396u);
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_0047CD78(ctx, ram);
                        // Stores zero at frame offset 1535, the last byte of the region (512 +
                        // 1024 - 1), so the region ends in a zero byte whatever the call wrote
                        // there.
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(29) + 1535u)), unchecked((byte)ctx->GetU32(0)));
                        ctx->SetU64(31, 1275408u);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        // sub_0047CA6C is given the buffer at offset 0. Its register-2 result
                        // becomes the offset in the region where appending starts.
                        sub_0047CA6C(ctx, ram);
                        ctx->SetS32(5, unchecked(ctx->GetS32(18) + ctx->GetS32(2)));
                        // Register 3 remembers the second field, 64 bytes (32 units) after the
                        // first, for the second copy loop.
                        ctx->SetS32(3, unchecked(ctx->GetS32(17) + 64));
                        ctx->SetS32(2, 32);
                        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        // Writes byte 32 ahead of the first field and then advances the write
                        // position.
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                        // If the first 16-bit unit is zero, the field counts as empty and the loop
                        // is skipped.
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(17))))));
                        var b5 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                        if (!b5)
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            // Copies the byte at each 16-bit unit's address, not the whole unit.
                            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(4))))));
                        L1:
                            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2));
                            Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(4))))));
                            var b6 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                            if (!b6)
                            {
                                // Continues only while fewer than 32 units were written. A field
                                // with no zero unit stops after 32 bytes; units x, y, 0 copy
                                // exactly two bytes.
                                ctx->SetU64(2, unchecked(ctx->GetU64(6) < 32 ? 1UL : 0UL));
                                var b7 = unchecked(!(ctx->GetU64(2) == ctx->GetU64(0)));
                                if (b7)
                                {
                                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(4))))));
                                    goto L1;
                                }
                            }
                        }
                        // Writes a second byte 32 between the two fields.
                        ctx->SetS32(2, 32);
                        ctx->SetU64(7, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        // If the second field is empty, loop L2 is skipped.
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(17) + 64u)))));
                        var b8 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                        if (!b8)
                        {
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 1)));
                        // Loop L2 addresses the second field by index, unit i at field + 2*i, with
                        // register 6 again capping the copy at 32 units.
                        L2:
                            ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
                            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                            ctx->SetZ32(4, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(2))))));
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 1)));
                            ctx->SetS32(3, unchecked(ctx->GetS32(7) + ctx->GetS32(3)));
                            Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(4)));
                            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3))))));
                            var b9 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                            if (!b9)
                            {
                                ctx->SetU64(2, unchecked(ctx->GetU64(6) < 32 ? 1UL : 0UL));
                                var b10 = unchecked(!(ctx->GetU64(2) == ctx->GetU64(0)));
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 1)));
                                if (b10) goto L2;
                            }
                        }
                        // Ends the sequence with byte 10 at the current position and a zero byte
                        // right after it.
                        ctx->SetS32(2, 10);
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5) + 1u)), unchecked((byte)ctx->GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                    }
                }
                // When register 19 is zero, the function returns the 0 set next and makes no table
                // calls.
                var b11 = unchecked(ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!b11)
                {
                    // Object+32 holds a table. Each entry used has a signed 16-bit adjustment,
                    // added to the object pointer to form the first argument, and a call target 4
                    // bytes later.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 32u)))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16))))));
                    ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(2) + 368u)))));
                    ctx->SetS32(20, unchecked(ctx->GetS32(2) + 96));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(2) + 96u)))));
                    ctx->SetS32(18, unchecked(ctx->GetS32(2) + 368));
                    // The adjusted pointers for the entries at table+368 and table+96 go into
                    // registers 17 and 19. Both are formed now, because register 2 is overwritten
                    // by the next call.
                    ctx->SetS32(17, unchecked(ctx->GetS32(16) + ctx->GetS32(3)));
                    // Chooses the second argument for the table+368 call. It comes from
                    // sub_001249A0 given record+136 when the record pointer at object+0 is
                    // nonzero, and otherwise from sub_0014A050 given object+30. Both calls receive
                    // zero in register 5.
                    var b12 = unchecked(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(19, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    if (!b12)
                    {
                        ctx->SetS32(4, unchecked(ctx->GetS32(5) + 136));
                        ctx->SetU64(31, 1275636u);
                        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_001249A0(ctx, ram);
                        // c1 is always 1, so the sub_0014A050 path is skipped after the result is
                        // copied.
                        var c1 = 1;
                        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        if (c1 != 0) goto L3;
                    }
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1275656u);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + 30));
                    sub_0014A050(ctx, ram);
                    ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                L3:
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 4u)))));
                    var p0 = unchecked((uint)ctx->GetU32(2));
                    ctx->SetU64(31, 1275672u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    RuntimeDispatcher.CallIndirect(p0, ctx, ram);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 4u)))));
                    ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    var p1 = unchecked((uint)ctx->GetU32(6));
                    ctx->SetU64(31, 1275688u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                    RuntimeDispatcher.CallIndirect(p1, ctx, ram);
                    // Final call: the target at table+44 on the object adjusted by the halfword at
                    // table+40, with zero second and third arguments. Its register-2 result is
                    // what this function returns.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 32u)))));
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 40u)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 44u)))));
                    var p2 = unchecked((uint)ctx->GetU32(2));
                    ctx->SetU64(31, 1275716u);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(p2, ctx, ram);
                    // c2 is always 1. Register 16 is restored here, so the jump lands just past
                    // its other restore.
                    var c2 = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1616u))));
                    if (c2 != 0) goto L4;
                }
            }
            // Shared exit for the in-range and no-table-call paths, with register 2 already
            // holding 1 or 0.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1616u))));
        L4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1600u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1584u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1568u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1552u))));
            // Restores the return address and releases the 1632 bytes before the dispatcher's
            // return handling.
            ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((ctx->GetU32(29) + 1536u)))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 1632));
            RuntimeDispatcher.OnReturn(ctx, unchecked((ctx->GetU32(31))));
        }
    }

    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in register 4, a flag in register 5 (kept in 19) and a flag in register
        /// 6 (kept in 17). It returns 0 when the first table call yields zero or register 5 is
        /// zero, 1 when the slot check succeeds, and otherwise the last table call's result.
        /// </summary>
        public static unsafe void sub_00137770(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00137770u, ctx, ram)) return;

            // Reserves 1616 bytes: buffers below 1536, the return address at 1536, and registers
            // 16-19 at 1600, 1584, 1568 and 1552. Each restore reads the slot its save used.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -1616));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1600u)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1584u)), ctx->GetVec(17));
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1552u)), ctx->GetVec(19));
            ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 1568u)), ctx->GetVec(18));
            ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, unchecked((ctx->GetU32(29) + 1536u)), ctx->GetU64(31));
            // First call: the target at table+44 on the object adjusted by table+40. Registers 5
            // and 6 still hold the incoming arguments and pass through unchanged.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 32u)))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 40u)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 44u)))));
            var p0 = unchecked((uint)ctx->GetU32(2));
            ctx->SetU64(31, 1275816u);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p0, ctx, ram);
            // A zero result returns 0 at once; otherwise the pointer at object+16 is loaded for
            // the slot check.
            if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 16u)))));
            }
            else
            {
                var c0 = 1;
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (c0 != 0) goto L5;
            }
            // The byte index at object+26 is checked against the count before the array at +4 of
            // that second object. The object pointer and the index are kept in registers 7 and 6
            // for later arguments.
            ctx->SetZ32(4, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(16) + 26u)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 4u)))));
            ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            var b0 = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b0)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 4294967292u)))));
            }
            // Signed index-below-count test: index 2 with count 4 gives 1, and any index with
            // count 0 gives 0.
            ctx->SetU64(2, unchecked(ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
            if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // In range: calls the target at table+156 on the object adjusted by table+152. A
                // zero result makes the function return 1.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 32u)))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 152u)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 156u)))));
                var p1 = unchecked((uint)ctx->GetU32(2));
                ctx->SetU64(31, 1275892u);
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(p1, ctx, ram);
                var b1 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (b1) goto L5;
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 16u)))));
                ctx->SetZ32(5, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(16) + 26u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 4u)))));
                ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // The index is scaled by 4 to read the array slot; index 3 reads the word 12 bytes
                // past the array start.
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(5) << 2)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3))))));
                // A nonzero slot jumps to L4 and returns 1. An empty slot falls through to the
                // same path as an out-of-range index.
                var b2 = unchecked(!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(6, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
                if (b2) goto L4;
            }
            // Register 17, the third argument, decides whether the byte sequence is built.
            var b3 = unchecked(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(2, 4915200);
            if (!b3)
            {
                // Arguments for sub_003D6990: the frame buffer, a fixed base plus a constant in
                // register 5, the index in 6, the word at the second object in 7, the word reached
                // through object+12 in 8, and the count in 9.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 8u)))));
                ctx->SetS32(5, unchecked(ctx->GetS32(2) + -22672));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 12u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3))))));
                var b4 = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(9, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!b4)
                {
                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 4294967292u)))));
                }
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(7))))));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 1275988u);
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(8))))));
                sub_003D6990(ctx, ram);
                // From here the composition matches the first routine. The record at object+0
                // supplies two 16-bit fields, 64 bytes apart, appended to the region at frame
                // offset 512.
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16))))));
                var b5 = unchecked(ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetS32(18, unchecked(ctx->GetS32(29) + 512));
                if (!b5)
                {
                    ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, 1024);
                    ctx->SetU64(31, 1276016u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0047CD78(ctx, ram);
                    // Zeroes frame offset 1535 (512 + 1024 - 1), the last byte of the region.
                    Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(29) + 1535u)), unchecked((byte)ctx->GetU32(0)));
                    ctx->SetU64(31, 1276028u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(5, unchecked(ctx->GetS32(18) + ctx->GetS32(2)));
                    ctx->SetS32(3, unchecked(ctx->GetS32(17) + 64));
                    ctx->SetS32(2, 32);
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(17))))));
                    var b6 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                    if (!b6)
                    {
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(4))))));
                    // Loop L1 copies the first field's unit bytes, stopping at a zero unit or
                    // after 32 units.
                    L1:
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2));
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(4))))));
                        var b7 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                        if (!b7)
                        {
                            ctx->SetU64(2, unchecked(ctx->GetU64(6) < 32 ? 1UL : 0UL));
                            var b8 = unchecked(!(ctx->GetU64(2) == ctx->GetU64(0)));
                            if (b8)
                            {
                                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(4))))));
                                goto L1;
                            }
                        }
                    }
                    ctx->SetS32(2, 32);
                    ctx->SetU64(7, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(17) + 64u)))));
                    var b9 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                    if (!b9)
                    {
                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 1)));
                    // Loop L2 copies the second field the same way, indexing unit i at field +
                    // 2*i.
                    L2:
                        ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                        ctx->SetZ32(4, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(2))))));
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 1)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(7) + ctx->GetS32(3)));
                        Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(4)));
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3))))));
                        var b10 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                        if (!b10)
                        {
                            ctx->SetU64(2, unchecked(ctx->GetU64(6) < 32 ? 1UL : 0UL));
                            var b11 = unchecked(!(ctx->GetU64(2) == ctx->GetU64(0)));
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 1)));
                            if (b11) goto L2;
                        }
                    }
                    // Terminates the sequence with byte 10 followed by a zero byte.
                    ctx->SetS32(2, 10);
                    Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5) + 1u)), unchecked((byte)ctx->GetU32(0)));
                    Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(5))), unchecked((byte)ctx->GetU32(2)));
                }
            }
            // When register 19 is zero, the function returns 0; otherwise two more table calls
            // follow.
            var b12 = unchecked(ctx->GetU64(19) == ctx->GetU64(0));
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (b12) goto L5;
            // Calls the target at table+452 on the object adjusted by the halfword at table+448.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 32u)))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(2) + 448u)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 452u)))));
            var p2 = unchecked((uint)ctx->GetU32(3));
            ctx->SetU64(31, 1276232u);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p2, ctx, ram);
            // Then calls the target at table+52 on the object adjusted by table+48, with zero
            // second and third arguments; its result is returned.
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 32u)))));
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(7) + 48u)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(7) + 52u)))));
            var p3 = unchecked((uint)ctx->GetU32(2));
            ctx->SetU64(31, 1276260u);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p3, ctx, ram);
            // c1 is always 1. Register 16 is restored here, so the jump goes to L3 and skips the
            // restore at L5.
            var c1 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1600u))));
            if (c1 != 0) goto L3;
        // L4: the slot-check success path sets the result to 1.
        L4:
            ctx->SetS32(2, 1);
        // L5: exits that skip the last table calls restore register 16 here.
        L5:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1600u))));
        // L3: common restore of registers 17-19 and the return address, then the 1616-byte frame
        // is released.
        L3:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1584u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1568u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 1552u))));
            ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((ctx->GetU32(29) + 1536u)))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 1616));
            RuntimeDispatcher.OnReturn(ctx, unchecked((ctx->GetU32(31))));
        }
    }
}
