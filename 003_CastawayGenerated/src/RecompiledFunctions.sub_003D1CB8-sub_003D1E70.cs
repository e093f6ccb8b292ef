/*
 * Implements two routines over a CPU register context and emulated RAM, with register 29 serving
 * as the stack pointer, register 31 as the return address and register 0 as the zero source for
 * copies. sub_003D1CB8 walks the byte string addressed by the word at its first argument. It skips
 * bytes that appear in the set string at its second argument, then takes the run up to the next
 * set byte, and passes each run's start and length to helper calls that feed the object in its
 * third argument. sub_003D1E70 builds a path in a stack buffer, rewrites certain bytes and adjusts
 * the last byte, then swaps the word at its first argument for a newly obtained block or for a
 * fixed fallback address. sub_003D1E68 is a second entry into sub_003D1E70.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Tokenizes the string at *a0 using the byte set at a1, and returns the word at offset 4 of a2
    /// (or 0 when the string is empty).
    /// </summary>
    public static unsafe void sub_003D1CB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped, including the
        // frame setup, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(4005048, ctx, ram)) return;
        // Opens a 128-byte frame. Registers 16 to 20 and 31 are saved at offsets 32 to 112 and
        // restored in the same slots before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        // Registers 16, 17 and 20 keep the three arguments, because registers 4 to 7 are
        // overwritten by every call and every scan below.
        ctx->SetU64(16, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetU64(17, (ulong)((long)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))))));
        // A zero first byte means an empty string, so the routine returns 0 at once without
        // touching the token slots.
        ctx->SetS32(2, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3)))))));
        bool bne_goto = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetU64(20, (ulong)((long)(ctx->GetU64(6) + ctx->GetU64(0))));
        if (!bne_goto)
        {
            ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        else
        {
            // The frame words at sp+16 and sp+20 hold the current token's start and end offsets
            // from the string base. Registers 19 and 18 point at them, and both start at 0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
            ctx->SetS32(19, (int)(ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
            ctx->SetS32(18, (int)(ctx->GetS32(29) + 20));
            var j_2 = true;
            while (j_2)
            {
            ctx->SetU64(31, (ulong)(4005136u));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_003DE6A8(ctx, ram);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)))));
            // The signed test start < result of sub_003DE6A8 is the loop bound. Once the start
            // index reaches that value, register 4 stays 0 and the loop ends.
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
            bool beq_goto = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!beq_goto)
            {
                // Register 11 keeps the string base so that later pointers can be turned back into
                // offsets. Register 6 points at base+start.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))))));
                ctx->SetS32(10, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17)))))));
                ctx->SetU64(11, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                var j_12 = true;
                while (j_12)
                {
                // The first scan advances register 6 past every byte that occurs in the set.
                // Register 5 becomes 1 only if the current byte equals some set byte.
                ctx->SetS32(7, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6)))))));
                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetU64(5, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                bool beq_goto_13 = (ulong)(ctx->GetU64(10)) == (ulong)(ctx->GetU64(0));
                ctx->SetZ32(9, unchecked((uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6))))));
                if (!beq_goto_13)
                {
                    // Compares the current byte with each set byte up to, but not including, the
                    // terminator. A zero byte therefore never matches, which stops the skip at the
                    // string's end. An empty set leaves register 5 at 0, so nothing is skipped.
                    ctx->SetS32(8, (int)(1));
                    bool bne_goto_14 = true;
                    while (bne_goto_14)
                    {
                    ctx->SetS32(2, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4)))))));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(7) ^ ctx->GetU64(2)));
                    ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4)))))));
                    bne_goto_14 = (ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(0));
                    if ((ulong)(ctx->GetU64(2)) == 0) { ctx->SetU64(5, (ulong)((long)(ctx-> GetU64(8)))); }
                    }
                }
                bool beq_goto_25 = (ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0));
                ctx->SetU64(3, (ulong)((long)(ctx->GetU64(9) + ctx->GetU64(0))));
                if (beq_goto_25) break;
                j_12 = true;
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                }
                bool bne_goto_26 = (ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(0));
                // Register 10 records where the token begins, after the skipped set bytes.
                ctx->SetU64(10, (ulong)((long)(ctx->GetU64(6) + ctx->GetU64(0))));
                if (bne_goto_26)
                {
                    bool bne_goto_15 = true;
                    while (bne_goto_15)
                    {
                    // The second scan advances register 6 until its byte is in the set (register 7
                    // becomes 1) or is zero. Register 6 then marks the token end.
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0))));
                    ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(3)) << 24)));
                    ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4)))))));
                    ctx->SetS32(8, ctx->GetS32(2) >> 24);
                    ctx->SetU64(7, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                    bool beq_goto_16 = (ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0));
                    ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4))))));
                    if (!beq_goto_16)
                    {
                        ctx->SetS32(9, (int)(1));
                        bool bne_goto_17 = true;
                        while (bne_goto_17)
                        {
                        ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(5)) << 24)));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                        ctx->SetS32(2, ctx->GetS32(2) >> 24);
                        ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4)))))));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(8) ^ ctx->GetU64(2)));
                        ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4))))));
                        bne_goto_17 = (ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(0));
                        if ((ulong)(ctx->GetU64(2)) == 0) { ctx->SetU64(7, (ulong)((long)(ctx-> GetU64(9)))); }
                        }
                    }
                    bool bne_goto_27 = (ulong)(ctx->GetU64(7)) != (ulong)(ctx->GetU64(0));
                    if (bne_goto_27) break;
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                    ctx->SetS32(2, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6)))))));
                    bne_goto_15 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
                    ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6))))));
                    }
                }
                // Equal begin and end pointers mean no bytes were found between delimiters.
                bool beq_goto_28 = (ulong)(ctx->GetU64(10)) == (ulong)(ctx->GetU64(6));
                if (!beq_goto_28)
                {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))))));
                    // Stores the start and end as offsets from a freshly read base. For example,
                    // with the string "ab,,cd", the set "," and start 0, the slots become start 0
                    // and end 2. Register 4 is set to 1 to continue.
                    ctx->SetS32(2, (int)(ctx->GetS32(10) - ctx->GetS32(11)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(2));
                    ctx->SetS32(4, (int)(1));
                    ctx->SetS32(3, (int)(ctx->GetS32(6) - ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(3));
                }
                else
                {
                    // With an empty token the end slot is set equal to the start slot and register
                    // 4 stays 0, so the loop exits right after.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))))));
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(2));
                }
            }
            // Register 6 is loaded with the start before the exit test, because the call below
            // takes it as its third argument.
            bool beq_goto_29 = (ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(0));
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)))));
            if (beq_goto_29) break;
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)))));
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(4005400u));
            // sub_003DE838 receives the frame base as its first argument, the string owner from
            // register 16, the start and the length end−start. In the example that is start 0 and
            // length 2.
            ctx->SetS32(7, (int)(ctx->GetS32(7) - ctx->GetS32(6)));
            sub_003DE838(ctx, ram);
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(4005412u));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(20) + ctx->GetU64(0))));
            // Passes the third argument and the frame base to sub_003E04D8. Then sub_003DE4A8 gets
            // the frame base and the word stored at sp+0.
            sub_003E04D8(ctx, ram);
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))))));
            ctx->SetU64(31, (ulong)(4005424u));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)))));
            // The next search starts one byte past the token's end. In the example it starts at 3,
            // skips the comma there, and yields start 4 and end 6 ("cd"). The next round then
            // starts at 7.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            j_2 = true;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(2));
            }
            // The result is the word at offset 4 of the object passed in register 6 on entry.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)))));
        }
        // Restores the callee-saved registers and the return address from the frame, pops 128
        // bytes, and hands control back through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A second entry point that sets register 2 to 1 and then runs sub_003D1E70 on the same
    /// context and RAM.
    /// </summary>
    public static unsafe void sub_003D1E68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4005480, ctx, ram)) return;
        ctx->SetS32(2, (int)(1));
        sub_003D1E70(ctx, ram);
    }

    /// <summary>
    /// Rebuilds the block referenced by the word at *a0, using a 384-byte frame that serves partly
    /// as a byte buffer starting at sp.
    /// </summary>
    public static unsafe void sub_003D1E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4005488, ctx, ram)) return;
        // Saves registers 16 to 21 and 31 above offset 272, which leaves sp..sp+271 free as the
        // working buffer.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -384));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368), ctx->GetVec(16));
        // Register 19 keeps the argument, the address of the word that this routine replaces at
        // the end.
        ctx->SetU64(19, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))))));
        // sub_0047C954 is called with the buffer and the current word only when that word does not
        // already equal the buffer address.
        bool bne_goto = (ulong)(ctx->GetU64(29)) != (ulong)(ctx->GetU64(5));
        ctx->SetU64(18, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
        if (bne_goto)
        {
            ctx->SetU64(31, (ulong)(4005544u));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
            sub_0047C954(ctx, ram);
        }
        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)(4005556u));
        ctx->SetS32(5, (int)(92));
        // Looks for byte 92 starting at the buffer. A nonzero register 2 is taken as the address
        // of a hit.
        sub_0047C668(ctx, ram);
        bool beq_goto = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
        // Register 21 holds a fixed base. Base−696 is used as the fallback value written to *a0
        // and is compared with the old value at the end.
        ctx->SetS32(21, unchecked((int)(4849664)));
        if (!beq_goto)
        {
            ctx->SetS32(16, (int)(47));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
            bool bne_goto_5 = true;
            while (bne_goto_5)
            {
            // Each hit is overwritten with byte 47, and the search restarts from that same
            // address. The loop stops when sub_0047C668 returns 0.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(16)));
            ctx->SetU64(31, (ulong)(4005588u));
            ctx->SetS32(5, (int)(92));
            sub_0047C668(ctx, ram);
            bne_goto_5 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
            }
        }
        ctx->SetU64(31, (ulong)(4005608u));
        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
        sub_0047CA6C(ctx, ram);
        bool beq_goto_7 = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
        // Register 2 becomes buffer+result of sub_0047CA6C. The byte just before that address is
        // checked only if the result was nonzero.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18)));
        if (!beq_goto_7)
        {
            ctx->SetS32(4, (int)(47));
            ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + uint.MaxValue))))));
            bool bne_goto_6 = (ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(4));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
            if (bne_goto_6)
            {
                // When that last byte is not 47, sub_0047C538 is called with the buffer and a
                // fixed address formed as 5242880−8528.
                ctx->SetS32(5, unchecked((int)(5242880)));
                ctx->SetU64(31, (ulong)(4005644u));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -8528));
                sub_0047C538(ctx, ram);
            }
        }
        bool beq_goto_8 = (ulong)(ctx->GetU64(18)) == (ulong)(ctx->GetU64(0));
        // Register 20 keeps the old word from *a0 so it can be handed to sub_003DE508 after the
        // replacement.
        ctx->SetS32(20, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))))));
        if (!beq_goto_8)
        {
            ctx->SetU64(31, (ulong)(4005660u));
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
            sub_0047CA6C(ctx, ram);
        }
        else
        {
            ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        // A zero result here, or a zero buffer address, stores the fallback base−696 into *a0
        // instead of allocating.
        if ((ulong)(ctx->GetU64(2)) == 0)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(21) + -696));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, (ulong)(4005688u));
            // Register 17 is the result plus one, and sub_003BFB58 receives it with a zero third
            // argument after the value returned by sub_003BD250.
            ctx->SetS32(17, (int)(ctx->GetS32(2) + 1));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(4005704u));
            ctx->SetU64(6, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
            bool beq_goto_9 = (ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0));
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
            if (!beq_goto_9)
            {
                ctx->SetU64(6, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetU64(31, (ulong)(4005728u));
                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                // A nonzero block from sub_003BFB58 receives the buffer through sub_00463750 using
                // the size in register 17, and then becomes the new value of *a0.
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(16));
            }
            else
            {
                // If sub_003BFB58 returns 0, *a0 falls back to base−696.
                ctx->SetS32(2, (int)(ctx->GetS32(21) + -696));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(2));
            }
        }
        ctx->SetS32(2, (int)(ctx->GetS32(21) + -696));
        // sub_003DE508 is called with a0 and the old word only if the old word was not the
        // fallback address.
        bool beq_goto_16 = (ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(2));
        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(19) + ctx->GetU64(0))));
        if (!beq_goto_16)
        {
            ctx->SetU64(31, (ulong)(4005764u));
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(20) + ctx->GetU64(0))));
            sub_003DE508(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 272))));
        // Pops the 384-byte frame after restoring registers 16 to 21 and 31 from their slots.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 384));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
