/*
 * Runs one guest routine on the shared CPU context and RAM. After the dispatcher entry check, it
 * builds an 80-byte stack frame that saves s0 to s3 and ra. It then makes sure a global word is
 * filled in, and makes a fixed series of calls on the address passed in a0 and on the address 136
 * bytes past it. The second argument is stored at offset 192 of the a0 address, and later reads of
 * that value pick some call arguments. Calls take their inputs in a0 to a3, and the s registers
 * carry values across them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// Each function is a direct translation of the corresponding
/// MIPS function, using cpu context and memory helpers.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_002D33A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so no frame is built and
        // nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x002D33A8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + (int)-80);
        // The saved registers are stored as full 128-bit vectors at fixed frame offsets. They are
        // reloaded from the same offsets before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(16, (int)4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // s1 keeps the incoming a0 and s2 keeps the incoming a1, so both survive all the calls
        // below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Reads the word at 4784128 + 10540; a zero value sends control into the block below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b)
        {
            // Before each call, ra is set to the guest address that follows the call, as a MIPS
            // jal would leave it.
            ctx->SetU64(31, (ulong)((uint)(2962396)));
            // sub_003C03B0 is called with 140, and its v0 is passed to sub_00273678. That call's
            // v0 is written into the slot, so later runs that find it nonzero skip this block.
            ctx->SetS32(4, (int)140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(2962404)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetS32(5, (int)6553600);
        // The two steps build one 32-bit constant, 6553600 | 44053 = 6597653, used as the second
        // argument to sub_002737C8.
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)((int)44053));
        ctx->SetU64(31, (ulong)((uint)(2962428)));
        // s0 becomes s1 + 136 before the call. s3 is copied from it afterward, so both hold the
        // same address.
        ctx->SetS32(16, ctx->GetS32(17) + (int)136);
        sub_002737C8(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(18));
        ctx->SetU64(31, (ulong)((uint)(2962444)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D850(ctx, ram);
        ctx->SetS32(5, (int)5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)((uint)(2962460)));
        ctx->SetS32(5, ctx->GetS32(5) + (int)6752);
        sub_0027DA00(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)((uint)(2962476)));
        // a1 becomes 1 when the stored value is zero and 0 otherwise: a stored 0 gives 1, and a
        // stored 2 gives 0.
        ctx->SetU64(5, (ulong)((ctx->GetU64(5) < (ulong)((int)1))? 1 : 0));
        sub_00276758(ctx, ram);
        ctx->SetS32(5, (int)5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)((uint)(2962492)));
        ctx->SetS32(5, ctx->GetS32(5) + (int)6776);
        sub_0027DA00(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetS32(2, (int)1);
        // A stored value of 1 makes a1 equal 5046272 + 6040; any other value gives 5046272 + 6048.
        // The next block repeats this test against 2.
        bool c = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, (int)5046272);
        if (!c)
        {
            ctx->SetS32(2, (int)5046272);
            ctx->SetS32(5, ctx->GetS32(2) + (int)6040);
        }
        else
        {
            ctx->SetS32(5, ctx->GetS32(2) + (int)6048);
        }
        ctx->SetU64(31, (ulong)((uint)(2962532)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027E2C0(ctx, ram);
        ctx->SetS32(5, (int)5046272);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)((uint)(2962548)));
        ctx->SetS32(5, ctx->GetS32(5) + (int)6792);
        sub_0027DA00(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetS32(2, (int)2);
        bool e = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, (int)5046272);
        if (!e)
        {
            ctx->SetS32(2, (int)5046272);
            ctx->SetS32(5, ctx->GetS32(2) + (int)6040);
        }
        else
        {
            ctx->SetS32(5, ctx->GetS32(2) + (int)6048);
        }
        ctx->SetU64(31, (ulong)((uint)(2962588)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0027E2C0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        // For a stored zero, sub_002E6888 gets s1 in a0 and 1, 1, 0 in a1 to a3. Any other value
        // gives 0, 0, 0.
        bool g = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!g)
        {
            ctx->SetS32(5, (int)1);
            ctx->SetS32(6, (int)1);
            ctx->SetU64(31, (ulong)((uint)(2962616)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002E6888(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(2962640)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002E6888(ctx, ram);
        }
        ctx->SetU64(31, (ulong)((uint)(2962648)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0027D910(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // The stack pointer is moved back by 80 only after every saved value has been read from
        // the frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
