/*
 * Both methods work on an emulated MIPS register file and emulated RAM, passing arguments in
 * registers 4–6 and results in register 2, with register 29 as stack pointer and register 31 as
 * return address. Each takes an index below 7 to read a code address from a RAM table and maps it
 * to one of seven data offsets. It then looks up a value through sub_0034A810 and passes that,
 * with a saved caller argument, to sub_003DFCA0; an index of 7 or more passes a fixed address
 * instead. sub_00292188 first probes its object to choose between two tables.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002920A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the dispatcher has already taken this entry, so the body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x002920A0u, ctx, ram)) return;
        // Reserves 32 bytes of emulated stack; register 16 is saved at offset 16 and the return
        // address at offset 0 because the calls below overwrite both.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Unsigned compare, so a negative index read as a large value also fails; e.g. index 6
        // gives 1, index 7 gives 0 and takes the else branch.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 7 ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is kept in register 16 because the argument registers are reused before the
        // final call needs it.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!outOfRange)
        {
            ctx->SetS32(2, 0x4C0000);
            // The table entry sits at 0x4C7AD0 plus index times 4; e.g. index 3 reads the word at
            // 0x4C7ADC.
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 0x7AD0);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            int offset;
            // Each of the seven known addresses selects a data offset; any other word goes to
            // JumpIndirect, which then owns control, so this method returns without restoring its
            // registers.
            switch (target)
            {
                case 0x002920D4u: offset = 0x7A20; break;
                case 0x002920E4u: offset = 0x7A38; break;
                case 0x002920F4u: offset = 0x7A50; break;
                case 0x00292104u: offset = 0x7A68; break;
                case 0x00292114u: offset = 0x7A80; break;
                case 0x00292124u: offset = 0x7A98; break;
                case 0x00292134u: offset = 0x7AB0; break;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
            ctx->SetS32(4, 0x510000);
            ctx->SetS32(5, 0x4C0000);
            ctx->SetS32(5, ctx->GetS32(5) + offset);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            // Register 31 is set before each call so the callee returns to the expected address;
            // registers 4–6 carry 0x514D30, 0x4C0000 plus the chosen offset, and zero.
            ctx->SetU64(31, 0x0029214Cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            // A zero result leaves register 5 at zero; otherwise register 5 receives the word at
            // the returned address.
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notFound)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x00292160ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
        }
        else
        {
            // Out-of-range indexes pass the fixed address 0x4C5978 in place of a looked-up value.
            ctx->SetS32(5, 0x4C0000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00292178ul);
            ctx->SetS32(5, ctx->GetS32(5) + 0x5978);
            sub_003DFCA0(ctx, ram);
        }
        // Restores from the same offsets the prologue used, so the frame layout must stay in step
        // with it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00292188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292188u, ctx, ram)) return;
        // The 48-byte frame holds registers 16 and 17 and the return address, since the index and
        // register 6 must survive up to three calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Reads the word at offset 136 of the structure in register 4; zero skips both calls and
        // forces a zero result.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
        bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!noObject)
        {
            ctx->SetU64(31, 0x002921B0ul);
            sub_00142EE8(ctx, ram);
            // The result of sub_00142EE8 plus 0x88 becomes the first argument to sub_001249A0,
            // with zero as the second.
            ctx->SetS32(4, ctx->GetS32(2) + 0x88);
            ctx->SetU64(31, 0x002921BCul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Captured before register 2 is reused for the range check; it decides the table base, the
        // recognised targets and the out-of-range return address.
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 7 ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x4C0000);
        if (!outOfRange)
        {
            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
            // A nonzero result reads the table at 0x4C7C30, a zero result the one at 0x4C7C50;
            // e.g. index 2 with a zero result reads the word at 0x4C7C58.
            ctx->SetS32(2, ctx->GetS32(2) + (noResult ? 0x7C50 : 0x7C30));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            int offset;
            // Each table has its own seven target addresses; a word outside the set for the chosen
            // table goes to JumpIndirect and this method returns at once.
            if (!noResult)
            {
                switch (target)
                {
                    case 0x002921F0u: offset = 0x7AF0; break;
                    case 0x00292200u: offset = 0x7B08; break;
                    case 0x00292210u: offset = 0x7B20; break;
                    case 0x00292220u: offset = 0x7B38; break;
                    case 0x00292230u: offset = 0x7B50; break;
                    case 0x00292240u: offset = 0x7B60; break;
                    case 0x00292250u: offset = 0x7B78; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            else
            {
                switch (target)
                {
                    case 0x00292298u: offset = 0x7B90; break;
                    case 0x002922A8u: offset = 0x7BA8; break;
                    case 0x002922B8u: offset = 0x7BC0; break;
                    case 0x002922C8u: offset = 0x7BD8; break;
                    case 0x002922D8u: offset = 0x7BF0; break;
                    case 0x002922E8u: offset = 0x7C00; break;
                    case 0x002922F8u: offset = 0x7C18; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            ctx->SetS32(4, 0x510000);
            ctx->SetS32(5, 0x4C0000);
            ctx->SetS32(5, ctx->GetS32(5) + offset);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            ctx->SetU64(31, 0x00292310ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notFound)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x00292324ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, 0x4C0000);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Only the return address depends on the result here; the arguments are the same
            // either way.
            ctx->SetU64(31, noResult ? 0x0029233Cul : 0x00292270ul);
            ctx->SetS32(5, ctx->GetS32(5) + 0x5978);
            sub_003DFCA0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
