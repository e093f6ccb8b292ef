/*
 * Runs one step of a state machine held at offset 1844 of a structure reached through the second
 * argument. A state below 9 picks a code address from a nine-entry table, and the chosen branch
 * calls helpers and may change the state by comparing a float at offset 1852 with built-in
 * constants. Registers 16 to 18 and the return address are saved in a 96-byte stack frame. Every
 * path that does not leave through JumpIndirect restores them, zeroes one global word and five
 * words of the first-argument object, and returns through OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_003211F8(Castaway.Core.CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the function returns at once and touches neither stack nor
        // memory.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3281400, ctx, ram)) return;
        // Offsets 32 to 95 of the new frame hold saved registers, and bytes 0 to 31 serve as
        // output buffers in the 3281656 branch.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // Register 16 keeps the structure pointer across the helper calls, which is why its old
        // value is saved first.
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844));
        // The compare is unsigned, so a negative state reads as a huge value and skips the table.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9UL ? 1 : 0));
        bool inTable = ctx->GetU64(2) != ctx->GetU64(0);
        // Adding register 0 copies the first argument into register 17, which the cleanup writes
        // through.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (inTable)
        {
            ctx->SetS32(2, 5111808);
            // The state is scaled to a word offset, so state 2 reads the entry at table base plus
            // 8.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -27248);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            // Table entries matching a branch address here run that branch, while any other entry
            // leaves through JumpIndirect without the cleanup below.
            switch (target)
            {
                case 3281468:
                {
                    ctx->SetU64(31, 3281476UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00348D30(ctx, ram);
                    // A nonzero result from sub_00348D30 skips the rest and goes to cleanup.
                    bool failed = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (failed) break;
                    ctx->SetU64(31, 3281492UL);
                    ctx->SetS32(4, ctx->GetS32(16) + 1264);
                    sub_0034EAB0(ctx, ram);
                    bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (isZero) break;
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844));
                    // The state is read again after the helper calls instead of reusing the
                    // earlier copy.
                    bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 7);
                    if (isThree)
                    {
                        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1852));
                        // A float constant is built from an upper half plus low 16 bits and moved
                        // bit-for-bit into F0.
                        ctx->SetS32(1, 1050214400);
                        ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        ctx->SetS32(2, 5308416);
                        // If the stored float is below the constant, state 3 stays. Otherwise the
                        // float is cleared and the state becomes 8.
                        if (ctx->Cop1Condition) break;
                        ctx->SetS32(2, 8);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1852, ctx->GetU32(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844, ctx->GetU32(2));
                        break;
                    }
                    bool isSeven = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (!isSeven) break;
                    ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1852));
                    // In state 7, a float below this smaller constant keeps the state. A float not
                    // below the larger constant resets it to 0, and one in between also keeps it.
                    ctx->SetS32(1, 1045889024);
                    ctx->SetU64(1, ctx->GetU64(1) | 2622UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition) break;
                    ctx->SetS32(1, 1050214400);
                    ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844, ctx->GetU32(0));
                        break;
                    }
                    ctx->SetS32(2, 5308416);
                    break;
                }
                case 3281656:
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 18 is loaded before the first call so the second call can receive
                    // the word at offset 152.
                    ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3281676UL);
                    // sub_00320D10 gets the structure plus two stack buffers, at sp and sp+16.
                    ctx->SetS32(6, ctx->GetS32(29) + 16);
                    sub_00320D10(ctx, ram);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1880));
                    // The second helper runs only when the pointer at offset 1880 is nonzero,
                    // taking that pointer and the offset-152 word.
                    bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (isNull) break;
                    ctx->SetU64(31, 3281696UL);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003245E0(ctx, ram);
                    break;
                }
                case 3281696:
                    break;
                default:
                    Castaway.Core.RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }
        // Register 2 ends with this value on every path reaching here, replacing values set inside
        // the branches.
        ctx->SetS32(2, 5308416);
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // The large constant wraps under unsigned 32-bit addition and acts as a negative offset
        // from register 2.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944440, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(0));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // The frame is released only after all saved registers have been read back.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
