/*
 * Updates a guest object whose address arrives in register 4, running on emulated MIPS registers
 * in ctx and guest memory in ram. Every field access is an offset from register 16, which holds
 * that object address for the whole routine. It sets bit 31 and clears bit 30 of the flag word at
 * +1708, then calls sub_003F2340. If the pointer at +1720 is non-zero and bit 1 of that target's
 * word at +56 is set, a state value at +436 decides whether an indirect call and sub_00403940 run;
 * +1720 is then cleared. Finally +436 is refreshed from a halfword located via sub_00215868.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0010DA40(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the stack frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0010DA40u, ctx, ram))
            {
                return;
            }
            // Opens a 32-byte frame on register 29: register 16's 128-bit value goes to +16 and
            // register 31 to +0, and both are restored at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, -2147483648);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // Register 2 becomes the mask 0xBFFFFFFF. OR-ing with register 5 (0x80000000) and then
            // AND-ing with this mask sets bit 31 and clears bit 30 of the word at +1708.
            ctx->SetS32(2, -1073807360);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
            ctx->SetS32(1, 953221120);
            ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
            // FPU register 12 receives the bit pattern built in register 1, as the float argument
            // for sub_003F2340.
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148)));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
            // Register 31 is loaded with a guest return address before each call.
            ctx->SetU64(31, 1104520UL);
            ctx->SetS32(5, 65536);
            sub_003F2340(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720)));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56)));
                ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436)));
                    // Register 5 is zeroed before this branch on either path.
                    bool loopContinue20 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if ((loopContinue20 == false))
                    {
                        // Dispatch through a table: the word at +0 points to a record whose signed
                        // halfword at +432 is added to the object address (for example -8 gives
                        // object-8) to form register 4, and whose word at +436 is the target.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436)));
                        uint temp0 = ctx->GetU32(3);
                        ctx->SetU64(31, 1104580UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(temp0, ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720)));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        ctx->SetU64(31, 1104612UL);
                        // Stores FPU register 0, as it stands after the indirect call, into +448.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetFpuBits(0));
                        sub_00403940(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720, ctx->GetU32(0));
                    }
                    else
                    {
                        // A negative state skips the call. Otherwise register 2 becomes 1 only for
                        // states below 3. Zero was handled earlier, so only 1 and 2 reach the
                        // call: state 2 runs it, state 5 does not.
                        bool loopContinue21 = (ctx->GetS64(2) < 0);
                        ctx->SetU64(2, (ulong)(((ctx->GetS64(2) < 3) ? 1UL : 0UL)));
                        if ((loopContinue21 == false))
                        {
                            bool loopContinue19 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, 1);
                            if ((loopContinue19 == false))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432)));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436)));
                                uint temp1 = ctx->GetU32(3);
                                ctx->SetU64(31, 1104656UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(temp1, ctx, ram);
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148)));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720)));
                                // Here the float argument is register 0's bits, i.e. zero.
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 924);
                                ctx->SetU64(31, 1104684UL);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetFpuBits(0));
                                sub_00403940(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720, ctx->GetU32(0));
                            }
                        }
                        // +1720 is cleared on every path through this branch, even after the
                        // nested path already cleared it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720, ctx->GetU32(0));
                    }
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720, ctx->GetU32(0));
                }
                // Both outer paths load the word at +144 into register 4.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144)));
            }
            else
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144)));
            }
            // sub_00215868 gets register 4 = the word at +144 plus 132 and register 5 = 17, and
            // its register 2 result is read as an address.
            ctx->SetS32(5, 17);
            ctx->SetU64(31, 1104708UL);
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            sub_00215868(ctx, ram);
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436)));
            // Only when the halfword read differs from the stored state at +436 is it written
            // there and bit 1 of +1708 cleared (mask 0xFFFFFFFD).
            if ((ctx->GetU64(2) != ctx->GetU64(4)))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708)));
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65533UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(4));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // Once register 31 is restored and the frame released, the dispatcher is told of the
            // return through that address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
