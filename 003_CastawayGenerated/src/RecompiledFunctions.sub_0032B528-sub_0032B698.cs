/*
 * Two routines that work on CPU registers held in ctx and on memory in ram: each saves
 * callee-saved registers and the return address in a stack frame, works through direct calls and
 * table-driven indirect calls, then restores the frame and returns through
 * RuntimeDispatcher.OnReturn. Both read the pointer word at 5328176 + 376 (5308416 + 19760) and
 * skip most of their work when it is zero. sub_0032B528 gets a pointer from a chain of three calls
 * on its r5 argument and, when it is nonzero, stores addresses into it and into the argument.
 * sub_0032B698 calls handlers of objects found at fixed addresses and always ends by storing 1 at
 * 4791956.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x0032B528
    public static unsafe void sub_0032B528(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits at once, before the frame is allocated,
        // so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x0032B528u, ctx, ram)) return;

        // 0x0032B528: addiu $r29, $r29, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0x0032B52C: lui $r2, 0x50
        ctx->SetS32(2, 5308416);
        // 0x0032B534: sq $r19, 0x40($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // 0x0032B538: sq $r20, 0x30($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // 0x0032B540: sq $r16, 0x70($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // 0x0032B544: addiu $r20, $r2, 0x4d30
        ctx->SetS32(20, ctx->GetS32(2) + 19760);
        // 0x0032B548: sq $r17, 0x60($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // 0x0032B54C: sq $r18, 0x50($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // 0x0032B550: sq $r21, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        // 0x0032B554: sq $r22, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // 0x0032B558: sd $ra, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // 0x0032B55C: lw $r3, 0x178($r20)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 376));
        // The word at r20 + 376 is a pointer; zero skips the whole body, leaving only the register
        // restores.
        bool ownerIsZero = ctx->GetU64(3) == ctx->GetU64(0);
        // r19 keeps the incoming r5 for the whole routine; it is callee-saved (its old value sits
        // at frame offset 64), so it survives the calls below.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // These flags stop r16 and r17 from being reloaded a second time on paths that already
        // reloaded them from the frame inside the branch.
        bool skipR16Restore = false;
        bool skipR17Restore = false;
        if (!ownerIsZero)
        {
            // 0x0032B570: lw $r2, 0x4($r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            bool firstFieldIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0032B578: lq $r16, 0x70($r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            // A zero word at owner offset 4 ends the work here; r16 has already been restored just
            // above.
            if (firstFieldIsZero)
            {
                skipR16Restore = true;
            }
            else
            {
                // 0x0032B580: lw $r2, 0x1c($r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                bool secondFieldIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0032B588: lq $r17, 0x60($r29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                // A zero word at owner offset 28 ends the work; both r16 and r17 are restored by
                // now.
                if (secondFieldIsZero)
                {
                    skipR16Restore = true;
                    skipR17Restore = true;
                }
                else
                {
                    // Before each call r31 receives a return address, which the callee passes to
                    // RuntimeDispatcher.OnReturn as these routines do at their end.
                    ctx->SetU64(31, 0x0032B580UL);
                    sub_003BD250(ctx, ram);
                    // r7 and r8 are zeroed by adding r0 to itself, since r0 always reads zero;
                    // with r5 = 1968 and r6 = 16 they are the arguments to sub_003BFC60, and r4 is
                    // the r2 result of sub_003BD250.
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 1968);
                    ctx->SetU64(31, 0x0032B598UL);
                    ctx->SetS32(6, 16);
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0032B5A4UL);
                    // sub_0031FBA8 gets the previous call's r2 result in r4 and the saved argument
                    // in r5.
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0031FBA8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // A zero result from sub_0031FBA8 skips all the linking; r17 holds it so it
                    // outlives later calls.
                    bool createdIsZero = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!createdIsZero)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 376));
                        // r22 and r21 are callee-saved, so the base 3473408 set here is still
                        // valid after the calls below, where it yields 3458712 (minus 14696) and
                        // 3458840 (minus 14568).
                        ctx->SetS32(22, 3473408);
                        ctx->SetS32(21, 3473408);
                        ctx->SetU64(31, 0x0032B5C4UL);
                        // The owner pointer is re-read from r20 + 376 after each call instead of
                        // being kept in r2 or r3, because those registers are not preserved across
                        // calls.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        sub_0034D1F0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 376));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0032B5D8UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                        sub_001961F8(ctx, ram);
                        // Indirect call through the table whose address is the word at r19 + 80:
                        // the signed halfword at entry offset 32 is added to r19 to form r4, and
                        // the word at offset 36 is the target.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0032B5ECUL);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // r18 keeps the first indirect call's result; it is later stored at
                        // offsets 64 and 68 of both objects.
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        // Same pattern on the table reached through r17's first word, using
                        // offsets 408 and 412.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0032B604UL);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        bool resultIsZero = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(2, 262144);
                        // 262144 is bit 18; when the second indirect call returns a nonzero
                        // pointer, that bit is OR-ed into its word at offset 116 without touching
                        // other bits.
                        if (!resultIsZero)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116, ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 376));
                            ctx->SetU64(31, 0x0032B630UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                            sub_001961F8(ctx, ram);
                            // The same two addresses later written into r17 go to offsets 52 and
                            // 72 here, and r18 to 64 and 68.
                            ctx->SetS32(3, ctx->GetS32(22) + -14696);
                            ctx->SetS32(2, ctx->GetS32(21) + -14568);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(18));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(18));
                        }
                        // Runs whether or not r16 was nonzero: r17 receives 3458712 at offset 52,
                        // 3458840 at offset 72, and r18 at 64 and 68.
                        ctx->SetS32(2, ctx->GetS32(22) + -14696);
                        ctx->SetS32(3, ctx->GetS32(21) + -14568);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(17) + 896);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(18));
                        // The argument object gets r17 at offset 20 and r17 + 896 at offset 16;
                        // e.g. r17 = 0x100000 stores 0x100380.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(4));
                    }
                }
            }
        }
        // On the fall-through paths r16 and r17 are reloaded here; every sq at entry has a
        // matching lq at the same frame offset.
        if (!skipR16Restore)
        {
            // 0x0032B880: lq $r16, 0x70($r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        }
        if (!skipR17Restore)
        {
            // 0x0032B884: lq $r17, 0x60($r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        // 0x0032B888: lq $r18, 0x50($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 0x0032B88C: lq $r19, 0x40($r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 0x0032B894: lq $r20, 0x30($r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 0x0032B898: lq $r21, 0x20($r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 0x0032B8A8: lq $r22, 0x10($r29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 0x0032B8AC: ld $ra, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // 0x0032B8B0: addiu $r29, $r29, 0x80
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // 0x0032B8B4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x0032B698
    public static unsafe void sub_0032B698(CpuContext* ctx, byte* ram)
    {
        // Exits at once when CheckEntry returns true, before any frame is allocated.
        if (RuntimeDispatcher.CheckEntry(0x0032B698u, ctx, ram)) return;

        // 0x0032B698: addiu $r29, $r29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0032B69C: lui $r4, 0x50
        ctx->SetS32(4, 5308416);
        // 0x0032B6A0: sq $r16, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // r4 = 5308416 + 6360 = 5314776 is the argument to sub_003E24E0.
        ctx->SetS32(4, ctx->GetS32(4) + 6360);
        // 0x0032B6A8: sd $ra, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x0032B6B4UL);
        // 0x0032B6B4: lui $r16, 0x4a
        ctx->SetS32(16, 4849664);
        // r16 = 4849664 is callee-saved, so r16 + 1832 (4851496) still addresses the same word
        // after this call.
        sub_003E24E0(ctx, ram);
        bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // The object pointer is loaded here but reloaded after the branch, because the calls
        // inside may change r5.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
        if (!resultIsZero)
        {
            // Indirect call on that object: its first word gives a table whose signed halfword at
            // 64 is added to the object address to form r4 and whose word at 68 is the target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0032B6D0UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, 5963776);
            // Adding 4294936180 wraps around in 32-bit arithmetic, so the address read is 5963776
            // - 31116 = 5932660; the object stored there has its table entry at 56/60 called.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0032B6ECUL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Runs in both cases, so the 64/68 entry of the first object is called once when
        // sub_003E24E0 returns zero and twice otherwise.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68));
        uint handler = ctx->GetU32(3);
        ctx->SetU64(31, 0x0032B704UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        ctx->SetS32(2, 5308416);
        // Same owner slot that sub_0032B528 reads: 5308416 + 19760 + 376.
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376));
        bool ownerIsZero = ctx->GetU64(16) == ctx->GetU64(0);
        // r3 is set to 4784128 on every path, including after the calls, because the final store
        // at 4784128 + 7828 needs it and calls may change r3.
        ctx->SetS32(3, 4784128);
        if (!ownerIsZero)
        {
            // r2 still holds 5328176 here, so this reads the word at 5328176 + 344; only the value
            // 1 lets the cleanup run.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 344));
            ctx->SetS32(2, 1);
            bool stateDiffers = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, 4784128);
            if (!stateDiffers)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                // A nonzero word at owner offset 8 is passed with r5 = 3 to sub_0031D178 and then
                // cleared, so a later run skips that call unless the field is set again.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x0032B73CUL);
                    ctx->SetS32(5, 3);
                    sub_0031D178(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                }
                ctx->SetU64(31, 0x0032B748UL);
                // Owner offset 28 is passed to sub_00196F58; sub_0032E858 follows with no new
                // arguments set here.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                sub_00196F58(ctx, ram);
                ctx->SetU64(31, 0x0032B750UL);
                sub_0032E858(ctx, ram);
                ctx->SetS32(3, 4784128);
            }
        }
        // Every path ends by storing 1 at 4784128 + 7828 = 4791956; r16 and r31 are restored
        // first, which is harmless because the store uses only r2 and r3.
        ctx->SetS32(2, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7828, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
