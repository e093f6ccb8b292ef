/*
 * Runs a translated routine over CPU registers and emulated RAM. It saves registers in a 528-byte
 * stack frame, then builds a buffer at the stack pointer from two sources: the record that
 * register 5 points to, and register 4 plus 8. When the record's first word is 2, it works through
 * sub_003DA158, sub_003DA180 and a chain of helpers and returns 1 or 0 in register 2. Otherwise it
 * passes the buffer and an aligned scratch area to sub_00477040 and sub_00476DA0, and returns
 * whether the word they leave is positive. Every exit restores the saved registers at label_L1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00425170(CpuContext* ctx, byte* ram)
    {
        // The body is skipped when CheckEntry returns true; no frame has been built yet, so
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00425170, ctx, ram)) return;
        // Offsets 480, 496 and 512 of this 528-byte frame hold the saved registers and must match
        // the reads after label_L1.
        ctx->SetS32(29, ctx->GetS32(29) + -528);
        Ps2Memory.Write128(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 512), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 496), ctx->GetVec(17));
        // Adding register 0, the MIPS zero register, is a plain copy, so register 16 keeps the
        // second argument and register 17 keeps the first across the calls.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 480), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The XOR gives zero only when the word is exactly 2, so the block below runs only for
        // that value.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 2L));
        bool bc_15 = !(ctx->GetU64(2) == (ulong)((long)0));
        // The buffer's first byte is cleared on both paths, before the branch.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
        if (!bc_15)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((int)(uint)ctx->GetU32(16) + 4)));
            ctx->SetS32(3, 5242880);
            ctx->SetS32(8, ctx->GetS32(3) + 11096);
            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)((int)(uint)ctx->GetU32(8) + 1)));
            ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)((int)(uint)ctx->GetU32(8) + 2)));
            Ps2Memory.Write8(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 128), (byte)ctx->GetU32(4));
            Ps2Memory.Write8(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 129), (byte)ctx->GetU32(6));
            Ps2Memory.Write8(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 130), (byte)ctx->GetU32(7));
            ctx->SetS32(5, 5242880);
            // Adding 48 to the byte from record offset 4 gives the value stored at sp+129 over the
            // copied middle byte; a byte of 3 becomes 51.
            ctx->SetS32(2, ctx->GetS32(2) + 48);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            ctx->SetS32(5, ctx->GetS32(5) + 11104);
            // Each value put in register 31 before a call is the return address that callee sees.
            ctx->SetU64(31, 4346324L);
            Ps2Memory.Write8(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 129), (byte)ctx->GetU32(2));
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(17) + 8);
            ctx->SetU64(31, 4346336L);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 4346348L);
            ctx->SetS32(5, ctx->GetS32(29) + 128);
            sub_0047C538(ctx, ram);
            const bool bc_16 = true;
            // The record's first word is reloaded on both paths because label_L0 tests it again.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (bc_16) goto label_L0;
        }
        ctx->SetS32(5, ctx->GetS32(17) + 8);
        ctx->SetU64(31, 4346368L);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        sub_0047C954(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        label_L0:
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) ^ 2L));
        bool bc_45 = !(ctx->GetU64(2) == (ulong)((long)0));
        // This value is overwritten when the word is 2 and feeds only the alignment on the other
        // path.
        ctx->SetS32(2, ctx->GetS32(29) + 335);
        if (!bc_45)
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(16, ctx->GetS32(2) + 4528);
            ctx->SetU64(31, 4346400L);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
            sub_003DA158(ctx, ram);
            {
                bool bc_6 = ctx->GetU64(2) == (ulong)((long)0);
                // Register 2 is set to 1 before the jump, so a zero result from sub_003DA158
                // returns 1.
                ctx->SetS32(2, 1);
                if (bc_6) goto label_L1;
            }
            ctx->SetU64(31, 4346416L);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
            sub_003DA180(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 144);
            {
                bool bc_56 = !(ctx->GetU64(2) == (ulong)((long)0));
                if (bc_56)
                {
                    ctx->SetS32(5, 5242880);
                    ctx->SetS32(5, ctx->GetS32(5) + 11144);
                    ctx->SetU64(31, 4346440L);
                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                    ctx->SetU64(31, 4346452L);
                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
                    sub_0047C538(ctx, ram);
                    ctx->SetU64(31, 4346460L);
                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                    sub_00487D80(ctx, ram);
                    {
                        // A negative result from sub_00487D80 returns 0 and skips sub_00487E48,
                        // which otherwise receives that result.
                        bool bc_37 = ctx->GetS64(2) < (long)0;
                        if (bc_37)
                        {
                            const bool bc_34 = true;
                            ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            if (bc_34) goto label_L1;
                        }
                    }
                    ctx->SetU64(31, 4346484L);
                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                    sub_00487E48(ctx, ram);
                }
                const bool bc_49 = true;
                // Whatever sub_003DA180 returned, this path ends with 1.
                ctx->SetS32(2, 1);
                if (bc_49) goto label_L1;
            }
        }
        ctx->SetS32(9, -65536);
        // Register 9 becomes -64, so the AND rounds sp+335 down to a multiple of 64, landing
        // between sp+272 and sp+335; with sp at 1000, 1335 becomes 1280.
        ctx->SetU64(9, (ulong)(ctx->GetU64(9) | 65472L));
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        ctx->SetU64(9, (ulong)(ctx->GetU64(2) & ctx->GetU64(9)));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 4346524L);
        ctx->SetS32(8, 2);
        sub_00477040(ctx, ram);
        // The word from sub_00477040 is kept at sp+464; its address goes to sub_00476DA0 in
        // register 6 and the word is read back afterwards.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 464), ctx->GetU32(2));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 4346544L);
        ctx->SetS32(6, ctx->GetS32(29) + 464);
        sub_00476DA0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 464)));
        // The comparison is signed: the result is 1 only when the word is above zero.
        ctx->SetU64(2, (ulong)((long)0 < ctx->GetS64(2) ? 1 : 0));
        label_L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 512)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 496)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(uint)ctx->GetU32(29) + 480)));
        ctx->SetS32(29, ctx->GetS32(29) + 528);
        // The result goes back through the dispatcher with the restored register 31 rather than as
        // a C# return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
