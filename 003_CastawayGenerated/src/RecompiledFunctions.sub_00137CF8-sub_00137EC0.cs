/*
 * Two routines work on an emulated register file and RAM, taking an object pointer in register 4
 * and two further values in registers 5 and 6. Each compares one or two index bytes stored in the
 * object against counts kept in the word just before referenced arrays, and returns 1 in register
 * 2 when the check passes. Otherwise, if register 6 was nonzero, each builds output in stack
 * scratch areas through helper calls and two copied sequences of 16-bit units. Then, if register 5
 * was nonzero, each clears an index byte and makes an indirect call through a table whose pointer
 * sits at object offset 32, returning that call's register 2, or 0 when register 5 was zero.
 * sub_00137CF8 also makes a gating indirect call first and returns 0 when it yields zero. Both
 * save registers 16–19 and 31 in a 1616-byte frame and restore them on every path past the entry
 * check before handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00137CF8 | PC_START: 0x00137cf8 | PC_END: 0x00137ebc
    public static unsafe void sub_00137CF8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped entirely, so no frame
        // is allocated and no registers are saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00137cf8, ctx, ram))
        {
            return;
        }
        // Register 29 serves as the stack pointer: the frame is 1616 bytes, matched by the +1616
        // at exit. Offsets 1536 and up hold saved registers; the scratch areas start at offsets 0
        // and 512.
        ctx->SetS32(29, (ctx->GetS32(29) + -1616));
        // Each callee register is stored before it is overwritten with an argument: 16 takes
        // register 6, 17 takes register 4 and 19 takes register 5.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1600, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552, ctx->GetVec(19));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568, ctx->GetVec(18));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1536, ctx->GetU64(31));
        // The word at object offset 32 points to a table; the signed halfword at table+40 is added
        // to the object pointer to form the callee's register 4, and the word at table+44 is the
        // call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
        ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
        {
            var jumpAddr = ctx->GetU32(2);
            // Register 31 gets a return point inside this function's range, and register 4 is
            // adjusted only after the target has been captured in jumpAddr.
            ctx->SetU64(31, 0x00137d30);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jumpAddr, ctx, ram);
        }
        // A zero result in register 2 makes the routine return 0; otherwise the word at object
        // offset 16 is loaded for the range check.
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            goto L_00137d40;
        }
    L_00137d38:
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The condition is constant, so this jump to the epilogue is always taken and L_00137d40
        // is reached only through its goto.
        if (1 != 0) goto L_00137ea0;
    L_00137d40:
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 28));
        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The count is the word 4 bytes before the array whose pointer sits at offset 8 of the
        // loaded structure. Adding 4294967292 wraps the 32-bit address, so pointer 0x1000 reads
        // 0xFFC. A null array pointer gives a count of 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            if (1 != 0) goto L_00137d60;
        }
    L_00137d5c:
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_00137d60:
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, 1);
            goto L_00137ea0;
        }
        ctx->SetS32(2, 1);
        ctx->SetS32(2, 4915200);
        // Register 16 holds the caller's register 6; when it is zero, all formatting below is
        // skipped.
        if ((ctx->GetU64(16) != ctx->GetU64(0)))
        {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            // Arguments for sub_003D6990 are assembled here: register 4 is the stack area at
            // offset 0, register 5 the constant-derived value, register 6 the index byte, register
            // 7 the first word of the structure, register 8 the word referenced from object offset
            // 12 and register 9 the array count.
            ctx->SetS32(5, (ctx->GetS32(2) + -22488));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            if ((ctx->GetU64(9) != ctx->GetU64(0)))
            {
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4294967292));
                if (1 != 0) goto L_00137d90;
            }
        L_00137d8c:
            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        L_00137d90:
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00137da0);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            sub_003D6990(ctx, ram);
            // Register 16 is reloaded with the word at object offset 0, replacing the copied
            // argument. When that word is zero the copying block is skipped, but sub_003D6990 has
            // already run.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(18, (ctx->GetS32(29) + 512));
            if ((ctx->GetU64(16) != ctx->GetU64(0)))
            {
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(6, 1024);
                ctx->SetU64(31, 0x00137dbc);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                // sub_0047CD78 receives the 512-offset area as register 4, the offset-0 area as
                // register 5 and 1024 as register 6.
                sub_0047CD78(ctx, ram);
                // Offset 1535 is 512 + 1023, the last byte of the 1024-byte area, so that area
                // ends with a zero byte after the call.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535, (byte)ctx->GetU32(0));
                ctx->SetU64(31, 0x00137dc8);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0047CA6C(ctx, ram);
                // The write cursor in register 5 starts at the 512-offset area plus the value
                // sub_0047CA6C returned for the offset-0 area. Register 3 points to the second
                // source sequence at register 16 + 64.
                ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(2)));
                ctx->SetS32(3, (ctx->GetS32(16) + 64));
                ctx->SetS32(2, 32);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                // A byte 32 is written before each copied sequence.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                // The first loop copies one byte per 16-bit unit from the source at register 16,
                // taking the byte at each unit's address. It stops at a zero unit or after 32
                // units, with register 6 counting units. For two nonzero units followed by a zero
                // unit, it writes two bytes and breaks on reading the zero unit.
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetS32(4, (ctx->GetS32(4) + 2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        // The unsigned compare against 32 caps the copy: once 32 bytes have been
                        // written, the loop ends even if the next unit is nonzero.
                        ctx->SetU64(2, (ctx->GetU64(6) < 32 ? 1UL : 0UL));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    }
                }
                ctx->SetS32(2, 32);
                // Register 7 is the base of the second source. The second loop indexes it as base
                // + 2·count instead of advancing a pointer, with the same zero-unit and 32-unit
                // limits.
                ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 64));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // Example: with a count of 3, the byte is read from base + 6 and the next unit
                    // is checked at base + 8.
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 1));
                    while (true)
                    {
                        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetU32(6) << 1));
                        ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetU64(2, (ctx->GetU64(6) < 32 ? 1UL : 0UL));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)(ctx->GetU32(6) << 1));
                    }
                }
                // The output ends with byte 10 at the cursor and a zero byte right after it.
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1, (byte)ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
            }
        }
        // Register 19 holds the caller's register 5; zero makes the routine return 0 without
        // touching the object.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if ((ctx->GetU64(19) == ctx->GetU64(0)))
        {
            goto L_00137d38;
        }
        // The index byte at offset 28 is cleared before the second indirect call. That call takes
        // its signed adjustment from table+72 and its target from table+76, with registers 5 and 6
        // zeroed as arguments.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 28, (byte)ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        {
            var jumpAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x00137e98);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jumpAddr, ctx, ram);
        }
        // Register 2 still holds the indirect call's result, which becomes this routine's return
        // value. The jump skips the duplicate register-16 restore at L_00137ea0.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1600));
        if (1 != 0) goto L_00137ea4;
    L_00137ea0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1600));
    // The restores mirror the saves made at entry; register 31 is reloaded before the frame is
    // released and then passed to RuntimeDispatcher.OnReturn.
    L_00137ea4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1536));
        ctx->SetS32(29, (ctx->GetS32(29) + 1616));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00137EC0 | PC_START: 0x00137ec0 | PC_END: 0x001380b8
    public static unsafe void sub_00137EC0(CpuContext* ctx, byte* ram)
    {
        // As in sub_00137CF8, a true result from RuntimeDispatcher.CheckEntry skips the body along
        // with all frame handling.
        if (RuntimeDispatcher.CheckEntry(0x00137ec0, ctx, ram))
        {
            return;
        }
        // The frame layout matches sub_00137CF8. Here register 9 keeps the caller's register 6,
        // register 16 the object and register 19 the caller's register 5.
        ctx->SetS32(29, (ctx->GetS32(29) + -1616));
        ctx->SetU64(9, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1600, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552, ctx->GetVec(19));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584, ctx->GetVec(17));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1536, ctx->GetU64(31));
        // The first-level count is the word before the array referenced at offset 8 of the
        // structure at object offset 12; the index is the byte at object offset 25.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 25));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            if (1 != 0) goto L_00137f00;
        }
    L_00137efc:
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_00137f00:
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 25));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetU64(8, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27));
            // Array entries are 8 bytes, so the index is shifted left by 3. Index 2 selects the
            // entry at array + 16, whose word at +4 points to a second array.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if ((ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
            }
            // The byte at object offset 27 is checked against the second array's count, which is 0
            // when its pointer is null; a miss falls through to formatting.
            ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(2) ? 1UL : 0UL));
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                // With byte 27 equal to 3, the element sits at second array + 24. If the byte at
                // object offset 29 is below that element's byte at +4 (unsigned), the routine
                // returns 1.
                ctx->SetS32(6, (int)(ctx->GetU32(6) << 3));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 29));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4));
                ctx->SetU64(4, (ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0UL));
                if ((ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 1);
                    goto L_0013809c;
                }
                ctx->SetS32(2, 1);
            }
        }
        // Register 5 is preset here on every path, but it only serves as an argument inside the
        // branch that follows.
        ctx->SetS32(5, 4915200);
        if ((ctx->GetU64(9) != ctx->GetU64(0)))
        {
            // Here sub_003D6990 gets the stack area at offset 0, the constant-derived value, the
            // byte at object offset 29 and the first word of the structure at object offset 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 29));
            ctx->SetS32(5, (ctx->GetS32(5) + -22392));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x00137f94);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
            // The copying below mirrors sub_00137CF8, using register 17, loaded with the word at
            // object offset 0, as the source base.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(18, (ctx->GetS32(29) + 512));
            if ((ctx->GetU64(17) != ctx->GetU64(0)))
            {
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(6, 1024);
                ctx->SetU64(31, 0x00137fb0);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_0047CD78(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535, (byte)ctx->GetU32(0));
                ctx->SetU64(31, 0x00137fbc);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(2)));
                ctx->SetS32(3, (ctx->GetS32(17) + 64));
                ctx->SetS32(2, 32);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetS32(4, (ctx->GetS32(4) + 2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetU64(2, (ctx->GetU64(6) < 32 ? 1UL : 0UL));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    }
                }
                ctx->SetS32(2, 32);
                ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 1));
                    while (true)
                    {
                        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetU32(6) << 1));
                        ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetU64(2, (ctx->GetU64(6) < 32 ? 1UL : 0UL));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)(ctx->GetU32(6) << 1));
                    }
                }
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1, (byte)ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
            }
        }
        // A zero caller register 5 returns 0. Otherwise byte 29 is cleared and the indirect call
        // uses table offsets 80 and 84.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if ((ctx->GetU64(19) == ctx->GetU64(0)))
        {
            goto L_00138098;
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 29, (byte)ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84));
        {
            var jumpAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x00138090);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jumpAddr, ctx, ram);
        }
        // The indirect call's register 2 is returned. The path through L_00138098 returns 0, and a
        // jump to L_0013809c keeps the 1 set by the nested check.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1600));
        if (1 != 0) goto L_001380a0;
    L_00138098:
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_0013809c:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1600));
    L_001380a0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552));
        // Register 31 is reloaded before the frame is released, so RuntimeDispatcher.OnReturn
        // receives the caller's return address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1536));
        ctx->SetS32(29, (ctx->GetS32(29) + 1616));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
