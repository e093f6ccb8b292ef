/*
 * Two routines that work on a CpuContext modelled on a MIPS register file and on the emulated
 * memory in ram: register 29 is the stack pointer, 31 the return address, 4 to 8 carry arguments,
 * 2 carries results, and 0 reads as zero. Each routine builds a stack frame and saves the 128-bit
 * registers it reuses plus the return address. Every exit path restores them before handing
 * control to RuntimeDispatcher.OnReturn. Both routines reach object behaviour through a table
 * whose address is word +32 of the object; each entry is a signed 16-bit offset followed by a
 * target word, and the call receives the object address plus that offset in register 4.
 * sub_0013A6D8 fills two stack buffers and then makes a final table call. sub_0013A880 appends
 * pieces to a stack buffer, each at a position sub_0047CA6C computes, and returns its first
 * argument.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_0013A6D8
    public static void sub_0013A6D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame is built, so there is
        // nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x13A6D8u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -1600);
        (*ctx).SetS32(5, 1);
        // The 1600-byte frame holds a buffer at sp, a 1024-byte region at sp+512, and saved
        // registers from sp+1536 upward; 16 to 18 are saved at full 128-bit width.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 1584u, (*ctx).GetVec(16));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 1568u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 1552u, (*ctx).GetVec(18));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 1536u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        // Table entry at +32/+36: the halfword is a signed adjustment and the word is the call
        // target. Register 5 = 1 and register 6 = 0 were loaded earlier as arguments; register 16
        // holds the incoming object.
        uint indirectTarget = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x13A70Cu);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        // A zero result ends the routine at once; register 16 is restored here because L1 only
        // restores 17, 18 and 31.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 1584u));
            goto L1;
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
        (*ctx).SetS32(2, -65536);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65280ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        (*ctx).SetS32(5, 4915200);
        // The mask 0xFFFFFF00 keeps all but the low byte of word +24, so 0x000000FF gives zero and
        // falls through to the +28 check, while 0x00000100 goes on to the work below.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 28u));
            // Work continues only when bits above the low byte of word +24 are set or the halfword
            // at +28 is nonzero.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 1584u));
                goto L1;
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x13A744u);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -22160);
        // Arguments are the buffer at sp in register 4 and, in register 5, the fixed address
        // 4915200 − 22160.
        sub_003D6990(ctx, ram);
        {
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(18, (*ctx).GetS32(29) + 512);
            // Register 17 is word 0 of the object; register 18 = sp+512. Both are kept in saved
            // registers so they survive the calls below. A zero word skips the whole
            // copy-and-append block.
            if (!((*ctx).GetU64(17) == (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 1024);
                (*ctx).SetU64(31, 0x13A760u);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // Called with register 4 = sp+512, register 5 = sp and register 6 = 1024.
                sub_0047CD78(ctx, ram);
                // sp+1535 is 512 + 1023, the last byte of the 1024-byte region, forced to zero
                // after the call.
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 1535u, (byte)(*ctx).GetU32(0));
                (*ctx).SetU64(31, 0x13A76Cu);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // The value sub_0047CA6C returns for the buffer at sp becomes an offset into the
                // region at sp+512, giving the write cursor in register 5.
                sub_0047CA6C(ctx, ram);
                (*ctx).SetS32(5, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                (*ctx).SetS32(3, (*ctx).GetS32(17) + 64);
                (*ctx).SetS32(2, 32);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Writes byte 32 at the cursor. Register 3 = object pointer + 64 is set aside for
                // the second loop, and register 6 counts units copied.
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), (byte)(*ctx).GetU32(2));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                // A zero first halfword skips the copy. Otherwise the byte at each 16-bit unit's
                // address is copied, one output byte per unit.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4)));

                    // Register 4 steps 2 bytes per unit while register 5 steps 1, so units are
                    // halved into bytes.
                    L3:
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 2);
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), (byte)(*ctx).GetU32(2));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4)));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    // The copy stops at the first zero halfword or after 32 units. Units "A", "B",
                    // 0 give two bytes; 40 nonzero units give exactly 32.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L2;
                    (*ctx).SetU64(2, ((*ctx).GetU64(6) < 32ul) ? 1UL : 0UL);
                    // Register 2 becomes 1 only while fewer than 32 units have been copied.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L2;
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4)));
                    goto L3;
                }

                // Writes byte 32 after the first run, then repeats the copy for the sequence at
                // pointer + 64, held in register 7, with a fresh counter.
                L2:
                (*ctx).SetS32(2, 32);
                (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), (byte)(*ctx).GetU32(2));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 64u));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                // Same rules as the first loop: zero halfword or 32 units ends it. Here the
                // address is rebuilt each pass from register 7 plus counter × 2.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(6) << 1);

                    // Register 2 is the current unit's address; register 3 is the next unit's
                    // address, whose halfword decides whether to continue.
                    L4:
                    (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(2));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
                    (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(6) << 1);
                    (*ctx).SetS32(3, (*ctx).GetS32(7) + (*ctx).GetS32(3));
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), (byte)(*ctx).GetU32(4));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L5;
                    (*ctx).SetU64(2, ((*ctx).GetU64(6) < 32ul) ? 1UL : 0UL);
                    // Register 2 is reloaded with counter × 2 before looping because L4 adds it to
                    // the base again.
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(6) << 1);
                        goto L4;
                    }
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(6) << 1);

                    L5:;
                }
                (*ctx).SetS32(2, 10);
                // The zero goes one past the cursor and byte 10 at the cursor, so the run ends
                // with 10 followed by 0.
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 1u, (byte)(*ctx).GetU32(0));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), (byte)(*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 376u));
            (*ctx).SetS32(18, (*ctx).GetS32(3) + 376);
            (*ctx).SetS32(17, (*ctx).GetS32(16) + (*ctx).GetS32(2));
            // Object fields are reloaded from memory. Register 17 = object + signed halfword at
            // table+376, and register 18 = table+376; both are saved registers, so they stay valid
            // across whichever call is made. Word 0 nonzero selects sub_001249A0 on that word +
            // 136; zero selects sub_0014A050 on object + 30. Register 5 = 0 in both cases.
            if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x13A840u);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 136);
                sub_001249A0(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x13A854u);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + 30);
                sub_0014A050(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
            // The target comes from table+380, and the result of the selected call is passed on in
            // register 5.
            indirectTarget = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x13A864u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 1584u));
        }

        // Shared exit. Register 16 has already been restored on every path that reaches here.
        L1:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 1568u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 1552u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 1536u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 1600);
        // The frame is released before OnReturn receives the saved return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // sub_0013A880
    public static void sub_0013A880(CpuContext* ctx, byte* ram)
    {
        // As in sub_0013A6D8, a true result skips everything.
        if (RuntimeDispatcher.CheckEntry(0x13A880u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -384);
        // The 384-byte frame has a buffer at sp, a local area at sp+256, and saves from sp+272;
        // registers 16 to 21 are saved at 128 bits.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 304u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 288u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 368u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 352u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetVec(18));
        // Arguments move to saved registers: 20 = first, 19 = object (second), 21 = third flag.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 272u, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetU64(21, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // Same selection as in sub_0013A6D8: sub_001249A0 on word 0 + 136 when word 0 is nonzero,
        // otherwise sub_0014A050 on object + 30.
        if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 136);
            (*ctx).SetU64(31, 0x13A8C0u);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_001249A0(ctx, ram);
        }
        else
        {
            (*ctx).SetS32(4, (*ctx).GetS32(19) + 30);
            (*ctx).SetU64(31, 0x13A8D4u);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0014A050(ctx, ram);
        }
        (*ctx).SetS32(16, 4915200);
        // A zero result calls sub_003DE540 with the first argument and the fixed address 4915200 −
        // 28976, then exits.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(5, 4915200);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x13A8ECu);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -28976);
            sub_003DE540(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // Register 2 = first argument, which is also what the long path returns.
            goto L2;
        }
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x13A900u);
        (*ctx).SetS32(16, (*ctx).GetS32(16) + -22312);
        // Register 16 is loaded with 4915200 − 22312 before the call; as a saved register it later
        // becomes the address argument of sub_003D6990. The result is kept in register 18.
        sub_00137498(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 32u));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 272u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 276u));
        // Table entry at +272/+276; its result is kept in register 17.
        uint indirectTarget = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x13A918u);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 32u));
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 288u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 292u));
        // Table entry at +288/+292; its result goes straight to register 8.
        indirectTarget = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x13A930u);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x13A948u);
        (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // sub_003D6990 writes at sp, with the fixed address in register 5 and the three results in
        // registers 6, 7 and 8, in call order.
        sub_003D6990(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 32u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 144u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 148u));
        indirectTarget = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x13A95Cu);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        // Table entry at +144/+148; a zero result skips the optional piece built from entry
        // +280/+284.
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetU64(31, 0x13A96Cu);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // The value sub_0047CA6C returns for sp is added to sp, giving the append position in
            // register 16.
            sub_0047CA6C(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 32u));
            (*ctx).SetS32(16, (*ctx).GetS32(29) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 280u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 284u));
            indirectTarget = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x13A984u);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(5, 4915200);
            // The pointer from entry +280 goes in register 6, but it is used only if its first
            // byte is nonzero; the address argument is 4915200 − 22296.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x13A9A0u);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -22296);
                sub_003D6990(ctx, ram);
            }
        }
        (*ctx).SetU64(31, 0x13A9A8u);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // The append position is recomputed because the buffer may have changed.
        sub_0047CA6C(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 32u));
        (*ctx).SetS32(17, (*ctx).GetS32(29) + (*ctx).GetS32(2));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 296u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 300u));
        indirectTarget = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x13A9C0u);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        // Table entry at +296/+300; its result is the candidate extra argument in register 16.
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 4915200);
        if (!((*ctx).GetU64(16) == (*ctx).GetU64(0)))
        {
            (*ctx).SetU64(31, 0x13A9D4u);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_0047CA6C(ctx, ram);
            (*ctx).SetS32(5, 4915200);
            // A nonzero pointer whose sub_0047CA6C value and first byte are both nonzero is
            // appended with address 4915200 − 22296. Every other case falls to L0.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    goto L0;
                }
                (*ctx).SetS32(5, 4915200);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -22296);
                (*ctx).SetU64(31, 0x13A9F8u);
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003D6990(ctx, ram);
                // This skips L0, so exactly one of the two appends runs.
                goto L1;
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));

        // Register 5 holds 4915200 on every path into L0, so this gives 4915200 − 22288.
        L0:
        (*ctx).SetU64(31, 0x13AA0Cu);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -22288);
        sub_003D6990(ctx, ram);

        L1:
        (*ctx).SetU64(31, 0x13AA14u);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        sub_0047CA6C(ctx, ram);
        (*ctx).SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(19) + 29u));
        (*ctx).SetS32(5, 4915200);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + (*ctx).GetS32(2));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -22280);
        (*ctx).SetU64(31, 0x13AA2Cu);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
        // Register 6 is the byte at object+29 plus one, so a stored 4 is passed as 5; the address
        // is 4915200 − 22280.
        sub_003D6990(ctx, ram);
        // The third argument, nonzero, adds one more append using the address 4915200 − 26336.
        if (!((*ctx).GetU64(21) == (*ctx).GetU64(0)))
        {
            (*ctx).SetU64(31, 0x13AA3Cu);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_0047CA6C(ctx, ram);
            (*ctx).SetS32(5, 4915200);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + (*ctx).GetS32(2));
            (*ctx).SetU64(31, 0x13AA4Cu);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -26336);
            sub_003D6990(ctx, ram);
        }
        (*ctx).SetU64(31, 0x13AA54u);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
        // The local area at sp+256 is handed to sp+256-based calls in this order: sub_003DE498,
        // then sub_003D1FB8 (with sp and 4915200 − 27712), then sub_00141AF0.
        sub_003DE498(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 256);
        (*ctx).SetS32(5, 4915200);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -27712);
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x13AA6Cu);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003D1FB8(ctx, ram);
        (*ctx).SetU64(31, 0x13AA74u);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00141AF0(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x13AA80u);
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // The first argument gets the value sub_00141AF0 produced.
        sub_003DE540(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256u));
        (*ctx).SetU64(31, 0x13AA8Cu);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Word 0 of the local area at sp+256 is passed to sub_003DE4A8 together with that area.
        sub_003DE4A8(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));

        // Both paths arrive here with register 2 equal to the first argument.
        L2:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 368u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 272u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
