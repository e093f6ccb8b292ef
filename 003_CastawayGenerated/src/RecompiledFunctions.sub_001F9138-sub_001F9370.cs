/*
 * Three routines work on memory through Ps2Memory and a shared CpuContext, with registers 4 to 6
 * as arguments, 2 as the result, 29 as the stack pointer and 31 as the return address; each asks
 * RuntimeDispatcher.CheckEntry first and hands register 31 to OnReturn at the end. sub_001F9138
 * runs a fixed series of helper calls over fields of the object in register 4, then updates a
 * global running maximum. sub_001F92B8 zeroes an object's pointer fields and sizes a buffer in
 * 32-bit words from the largest halfword in a record table. It allocates that buffer and then
 * calls sub_001F9370 on the same object. sub_001F9370 calls a function for each non-null entry in
 * the pointer range at offsets 4 and 8, empties that range, and passes the buffer and its byte
 * size to sub_0047C480.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4, a handle in register 5 that every helper call receives, and a
    /// signed value in register 6; values below 116 add flag handling before and after the field
    /// calls. The 112-byte frame saves registers 16 to 20 and 31 and keeps sp+0 as a scratch slot.
    /// </summary>
    public static unsafe void sub_001F9138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is pushed and nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(2068792u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 18 holds a word loaded from a fixed global address and is the first argument of
        // the sub_00254E60 and sub_00254DE0 calls.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        // Register 20 is the flag later copied into bit 16 of the word at offset 52; it stays 0
        // unless the first branch runs.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(19) < 116L) ? 1UL : 0UL));
        bool bc35 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        if (!bc35)
        {
            // Bit 0 of the halfword at offset 54 decides whether the scratch slot starts as 1 or
            // 0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 54));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool bc39 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!bc39)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2068896UL);
            ctx->SetS32(6, 1);
            // sub_001DF0D0 gets the handle, the address of the scratch slot and a count of 1, and
            // the slot is read back after the call.
            sub_001DF0D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            // Register 20 becomes 1 only when the slot holds exactly 1: 1 xor 1 gives 0, which is
            // below 1, while a slot of 0 gives 1 and a slot of 5 gives 4, both yielding 0.
            ctx->SetU64(20, ((ctx->GetU64(2) < 1UL) ? 1UL : 0UL));
        }
        // Each following call gets the handle and the address of one object field, in the order
        // 48, 8, 12, 16, 20, 24, 40, 56, 44, 52, with a count in register 6; the sub_00254 calls
        // take register 18, the handle and the field address instead.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 48);
        ctx->SetU64(31, 2068924UL);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2068940UL);
        ctx->SetS32(6, ctx->GetS32(16) + 8);
        sub_00254E60(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2068956UL);
        ctx->SetS32(6, ctx->GetS32(16) + 12);
        sub_00254DE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2068972UL);
        ctx->SetS32(6, ctx->GetS32(16) + 16);
        sub_00254DE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 20);
        ctx->SetU64(31, 2068988UL);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 24);
        ctx->SetU64(31, 2069004UL);
        ctx->SetS32(6, 4);
        sub_001B71B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 40);
        ctx->SetU64(31, 2069020UL);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        ctx->SetU64(31, 2069036UL);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 44);
        ctx->SetU64(31, 2069052UL);
        ctx->SetS32(6, 1);
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 52);
        ctx->SetU64(31, 2069068UL);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        // The below-116 test is repeated because the calls overwrote register 2.
        ctx->SetU64(2, ((ctx->GetS64(19) < 116L) ? 1UL : 0UL));
        bool bc153 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 4784128);
        if (!bc153)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
            // -131072 OR 65535 is a mask with only bit 16 clear, so a word of 0x00030005 becomes
            // 0x00020005.
            ctx->SetS32(2, -131072);
            ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            bool bc158 = ctx->GetU64(20) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(3));
            // Bit 16 is set again only when register 20 was set, so for values below 116 it
            // mirrors the slot value read back earlier.
            if (!bc158)
            {
                ctx->SetS32(2, 65536);
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(2));
            }
            // Register 3 held the field word inside this branch, so the global base is loaded
            // again for the comparison below.
            ctx->SetS32(3, 4784128);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9592));
        // The word at offset 48 replaces the global word only when it is larger under a signed
        // compare; equal or smaller values leave it unchanged.
        ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(4)) ? 1UL : 0UL));
        if (ctx->GetU64(2) != ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 9592, ctx->GetU32(4)); }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the object in register 4 and returns it in register 2; offsets 24 and 28 must be
    /// written before sub_001F9370 runs, since that routine reads them.
    /// </summary>
    public static unsafe void sub_001F92B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2069176u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + -27976);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(4, 5308416);
        // Offsets 4, 8 and 12 are zeroed first, so the pointer range seen by sub_001F9370 is
        // empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(16) + 4);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944412u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        ctx->SetU64(31, 2069232UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1736));
        sub_00455030(ctx, ram);
        // After sub_00455030, register 2 serves as a base: its word at +12 is a record count and
        // its word at +4 the record array.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        // Register 7 starts at 1, so the size is at least one word even when the count is 0.
        ctx->SetS32(7, 1);
        bool bc35 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc35)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(2) + 12);
            bool bc43;
            do
            {
                // Records lie 36 bytes apart and the zero-extended halfword at offset 12 of each
                // is compared; register 7 keeps the largest, so halfwords 5, 40 and 17 leave 40.
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + 36);
                ctx->SetU64(3, ((ctx->GetU64(6) < ctx->GetU64(8)) ? 1UL : 0UL));
                ctx->SetU64(2, ((ctx->GetS64(7) < ctx->GetS64(4)) ? 1UL : 0UL));
                bc43 = ctx->GetU64(3) == ctx->GetU64(0);
                if (ctx->GetU64(2) != 0) { ctx->SetU64(7, ctx->GetU64(4)); }
            }
            while (!bc43);
        }
        // The maximum is rounded up to 32-bit words: 40+31=71 and 71>>5=2; the minimum of 1 gives
        // 32>>5=1. The +62 form is chosen only when max+31 is negative.
        ctx->SetS32(4, ctx->GetS32(7) + 31);
        ctx->SetS32(3, -1);
        ctx->SetU64(3, ((ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL));
        ctx->SetS32(2, ctx->GetS32(7) + 62);
        if (ctx->GetU64(3) != 0) { ctx->SetU64(2, ctx->GetU64(4)); }
        ctx->SetS32(2, ctx->GetS32(2) >> 5);
        // The word count is stored at offset 28, and four times it, the byte size, goes to
        // sub_003C0418, whose register 2 result is stored at offset 24.
        ctx->SetS32(4, (int)(uint)ctx->GetU32(2) << 2);
        ctx->SetU64(31, 2069328UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        ctx->SetU64(31, 2069340UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001F9370(ctx, ram);
        // Register 16 still holds the object after sub_001F9370, so it becomes the return value.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and walks the 4-byte slots from the pointer at offset 4 up to
    /// the pointer at offset 8; the 80-byte frame saves registers 16 to 19 and 31.
    /// </summary>
    public static unsafe void sub_001F9370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2069360u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(17) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // When begin equals end the loop is skipped.
        bool bc56 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        if (!bc56)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                bool bc61 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!bc61)
                {
                    // For a non-null entry, the word at entry+4 points to a table whose signed
                    // halfword at 240 is added to the entry pointer and whose word at 244 is the
                    // address called, with register 5 set to 3.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244));
                    ctx->SetU64(31, 2069444UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                }
                // Each slot is zeroed after it is handled, whether or not it was null.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                // The end pointer is reread on every pass, so the loop stops at whatever end value
                // is present after each call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(17) + 4);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2069496UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_00463750 receives begin, end and 0 in registers 4 to 6.
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool bc107;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                bc107 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            while (!bc107);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        // The new end is the current end minus the original length; with begin 1000 and end 1016
        // that is 1016-16=1000, which empties the range if the end was not moved.
        ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(19));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        // A null buffer at offset 24 skips the call; otherwise sub_0047C480 gets the buffer, 0,
        // and the word count at offset 28 times 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
        bool bc122 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc122)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetU64(31, 2069584UL);
            ctx->SetS32(6, (int)(uint)ctx->GetU32(6) << 2);
            sub_0047C480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
