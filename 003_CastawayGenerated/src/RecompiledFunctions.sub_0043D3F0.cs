/*
 * Runs one guest routine on the register file in ctx and guest memory in ram, using MIPS
 * conventions: register 29 is the stack pointer, 31 the return address, and 4 to 8 carry
 * arguments. It builds a local object in its frame and hands it, with the second argument, to
 * sub_003C5DA8. A zero result leads to an indirect call; any other result merges a field into the
 * first argument and calls sub_0043CFC8. Both paths then search a four-word table for a key and,
 * on a match, process the first argument's records whose type word is 5.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0043D3F0 @ 0x0043D3F0
    /// </summary>
    public static void sub_0043D3F0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this address, the routine returns before touching
        // the frame.
        if (RuntimeDispatcher.CheckEntry(0x0043D3F0u, ctx, ram)) return;
        // Reserves a 160-byte frame: registers 16 to 22 are saved at offsets 48 to 144, the return
        // address at 32, and offsets 0 to 31 hold the local object.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // Registers 19 and 16 keep the first and second arguments, because each call overwrites
        // the argument registers.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Before each call, register 31 gets the address after the call site, so the callee's
        // return resumes here.
        ctx->SetU64(31, 0x0043D424);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9A80(ctx, ram);
        ctx->SetS32(6, 1095630848);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 18765);
        ctx->SetS32(7, 18);
        ctx->SetU64(31, 0x0043D440);
        ctx->SetS32(8, 22);
        sub_003C5DA8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)));
            goto L_0043D4CC;
        }
        ctx->SetU64(31, 0x0043D450);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9B48(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16)));
        ctx->SetS32(2, 16711680);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)));
        // The word at first-argument offset 16 keeps its top byte (mask 0xFF000000), and the local
        // word at offset 16 supplies its low 24 bits (0x00FF0000 OR 0xFFFF = 0x00FFFFFF). For
        // example, 0x12AAAAAA and 0x34BBBBBB give 0x12BBBBBB.
        ctx->SetS32(5, -16777216);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // This is loaded before the call so that the local word at offset 4 reaches sub_0043CFC8
        // as its third argument.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, (uint)(ctx->GetU64(4)));
        ctx->SetU64(31, 0x0043D484);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0043CFC8(ctx, ram);
        ctx->SetS32(2, 5242880);
        goto L_0043D4E0;
// Reached only on a table match; setting register 2 to 1 enables the record walk.
L_0043D4B4:
        ctx->SetS32(2, 1);
        goto L_0043D844;
// A table address is read from offset 40 of the second argument. The table's signed halfword at
// 40, added to the second argument, becomes the callee's first argument, and its word at 44 is the
// target.
L_0043D4CC:
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44)));
        uint callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043D4AC);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0043D4B8);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0043D988(ctx, ram);
        ctx->SetS32(2, 5242880);
L_0043D4E0:
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
        ctx->SetS32(4, ctx->GetS32(2) + 23792);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
// Compares the key from first-argument offset 8 with up to four words starting at base + 23792.
// After the fourth miss, register 2 is cleared to 0.
L_0043D4F8:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        if (ctx->GetU64(5) == ctx->GetU64(2)) goto L_0043D4B4;
        ctx->SetU64(2, ctx->GetU64(3) < 4 ? 1u : 0u);
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L_0043D4F8;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
// Whether or not the key matched, register 4 is set to the local object for the final cleanup
// call.
L_0043D844:
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_0043D85C;
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        goto L_0043D92C;
L_0043D85C:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 156)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The count from offset 156 is tested as signed, so a zero or negative count skips the
        // walk.
        if (!(ctx->GetS64(2) > 0)) goto L_0043D8CC;
        ctx->SetS32(22, 5);
        ctx->SetS32(21, 5832704);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
// Records are 12 bytes apart from the base at offset 152, so the third one is at base + 24.
// Register 17 drops once per record on every path, and the loop ends at zero.
L_0043D890:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
        // Records whose type word at offset 4 is not 5 are skipped.
        if (ctx->GetU64(3) != ctx->GetU64(22))
        {
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            goto L_0043D8FC;
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x0043D52C);
        ctx->SetS32(18, ctx->GetS32(21) + 384);
        sub_00412B08(ctx, ram);
        // The result replaces the saved second argument, which is not used again.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0043D544);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero result skips the calls to sub_00455D50 and sub_0040DD78 for this record.
        sub_004127D8(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_0043D8E4;
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        goto L_0043D8FC;
L_0043D8E4:
        ctx->SetU64(31, 0x0043D554);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00455D50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0043D564);
        ctx->SetS32(6, 1);
        sub_0040DD78(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(17) + -1);
L_0043D8FC:
        ctx->SetS32(20, ctx->GetS32(20) + 12);
        if (ctx->GetU64(17) != ctx->GetU64(0)) goto L_0043D890;
L_0043D8CC:
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
L_0043D92C:
        ctx->SetU64(31, 0x0043D57C);
        ctx->SetS32(5, 2);
        // Every path calls this with the local object and 2 before the saved registers are
        // reloaded.
        sub_003D9AB0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // The frame is released only after the reloads, because they read from it.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
