/*
 * Recompiled guest routine that works on the data pointed to by register 4 together with the
 * object in register 5. It hands several fields to sub_001B71B8: offset 4 (only when register 6 is
 * at least 26), a 16-bit value from sub_001E3AA0 (which is then given to sub_001E3AC0), and offset
 * 2. It then moves the bytes at data offsets 6 and 7 one at a time. For each byte, the word at
 * object offset 24 chooses between calling sub_001B6CE8 through a stack slot and copying directly
 * to or from a buffer, whose base is the object's first word and whose position is the word at
 * offset 8. The routine finishes with more calls and an indirect call found through the object in
 * the saved register 7. Guest registers live in CpuContext and guest memory is reached through
 * Ps2Memory; register 29 serves as the stack pointer and register 31 as the return address.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the data pointer, 5 the object, 6 a value compared with 26, and 7 an object
    /// whose table supplies the final call target.
    /// </summary>
    public static unsafe void sub_001C2280(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped; this happens before the frame is
        // allocated, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x1C2280, ctx, ram)) return;
        // Allocates a 192-byte frame: offsets 0 to 24 are scratch slots and saved arguments, 32
        // holds register 31, and 48 to 176 hold the 128-bit callee-saved registers restored at the
        // end.
        ctx->SetS32(29,ctx->GetS32(29) + -192);
        // Registers 6 and 7 are saved because the calls below overwrite the argument registers; at
        // the end offset 20 is reloaded into register 7 and offset 24 into register 3.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29) + 20,ctx->GetU32(6));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 160,ctx->GetVec(17));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 128,ctx->GetVec(19));
        // Register 17 keeps the object and register 19 the data pointer for the rest of the
        // routine; adding register 0, which the code uses as zero throughout, is a plain copy.
        ctx->SetU64(17,ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 176,ctx->GetVec(16));
        ctx->SetU64(19,ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 144,ctx->GetVec(18));
        // Signed test: register 2 becomes 1 when register 6 is below 26, so 25 skips the call
        // below and 26 makes it.
        ctx->SetU64(2,((ctx->GetS64(6) < (long)26) ? 1UL : 0UL));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 112,ctx->GetVec(20));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 96,ctx->GetVec(21));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 80,ctx->GetVec(22));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 64,ctx->GetVec(23));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 48,ctx->GetVec(30));
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) + 32,ctx->GetU64(31));
        bool __condition = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29) + 24,ctx->GetU32(7));
        // Runs sub_001B71B8(object, data+4, 1) only when register 6 was 26 or more.
        if (!__condition)
        {
            ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5,ctx->GetS32(19) + 4);
            ctx->SetU64(31,1843924);
            ctx->SetS32(6,1);
            sub_001B71B8(ctx, ram);
        }
        // Before every call register 31 is loaded with a fixed value that acts as that call's
        // return address; the routine's own return address is in the frame at offset 32.
        ctx->SetU64(31,1843932);
        ctx->SetU64(4,ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E3AA0(ctx, ram);
        // The 16-bit result is parked in the slot at offset 0 so its address can go to
        // sub_001B71B8; the slot is then read back sign-extended for sub_001E3AC0, so that call
        // sees the value as it stands after sub_001B71B8.
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(29),(ushort)ctx->GetU32(2));
        ctx->SetU64(5,ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6,1);
        ctx->SetU64(31,1843952);
        ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
        sub_001B71B8(ctx, ram);
        ctx->SetS32(5,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(29)));
        ctx->SetU64(31,1843964);
        ctx->SetU64(4,ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E3AC0(ctx, ram);
        ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5,ctx->GetS32(19) + 2);
        ctx->SetU64(31,1843980);
        ctx->SetS32(6,1);
        sub_001B71B8(ctx, ram);
        // Register 16 becomes a cursor starting at data+6 and is advanced by one after each byte
        // it handles.
        ctx->SetS32(4,ctx->GetS32(19) + 6);
        // A nonzero word at object offset 24 selects the sub_001B6CE8 path; zero selects the
        // mode-driven buffer copy further down.
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24));
        bool __condition1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16,ctx->GetU64(4) + ctx->GetU64(0));
        if (!__condition1)
        {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 12));
            ctx->SetS32(2,ctx->GetS32(2) + -1);
            // Subtracting 1 and then testing unsigned below 2 holds only for stored values 1 and
            // 2; for 0 the subtraction wraps to all ones and fails.
            ctx->SetU64(2,((ctx->GetU64(2) < (ulong)2) ? 1UL : 0UL));
            bool __condition2 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 18 starts at 0, and each loop tests it before decrementing, so every loop
            // body runs exactly once: 0 > 0 fails at the first check and the counter ends at -1.
            ctx->SetU64(18,ctx->GetU64(0) + ctx->GetU64(0));
            if (!__condition2)
            {
                // Values 1 and 2: the cursor byte is sign-extended, stored as a word in the slot
                // at offset 4, and the slot's address goes to sub_001B6CE8 with the object and
                // 5308416+1152.
                ctx->SetS32(21,ctx->GetS32(29) + 4);
                ctx->SetS32(30,5308416);
                // Registers 20, 22 and 23 are set to data+7, data+8 and data+16 on every path,
                // because L2 uses 20 as the next cursor and the final calls use 22 and 23 as
                // arguments.
                ctx->SetS32(20,ctx->GetS32(19) + 7);
                ctx->SetS32(22,ctx->GetS32(19) + 8);
                ctx->SetS32(23,ctx->GetS32(19) + 16);
                while (true)
                {
                    ctx->SetS32(2,(int)(sbyte)Ps2Memory.Read8(ctx,ram,ctx->GetU32(16)));
                    ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5,ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(6,ctx->GetS32(30) + 1152);
                    Ps2Memory.Write32(ctx,ram,ctx->GetU32(29) + 4,ctx->GetU32(2));
                    ctx->SetU64(31,1844068);
                    ctx->SetS32(16,ctx->GetS32(16) + 1);
                    sub_001B6CE8(ctx, ram);
                    ctx->SetU64(2,ctx->GetU64(18) + ctx->GetU64(0));
                    bool __condition3 = ctx->GetS64(2) > (long)0;
                    ctx->SetS32(18,ctx->GetS32(18) + -1);
                    if (!(__condition3)) break;
                }
                // The state is always 1, so this always jumps to L2, with the word at offset 24
                // reloaded after the call.
                int __state = 1;
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24));
                switch (__state)
                {
                case 1:
                    goto L2;
                default:
                    break;
                }
            }
            // Other values at offset 12: sub_001B6CE8 fills the slot at offset 8, and the slot's
            // first byte is then stored at the cursor, so data flows into the data instead of out
            // of it.
            ctx->SetS32(30,5308416);
            ctx->SetS32(21,ctx->GetS32(29) + 8);
            ctx->SetS32(20,ctx->GetS32(19) + 7);
            ctx->SetS32(22,ctx->GetS32(19) + 8);
            ctx->SetS32(23,ctx->GetS32(19) + 16);
            while (true)
            {
                ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5,ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31,1844128);
                ctx->SetS32(6,ctx->GetS32(30) + 1152);
                sub_001B6CE8(ctx, ram);
                ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(29) + 8));
                ctx->SetU64(3,ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(18,ctx->GetS32(18) + -1);
                Ps2Memory.Write8(ctx,ram,ctx->GetU32(16),(byte)ctx->GetU32(2));
                bool __condition4 = ctx->GetS64(3) > (long)0;
                ctx->SetS32(16,ctx->GetS32(16) + 1);
                if (!(__condition4)) break;
            }
            int __state1 = 1;
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24));
            switch (__state1)
            {
            case 1:
                goto L2;
            default:
                break;
            }
        }
        // Zero at offset 24: the word at offset 12 is a mode for data+6, and value 2 only advances
        // the position word at offset 8 by one, leaving the byte untouched.
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 12));
        ctx->SetS32(2,2);
        bool __condition5 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(20,ctx->GetS32(19) + 7);
        if (!__condition5)
        {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
            ctx->SetS32(22,ctx->GetS32(19) + 8);
            ctx->SetS32(23,ctx->GetS32(19) + 16);
            ctx->SetS32(2,ctx->GetS32(2) + 1);
            int __state2 = 1;
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 8,ctx->GetU32(2));
            switch (__state2)
            {
            case 1:
                goto L1;
            default:
                break;
            }
        }
        bool __condition6 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17)));
        // The buffer address is the object's first word plus the position at offset 8; for
        // example, base 1000 and position 5 give address 1005.
        if (!__condition6)
        {
            // Mode 0 copies from the buffer into the data: the source is the buffer address and
            // the destination is data+6, taken from register 4.
            ctx->SetU64(5,ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
            int __state3 = 1;
            ctx->SetS32(4,ctx->GetS32(3) + ctx->GetS32(2));
            switch (__state3)
            {
            case 1:
                goto L0;
            default:
                break;
            }
        }
        // Any other mode copies the other way: register 4 still holds data+6 as the source and
        // register 5 becomes the buffer address.
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
        ctx->SetS32(5,ctx->GetS32(3) + ctx->GetS32(2));
        L0:
        ctx->SetU64(18,ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(20,ctx->GetS32(19) + 7);
        ctx->SetS32(22,ctx->GetS32(19) + 8);
        ctx->SetS32(23,ctx->GetS32(19) + 16);
        // Copies one byte from register 4 to register 5 and increments the position at offset 8,
        // so the next byte uses the following buffer address.
        while (true)
        {
            ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(4)));
            ctx->SetU64(3,ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4,ctx->GetS32(4) + 1);
            ctx->SetS32(18,ctx->GetS32(18) + -1);
            Ps2Memory.Write8(ctx,ram,ctx->GetU32(5),(byte)ctx->GetU32(2));
            ctx->SetS32(5,ctx->GetS32(5) + 1);
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
            ctx->SetS32(2,ctx->GetS32(2) + 1);
            bool __condition7 = ctx->GetS64(3) > (long)0;
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 8,ctx->GetU32(2));
            if (!(__condition7)) break;
        }
        // Every path for data+6 reaches L2 with register 2 holding the word at offset 24, which
        // then selects the handling for data+7 separately.
        L1:
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24));
        L2:
        bool __condition8 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 becomes data+7; register 20 holds that address on every path into L2.
        ctx->SetU64(16,ctx->GetU64(20) + ctx->GetU64(0));
        if (!__condition8)
        {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 12));
            ctx->SetS32(2,ctx->GetS32(2) + -1);
            ctx->SetU64(2,((ctx->GetU64(2) < (ulong)2) ? 1UL : 0UL));
            bool __condition9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18,ctx->GetU64(0) + ctx->GetU64(0));
            if (!__condition9)
            {
                // Same outbound path as for data+6 but using the slot at offset 12; register 20 is
                // reused for the slot address because data+7 is already in register 16.
                ctx->SetS32(30,5308416);
                ctx->SetS32(20,ctx->GetS32(29) + 12);
                while (true)
                {
                    ctx->SetS32(2,(int)(sbyte)Ps2Memory.Read8(ctx,ram,ctx->GetU32(16)));
                    ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5,ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6,ctx->GetS32(30) + 1152);
                    Ps2Memory.Write32(ctx,ram,ctx->GetU32(29) + 12,ctx->GetU32(2));
                    ctx->SetU64(31,1844356);
                    ctx->SetS32(16,ctx->GetS32(16) + 1);
                    sub_001B6CE8(ctx, ram);
                    ctx->SetU64(2,ctx->GetU64(18) + ctx->GetU64(0));
                    bool __condition10 = ctx->GetS64(2) > (long)0;
                    ctx->SetS32(18,ctx->GetS32(18) + -1);
                    if (!(__condition10)) break;
                }
            }
            else
            {
                // Same inbound path but with the slot at offset 16, whose first byte is written to
                // data+7.
                ctx->SetS32(30,5308416);
                ctx->SetS32(20,ctx->GetS32(29) + 16);
                while (true)
                {
                    ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5,ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31,1844400);
                    ctx->SetS32(6,ctx->GetS32(30) + 1152);
                    sub_001B6CE8(ctx, ram);
                    ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(29) + 16));
                    ctx->SetU64(3,ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(18,ctx->GetS32(18) + -1);
                    Ps2Memory.Write8(ctx,ram,ctx->GetU32(16),(byte)ctx->GetU32(2));
                    bool __condition11 = ctx->GetS64(3) > (long)0;
                    ctx->SetS32(16,ctx->GetS32(16) + 1);
                    if (!(__condition11)) break;
                }
            }
        }
        else
        {
            // The same three modes apply to data+7, with register 20 still holding data+7.
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 12));
            ctx->SetS32(2,2);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
                ctx->SetS32(2,ctx->GetS32(2) + 1);
                int __state4 = 1;
                Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 8,ctx->GetU32(2));
                switch (__state4)
                {
                case 1:
                    goto L4;
                default:
                    break;
                }
            }
            bool __condition12 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17)));
            if (!__condition12)
            {
                // Mode 0 copies from the buffer address into data+7.
                ctx->SetU64(5,ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
                int __state5 = 1;
                ctx->SetS32(4,ctx->GetS32(3) + ctx->GetS32(2));
                switch (__state5)
                {
                case 1:
                    goto L3;
                default:
                    break;
                }
            }
            // Modes other than 0 and 2 copy data+7 into the buffer.
            ctx->SetU64(4,ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
            ctx->SetS32(5,ctx->GetS32(3) + ctx->GetS32(2));
            L3:
            ctx->SetU64(18,ctx->GetU64(0) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(4)));
                ctx->SetU64(3,ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(4,ctx->GetS32(4) + 1);
                ctx->SetS32(18,ctx->GetS32(18) + -1);
                Ps2Memory.Write8(ctx,ram,ctx->GetU32(5),(byte)ctx->GetU32(2));
                ctx->SetS32(5,ctx->GetS32(5) + 1);
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 8));
                ctx->SetS32(2,ctx->GetS32(2) + 1);
                bool __condition13 = ctx->GetS64(3) > (long)0;
                Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 8,ctx->GetU32(2));
                if (!(__condition13)) break;
            }
        }
        // sub_001E38C8 and sub_001E38D0 each get the data pointer, and each result becomes the
        // second argument of sub_001B71B8, with the byte at data+7 and data+6 respectively as the
        // third.
        L4:
        ctx->SetU64(31,1844552);
        ctx->SetU64(4,ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E38C8(ctx, ram);
        ctx->SetZ32(6,(uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(19) + 7));
        ctx->SetU64(5,ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31,1844568);
        ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
        sub_001B71B8(ctx, ram);
        ctx->SetU64(31,1844576);
        ctx->SetU64(4,ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E38D0(ctx, ram);
        ctx->SetZ32(6,(uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(19) + 6));
        ctx->SetU64(5,ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31,1844592);
        ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
        sub_001B71B8(ctx, ram);
        // Passes data+8 to sub_001B7348 with third argument 1.
        ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5,ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31,1844608);
        ctx->SetS32(6,1);
        sub_001B7348(ctx, ram);
        // The indirect call's arguments are set up as the adjusted object from saved register 7,
        // data+16, the object from register 17, and the saved register 6 value.
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29) + 24));
        ctx->SetU64(5,ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(7,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29) + 20));
        ctx->SetU64(6,ctx->GetU64(17) + ctx->GetU64(0));
        // The saved register 7 object's first word points to a table: the signed 16-bit value at
        // table+8 is added to the object pointer to form the first argument, and the word at
        // table+12 is the address called; for example, an offset of -4 passes the object address
        // minus 4.
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2) + 8));
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 12));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29) + 24));
        uint __local2 = ctx->GetU32(3);
        ctx->SetU64(31,1844648);
        ctx->SetS32(4,ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__local2,ctx, ram);
        // Restores the callee-saved registers and register 31 from the same frame offsets used at
        // entry, releases the 192 bytes, and passes register 31 to OnReturn; register 2 is not
        // changed after the indirect call.
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 176));
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 160));
        ctx->SetVec(18,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 144));
        ctx->SetVec(19,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 128));
        ctx->SetVec(20,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 112));
        ctx->SetVec(21,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 96));
        ctx->SetVec(22,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 80));
        ctx->SetVec(23,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 64));
        ctx->SetVec(30,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 48));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) + 32));
        ctx->SetS32(29,ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
