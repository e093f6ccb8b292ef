/*
 * Converts the element data of the object passed in a1 into a new object, which it gets from a
 * global object, and returns the new object's pointer in v0, or 0 if creation fails. All work goes
 * through the register file in ctx and the memory in ram. First it checks the record passed in a0,
 * whose offset 496 points to an optional surface object, and builds a 32-byte descriptor on the
 * stack to request the new object. The record's format word at +8 then picks a conversion: a
 * 32-bit or 16-bit element copy, or an 8-bit path through a helper object. In each path, elements
 * matching a fixed key pattern are replaced. Calls through table slots 56/60 and 112/116, plus
 * sub_004642F8 and sub_00464350, bracket the work on each object.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>CHGrid::BuildTextureSurfaceD3D9</summary>
    public static unsafe void sub_001353F0(CpuContext* ctx, byte* ram)
    {
        // Redirect to native implementation if available
        if (RuntimeDispatcher.CheckEntry(0x001353F0, ctx, ram)) return;

                // Function prologue
        // addiu $sp, $sp, -0x100
        ctx->SetS32(29, (int)ctx->GetS32(29) + -256);

        // sq $s4, 0xB0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));

        // sq $s7, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(23));

        // daddu $s4, $v0, $zero
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));

        // sq $s0, 0xF0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));

        // daddu $s7, $zero, $zero
        ctx->SetU64(23, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

        // sq $s1, 0xE0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));

        // sq $s2, 0xD0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));

        // sq $s3, 0xC0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));

        // sq $s5, 0xA0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(21));

        // sq $s6, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(22));

        // sq $fp, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(30));

        // sd $ra, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));

        // sw $a1, 0x3C($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(5));

        // lw $a0, 0x1F0($s4)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
        // By now s4 (register 20) holds the a0 record pointer, s7 is zero, and sp+60 and sp+64
        // hold the a1 object and the a2 value. The word at record+496 is an optional surface
        // pointer. Zero means no surface, and then the size check and the release below are
        // skipped.
        bool noCachedSurface = ctx->GetU64(4) == ctx->GetU64(0);

        // sw $a2, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(6));

        if (!noCachedSurface)
        {
            // a1 gets the surface's inner object at surface+20. Its halfwords at +16 and +18 must
            // equal the record's words at +0 and +4, which are the same two values the descriptor
            // and the element count use later.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 16)));
            bool sizeMatches = false;
            // The second dimension is read only when the first one matches, so sizeMatches stays
            // false on a first mismatch. Example: a record of 64 and 32 against an inner 64 and 16
            // passes this test and fails the next.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 18)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
                sizeMatches = ctx->GetU64(3) == ctx->GetU64(2);
            }

            if (!sizeMatches)
            {
                // Before each direct call, ra gets the address after the call site, which the
                // callee's epilogue passes to RuntimeDispatcher.OnReturn, just as this method's
                // epilogue does.
                ctx->SetU64(31, 0x00135460UL /* return address */);
                // a0 still holds the surface pointer read from record+496, so the mismatched
                // surface is the argument here.
                sub_004525B8(ctx, ram);
                // Clearing record+496 after the call means every later check of offset 496 in this
                // call sees no surface.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 496), ctx->GetU32(0));
            }
        }

        // lhu $a2, 0x0($s4)
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));

        // lui $v0, 0x4B
        ctx->SetS32(2, 0x004B0000);

        // lhu $a0, 0x4($s4)
        ctx->SetZ32(4, (uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 4)));

        // addiu $v0, $v0, -0x5940
        ctx->SetS32(2, (int)ctx->GetS32(2) + -22848);

        // lbu $a1, 0x8($s4)
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(20) + 8)));

        // addiu $t0, $zero, 0x1
        ctx->SetS32(8, 1);

        // lw $a3, 0x8($s4)
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8))));

        // addiu $v1, $zero, 0x100
        ctx->SetS32(3, 256);

        // sh $a2, 0x10($sp)
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ushort)ctx->GetU32(6));

        // sh $a0, 0x12($sp)
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 18), (ushort)ctx->GetU32(4));

        // addiu $a2, $zero, 0x8
        ctx->SetS32(6, 8);

        // sb $a1, 0x1A($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 26), (byte)ctx->GetU32(5));

        // sh $v1, 0x14($sp)
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 20), (ushort)ctx->GetU32(3));

        // sw $v0, 0x1C($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), (uint)ctx->GetU32(2));

        // sw $zero, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), (uint)(ctx->GetU32(0)));

        // sw $zero, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(0)));

        // sw $zero, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU32(0)));

        // sb $t0, 0x18($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 24), (byte)ctx->GetU32(8));

        // sb $zero, 0x19($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 25), (byte)(ctx->GetU32(0)));

        // sb $zero, 0x1B($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 27), (byte)(ctx->GetU32(0)));

        // a3 holds the whole format word from record+8, and a2 was just set to 8. Only a format of
        // exactly 8 changes the descriptor's flag bytes; byte 0x1A got just the byte at record+8.
        bool isEightBit = ctx->GetU64(7) == ctx->GetU64(6);

        // sh $zero, 0x16($sp)
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 22), (ushort)(ctx->GetU32(0)));

        // With format 8, the descriptor gets byte 0x18 = 0, byte 0x19 = 2 and byte 0x1B = 32.
        // Otherwise it gets 0x18 = 1 and zero in 0x19 and 0x1B. Both arms store zero again in the
        // word at 0x8. The rest is fixed: 0x0–0xB zero, 0x10 and 0x12 the record's halfwords at +0
        // and +4, 0x14 = 256, 0x16 = 0, and 0x1C a fixed address.
        if (isEightBit)
        {
            ctx->SetS32(3, 2);
            ctx->SetS32(2, 32);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 27), (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 25), (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 24), (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
        }
        else
        {
            // Rewrites the defaults stored just above, so the stack descriptor has the same
            // content as if this branch were absent.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 24), (byte)ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 25), (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 27), (byte)ctx->GetU32(0));
        }

        // lui $v0, 0x4A
        ctx->SetS32(2, 0x004A0000);

        // daddu $a1, $sp, $zero
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));

        // lw $a2, 0x728($v0)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1832))));

        // lw $v1, 0x0($a2)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0))));

        // lh $a0, 0xC8($v1)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 200)));

        // lw $v0, 0xCC($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 204))));

        {
            // Frame slots used from here on: sp+0..0x1F descriptor; sp+32..35 scratch bytes of one
            // element; sp+48 scratch halfword; sp+52 and sp+56 out-parameters for slot 64/68
            // calls; sp+60 source object; sp+64 the a2 value; sp+68 created object; sp+72
            // sub_004642F8 result; sp+76 and sp+80 buffer pointers in the 8-bit path.
            uint target = ctx->GetU32(2);
            // The creating call goes through a global. The word at 0x4A0000+1832 points to an
            // object whose first word points to a table. The signed halfword at table+200 is added
            // to the object pointer to form a0, and the word at table+204 is the target. a1 points
            // to the stack descriptor.
            ctx->SetU64(31, 0x0013550CUL);
            // a0 is formed after the target is read because register 4 held the offset. The later
            // table calls use the same pattern: a signed 16-bit offset at slot N, the target at
            // N+4.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        // The new object is kept at sp+68 for the rest of the call and becomes the return value.
        bool created = ctx->GetU64(2) != ctx->GetU64(0);

        // sw $v0, 0x44($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(2));

        // A zero result returns 0 at once. No bracketing calls run and nothing is converted,
        // though a mismatched surface has already been released above.
        if (!created)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The source object (the a1 argument) keeps its table pointer at +36, not +0. Slot
            // 56/60 is called on it with a1 = 1. sp+72 is zeroed first and is set again only when
            // a surface exists.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
            ctx->SetS32(5, 1);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
            // v1 reloads the source object so the offset from slot 56 can be added to it to form
            // a0.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x00135540UL);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // The created object gets the same slot 56/60 call with a1 = 2. Both objects get a
            // matching slot 112/116 call near the end unless the 8-bit path fails.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
            ctx->SetS32(5, 2);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x00135560UL);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // record+496 is read again because the size mismatch above may have cleared it.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // v1 = record word 0, the first factor of the element count.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            }
            else
            {
                // s7 takes the byte at inner+26 of the surface's inner object. It stays 0 when
                // there is no surface, so later tests of s7 against 8 or 32 then fail.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013557CUL /* return address */);
                ctx->SetZ32(23, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 26)));
                // sub_004642F8 receives the inner object. Its result is saved at sp+72 and passed
                // back to sub_00464350 in the closing steps.
                sub_004642F8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
                // The inner object is bracketed like the others: slot 56/60 with a1 = 1 here, slot
                // 112/116 at the end.
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(2));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 36))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001355A0UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            }

            // s6 and fp start at 0 and are set only when a surface exists. Later, s6 == 0 means
            // there is no index data, and fp is read only when s7 is 8.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
            bool noSurface = ctx->GetU64(4) == ctx->GetU64(0);
            // The element count is record+0 times record+4, as signed 32-bit values. LO and HI get
            // the two halves of the product as a multiply leaves them, and s5 keeps only the low
            // 32 bits. Example: 128 × 64 gives s5 = 8192.
            long texelCount = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)texelCount;
            ctx->HI = (ulong)(int)(texelCount >> 32);
            ctx->SetS32(21, (int)texelCount);

            // With a surface, slot 64/68 of its inner object is called with a1 = 0, a2 = sp+52 and
            // a3 = sp+56. The result becomes s6, the index data the key replacement reads.
            if (!noSurface)
            {
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 52);
                ctx->SetS32(7, ctx->GetS32(29) + 56);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 36))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001355E0UL);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 8);
                // Only when s7 is 8 does slot 72/76 of the inner object supply fp, the base of a
                // table of 32-bit words indexed by bytes from s6. When s7 is 32, s6 is instead
                // read as one 32-bit word per element.
                if (ctx->GetU64(23) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 36))));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))));
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013560CUL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }

                    ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            // The format word at record+8 picks the conversion. 32, 16 and 8 each have a path; any
            // other value skips conversion but still runs the closing calls.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8))));

            // aborted is set only on the 8-bit path, when the helper's slot 8/12 call returns 0.
            bool aborted = false;
            ctx->SetS32(2, 32);
            bool isThirtyTwoBit = ctx->GetU64(3) == ctx->GetU64(2);
            // v0 is preset to 16 for the next format comparison; the branch outcome is already
            // held in isThirtyTwoBit.
            ctx->SetS32(2, 16);
            if (isThirtyTwoBit)
            {
                // 32-bit source texels
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                // s0 and s1 keep the out-parameter addresses sp+52 and sp+56 so both slot 64/68
                // calls can reuse them. s2, the element index, starts at 0.
                ctx->SetS32(16, ctx->GetS32(29) + 52);
                ctx->SetS32(17, ctx->GetS32(29) + 56);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                // Slot 64/68 of the source object is called with a1 = 0, a2 = sp+52 and a3 =
                // sp+56. Its result, moved to s3, is the source word pointer.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00135654UL);
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                // The same slot on the created object returns the destination pointer, which moves
                // to v1 and then a3.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00135680UL);
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                // A zero count skips the loop, because a do-while would otherwise run once.
                bool noTexels = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (!noTexels)
                {
                    // Loop constants: t6 is the byte at 0x500000+24394, the top byte of every
                    // plain element. t3 points to four bytes at a fixed address that supply a
                    // replacement colour. s3 and s1 are reused as the 0xFF0000 and 0xFF000000
                    // masks once the source pointer has moved to t2. t4 = 1, s0 = 8 and t7 = 32
                    // are comparison constants. t1 walks s6 four bytes per element.
                    ctx->SetS32(2, 0x00500000);
                    ctx->SetS32(13, 0x004B0000);
                    ctx->SetU64(10, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetZ32(14, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 24394)));
                    ctx->SetS32(11, ctx->GetS32(13) + -22904);
                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(19, 0x00FF0000);
                    ctx->SetS32(17, unchecked((int)0xFF000000));
                    ctx->SetS32(12, 1);
                    ctx->SetS32(16, 8);
                    ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(15, 32);
                    bool moreTexels;
                    do
                    {
                        // Each source word is split into bytes b0..b3, low to high, stored at
                        // sp+32..35. Example: 0x80FF00FF gives b0 = 0xFF, b1 = 0x00, b2 = 0xFF, b3
                        // = 0x80.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10))));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(4) & 0xFF00UL);
                        ctx->SetU64(5, ctx->GetU64(4) & ctx->GetU64(17));
                        ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(19));
                        ctx->SetS32(6, unchecked((int)(ctx->GetU32(2) >> 8)));
                        ctx->SetU64(4, ctx->GetU64(4) & 0xFFUL);
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) >> 16)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) >> 24)));
                        ctx->SetU64(2, ctx->GetU64(4) < 253UL ? 1UL : 0UL);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(5));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(4));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(6));
                        bool byte0Below = ctx->GetU64(2) != ctx->GetU64(0);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 34), (byte)ctx->GetU32(3));
                        // First key test: t0 = 1 only when b0 >= 253, b1 < 3 and b2 >= 253.
                        // Example: 0x00FE01FD (b0 = 0xFD, b1 = 0x01, b2 = 0xFE) matches;
                        // 0x00FE03FD fails on b1.
                        if (!byte0Below)
                        {
                            ctx->SetU64(2, ctx->GetU64(6) < 3UL ? 1UL : 0UL);
                            bool byte1NotSmall = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(3) < 253UL ? 1UL : 0UL);
                            if (!byte1NotSmall)
                            {
                                ctx->SetU64(8, ctx->GetU64(12) + ctx->GetU64(0));
                                if (ctx->GetU64(2) != 0UL)
                                {
                                    ctx->SetU64(8, ctx->GetU64(0));
                                }
                            }
                        }

                        // Second key test, on signed bytes: v1 = 1 only when b0 and b2 are 0x80 or
                        // above and b1 and b3 are below 0x80. Example: 0x00800080 matches here
                        // although it fails the first test.
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        bool byte0NonNegative = ctx->GetS64(2) >= 0L;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!byte0NonNegative)
                        {
                            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 33)));
                            bool byte1Negative = ctx->GetS64(2) < 0L;
                            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 34)));
                            if (!byte1Negative)
                            {
                                bool byte2NonNegative = ctx->GetS64(2) >= 0L;
                                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 35)));
                                if (!byte2NonNegative)
                                {
                                    ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetS64(2) < 0L ? 1UL : 0UL);
                                    if (ctx->GetU64(2) != 0UL)
                                    {
                                        ctx->SetU64(3, ctx->GetU64(0));
                                    }
                                }
                            }
                        }

                        bool packTexel = false;
                        bool storeTexel = false;
                        // Elements that match neither test keep b0..b2 and take t6 as the top
                        // byte. Example with t6 = 0x80: 0x12345678 becomes 0x80345678.
                        if (ctx->GetU64(8) == ctx->GetU64(0) && ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // The scratch top byte is overwritten with t6 before the shared
                            // packing step reads b0..b2 back from sp+32..34.
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(14));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 34)));
                            ctx->SetU64(2, ctx->GetU64(14) & 0xFFUL);
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 33)));
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 16)));
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 24)));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                            packTexel = true;
                        }
                        else
                        {
                            // A matching element is replaced. With index data in s6, the source
                            // depends on s7. Without it, the fixed colour at t3 is used when the
                            // a2 argument at sp+64 is nonzero, and 0 otherwise.
                            bool noPalette = ctx->GetU64(22) == ctx->GetU64(0);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64))));
                            if (!noPalette)
                            {
                                bool eightBitIndex = ctx->GetU64(23) == ctx->GetU64(16);
                                // v0 = s6 + element index addresses this element's index byte; it
                                // is used only when s7 is 8.
                                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(18));
                                if (eightBitIndex)
                                {
                                    // The byte times 4 selects a word of fp's table. Example:
                                    // index byte 5 reads the word at fp + 20.
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(30));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                    storeTexel = true;
                                }
                                else if (ctx->GetU64(23) == ctx->GetU64(15))
                                {
                                    // t1 advances 4 bytes per element with the index, so this
                                    // reads s6's own word for the same element.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))));
                                    storeTexel = true;
                                }
                                else
                                {
                                    // When s7 is neither 8 nor 32, a matching element becomes 0.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
                                }
                            }
                            else
                            {
                                // a1 was loaded with the byte at t3+0 before this branch. It fills
                                // bits 7–0 when the fixed colour is packed.
                                bool noKeyColor = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(13) - 22904)));
                                if (!noKeyColor)
                                {
                                    // Bytes t3+3, t3+2 and t3+1 go to bits 31–24, 23–16 and 15–8,
                                    // the same layout as source words.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(11) + 3)));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(11) + 2)));
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(11) + 1)));
                                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 24)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 16)));
                                    packTexel = true;
                                }
                                else
                                {
                                    // With neither index data nor a nonzero a2 argument, a
                                    // matching element is stored as 0.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
                                }
                            }
                        }

                        // Shared packing: v0 already has the top byte in bits 31–24 and v1 has
                        // bits 23–16. a0 is shifted into bits 15–8 and a1 fills bits 7–0.
                        if (packTexel)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 8)));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                            storeTexel = true;
                        }

                        if (storeTexel)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }

                        // Index, destination, s6 cursor and source all advance together, 4 bytes
                        // per element. The loop ends when the index reaches s5, compared as
                        // unsigned.
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetS32(7, ctx->GetS32(7) + 4);
                        ctx->SetS32(9, ctx->GetS32(9) + 4);
                        ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(21) ? 1UL : 0UL);
                        moreTexels = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(10, ctx->GetS32(10) + 4);
                    } while (moreTexels);
                }

                // v1 is reloaded with the source object for the closing calls, as on every path
                // that reaches them.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
            }
            else
            {
                // v0 still holds 16; it becomes 8 after the test for the next format comparison.
                bool isSixteenBit = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 8);
                if (isSixteenBit)
                {
                    // 16-bit source texels
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                    // Fetches the buffers the same way as the 32-bit path: the source pointer goes
                    // to s3, and the destination from the created object goes to v1.
                    ctx->SetS32(16, ctx->GetS32(29) + 52);
                    ctx->SetS32(17, ctx->GetS32(29) + 56);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36))));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00135828UL);
                        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }

                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00135854UL);
                        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }

                    bool noTexels = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // Constants: t3 is the byte at 0x500000+24394, written to the scratch top
                    // byte. t5 = 8 and t4 = 32 are compared with s7. t2 and t1 are byte masks. t0
                    // walks s6 by 4 per element, a3 reads 16-bit source elements and a2 writes
                    // 16-bit destination elements.
                    if (!noTexels)
                    {
                        ctx->SetS32(2, 0x00500000);
                        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetZ32(11, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 24394)));
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(13, 8);
                        ctx->SetS32(12, 32);
                        ctx->SetS32(10, 0x00FF0000);
                        ctx->SetS32(9, unchecked((int)0xFF000000));
                        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                        bool moreTexels;
                        do
                        {
                            // Each 16-bit element is split into three 5-bit fields, each times 8:
                            // bits 0–4, 5–9 and 10–14 become c0, c1 and c2 at sp+32..34, each in
                            // 0..248. Example: 0x7C1F gives c0 = 248, c1 = 0, c2 = 248.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetU64(2, ctx->GetU64(2) & 31UL);
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(2));
                            ctx->SetU64(2, ctx->GetU64(2) < 248UL ? 1UL : 0UL);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                            ctx->SetU64(3, ctx->GetU64(3) & 992UL);
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) >> 2)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(3));
                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(11));
                            ctx->SetU64(4, ctx->GetU64(4) & 31744UL);
                            ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) >> 7)));
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                            bool firstBelow = ctx->GetU64(2) != ctx->GetU64(0);
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 34), (byte)ctx->GetU32(4));

                            bool copyTexel = true;
                            // An element is replaced only when c0 >= 248, c1 < 9 and c2 >= 248,
                            // that is fields of 31, 0 or 1, and 31. 0x7C1F and 0x7C3F match;
                            // 0x7C5F (middle field 2, c1 = 16) is copied unchanged.
                            if (!firstBelow)
                            {
                                ctx->SetU64(2, ctx->GetU64(5) < 9UL ? 1UL : 0UL);
                                bool secondNotSmall = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) < 248UL ? 1UL : 0UL);
                                if (!secondNotSmall && ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    copyTexel = false;
                                    // With no index data, a matching element becomes 0.
                                    if (ctx->GetU64(22) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(0));
                                    }
                                    else
                                    {
                                        bool fromPalette = true;
                                        // The 32-bit replacement comes from fp's table when s7 is
                                        // 8, or from s6's word for this element when s7 is 32. Any
                                        // other s7 writes 0.
                                        if (ctx->GetU64(23) == ctx->GetU64(13))
                                        {
                                            ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(18));
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(30));
                                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                        }
                                        else if (ctx->GetU64(23) == ctx->GetU64(12))
                                        {
                                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                                        }
                                        else
                                        {
                                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(0));
                                            fromPalette = false;
                                        }

                                        // The replacement's bytes e0..e3 are combined as e0 | e1
                                        // << 5 | e2 << 10 | e3 << 15, and the low 16 bits are
                                        // stored at both sp+48 and the destination. Example:
                                        // 0x00010203 gives 3 | 2 << 5 | 1 << 10 = 0x0443.
                                        if (fromPalette)
                                        {
                                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) >> 8)));
                                            ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(10));
                                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) >> 16)));
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(2));
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 34), (byte)ctx->GetU32(3));
                                            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(9));
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(4));
                                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 24)));
                                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 33)));
                                            ctx->SetU64(4, ctx->GetU64(3) & 0xFFUL);
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(2));
                                            ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 10)));
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                            ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) << 5)));
                                            ctx->SetU64(2, ctx->GetU64(2) & 0xFFUL);
                                            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
                                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 15)));
                                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ushort)ctx->GetU32(3));
                                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(3));
                                        }
                                    }
                                }
                            }

                            // Elements that don't match are copied from source to destination
                            // unchanged.
                            if (copyTexel)
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(2));
                            }

                            // Destination and source advance 2 bytes, the s6 cursor 4. The loop
                            // ends when the index reaches s5.
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            ctx->SetS32(6, ctx->GetS32(6) + 2);
                            ctx->SetS32(8, ctx->GetS32(8) + 4);
                            ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(21) ? 1UL : 0UL);
                            moreTexels = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(7, ctx->GetS32(7) + 2);
                        } while (moreTexels);
                    }

                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                }
                else
                {
                    // v0 was set to 8 above. Formats other than 32, 16 and 8 fall through to the
                    // closing calls with v1 = source object.
                    bool isEightBitSource = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                    if (isEightBitSource)
                    {
                        // 8-bit source texels: quantise through a helper image
                        ctx->SetU64(31, 0x00135998UL /* return address */);
                        // The helper object comes from three chained calls, each result becoming
                        // the next a0. First sub_003BD250, then sub_003BFC60 with a1 = 7424, a2 =
                        // 16 and a3 = t0 = 0, then sub_003BE4D8, whose result is kept in s3. The
                        // helper's table pointer is at s3+0, unlike the +36 of the source and
                        // created objects.
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, 7424);
                        ctx->SetS32(6, 16);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001359B0UL /* return address */);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFC60(ctx, ram);
                        ctx->SetU64(31, 0x001359B8UL /* return address */);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BE4D8(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 255);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        ctx->SetS32(6, 31744);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                        ctx->SetS32(9, 1);
                        // Slot 8/12 of the helper is called with a1 = 255, a2 = 31744, a3 = 0, t0
                        // = 0 and t1 = 1. A zero result ends the conversion with a failure.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12))));
                        {
                            uint target = ctx->GetU32(2);
                            ctx->SetU64(31, 0x001359E4UL);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }

                        // Failure: if a surface is recorded, its inner object gets slot 112/116
                        // and sub_00464350 with a1 = the sp+72 value. The source and created
                        // objects get no closing call on this path.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 36))));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 112)));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 116))));
                                {
                                    uint target = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x00135A10UL);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                }

                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72))));
                                ctx->SetU64(31, 0x00135A20UL /* return address */);
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                sub_00464350(ctx, ram);
                            }

                            bool noImage = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(5, 3);
                            // A nonzero helper gets slot 64/68 with a1 = 3, then v0 = 0 is
                            // returned. aborted makes the closing block below be skipped.
                            if (!noImage)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 64)));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 68))));
                                {
                                    uint target = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x00135A3CUL);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                }
                            }

                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            aborted = true;
                        }
                        else
                        {
                            // Success: slot 64/68 on the source gives the source words, saved at
                            // sp+76. Slot 72/76 on the created object gives a table base in s7,
                            // replacing the inner byte. Slot 64/68 on the created object gives the
                            // destination bytes, saved at sp+80.
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                            ctx->SetS32(16, ctx->GetS32(29) + 52);
                            ctx->SetS32(17, ctx->GetS32(29) + 56);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                            {
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 0x00135A74UL);
                                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }

                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 76), ctx->GetU32(2));
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                            {
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 0x00135A94UL);
                                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }

                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36))));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                            {
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 0x00135AC0UL);
                                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }

                            // Each source word is passed to the helper in order: its bytes b0..b3
                            // go to sp+32..35, and slot 16/20 is called with a1 = sp+32. s6 and s1
                            // are reused as byte masks here.
                            bool noTexels = ctx->GetU64(21) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU32(2));
                            if (!noTexels)
                            {
                                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 76))));
                                ctx->SetS32(22, 0x00FF0000);
                                ctx->SetS32(17, unchecked((int)0xFF000000));
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                while (true)
                                {
                                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                                    // s2 counts up before the call, so the loop runs exactly s5
                                    // times; a zero count skips it.
                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                    ctx->SetU64(4, ctx->GetU64(6) & ctx->GetU64(17));
                                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(22));
                                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 16)));
                                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) >> 24)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) >> 8)));
                                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 34), (byte)ctx->GetU32(2));
                                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(3));
                                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(4));
                                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(6));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                    {
                                        uint target = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x00135B1CUL);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    }

                                    ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(21) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }

                                    // The next word is read only when another pass follows, so no
                                    // word past the count is loaded.
                                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                }
                            }

                            // After all words are passed in, slot 24/28 is called once, and
                            // sub_003BEDD0 returns a count in s1. s2 is reset to 0 to walk that
                            // count.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))));
                            {
                                uint target = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00135B40UL);
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }

                            ctx->SetU64(31, 0x00135B48UL /* return address */);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_003BEDD0(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noColors = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(2, 0x00500000);
                            // For each index below s1, slot 40/44 fills sp+32..34 with one entry.
                            // The three bytes, plus s5 as the top byte, are packed and written to
                            // consecutive words of the s7 table. Example: 3 entries fill s7+0,
                            // s7+4 and s7+8.
                            if (!noColors)
                            {
                                ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                                // s5 now holds the byte at 0x500000+24394. The element count is no
                                // longer needed, because the row loop uses the record's
                                // dimensions.
                                ctx->SetZ32(21, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 24394)));
                                bool moreColors;
                                do
                                {
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 32);
                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44))));
                                    {
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x00135B80UL);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    }

                                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(21));
                                    ctx->SetU64(6, ctx->GetU64(18) < ctx->GetU64(17) ? 1UL : 0UL);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 34)));
                                    ctx->SetU64(2, ctx->GetU64(21) & 0xFFUL);
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 33)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 16)));
                                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 24)));
                                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 8)));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                    moreColors = ctx->GetU64(6) != ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                } while (moreColors);
                            }

                            // s6 takes the entry count, and the table word just past the last
                            // entry, s7 + 4 × count, is set to 0. Elements matching the key get
                            // that index below. Example: 14 entries zero the word at s7+56, and
                            // key elements get byte 14.
                            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(22) << 2)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
                            // The destination is filled row by row: rows come from record+4 and
                            // columns from record+0, and the element index is row × columns +
                            // column. A zero row count or a zero column count skips the work.
                            bool noRows = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noRows)
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                                while (true)
                                {
                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                    bool noColumns = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(21, ctx->GetS32(18) + 1);
                                    if (!noColumns)
                                    {
                                        // fp and s7 are reused as the 0xFF0000 and 0xFF000000
                                        // masks; the table base in s7 is no longer needed.
                                        ctx->SetS32(30, 0x00FF0000);
                                        ctx->SetS32(23, unchecked((int)0xFF000000));
                                        // LO and HI get the product halves again. The column loop
                                        // recomputes row × columns after each element because v0
                                        // is overwritten.
                                        long rowStart = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                                        ctx->LO = (ulong)(int)rowStart;
                                        ctx->HI = (ulong)(int)(rowStart >> 32);
                                        ctx->SetS32(2, (int)rowStart);
                                        bool moreColumns;
                                        do
                                        {
                                            // The source word at sp+76 + 4 × index is split into
                                            // b0..b3 at sp+32..35. Example: row 2, column 3 with
                                            // 10 columns reads element 23, at byte offset 92.
                                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 76))));
                                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(17));
                                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(16) << 2)));
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                            ctx->SetU64(2, ctx->GetU64(4) & 0xFF00UL);
                                            ctx->SetU64(5, ctx->GetU64(4) & ctx->GetU64(23));
                                            ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(30));
                                            ctx->SetS32(6, unchecked((int)(ctx->GetU32(2) >> 8)));
                                            ctx->SetU64(4, ctx->GetU64(4) & 0xFFUL);
                                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) >> 16)));
                                            ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) >> 24)));
                                            ctx->SetU64(2, ctx->GetU64(4) < 253UL ? 1UL : 0UL);
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 35), (byte)ctx->GetU32(5));
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(4));
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(6));
                                            bool byte0Below = ctx->GetU64(2) != ctx->GetU64(0);
                                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 34), (byte)ctx->GetU32(3));

                                            bool transparent = false;
                                            // Only the first key test applies here (b0 >= 253, b1
                                            // < 3, b2 >= 253). A match writes the byte s6, the
                                            // index of the zeroed table slot, to destination +
                                            // index.
                                            if (!byte0Below)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(6) < 3UL ? 1UL : 0UL);
                                                bool byte1NotSmall = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(3) < 253UL ? 1UL : 0UL);
                                                if (!byte1NotSmall && ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80))));
                                                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
                                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(22));
                                                    transparent = true;
                                                }
                                            }

                                            // Other elements are mapped by helper slot 48/52 with
                                            // a1 = sp+32. The low byte of its result is stored as
                                            // the destination byte.
                                            if (!transparent)
                                            {
                                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                                                ctx->SetS32(5, ctx->GetS32(29) + 32);
                                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));
                                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
                                                {
                                                    uint target = ctx->GetU32(2);
                                                    ctx->SetU64(31, 0x00135C7CUL);
                                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                                }

                                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80))));
                                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(16));
                                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                                            }

                                            // The column count is reread from record+0 for each
                                            // element, and the column loop ends when the column
                                            // index reaches it.
                                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                                            ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(3) ? 1UL : 0UL);
                                            moreColumns = ctx->GetU64(2) != ctx->GetU64(0);
                                            long nextRowStart = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                                            ctx->LO = (ulong)(int)nextRowStart;
                                            ctx->HI = (ulong)(int)(nextRowStart >> 32);
                                            ctx->SetS32(2, (int)nextRowStart);
                                        } while (moreColumns);
                                    }

                                    // s5 holds row + 1, and the loop ends once it reaches
                                    // record+4, reread each row.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
                                    ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(2) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }

                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                                }
                            }

                            // A nonzero helper gets slot 64/68 with a1 = 3, as on the failure
                            // path, before v1 is reloaded with the source object.
                            bool noImage = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(5, 3);
                            if (!noImage)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 64)));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 68))));
                                {
                                    uint target = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x00135CCCUL);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                }
                            }

                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                        }
                    }
                }
            }

            // Closing calls, skipped only by the 8-bit failure: slot 112/116 on the source object,
            // then on the created object. Then, if a surface is still recorded, slot 112/116 on
            // its inner object, followed by sub_00464350.
            if (!aborted)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 112)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 116))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
                {
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00135CE8UL);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 112)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 116))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                {
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00135D04UL);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
                // Both arms end with v0 = the created object from sp+68, which is the caller's
                // result.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 36))));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 112)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 116))));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00135D28UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 496))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72))));
                    ctx->SetU64(31, 0x00135D38UL /* return address */);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    // sub_00464350 gets a0 = the inner object and a1 = the sp+72 value saved from
                    // sub_004642F8, which closes the pair opened before conversion.
                    sub_00464350(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
                }
            }
        }

        // Function epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        // Restores s0–s7 and fp as full 128-bit registers and ra from its 64-bit slot, then
        // releases the 256-byte frame. It returns through RuntimeDispatcher.OnReturn with the
        // restored ra, leaving v0 as set above.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
