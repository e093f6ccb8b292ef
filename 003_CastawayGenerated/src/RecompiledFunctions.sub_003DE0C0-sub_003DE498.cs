/*
 * Recompiled routines that move data through an object by two indirect calls, both found through
 * the table pointer at object offset 24. One call uses the target word at table +52 with a signed
 * halfword adjust at +48, and its callers read the buffer back after the call. The other uses the
 * target at +60 with the adjust at +56, and its callers fill the buffer before the call.
 * sub_003DE0C0, sub_003DE148 and sub_003DE338 use the first call to obtain a word, a
 * zero-terminated string or three words; sub_003DE1E8 and sub_003DE298 send a string or three
 * words through the second. sub_003DE3C8 joins two strings into a block from sub_003DE4D0 and
 * falls back to sub_003DE498. Routines that build a frame keep it on the emulated stack in
 * register 29, save the callee-saved registers and the return address (register 31) there, and
 * leave their result in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // 0x003de0c0
        public static void sub_003DE0C0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address the body is skipped; every routine
            // here opens with the same check.
            if (RuntimeDispatcher.CheckEntry(0x003de0c0u, ctx, ram))
                return;
            // Reserves a 64-byte frame: sp+48 keeps register 16, sp+32 keeps register 17, sp+16
            // keeps the return address, and the first four bytes at sp are the receive buffer.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Register 6 is the byte count for the indirect call: one 32-bit word.
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 holds the object (first argument) and register 17 the output address
            // (second argument), because both must survive the call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // Indirect call setup: the word at object+24 points to a table whose signed halfword
            // at +48 is added to the object to form the callee's first argument, and whose word at
            // +52 is the target address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint dispatchTarget = ctx->GetU32(2);
            // Register 31 is set to the guest address after this call site before control passes
            // on, as a MIPS jump-and-link would do.
            ctx->SetU64(31, 0x003de0f4u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            // The word the callee left in the buffer at sp becomes the lookup value in register 5.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A zero value stores 0 to the output without consulting the object further.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            }
            else
            {
                // For a nonzero value, the word at object+0 selects the source: nonzero indexes
                // the table at object+20, zero defers to sub_003D1588.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                // Value times four is the byte offset of a 32-bit entry; it is computed before the
                // branch but only used on the table path.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                if (!isEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // Subtracting 4 makes the lookup one-based: value 3 with table base B reads
                    // B+12-4 = B+8, the third entry.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
                }
                else
                {
                    // sub_003D1588 receives the object in register 4 and the read value still in
                    // register 5; its register-2 result is stored to the output.
                    ctx->SetU64(31, 0x003de128u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003D1588(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                }
            }
            // Returns the object in register 2, then restores registers 16, 17 and 31 from the
            // frame and releases the 64 bytes.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de148
        public static void sub_003DE148(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de148u, ctx, ram))
                return;
            // 96-byte frame: registers 16 to 19 at sp+80, +64, +48 and +32, the return address at
            // sp+16, and one byte at sp as the receive buffer.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // Register 16 is the destination capacity (third argument), 17 the running count
            // starting at 0, 18 the object and 19 the destination buffer.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            bool continueLoop;
            // Reads one byte per pass through the same table entries at +48/+52 as sub_003DE0C0,
            // with count 1. The loop always runs at least once and keeps reading until a zero byte
            // arrives, even after the buffer is full.
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                uint dispatchTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x003de18cu);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
                // Only bytes whose index is below the capacity are copied to the destination;
                // later ones are read and dropped.
                ctx->SetU64(3, (ulong)((ctx->GetS64(17) < ctx->GetS64(16)) ? 1 : 0));
                bool bufferFull = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                if (!bufferFull)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(17));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)ctx->GetU32(3)));
                }
                // The byte is reread sign-extended to test for the terminator; the count is bumped
                // afterwards, so it includes the zero byte.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                continueLoop = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            } while (continueLoop);
            // After the loop, a count above the capacity means the string was cut short and needs
            // a terminator of its own.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(17)) ? 1 : 0));
            bool fits = ctx->GetU64(2) == ctx->GetU64(0);
            // Overflow case: the terminator goes at capacity-1, but a capacity of 81 or more is
            // first clamped to 80. Capacity 10 with 12 bytes read writes 0 at dest+9; capacity 100
            // with 120 bytes read writes 0 at dest+79.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 81) ? 1 : 0));
            if (!fits)
            {
                ctx->SetS32(3, 80);
                if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(3));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(19));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) - 1, unchecked((byte)ctx->GetU32(0)));
            }
            // Returns the full count read including the terminator, not the number of bytes kept.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de1e8
        public static void sub_003DE1E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de1e8u, ctx, ram))
                return;
            // 80-byte frame: registers 16, 17 and 18 at sp+64, +48 and +32, the return address at
            // sp+16, and the byte at sp as the outgoing buffer.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            // Register 17 holds the object; register 18 counts the characters sent.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // An empty source string skips the loop, so only the terminator is sent.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                // Each pass stores the current character at sp, advances the source pointer and
                // the count, then calls the target at table +60 (adjust halfword at +56) with sp
                // and length 1. The next byte is fetched after the call, and the loop ends on
                // zero.
                while (true)
                {
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
                    uint charTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003de240u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(charTarget, ctx, ram);
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                        break;
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                }
            }
            // The terminating zero goes out through the same entry as a separate one-byte call.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), unchecked((byte)ctx->GetU32(0)));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            uint dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de26cu);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            // Returns characters sent plus one for the terminator: source abc makes four calls and
            // returns 4.
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de288
        public static void sub_003DE288(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de288u, ctx, ram))
                return;
            // Uses no frame and returns 0 in register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de290
        public static void sub_003DE290(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de290u, ctx, ram))
                return;
            // Raises the stack pointer by 112 and continues straight into sub_003DE298 with the
            // argument registers unchanged.
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            sub_003DE298(ctx, ram);
        }

        // 0x003de298
        public static void sub_003DE298(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de298u, ctx, ram))
                return;
            // 64-byte frame with registers 16 and 17 at sp+48 and sp+32, the return address at
            // sp+16, and three staging words at sp, sp+4 and sp+8.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 is the object and register 17 the address of the three 32-bit words to
            // send.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            // Each word passes through floating-point register 0 as raw bits into its staging slot
            // before the call, so its bit pattern reaches the callee unchanged.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            uint dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de2d4u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            // The table pointer and adjust are reloaded before every call because registers 2 to 6
            // are not preserved across the callee.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            // OR with 4, and later with 8, yields sp+4 and sp+8 when the low bits of sp are clear;
            // each call sends one 4-byte slot.
            ctx->SetU64(5, ctx->GetU64(29) | 4);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de2f8u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetU64(5, ctx->GetU64(29) | 8);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de31cu);
            // In this third block the staging store comes after the target is loaded but still
            // before the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            // Returns the object in register 2 and restores the saved registers before releasing
            // the frame.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de338
        public static void sub_003DE338(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de338u, ctx, ram))
                return;
            // 48-byte frame: register 16 at sp+32, 17 at sp+16 and the return address at sp+0.
            // There is no staging buffer, because the destination address itself goes to the
            // callee.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de368u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            // The second and third calls repeat the first with destination+4 and destination+8,
            // covering three consecutive 32-bit words at the address given as second argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de384u);
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 8);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            dispatchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x003de3a0u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget, ctx, ram);
            // Returns the object in register 2.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de3c8
        public static void sub_003DE3C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de3c8u, ctx, ram))
                return;
            // 112-byte frame saving registers 16 to 21 at sp+16 through sp+96 and the return
            // address at sp+0.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            // Register 19 holds the first source, 20 the second source and 21 the destination slot
            // (first argument).
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            // A null first source counts as 0 and sub_0047CA6C is not called for it; the second
            // source is handled the same way below.
            bool firstIsNull = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!firstIsNull)
            {
                ctx->SetU64(31, 0x003de400u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            }
            bool secondIsNull = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondIsNull)
            {
                ctx->SetU64(31, 0x003de41cu);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // Adds both counts; a zero total sends the routine to the sub_003DE498 fallback
            // without requesting a block.
            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(18));
            bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            // The request is one byte larger than the two counts together.
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            bool stored = false;
            if (!isEmpty)
            {
                ctx->SetU64(31, 0x003de434u);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // sub_003DE4D0 gets the destination slot in register 4 and total+1 in register 5.
                // A zero result also leads to the fallback.
                sub_003DE4D0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool allocFailed = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                if (!allocFailed)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003de44cu);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    // The first sub_00463750 call copies the first source's count of bytes to the
                    // start of the block.
                    sub_00463750(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(17));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003de45cu);
                    // The second copy starts at block plus the first count and moves the second
                    // count plus one bytes. Counts 3 and 4 request 8 bytes, and the two copies
                    // fill bytes 0 to 2 and 3 to 7.
                    ctx->SetS32(6, ctx->GetS32(18) + 1);
                    sub_00463750(ctx, ram);
                    // The block address is stored into the destination slot only on this success
                    // path.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(16));
                    stored = true;
                }
            }
            // Both the empty case and a zero result from sub_003DE4D0 end here, and the slot is
            // left to sub_003DE498.
            if (!stored)
            {
                ctx->SetU64(31, 0x003de46cu);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_003DE498(ctx, ram);
            }
            // Returns the destination slot address in register 2 on every path.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x003de498
        public static void sub_003DE498(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003de498u, ctx, ram))
                return;
            // Builds 0x004A0000 - 696 = 0x0049FD48 in register 2 and stores it as a 32-bit word at
            // the address in register 4. Register 2 still holds that value on return.
            ctx->SetS32(2, unchecked((int)0x004a0000));
            ctx->SetS32(2, ctx->GetS32(2) + -696);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
