/*
 * Runs a fixed sequence of calls on the object whose address arrives in register 4, using ctx as
 * the register file and ram as memory. Register 29 serves as the stack pointer, and register 0 is
 * read as the constant zero throughout. An indirect call found through the object's data yields a
 * second object in register 17. When that object is non-null, a halfword tied to it drives a
 * lookup whose result may store 8 at offset 160 of the first object. Calls to sub_00215868,
 * sub_001CDBE0 and sub_00215D90 follow, and the method then restores the frame and returns through
 * register 31.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments are read from registers 4–6, and registers 16–18 and 31 are saved in the frame
        /// and restored before returning.
        /// </summary>
        public static unsafe void sub_001CC218(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports the entry as handled, the method returns at once without
            // building a frame.
            if (RuntimeDispatcher.CheckEntry(0x001CC218, ctx, ram))
            {
                return;
            }
            // Allocates 112 bytes. The saves below use offsets 48–111, and offsets 0–47 hold
            // locals whose addresses are passed to callees.
            ctx->SetS32(ushort.CreateTruncating(29), -112 + ctx->GetS32(ushort.CreateTruncating(29)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 96u, ctx->GetVec(ushort.CreateTruncating(16)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 80u, ctx->GetVec(ushort.CreateTruncating(17)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 64u, ctx->GetVec(ushort.CreateTruncating(18)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 48u, ctx->GetU64(ushort.CreateTruncating(31)));
            // Each call is preceded by loading register 31 with the address after it; the value
            // passed to RuntimeDispatcher.OnReturn at the end is the copy saved at offset 48.
            ctx->SetU64(ushort.CreateTruncating(31), 0x001CC234);
            // Adding register 0 copies the first argument into register 16 so it is still
            // available after the calls below.
            ctx->SetU64(ushort.CreateTruncating(16), ctx->GetU64(ushort.CreateTruncating(4)) + ctx->GetU64(ushort.CreateTruncating(0)));
            sub_001CD978(ctx, ram);
            // Follows the word at offset 80 twice to reach an entry that describes the indirect
            // call.
            ctx->SetS32(ushort.CreateTruncating(5), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(16)) + 80u));
            ctx->SetS32(ushort.CreateTruncating(3), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(5)) + 80u));
            // The entry supplies a signed 16-bit offset at +16 and a target address at +20. The
            // offset is added to the pointer in register 5 to form register 4, so an offset of -8
            // with register 5 = 4096 passes 4088.
            ctx->SetS32(ushort.CreateTruncating(4), (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(3)) + 16u));
            ctx->SetS32(ushort.CreateTruncating(2), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(3)) + 20u));
            // The target is latched before register 4 is rebuilt as the call's argument.
            uint dispatch_28_tmp = ctx->GetU32(ushort.CreateTruncating(2));
            ctx->SetU64(ushort.CreateTruncating(31), 0x001CC24C);
            ctx->SetS32(ushort.CreateTruncating(4), ctx->GetS32(ushort.CreateTruncating(5)) + ctx->GetS32(ushort.CreateTruncating(4)));
            RuntimeDispatcher.CallIndirect(dispatch_28_tmp, ctx, ram);
            // The call's result in register 17 decides whether the lookup and the offset-1418
            // writes run.
            ctx->SetU64(ushort.CreateTruncating(17), ctx->GetU64(ushort.CreateTruncating(2)) + ctx->GetU64(ushort.CreateTruncating(0)));
            uint b0_27_1 = ((ctx->GetU64(ushort.CreateTruncating(17)) == ctx->GetU64(ushort.CreateTruncating(0))) ? 1u : 0u) ;
            ctx->SetS32(ushort.CreateTruncating(2), 4784128);
            if (b0_27_1 == 0)
            {
                ctx->SetS32(ushort.CreateTruncating(4), 132 + ctx->GetS32(ushort.CreateTruncating(17)));
                // Register 18 gets the word at fixed address 4784128 + 9172, used later as the
                // base for the two lookup calls.
                ctx->SetS32(ushort.CreateTruncating(18), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(2)) + 9172u));
                ctx->SetU64(ushort.CreateTruncating(31), 0x001CC268);
                ctx->SetS32(ushort.CreateTruncating(5), 29);
                sub_00215868(ctx, ram);
                // sub_00215868 ran with the second object plus 132 and 29. Its result is read as
                // an address, and the unsigned halfword there goes to register 4 and to stack
                // offset 0.
                ctx->SetZ32(ushort.CreateTruncating(4), (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(2))));
                // These steps set register 2 to 1 when the halfword is at most 65530 and to 0 for
                // 65531–65535, and only those six top values skip the lookup. For 65530: 65530 <
                // 65530 is false, and 0 ^ 1 = 1, so the lookup runs.
                ctx->SetU64(ushort.CreateTruncating(2), ctx->GetU64(ushort.CreateTruncating(0)) | 65530ul);
                ctx->SetU64(ushort.CreateTruncating(3), ctx->GetU64(ushort.CreateTruncating(4)) & 65535ul);
                ctx->SetU64(ushort.CreateTruncating(2), (ctx->GetU64(ushort.CreateTruncating(2)) < ctx->GetU64(ushort.CreateTruncating(3)) ? (1ul) : (0ul)));
                ctx->SetU64(ushort.CreateTruncating(2), ctx->GetU64(ushort.CreateTruncating(2)) ^ 1ul);
                uint b1_23_1 = ((ctx->GetU64(ushort.CreateTruncating(2)) == ctx->GetU64(ushort.CreateTruncating(0))) ? 1u : 0u) ;
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)), (ushort)(ctx->GetU32(ushort.CreateTruncating(4))));
                if (b1_23_1 == 0)
                {
                    // sub_001E5A98 gets stack offset 16 as output, register 18 as base and the
                    // stack address of the stored halfword.
                    ctx->SetS32(ushort.CreateTruncating(4), 16 + ctx->GetS32(ushort.CreateTruncating(29)));
                    ctx->SetU64(ushort.CreateTruncating(5), ctx->GetU64(ushort.CreateTruncating(18)) + ctx->GetU64(ushort.CreateTruncating(0)));
                    ctx->SetU64(ushort.CreateTruncating(31), 0x001CC294);
                    ctx->SetU64(ushort.CreateTruncating(6), ctx->GetU64(ushort.CreateTruncating(29)) + ctx->GetU64(ushort.CreateTruncating(0)));
                    sub_001E5A98(ctx, ram);
                    ctx->SetS32(ushort.CreateTruncating(5), 4 + ctx->GetS32(ushort.CreateTruncating(18)));
                    ctx->SetU64(ushort.CreateTruncating(31), 0x001CC2A0);
                    // sub_001E5630 fills stack offset 32 from register 18 plus 4.
                    ctx->SetS32(ushort.CreateTruncating(4), 32 + ctx->GetS32(ushort.CreateTruncating(29)));
                    sub_001E5630(ctx, ram);
                    ctx->SetS32(ushort.CreateTruncating(3), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 16u));
                    ctx->SetS32(ushort.CreateTruncating(2), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 32u));
                    // Equal words at offsets 16 and 32 give zero. Otherwise sub_001E5688 is handed
                    // offset 16, and the word 4 past the address it returns becomes register 2.
                    if (ctx->GetU64(ushort.CreateTruncating(3)) != ctx->GetU64(ushort.CreateTruncating(2)))
                    {
                        ctx->SetU64(ushort.CreateTruncating(31), 0x001CC2B8);
                        ctx->SetS32(ushort.CreateTruncating(4), 16 + ctx->GetS32(ushort.CreateTruncating(29)));
                        sub_001E5688(ctx, ram);
                        ctx->SetS32(ushort.CreateTruncating(2), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(2)) + 4u));
                    }
                    else
                    {
                        ctx->SetU64(ushort.CreateTruncating(2), ctx->GetU64(ushort.CreateTruncating(0)) + ctx->GetU64(ushort.CreateTruncating(0)));
                    }
                }
                else
                {
                    ctx->SetU64(ushort.CreateTruncating(2), ctx->GetU64(ushort.CreateTruncating(0)) + ctx->GetU64(ushort.CreateTruncating(0)));
                }
                if (ctx->GetU64(ushort.CreateTruncating(2)) != ctx->GetU64(ushort.CreateTruncating(0)))
                {
                    // Halves the signed word at offset 84, rounding toward zero: adding the sign
                    // bit before the arithmetic shift turns -5 into -4 and then -2, while 7
                    // becomes 3.
                    ctx->SetS32(ushort.CreateTruncating(2), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(2)) + 84u));
                    ctx->SetS32(ushort.CreateTruncating(3), (int)ctx->GetU32(ushort.CreateTruncating(2)) >>> 31);
                    ctx->SetS32(ushort.CreateTruncating(2), ctx->GetS32(ushort.CreateTruncating(2)) + ctx->GetS32(ushort.CreateTruncating(3)));
                    ctx->SetS32(ushort.CreateTruncating(2), ctx->GetS32(ushort.CreateTruncating(2)) >> 1);
                    ctx->SetU64(ushort.CreateTruncating(2), (ctx->GetS64(ushort.CreateTruncating(2)) < 251 ? (1ul) : (0ul)));
                    if (ctx->GetU64(ushort.CreateTruncating(2)) == ctx->GetU64(ushort.CreateTruncating(0)))
                    {
                        // Only a half of 251 or more stores 8 at offset 160 of the first object.
                        ctx->SetS32(ushort.CreateTruncating(2), 8);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(16)) + 160u, ctx->GetU32(ushort.CreateTruncating(2)));
                    }
                }
            }
            // Runs on every path: register 4 becomes 132 past the word at offset 80 of the first
            // object, with register 5 = 1.
            ctx->SetS32(ushort.CreateTruncating(4), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(16)) + 80u));
            ctx->SetS32(ushort.CreateTruncating(5), 1);
            ctx->SetU64(ushort.CreateTruncating(31), 0x001CC300);
            ctx->SetS32(ushort.CreateTruncating(4), 132 + ctx->GetS32(ushort.CreateTruncating(4)));
            sub_00215868(ctx, ram);
            uint b2_9_1 = ((ctx->GetU64(ushort.CreateTruncating(17)) == ctx->GetU64(ushort.CreateTruncating(0))) ? 1u : 0u) ;
            // The signed halfword at the address returned by sub_00215868 is kept in register 18
            // for sub_00215D90.
            ctx->SetS32(ushort.CreateTruncating(18), (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(2))));
            if (b2_9_1 == 0)
            {
                // Copies the halfword at offset 156 of the first object to offset 1418 of the
                // second before sub_001CDBE0 runs. The write of zero afterwards means the copy is
                // there only during that call.
                ctx->SetS32(ushort.CreateTruncating(2), (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(16)) + 156u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(17)) + 1418u, (ushort)(ctx->GetU32(ushort.CreateTruncating(2))));
            }
            ctx->SetU64(ushort.CreateTruncating(31), 0x001CC318);
            ctx->SetU64(ushort.CreateTruncating(4), ctx->GetU64(ushort.CreateTruncating(16)) + ctx->GetU64(ushort.CreateTruncating(0)));
            sub_001CDBE0(ctx, ram);
            if (ctx->GetU64(ushort.CreateTruncating(17)) != ctx->GetU64(ushort.CreateTruncating(0)))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(ushort.CreateTruncating(17)) + 1418u, (ushort)(ctx->GetU32(ushort.CreateTruncating(0))));
            }
            ctx->SetS32(ushort.CreateTruncating(4), (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(ushort.CreateTruncating(16)) + 80u));
            // sub_00215D90 gets the same address and 1 as the sub_00215868 call, plus that
            // halfword in register 6.
            ctx->SetU64(ushort.CreateTruncating(6), ctx->GetU64(ushort.CreateTruncating(18)) + ctx->GetU64(ushort.CreateTruncating(0)));
            ctx->SetS32(ushort.CreateTruncating(5), 1);
            ctx->SetU64(ushort.CreateTruncating(31), 0x001CC334);
            ctx->SetS32(ushort.CreateTruncating(4), 132 + ctx->GetS32(ushort.CreateTruncating(4)));
            sub_00215D90(ctx, ram);
            // Restores registers 16–18 and the return address, then releases the frame so register
            // 29 matches its value on entry.
            ctx->SetVec(ushort.CreateTruncating(16), Ps2Memory.Read128(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 96u));
            ctx->SetVec(ushort.CreateTruncating(17), Ps2Memory.Read128(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 80u));
            ctx->SetVec(ushort.CreateTruncating(18), Ps2Memory.Read128(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 64u));
            ctx->SetU64(ushort.CreateTruncating(31), Ps2Memory.Read64(ctx, ram, ctx->GetU32(ushort.CreateTruncating(29)) + 48u));
            ctx->SetS32(ushort.CreateTruncating(29), 112 + ctx->GetS32(ushort.CreateTruncating(29)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ushort.CreateTruncating(31)));
        }
    }
}
