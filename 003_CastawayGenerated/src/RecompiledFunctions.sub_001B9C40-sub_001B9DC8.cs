/*
 * Two routines reset an object in emulated PS2 memory whose address arrives in register 4.
 * sub_001B9C40 saves registers 16 to 20 and 31 in a 96-byte stack frame. It calls sub_001B9DC8 to
 * set the word at +140 to 1, zero a set of fields and overwrite the end word at +32 with the start
 * word at +28. It then does the same for the start/end pair at +44/+48 and passes the start words
 * at +44, +28 and +12 to sub_003C0540 when they are nonzero, calling sub_00248BE0 across the +12
 * range first. When bit 0 of the incoming register 5 is set, it finally calls sub_003BD250 and
 * hands that result and the object address to sub_003BFF60.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001B9C40
    public static unsafe void sub_001B9C40(CpuContext* ctx, byte* ram)
    {
        // Prologue
        if (RuntimeDispatcher.CheckEntry(0x001B9C40, ctx, ram))
        {
            // When CheckEntry reports true the body is skipped, so no frame is pushed and no
            // register is saved.
            return;
        }

        // Reserves 96 bytes; the saves below fill offsets 0 to 95 and the epilogue pops the same
        // amount, so both constants must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // qword[sp + 48]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // qword[sp + 80]
        // Register 18 keeps the object address across the calls because sub_001B9DC8 overwrites
        // register 4; adding register 0, which reads zero, makes this a plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // qword[sp + 64]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // qword[sp + 32]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // qword[sp + 16]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // [sp]
        // Before each call, register 31 is loaded with the address after that call, and the callee
        // hands it to OnReturn.
        ctx->SetU64(31, 0x1B9C68);
        // The flag argument is kept in register 16 because the callee overwrites register 5; its
        // bit 0 is moved into register 20 after the call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_001B9DC8(ctx, ram);
        // Registers 6 and 4 point at the pair with the start word at +44 and the end word at +48.
        ctx->SetS32(6, ctx->GetS32(18) + 44);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)); // lw $3, 44($18)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw $5, 4($6)
        ctx->SetU64(20, ctx->GetU64(16) & 1);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(18) + 28);
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        // Register 8 holds end minus start, so the later subtraction from the end yields the start
        // value again.
        ctx->SetS32(8, ctx->GetS32(7) - ctx->GetS32(3));
        bool skipFirstScan = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, ctx->GetS32(18) + 12);
        if (!skipFirstScan)
        {
            // This scan only moves register 3 in 20-byte steps and touches no memory: with start
            // 0x1000 and end 0x1028, register 3 visits 0x1014 and 0x1028 and stops at 0x103C.
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            bool firstScanDone;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                firstScanDone = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            } while (!firstScanDone);
        }
        ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(8));
        // Writes the start into the end word at +48, which makes the range empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(2)); // sw $2, 4($6)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)); // lw $5, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)); // lw $3, 44($18)
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        // Because the end word was just set equal to the start, this comparison is normally false
        // and the short branch runs; the other branch repeats the 20-byte scan first.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $4, 0($4)
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            bool secondScanDone;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                secondScanDone = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            } while (!secondScanDone);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $4, 0($4)
        }
        // A zero start pointer skips the call; otherwise sub_003C0540 receives the start of the
        // +44 range in register 4.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)); // lw $3, 28($18)
        }
        else
        {
            ctx->SetU64(31, 0x1B9CFC);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)); // lw $3, 28($18)
        }
        // The pair at +28/+32 was already made empty by sub_001B9DC8, so this 12-byte scan
        // normally does not loop.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $4, 4($17)
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $4, 0($17)
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 12);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $4, 0($17)
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12)); // lw $16, 12($18)
        }
        else
        {
            ctx->SetU64(31, 0x1B9D44);
            sub_003C0540(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12)); // lw $16, 12($18)
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lw $17, 4($19)
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw $4, 0($19)
        }
        else
        {
            // For each position from the word at +12 while it stays below the word at +16,
            // sub_00248BE0 gets that position in register 4 and 2 in register 5; the step is 3, so
            // start 0x2000 and end 0x2006 give calls at 0x2000 and 0x2003.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool thirdScanDone;
            do
            {
                ctx->SetU64(31, 0x1B9D68);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 3);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                thirdScanDone = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (!thirdScanDone);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw $4, 0($19)
        }
        // The start of the +12 range goes to sub_003C0540 only when it is nonzero.
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x1B9D8C);
            sub_003C0540(ctx, ram);
        }
        // Bit 0 of the original register 5 decides whether sub_003BD250 and sub_003BFF60 are
        // called.
        bool skipNotify = ctx->GetU64(20) == ctx->GetU64(0);
        // Register 16 is restored before the branch because neither path needs its working value
        // after this point.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $16, 80($sp)
        if (!skipNotify)
        {
            ctx->SetU64(31, 0x1B9D9C);
            sub_003BD250(ctx, ram);
            // The value sub_003BD250 returns in register 2 becomes the first argument, and the
            // object address becomes the second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1B9DA8);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $16, 80($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $17, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $18, 48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $19, 32($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $20, 16($sp)
        // The saved return address is reloaded before the frame is popped, so OnReturn resumes the
        // caller of this routine.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001B9DC8
    public static unsafe void sub_001B9DC8(CpuContext* ctx, byte* ram)
    {
        // Prologue
        if (RuntimeDispatcher.CheckEntry(0x001B9DC8, ctx, ram))
        {
            return;
        }

        // The word at +140 becomes 1, and the stores below zero 21 scattered words from +60 to
        // +168; words such as +64 to +76, +152 and +160 are left as they are.
        ctx->SetS32(2, 1);
        // Register 7 must be taken from the object address before register 4 is overwritten by the
        // load of the end word.
        ctx->SetS32(7, ctx->GetS32(4) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140, ctx->GetU32(2)); // sw $2, 140($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetU32(0)); // sw $0, 60($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84, ctx->GetU32(0)); // sw $0, 84($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92, ctx->GetU32(0)); // sw $0, 92($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96, ctx->GetU32(0)); // sw $0, 96($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100, ctx->GetU32(0)); // sw $0, 100($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104, ctx->GetU32(0)); // sw $0, 104($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 108, ctx->GetU32(0)); // sw $0, 108($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 112, ctx->GetU32(0)); // sw $0, 112($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116, ctx->GetU32(0)); // sw $0, 116($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 120, ctx->GetU32(0)); // sw $0, 120($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88, ctx->GetU32(0)); // sw $0, 88($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124, ctx->GetU32(0)); // sw $0, 124($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128, ctx->GetU32(0)); // sw $0, 128($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(0)); // sw $0, 132($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136, ctx->GetU32(0)); // sw $0, 136($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144, ctx->GetU32(0)); // sw $0, 144($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 148, ctx->GetU32(0)); // sw $0, 148($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164, ctx->GetU32(0)); // sw $0, 164($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 168, ctx->GetU32(0)); // sw $0, 168($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 156, ctx->GetU32(0)); // sw $0, 156($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80, ctx->GetU32(0)); // sw $0, 80($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28)); // lw $3, 28($4)
        // Register 4 is reused for the end value here, so the caller cannot rely on it still
        // holding the object address.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4)); // lw $4, 4($7)
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        bool skipScan = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
        if (!skipScan)
        {
            // This is the same register-only scan as the caller's, in 12-byte steps, and only
            // register 3 changes.
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            bool scanDone;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                scanDone = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 12);
            } while (!scanDone);
        }
        // End minus (end minus start) gives the start, which is stored into the end word at +32 to
        // empty the range; register 2 is left holding that start.
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2)); // sw $2, 4($7)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
