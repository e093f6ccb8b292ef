/*
 * Runs guest-CPU routines over a shared register context and guest memory, with arguments in
 * registers 4 to 11 and results in register 2. Each method first lets RuntimeDispatcher.CheckEntry
 * skip it, then lowers register 29 to make a stack frame and saves the registers it reuses. It
 * runs its body, restores those registers and passes register 31 to RuntimeDispatcher.OnReturn.
 * sub_00454B88 fills an object's fields and stores a second object at word +36 through indirect
 * calls, and sub_00454CA8 hands that object back, clears +36 and rewrites word 0 in stages.
 * sub_00454D50, sub_00454D88, sub_00454DC8 and sub_00454E00 call through the function table of the
 * object at +36 when one is set, and sub_00454AA0 makes a one-time pass over 32-byte records,
 * guarded by a flag word.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Makes a one-time pass over the 32-byte records of the object in register 4, guarded by
        /// the word at +320. When that word is already nonzero, the method only saves and restores
        /// registers. Incoming registers 5 to 10 are moved into saved registers so that each loop
        /// iteration can pass the same values to sub_0040A8B0.
        /// </summary>
        public static unsafe void sub_00454AA0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, frame setup included, so
            // register 29 is left untouched.
            if (RuntimeDispatcher.CheckEntry(0x454aa0u, ctx, ram)) { return; }
            // Reserves 160 bytes: 128-bit slots at 16 to 144 hold registers 16 to 23 and 30, and a
            // 64-bit slot at 0 holds register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 128, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 96, ctx->GetVec(19));
            // The saves are interleaved with moving the arguments into saved registers: 4 to 17,
            // 10 to 19, 9 to 20, 8 to 21, 7 to 22, 6 to 23 and, further down, 5 to 30.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 80, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 64, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 48, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 32, ctx->GetVec(23));
            ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 16, ctx->GetVec(30));
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 144, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 112, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            // Reads the guard word at object+320; the pass runs only when it is zero.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 320)));
            var b_2 = !((ctx->GetU64(2) == (ulong)0));
            ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b_2)
            {
                // The guard is set to 1 before any record is processed, so it stays 1 even when
                // the loop runs zero times.
                ctx->SetS32(2, 1);
                // Register 18 keeps object+76: its word 0 is the base pointer of the records and
                // its word 4 is the record count, compared as a signed value.
                ctx->SetS32(3, ctx->GetS32(17) + 76);
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(17) + 320, ctx->GetU32(2));
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 4)));
                // A count of zero or less skips the loop; register 16, the record index, starts at
                // 0.
                var b_3 = !(ctx->GetS64(2) > 0);
                ctx->SetU64(16, (ulong)0 + ctx->GetU64(0));
                if (!b_3)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 76)));
                    while (true)
                    {
                        // Record address = base + index*32. For example, index 3 with base 0x1000
                        // gives 0x1000 + 96 = 0x1060.
                        ctx->SetS32(4, (int)(ctx->GetU32(16) << 5));
                        // On every iteration register 10 gets the word at object+32, and the
                        // caller's original register 10 travels in register 11 instead.
                        ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 32)));
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                        // Register 31 is loaded with the address to resume at, as before every
                        // call in this class.
                        ctx->SetU64(31, 0x00454B38u);
                        ctx->SetU64(11, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_0040A8B0(ctx, ram);
                        // The count at object+80 is re-read after each call rather than cached, so
                        // the loop follows any change the callee makes to it. The loop continues
                        // while index < count.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 4)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == (ulong)0)
                        {
                            break; 
                        }
                        // The base pointer is re-read too, so the next record address uses
                        // whatever base the object holds now.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 76)));
                    }
                }
            }
            // Restores each saved register from the slot it was written to, releases the 160 bytes
            // and returns through register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 144));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 128));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 112));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 96));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 80));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 64));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 48));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 32));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Raises register 29 by 32 and continues into sub_00454B88. That method releases only its
        /// own 112 bytes, so register 29 ends 32 higher than it was on entry.
        /// </summary>
        public static unsafe void sub_00454B80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x454b80u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_00454B88(ctx, ram);
        }


        // Basic block entry point at 0x00454B88
        public static unsafe void sub_00454B88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x454b88u, ctx, ram)) { return; }
            // Reserves 112 bytes for registers 16 to 21 and 31. Arguments 5 to 8 move to registers
            // 16 to 19, and the object pointer in register 4 moves to 20.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            ctx->SetS32(9, 16777216);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 96, ctx->GetVec(16));
            ctx->SetS32(3, 33488896);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 80, ctx->GetVec(17));
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 64, ctx->GetVec(18));
            ctx->SetS32(10, 1);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 32, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 16, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, -16777216);
            // The fields are set as follows: halfword +12 = 1, halfword +14 = 0, words +4, +8 and
            // +36 = 0, word 0 = 5242880 + 20608, and words +20, +24, +28 and +32 = arguments 5 to
            // 8.
            Ps2Memory.Write16(ctx, ram,ctx->GetU32(20) + 12, (ushort)(ctx->GetU32(10)));
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(20) + 16)));
            ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
            // Register 21 keeps 4849664 across the calls, and the word at 4849664 + 1832 is
            // reloaded each time the object stored there is needed.
            ctx->SetS32(21, 4849664);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 4, ctx->GetU32(0));
            // The word at +16 passes three steps. AND with -16777216 keeps bits 24-31, OR with
            // 16777216 sets bit 24, and AND with 33488896|65535 clears bits 25-31. For example,
            // 0xAB123456 becomes 0xAB000000, then stays 0xAB000000, then becomes 0x01000000.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 8, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(4, ctx->GetS32(4) + 20608);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 16, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20), ctx->GetU32(4));
            Ps2Memory.Write16(ctx, ram,ctx->GetU32(20) + 14, (ushort)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 20, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 24, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 28, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 32, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 36, ctx->GetU32(0));
            // For the first indirect call, the object at 4849664 + 1832 has a table at its word 0.
            // The signed halfword at table+248 is added to the object pointer to form register 4,
            // and the word at table+252 is the target. Register 5 carries the unadjusted object
            // pointer.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(21) + 1832)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + 248)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 252)));
            var t0_3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00454C30u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_3, ctx, ram);
            // The result is stored at +36 at once and then dereferenced at +8 with no zero test,
            // so this call must return a valid object.
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 36, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            // Unlike the first call, this table pointer sits at word +8 of the result, with the
            // offset at table+8 and the target at table+12. Registers 5 to 8 repeat the four
            // original arguments.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 8)));
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + 8)));
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 12)));
            var t0_9 = ctx->GetU32(9);
            ctx->SetU64(31, 0x00454C58u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_9, ctx, ram);
            // Register 2 is set to the object pointer before the branch, so both paths return the
            // object.
            var b_10 = !((ctx->GetU64(2) == (ulong)0));
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            if (!b_10)
            {
                // On a zero result, the object at +36 is passed in register 5 to the entry at
                // table+256/+260 of the object at 4849664 + 1832, and +36 is then cleared.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(21) + 1832)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(20) + 36)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(6))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 256)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 260)));
                var t0_16 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00454C7Cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_16, ctx, ram);
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 36, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            }
            // Restores registers 16 to 21 and 31 and releases the 112 bytes; register 2 still
            // holds the object pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Basic block entry point at 0x00454CA8
        public static unsafe void sub_00454CA8(CpuContext* ctx, byte* ram)
        {
            // Takes apart the object in register 4 in three stages and writes a new constant into
            // word 0 before each: 5242880 + 20608, then 5242880 + 23560, then 4915200 + 14048.
            // Register 5 is kept in register 17, and its bit 0 decides the last stage.
            if (RuntimeDispatcher.CheckEntry(0x454ca8u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 20608);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(16), ctx->GetU32(2));
            // If an object is stored at +36, it is passed in register 5 to the entry at
            // table+256/+260 of the object at 4849664 + 1832, as sub_00454B88 does on failure. +36
            // is then cleared, so a repeated call skips this step.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 36)));
            var b_5 = ctx->GetU64(4) == (ulong)0;
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b_5)
            {
                ctx->SetS32(3, 4849664);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 1832)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(6))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 256)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 260)));
                var t0_6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00454CF4u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_6, ctx, ram);
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(16) + 36, ctx->GetU32(0));
            }
            ctx->SetS32(2, 5242880);
            // When word +4 is nonzero, sub_00412B00 runs with that word still in register 4 and
            // the object in register 5.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) + 23560);
            var b_10 = ctx->GetU64(4) == (ulong)0;
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(16), ctx->GetU32(2));
            if (!b_10)
            {
                ctx->SetU64(31, 0x00454D14u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00412B00(ctx, ram);
            }
            ctx->SetS32(2, 4915200);
            // Only bit 0 of the saved register 5 counts: 1 or 3 runs the two final calls, while 0
            // or 2 skips them.
            ctx->SetU64(3, ctx->GetU64(17) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            var b_16 = ctx->GetU64(3) == (ulong)0;
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(16), ctx->GetU32(2));
            if (!b_16)
            {
                // The result of sub_003BD250 becomes the first argument of sub_003BFF60, with the
                // object as the second argument, so the two calls must stay in this order.
                ctx->SetU64(31, 0x00454D30u);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00454D3Cu);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Basic block entry point at 0x00454D50
        public static unsafe void sub_00454D50(CpuContext* ctx, byte* ram)
        {
            // Calls through the object stored at +36 of register 4, using the table at its word
            // +8, the offset at table+16 and the target at table+20. Registers 5 and 6 reach the
            // callee unchanged, and the call is skipped when +36 is zero.
            if (RuntimeDispatcher.CheckEntry(0x454d50u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + 36)));
            var b_2 = ctx->GetU64(7) == (ulong)0;
            // Register 31 is reloaded here for the skip path, and reloaded again after the call
            // because the call setup overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            if (!b_2)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(7) + 8)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 16)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 20)));
                var t0_6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00454D78u);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_6, ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Basic block entry point at 0x00454D88
        public static unsafe void sub_00454D88(CpuContext* ctx, byte* ram)
        {
            // Works like sub_00454D50 with the entry at table+24/+28. The pointer from +36 is held
            // in register 5, so only registers 6 and 7 pass through from the caller.
            if (RuntimeDispatcher.CheckEntry(0x454d88u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + 36)));
            var b_2 = ctx->GetU64(5) == (ulong)0;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            if (!b_2)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(5) + 8)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 24)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 28)));
                var t0_6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00454DB0u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_6, ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00454DC0(CpuContext* ctx, byte* ram)
        {
            // Raises register 29 by 16 and continues into sub_00454DC8, which releases only its
            // own 16 bytes, so register 29 ends 16 higher.
            if (RuntimeDispatcher.CheckEntry(0x454dc0u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            sub_00454DC8(ctx, ram);
        }


        // Basic block entry point at 0x00454DC8
        public static unsafe void sub_00454DC8(CpuContext* ctx, byte* ram)
        {
            // Calls the entry at table+48/+52 of the object at +36, using registers as
            // sub_00454D88 does.
            if (RuntimeDispatcher.CheckEntry(0x454dc8u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + 36)));
            var b_2 = ctx->GetU64(5) == (ulong)0;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            if (!b_2)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(5) + 8)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 48)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 52)));
                var t0_6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00454DF0u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_6, ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Basic block entry point at 0x00454E00
        public static unsafe void sub_00454E00(CpuContext* ctx, byte* ram)
        {
            // Returns 1 in register 2 when +36 is zero or when the entry at table+40/+44 returns
            // nonzero. It returns 0 only when that call returns 0.
            if (RuntimeDispatcher.CheckEntry(0x454e00u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + 36)));
            var b_2 = ctx->GetU64(5) == (ulong)0;
            // Register 16 starts at 0, the value returned when the call returns zero; it is saved
            // and restored around the call.
            ctx->SetU64(16, (ulong)0 + ctx->GetU64(0));
            var setResult = true;
            if (!b_2)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(5) + 8)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + 40)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 44)));
                var t0_6 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00454E2Cu);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_6, ctx, ram);
                // A zero result copies register 16, still 0, into register 2 and clears setResult.
                // A nonzero result leaves setResult true, which returns 1.
                var b_7 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                setResult = !b_7;
            }
            if (setResult)
            {
                ctx->SetS32(16, 1);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // Register 31 and register 16 are restored after the result is placed in register 2,
            // so the caller receives that result.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
