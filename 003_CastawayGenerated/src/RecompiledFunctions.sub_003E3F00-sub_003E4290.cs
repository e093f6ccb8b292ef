/*
 * Routines that act on one object layout passed in register 4. They clear its state fields and
 * publish it in a global word, clear that global again, and look up entries in a counted pointer
 * array at offsets 44 and 48. They also create the object at offset 344 once and feed it a
 * looked-up or default value, and get or set the flag words at 308 and 312. Registers follow one
 * convention: arguments in 4 to 7, result in 2, stack pointer in 29, return address in 31, and
 * register 0 reads as zero, so adding it is a plain copy. Before each direct call register 31 is
 * set to the address after the call. Every method except sub_003E4050 ends by passing register 31
 * to RuntimeDispatcher.OnReturn, so each save of 31 must stay paired with its restore.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E3F00(CpuContext* ctx, byte* ram)
        {
            // Every body starts with this check; when RuntimeDispatcher.CheckEntry returns true
            // the method returns at once and none of its own steps run.
            if (RuntimeDispatcher.CheckEntry(0x3E3F00u, ctx, ram)) return;
            // Opens a 32-byte frame: vector register 16 is saved at sp+16 and the return address
            // at sp+0, and both are restored at the end in the same slots.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x3E3F14u);
            // Register 16 keeps the object pointer across both calls; register 4 still holds the
            // object when sub_003E2100 runs.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003E2100(ctx, ram);
            // Offsets 36, 308, 312, 316, 320 and 344 are cleared only after sub_003E2100 returns,
            // so anything that call stored there is overwritten; register 3 becomes 5242880 - 2600
            // = 5240280 for offset 32.
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -2600);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312, ctx->GetU32(0));
            ctx->SetS32(4, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, ctx->GetU32(0));
            // Register 4 becomes 5242880 - 3784 = 5239096, the argument given to sub_003D7090.
            ctx->SetS32(4, ctx->GetS32(4) + -3784);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344, ctx->GetU32(0));
            ctx->SetU64(31, 0x3E3F44u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
            sub_003D7090(ctx, ram);
            // The unsigned offset 4294966704 wraps to -592, so the object pointer is stored in the
            // global word at 4849664 - 592 = 4849072, and register 2 returns the same pointer.
            ctx->SetS32(3, 4849664);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966704, ctx->GetU32(16));
            // Offset 332 is cleared last, after sub_003D7090 has returned.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Counterpart of sub_003E3F00: puts 5240280 back at offset 32 of the object in register 4,
        /// writes zero to the global word at 4849072 without comparing its current value, then
        /// calls sub_003E2148 with the same register 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E3F68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E3F68u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + -2600);
            ctx->SetS32(3, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(2));
            ctx->SetU64(31, 0x3E3F88u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966704, ctx->GetU32(0));
            sub_003E2148(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Sets offset 340 and makes sure offset 344 holds an object, then passes that object one
        /// value. Offset 340 starts as 5242880 - 3752 = 5239128 and is replaced by the result of
        /// the sub_003E40F8 lookup with key 5239136 only when that result is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E3F98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E3F98u, ctx, ram)) return;
            // A 48-byte frame: registers 17 and 16 go to sp+16 and sp+32 and the return address to
            // sp+0; register 17 keeps the object for the whole method.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(2) + -3752);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(5) + -3744);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x3E3FC4u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 340, ctx->GetU32(2));
            sub_003E40F8(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 340, ctx->GetU32(2));
            }
            // The object at offset 344 is created once: when the word is already nonzero the
            // creation calls are skipped, and register 5 is only reloaded with the base 5242880
            // for the next key.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 344));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, 5242880);
            }
            else
            {
                ctx->SetU64(31, 0x3E3FE0u);
                // Creation path: the result of sub_003BD250 goes to sub_003BFB58 as register 4,
                // with register 5 = 4 and register 6 = 0; that result is kept in register 16,
                // passed to sub_003DE498 and then stored at offset 344.
                sub_003BD250(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3E3FF0u);
                ctx->SetS32(5, 4);
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3E3FFCu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DE498(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 344, ctx->GetU32(16));
                ctx->SetS32(5, 5242880);
            }
            // Second lookup with key 5242880 - 3736 = 5239144; register 5 is set to the base
            // before the branch so both arms can derive their value from it.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3E4010u);
            ctx->SetS32(5, ctx->GetS32(5) + -3736);
            sub_003E40F8(ctx, ram);
            bool bcond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 5242880);
            if (!bcond)
            {
                // Found: the lookup result becomes the second argument of sub_003DE5E0, with the
                // object at offset 344 as the first.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 344));
                ctx->SetU64(31, 0x3E4024u);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003DE5E0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            else
            {
                // Not found (lookup returned 0): 5242880 - 3728 = 5239152 is passed instead as the
                // default second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 344));
                ctx->SetU64(31, 0x3E4038u);
                ctx->SetS32(5, ctx->GetS32(5) + -3728);
                sub_003DE5E0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Extra entry that first pops 32 bytes from register 29 and then runs sub_003E4058 with
        /// the other registers unchanged; it has no OnReturn of its own because sub_003E4058
        /// returns through register 31.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E4050(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E4050u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_003E4058(ctx, ram);
        }

        /// <summary>
        /// Forwards a call through the table whose pointer sits at offset 32 of the object in
        /// register 4: the signed 16-bit value at table+168 is added to register 4, and the word at
        /// table+172 is the target called through RuntimeDispatcher.CallIndirect.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E4058(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E4058u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            // Example: a halfword of 0xFFF8 sign-extends to -8, so the callee receives the object
            // pointer minus 8.
            ctx->SetS32(3, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 168));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172));
            // The target is taken from register 5 before register 4 is adjusted, and register 5
            // still holds it when the callee starts.
            uint addr = ctx->GetU32(5);
            ctx->SetU64(31, 0x3E4074u);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(addr, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Empty routine: returns at once with every register as it came in.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E4080(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E4080u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Empty routine: returns at once with every register as it came in.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E4088(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E4088u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only when register 5 is nonzero, stores register 5 at 320, register 6 at 324 and
        /// register 7 at 328 and marks offset 312 with 1. With register 5 zero nothing is written.
        /// Register 2 is 1 in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E4090(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E4090u, ctx, ram)) return;
            bool bcond = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!bcond)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 328, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 320, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 312, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 324, ctx->GetU32(6));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears offset 312, the word that sub_003E4090 sets to 1 and that sub_003E40B8 tests.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E40B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E40B0u, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 312, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 in register 2 when the word at offset 312 is 1 or 2, else 0. Subtracting 1 and
        /// comparing unsigned against 2 checks both bounds at once: 0 becomes -1, far above 2 as
        /// unsigned; 1 and 2 become 0 and 1; 3 becomes 2 and fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E40B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E40B8u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 312));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same range test as sub_003E40B8, applied to the word at offset 308, which sub_003E3F00
        /// clears to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E40C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E40C8u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 308));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_003BD250 with the incoming registers and passes its register 2 result through;
        /// only register 31 is saved, in a 16-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E40D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E40D8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x3E40E8u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up an entry in the object's pointer array: offset 44 holds a signed count and
        /// offset 48 the array address. With register 5 (the key) equal to 0 it returns the first
        /// element without reading the count. Otherwise it checks each element against the key and
        /// returns the first match plus the value sub_0047CA6C returns for the key. It returns 0
        /// when nothing matches or the count is 0 or negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E40F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E40F8u, ctx, ram)) return;
            // A 640-byte frame: registers 16 to 21 are saved at sp+544 through sp+624 and the
            // return address at sp+528, while sp+0 to sp+520 is the working area handed to the
            // comparison helpers.
            ctx->SetS32(29, ctx->GetS32(29) + -640);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(16));
            // Register 21 holds the result and starts at 0, which is what comes back when no
            // element matches.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576, ctx->GetVec(19));
            bool bcond = ctx->GetU64(20) != ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528, ctx->GetU64(31));
            if (!bcond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                bool bcond_4e0 = !(ctx->GetS64(2) > 0L);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                bool matched = false;
                if (!bcond_4e0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                    while (true)
                    {
                        // Register 19 is the byte offset index*4 and survives the loop so the
                        // match path can reread the same element; for index 2 it is 8.
                        ctx->SetS32(19, (int)ctx->GetU32(18) << 2);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(29) + 8);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        // sub_003DA328 receives sp, sp+8, 512 and 1, so the region it sets up ends
                        // at sp+520, below the saved return address at sp+528.
                        ctx->SetS32(6, 512);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(31, 0x3E4190u);
                        ctx->SetS32(7, 1);
                        sub_003DA328(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3E419Cu);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // The element is given to the working area by sub_003DA360, then
                        // sub_003DA460 compares that area with the key; a zero result counts as a
                        // match.
                        sub_003DA360(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3E41A8u);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_003DA460(ctx, ram);
                        bool bcond_5a0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (bcond_5a0)
                        {
                            matched = true;
                            break;
                        }
                        // No match: sub_003DA338 with 2 runs on the working area before the next
                        // element, the index grows, and the count at offset 44 is read again and
                        // compared signed, so the loop ends once the index reaches the count.
                        ctx->SetU64(31, 0x3E41B8u);
                        ctx->SetS32(5, 2);
                        sub_003DA338(ctx, ram);
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                    }
                }
                // Match: register 21 becomes array[index] plus the sub_0047CA6C result, so element
                // 1048576 with a result of 5 gives 1048581; sub_003DA338 with 2 runs here too, so
                // every checked element gets it once.
                if (matched)
                {
                    ctx->SetU64(31, 0x3E413Cu);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(31, 0x3E4158u);
                    ctx->SetS32(21, ctx->GetS32(6) + ctx->GetS32(2));
                    sub_003DA338(ctx, ram);
                }
            }
            // Register 2 receives the result before the saved registers are reloaded from the
            // slots written at entry.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528));
            ctx->SetS32(29, ctx->GetS32(29) + 640);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Rewrites word 0 of the object in register 4 twice, around calls on its part at offset
        /// 36. Word 0 first gets 5242880 - 2808 = 5240072. If the global word read through register
        /// 3 is zero, sub_003DA858 runs with that zero in register 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E41F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E41F8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetS32(3, 4849664);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -2808);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The unsigned offset 4294966532 wraps to -764, so this reads the global word at
            // 4849664 - 764 = 4848900.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966532));
            bool bcond = ctx->GetU64(4) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            if (!bcond)
            {
                ctx->SetU64(31, 0x3E4234u);
                sub_003DA858(ctx, ram);
            }
            // Register 16 = object + 36 is the argument to sub_003E1EA0 and then, with register 5
            // = 2, to sub_003E1DD8.
            ctx->SetS32(16, ctx->GetS32(17) + 36);
            ctx->SetU64(31, 0x3E4240u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E1EA0(ctx, ram);
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 0x3E424Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E1DD8(ctx, ram);
            // Word 0 becomes 5242880 - 5232 = 5237648 before sub_003E0570 receives the object, so
            // the calls on offset 36 ran while word 0 still held 5240072.
            ctx->SetS32(2, 5242880);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -5232);
            ctx->SetU64(31, 0x3E4260u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            sub_003E0570(ctx, ram);
            // Bit 0 of the second argument, kept in register 18, decides whether sub_003C0480 also
            // runs on the object: for 2 it is skipped, for 3 it runs.
            ctx->SetU64(2, ctx->GetU64(18) & 1UL);
            bool bcond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (!bcond_2)
            {
                ctx->SetU64(31, 0x3E4274u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Writes zero to the global word at 4849664 + 1800 = 4851464.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003E4290(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3E4290u, ctx, ram)) return;
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1800, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
