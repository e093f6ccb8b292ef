/*
 * Runs one guest routine against a CPU register context and guest RAM. Register 4 arrives holding
 * an object address and register 5 a flag; the routine saves the callee-saved registers in a
 * 176-byte stack frame and then writes two words of the object. Next it polls a helper until that
 * helper reports nonzero, runs a chain of helper calls that depend on object fields, and invokes
 * and clears callback objects held in two pointer arrays and three single slots. It passes nonzero
 * pointer fields to sub_003C0540. Registers 16, 21, 22 and 30 hold object addresses, and 23 a
 * base, across the calls. The routine ends by writing two more words, calling sub_003C0480 on the
 * object if the flag's low bit was set, restoring the saved registers and returning through
 * register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00285F10(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup, so nothing is saved and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x285F10u, ctx, ram)) return;
        // Opens a 176-byte frame below register 29. The saves that follow are laid out in it:
        // 128-bit slots from offset 32 to 160, register 31 at 16, and words at 0 and 4 that are
        // filled later.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Registers 2 and 3 are each built in two steps, a high constant and then a signed low
        // addend, and are stored into the object at offsets 140 and 132 once both are complete.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // Register 16 keeps the incoming object address for the rest of the routine. Register 0
        // serves as zero throughout, so adding it just copies a register.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetS32(2, ctx->GetS32(2) + 32720);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(3) + -32712);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // Keeps the incoming register 5 in a callee-saved register so it survives the calls. Only
        // its low bit is kept later.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // Register 23 holds a base whose word at 10180 later gives the loop count for the callback
        // arrays.
        ctx->SetS32(23, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        bool continue_0;
        // Calls sub_002866A0 with the object as argument and repeats while it returns zero in
        // register 2. The loop exits only when a call returns nonzero.
        do
        {
            // Each store to register 31 before a call gives the callee the address just past the
            // call as its return address.
            ctx->SetU64(31, 0x285F68ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002866A0(ctx, ram);
            continue_0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
        } while (continue_0);
        ctx->SetS32(5, 27);
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496u));
        ctx->SetU64(31, 0x285F8Cul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0027EDB8 is called with the word read at base+496 and 27. Only if it returns nonzero
        // is sub_0027F110 tried with the same arguments. If that second call returns zero,
        // sub_00277398 follows.
        sub_0027EDB8(ctx, ram);
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // Set before the branch so both paths start with register 4 holding that word again.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if(!b)
        {
            ctx->SetU64(31, 0x285F9Cul);
            // Register 5 is reloaded with 27 because the previous call may have changed it.
            ctx->SetS32(5, 27);
            sub_0027F110(ctx, ram);
            if(ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x285FB0ul);
                ctx->SetS32(5, 27);
                sub_00277398(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Every path above ends by loading the object's first word. The field work below runs only
        // when that word is nonzero.
        bool continue_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if(!continue_1)
        {
            // Calls three helpers in turn. Each takes one of the words at object offsets 4, 8 and
            // 12 as its first argument and the matching address at offset 40, 56 or 72 as its
            // second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x285FC8ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 0x285FD4ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x285FE0ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 when either the word at object+96 or the word at object+88 is
            // nonzero. For example, if +96 holds 0 and +88 holds 5, the second read gives 5 and
            // the flag is set.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool continue_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if(continue_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if(ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool continue_3 = ctx->GetU64(4) == ctx->GetU64(0);
            // Computed before the branch and again after the call, because sub_002807D8 may change
            // register 3. The next test needs object+104 either way.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if(!continue_3)
            {
                ctx->SetU64(31, 0x286014ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                // Arguments are the word at object+16 and, in register 5, the address object+88.
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            
            // Same two-word test as above, applied to object+112 and object+104. A nonzero result
            // calls sub_0027C518 with the word at object+20 and the address object+104.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool continue_4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if(continue_4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
            }
            if(ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // Starts a chain over the words at object offsets 24, 28, 32 and 36. Each nonzero word
            // is passed to its own helper, together with the word at object+124. Every branch ends
            // by loading the next word so the following test reads it.
            if(ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 0x286048ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            if(ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            else
            {
                ctx->SetU64(31, 0x28605Cul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            if(ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            else
            {
                ctx->SetU64(31, 0x286070ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            if(ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            else
            {
                ctx->SetU64(31, 0x286084ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            bool continue_5 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if(!continue_5)
            {
                ctx->SetU64(31, 0x286098ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 5308416);
            }
            
        }
        
        // Register 17 now holds a fixed base whose words at 72 and 76 steer the next three steps.
        ctx->SetS32(17, ctx->GetS32(2) + 19376);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        if(!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
        }
        else
        {
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x2860B8ul);
            // The large addend wraps modulo 2^32, so the effect is to subtract 22892 from the
            // constant in register 2.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            sub_0024A3C0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
        }
        
        bool continue_6 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is zeroed before the branch, so sub_0027BD98 receives 0 as its second
        // argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if(!continue_6)
        {
            ctx->SetS32(4, 4980736);
            ctx->SetU64(31, 0x2860D0ul);
            ctx->SetS32(4, ctx->GetS32(4) + 23448);
            sub_0027BD98(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        bool continue_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Placed between the load and the branch, so it runs on both paths. Register 18 keeps only
        // bit 0 of the incoming flag, which is stored at stack offset 4.
        ctx->SetU64(18, ctx->GetU64(18) & 1ul);
        if(!continue_7)
        {
            ctx->SetU64(31, 0x2860E4ul);
            // Runs only when the word at base+76 is zero. sub_00293AE0 and then sub_002868C0 are
            // called with no arguments set here.
            sub_00293AE0(ctx, ram);
            ctx->SetU64(31, 0x2860ECul);
            sub_002868C0(ctx, ram);
        }
        // Stack offset 0 receives object+136. The end of the routine writes through it at +4,
        // which reaches object+140 again, the same word written at the start.
        ctx->SetS32(3, ctx->GetS32(16) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(18));
        // Object addresses +892, +212 and +168 go into callee-saved registers so they survive the
        // callbacks and calls below.
        ctx->SetS32(21, ctx->GetS32(16) + 892);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10180u));
        // Register 18 is reused as the array index, starting at 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(30, ctx->GetS32(16) + 212);
        ctx->SetS32(22, ctx->GetS32(16) + 168);
        // A zero count at base+10180 skips the loop. Otherwise the do-while body runs at least
        // once.
        bool continue_8 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if(!continue_8)
        {
            // Register 19 holds the divisor 6 and register 20 the bit 1 used to build the clear
            // mask.
            ctx->SetS32(19, 6);
            ctx->SetS32(20, 1);
            bool continue_11;
            do
            {
                // Index i is scaled by 4 into a byte offset within the pointer array at
                // object+188. A nonzero entry is treated as an object whose word at +4 points to a
                // table.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                ctx->SetS32(17, (int)ctx->GetU32(18) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool continue_9 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if(!continue_9)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    // The table's signed 16-bit value at +8 is added to the object address to form
                    // register 4. The table's word at +12 is the call target, called with register
                    // 5 set to 3.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint func = ctx->GetU32(3);
                    ctx->SetU64(31, 0x286144ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func, ctx, ram);
                }
                // The array base is read again after the call because the callback may have
                // changed it. The slot is then cleared whether or not a call was made.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                // The same call-and-clear step as above, applied to the parallel array at
                // object+192.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool continue_10 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if(!continue_10)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint func = ctx->GetU32(3);
                    ctx->SetU64(31, 0x286178ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(func, ctx, ram);
                }
                int num = ctx->GetS32(18);
                int den = ctx->GetS32(19);
                // A zero divisor is handled without raising a C# exception: LO becomes 1 or -1
                // depending on the dividend's sign and HI becomes the dividend.
                if(den == 0)
                {
                    ctx->LO = (ulong)(num < 0 ? 1L : -1L);
                    ctx->HI = (ulong)num;
                }
                else if(num == int.MinValue && den == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0ul;
                }
                else
                {
                    ctx->LO = (ulong)(num / den);
                    ctx->HI = (ulong)(num % den);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                // A zero divisor in register 19 triggers break code 7. This check comes after the
                // division has already produced LO and HI.
                if(ctx->GetU64(19) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                // The count is read again on every pass, and the loop continues while the
                // incremented index is below it. The unsigned compare treats the count as
                // unsigned.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10180u));
                ctx->SetU64(3, (ctx->GetU64(18) < ctx->GetU64(3)) ? 1UL : 0UL);
                // Clears bit i % 6 of the word at object+196. For example, i = 7 gives HI = 1,
                // mask ~(1 << 1) = ~2, so bit 1 is cleared.
                ctx->SetU64(4, ctx->HI);
                ctx->SetS32(4, (int)ctx->GetU32(20) << (int)ctx->GetU32(4));
                ctx->SetU64(4, ~(ctx->GetU64(0) | ctx->GetU64(4)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                continue_11 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
            } while(continue_11);
        }
        
        // The word at object+192 is handed to sub_003C0540 when it is nonzero, and the field is
        // then zeroed on both paths. The same is done below for object+188.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
        if(ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
        }
        else
        {
            ctx->SetU64(31, 0x2862CCul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
        }
        
        bool continue_12 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192u, ctx->GetU32(0));
        if(!continue_12)
        {
            ctx->SetU64(31, 0x2862E0ul);
            sub_003C0540(ctx, ram);
        }
        // The slot at object+188 is zeroed before the branch. A nonzero pointer at object+184 is
        // called through the table at its +48, using the same adjustment and target layout, with
        // register 5 set to 3. The slot at 184 is then cleared.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
        bool continue_13 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
        if(!continue_13)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint func = ctx->GetU32(3);
            ctx->SetU64(31, 0x286304ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(func, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
        // A nonzero pointer at object+204 is called through its table's entries at +24 and +28.
        // Register 5 still holds that pointer during the call, and the slot is cleared afterwards.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
        if(ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 892u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint func = ctx->GetU32(2);
            ctx->SetU64(31, 0x286328ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(func, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 892u));
        }
        
        // Register 3 starts at the word at object+892 and steps in 60-byte strides while it is
        // below the word at object+896. For example, start 1000 and end 1130 give three compares,
        // and the loop exits with register 3 at 1240.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 60);
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                ctx->SetS32(3, ctx->GetS32(3) + 60);
            } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        }
        // A nonzero word at object+892 is passed to sub_003C0540. sub_002BB530 is then called with
        // object+212 and 2.
        if(ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x286374ul);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x286380ul);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        // The same stride scan as above over the words at object+168 and object+172, but in 4-byte
        // steps, followed by sub_003C0540 on a nonzero word at object+168.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        }
        if(ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Both paths end with register 4 set to the object+136 address saved at stack offset
            // 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetU64(31, 0x2863C4ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // Two new constants are formed. The first goes to object+140 through the saved address,
        // the second to object+132.
        ctx->SetS32(3, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + -3272);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // The low flag bit saved at stack offset 4 decides whether sub_003C0480 is called with the
        // object before registers are restored.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        else
        {
            ctx->SetU64(31, 0x2863F4ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        // Restores the saved registers from the slots written at entry. Register 31 is read back
        // before the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // Releases the 176-byte frame before handing the restored return address to the
        // dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
