/*
 * Both functions run guest code against a CPU register context (`ctx`) and a guest memory image
 * (`ram`). Registers are read and written through `ctx`, and memory through `Ps2Memory` at 32-bit
 * guest addresses; calls take arguments in registers 4–7 and return results in register 2. Each
 * function first offers its entry to `RuntimeDispatcher.CheckEntry`, then lowers register 29 to
 * make a stack frame and spills the registers it reuses plus the return address in 31. It restores
 * them before passing 31 to `OnReturn`. `sub_00286328` runs a long setup sequence on the object in
 * register 4, choosing steps by the value in register 5 and by several global words.
 * `sub_002866A0` advances state kept in fields +884, +908, +204 and +148 of its argument and
 * returns 0 or 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00286328(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` returns true the whole body is skipped, so nothing below runs,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x286328, ctx, ram)) return;
        // Reserves 112 bytes: the saved vector registers 16–19 go at +48..+96 and the return
        // address at +32. Offsets 0..20 are used later as an outgoing record.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 17 now holds a global address built from an upper constant plus an offset;
        // fields +76 and +108 are read from it below.
        ctx->SetS32(17, ctx->GetS32(2) + 19376);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Copies the first argument into register 18, because register 4 is overwritten by every
        // call below. Register 19 keeps the second argument the same way.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
        // When the word at global +76 is zero, `sub_00293A68` and then `sub_00286798` run before
        // the main sequence. Each call first stores its following address in register 31.
        bool branch_2646844 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if(branch_2646844)
        {
            ctx->SetU64(31, 2646880UL);
            sub_00293A68(ctx, ram);
            ctx->SetU64(31, 2646888UL);
            sub_00286798(ctx, ram);
        }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(16, 5308416);
        ctx->SetU64(31, 2646904UL);
        // Adding 4294944428u wraps around in 32-bit arithmetic, so the effective address is the
        // base minus 22868.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        sub_00251AE8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108));
        // The value at object +200 is scaled by 64 to index into 64-byte entries at global +108.
        // For example, index 3 gives offset 192, so register 5 reads entry+36 at base+228.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, 2646932UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        sub_0033F358(ctx, ram);
        ctx->SetU64(31, 2646940UL);
        // Register 4 = 52 is the argument to `sub_003C03B0`. Its result becomes the argument to
        // `sub_00124CE0`, whose result is kept at object +184 and used by later steps.
        ctx->SetS32(4, 52);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2646948UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00124CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // Indirect call through the table pointed to by object +132. The entry holds a signed
        // 16-bit offset at +128, which is added to the object address to form register 4, and a
        // target address at +132.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));
        uint branch_2646956= ctx->GetU32(3);
        ctx->SetU64(31, 2646976UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(branch_2646956, ctx, ram);
        // 4294944404u wraps to the base minus 22892. The same global word is passed first to
        // `sub_00249FB8` with 4, and is reloaded for `sub_0024A4D0` because the call may change
        // register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944404u));
        ctx->SetU64(31, 2646988UL);
        ctx->SetS32(5, 4);
        sub_00249FB8(ctx, ram);
        ctx->SetU64(31, 2646996UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944404u));
        sub_0024A4D0(ctx, ram);
        // A nonzero second argument just reads object +888. Otherwise +888 is filled in first,
        // unless both global words +1068 and +1072 are zero.
        if(!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 888));
        }
        else
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1068));
            bool skipAllocation = false;
            // Field +1072 is consulted only when +1068 is zero, so a nonzero +1068 alone is enough
            // to run the two calls.
            if(ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1072));
                skipAllocation = ctx->GetU64(2) == ctx->GetU64(0);
            }
            if(!skipAllocation)
            {
                // Same pattern as the 52-byte step, with 732 as the argument. The result of
                // `sub_00124E48` is stored at object +888.
                ctx->SetU64(31, 2647044UL);
                ctx->SetS32(4, 732);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2647052UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00124E48(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 888, ctx->GetU32(2));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 888));
        }
        bool branch_2647064 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if(!branch_2647064)
        {
            ctx->SetU64(31, 2647076UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
            sub_00142C80(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1068));
            // `sub_00143498` receives +888 with mode 1 when global +1068 is nonzero, with mode 2
            // when only +1072 is nonzero, and is skipped when both are zero.
            if(ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1072));
                if(ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, 4980736);
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 888));
                    ctx->SetU64(31, 2647136UL);
                    ctx->SetS32(5, 2);
                    sub_00143498(ctx, ram);
                    ctx->SetS32(4, 4980736);
                }
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 888));
                ctx->SetU64(31, 2647108UL);
                ctx->SetS32(5, 1);
                sub_00143498(ctx, ram);
                ctx->SetS32(4, 4980736);
            }
        }
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 2647152UL);
        ctx->SetS32(4, ctx->GetS32(4) + 23984);
        sub_0027BD98(ctx, ram);
        ctx->SetS32(3, 4784128);
        // Register 7 is set here and is untouched by the loop, so it still holds object+364 as the
        // argument for `sub_00263200`.
        ctx->SetS32(7, ctx->GetS32(18) + 364);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180));
        bool branch_2647156 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Runs only when the count at global +10180 is nonzero. The comparison is unsigned on the
        // sign-extended value.
        if(!branch_2647156)
        {
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188));
            do
            {
                // Each pass zeroes word i of the arrays at object +188 and +192. The byte offset
                // i*4 is taken before the counter is incremented, and the loop stops once i+1 is
                // not below the count. A count of 3 clears indices 0, 1 and 2.
                ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 192));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10180));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                if(ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188));
            } while(true);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(31, 2647244UL);
        ctx->SetS32(16, 1);
        sub_00263200(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200));
        // The divisor is the constant 6. The zero test mirrors the divide trap, raising break code
        // 7.
        ctx->SetS32(2, 6);
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        int branch_2647256= ctx->GetS32(5);
        int branch_2647258= ctx->GetS32(2);
        // Division follows the guest rules rather than C#: a zero divisor gives LO = 1 or −1 by
        // the dividend's sign and HI = dividend. `int.MinValue / -1` yields `int.MinValue` with
        // remainder 0 instead of the `OverflowException` C# would throw.
        if(branch_2647258 == 0)
        {
            ctx->LO = (ulong)(branch_2647256 < 0 ? 1L : -1L);
            ctx->HI = (ulong)branch_2647256;
        }
        else if(branch_2647256 == int.MinValue && branch_2647258 == -1)
        {
            ctx->LO = 0xFFFFFFFF80000000UL;
            ctx->HI = 0UL;
        }
        else
        {
            ctx->LO = (ulong)(branch_2647256 / branch_2647258);
            ctx->HI = (ulong)(branch_2647256 % branch_2647258);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        // The remainder of +200 modulo 6 selects a bit of +196 to clear. For +200 = 14, the
        // remainder is 2 and the mask is ~(1<<2), which clears bit 2. Register 0 in the NOR makes
        // it a plain complement.
        ctx->SetU64(3, ctx->HI);
        ctx->SetS32(3, (int)ctx->GetU32(16) << ((int)ctx->GetU32(3) & 31));
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(3)));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(4));
        // Second call through the same table, using the offset at +144 and the target at +148.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148));
        uint branch_2647316= ctx->GetU32(3);
        ctx->SetU64(31, 2647312UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(branch_2647316, ctx, ram);
        // The word at +44 of the object stored in +184 picks the branch. A value of 0 or 7 takes
        // the first block; otherwise a value of 1 (register 16) or 9 takes the second.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        bool branch_2647336 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 7);
        if(branch_2647336 || ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 23352);
            ctx->SetS32(16, ctx->GetS32(3) + 23328);
            // `sub_0034A810` is called with the global in register 17, a key address in register 5
            // and 0 in register 6. A nonzero result has its first word passed to `sub_0027BDE0`,
            // and a zero result passes 0. This is done twice with different addresses.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2647372UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            bool branch_2647396 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if(!branch_2647396)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2647392UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027BDE0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 23400);
            ctx->SetS32(16, ctx->GetS32(3) + 23384);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2647420UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            bool branch_2647444 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if(!branch_2647444)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2647440UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027BDE0(ctx, ram);
            ctx->SetS32(4, 4980736);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2647456UL);
            ctx->SetS32(4, ctx->GetS32(4) + 24408);
            sub_0027BD98(ctx, ram);
            // The record block runs only when the second argument was zero.
            if(ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2647472UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
                sub_00142EE8(ctx, ram);
                // The stack slots at sp+0..20 form a record passed by address. Every word except
                // +4 is zeroed, +4 holds a global address, and +8 later receives the result of
                // `sub_0012A998`.
                ctx->SetS32(16, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                ctx->SetS32(16, ctx->GetS32(16) + -13944);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                ctx->SetS32(4, 820);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                ctx->SetU64(31, 2647516UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                // `sub_0012A998` receives the 820-argument result and the `sub_00142EE8` result
                // saved in register 17.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2647528UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0012A998(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2647544UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                sub_00142DD8(ctx, ram);
                // Slot +4 is written again after `sub_00142DD8` has received the record, so
                // `sub_00141A48` sees the same address there.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2647560UL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
            }
        }
        else
        {
            bool branch_2647580 = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetS32(2, 9);
            if(branch_2647580 || ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
                ctx->SetS32(2, 4980736);
                ctx->SetU64(31, 2647600UL);
                ctx->SetS32(17, ctx->GetS32(2) + 24408);
                // `sub_00142EE8` is given object +136. Its result supplies a table at +816, whose
                // entry at +16/+20 is called on it.
                sub_00142EE8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint branch_2647616= ctx->GetU32(5);
                ctx->SetU64(31, 2647620UL);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(branch_2647616, ctx, ram);
                // The flag is inverted: a zero result passes 1 to `sub_0027BD98` and a nonzero
                // result passes 0.
                bool branch_2647628 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if(!branch_2647628)
                {
                    ctx->SetS32(5, 1);
                }
                ctx->SetU64(31, 2647640UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027BD98(ctx, ram);
                // `sub_00294240` gets the object, the object address plus 980, and 6.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(18) + 980);
                ctx->SetU64(31, 2647656UL);
                ctx->SetS32(6, 6);
                sub_00294240(ctx, ram);
            }
        }
        bool branch_2647668 = !(ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        if(!branch_2647668)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 256UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        }
        // Restores the callee-saved registers and return address from the frame, then releases the
        // 112 bytes. Register 2 is left holding the final +196 value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Checks two global gates and then the object in register 4. On first use (when +884 is zero)
    /// it sets +884 and tears down the links at +908 and +204; on later uses it waits on +148. The
    /// function returns 0 or 1 in register 2, which defaults to register 17 = 0.
    /// </summary>
    public static unsafe void sub_002866A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2866A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // When the global word at +19452 is nonzero the object steps run directly. Otherwise
        // `sub_00270428` must return nonzero first, or the function returns 0 at once.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19452));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        bool branch_2647728 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool finished = false;
        if(!branch_2647728)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetU64(31, 2647760UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500));
            sub_00270428(ctx, ram);
            bool branch_2647768 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            finished = branch_2647768;
        }
        if(!finished)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 884));
            bool branch_2647776 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            // The first pass marks +884 = 1 before making the indirect call. The table entry comes
            // from offsets +136/+140 of the table at object +132.
            if(!branch_2647776)
            {
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 884, ctx->GetU32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140));
                uint branch_2647816= ctx->GetU32(2);
                ctx->SetU64(31, 2647808UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(branch_2647816, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 908));
                bool branch_2647820 = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 5 = 3 is set before the test, so it is the second argument of the call
                // through the linked object's table at +8/+12.
                ctx->SetS32(5, 3);
                if(!branch_2647820)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint branch_2647848= ctx->GetU32(3);
                    ctx->SetU64(31, 2647840UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(branch_2647848, ctx, ram);
                }
                // +908 is cleared on both paths, after its call has run.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 908, ctx->GetU32(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
                // The object at +204 is reached through its first word, the call uses table
                // offsets +24/+28, and +204 is cleared afterwards.
                if(!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint branch_2647884= ctx->GetU32(2);
                    ctx->SetU64(31, 2647876UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(branch_2647884, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetU32(0));
                }
                ctx->SetU64(31, 2647888UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // `sub_00294B00` finishes the first pass, and the function still returns 0.
                sub_00294B00(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                // Register 4 is loaded from global +20256 on both paths but is passed only to
                // `sub_0027EDB8`, with +148 as its second argument.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                bool branch_2647912 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
                bool branch_2647924 = false;
                if(!branch_2647912)
                {
                    ctx->SetU64(31, 2647916UL);
                    sub_0027EDB8(ctx, ram);
                    branch_2647924 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
                // A zero +148, or a zero result from `sub_0027EDB8`, clears +148 and returns 1. A
                // nonzero result returns 0 and leaves +148 unchanged.
                if(!branch_2647924)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
                    ctx->SetS32(17, 1);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
        }
        // Restores registers 16, 17 and 31 and releases the 48-byte frame before returning to the
        // address in 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
