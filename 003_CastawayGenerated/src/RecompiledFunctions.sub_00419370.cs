/*
 * Tries up to three candidates in turn and, for the first that yields a non-negative result from
 * sub_00486C80, reads its data into a newly obtained buffer whose address and size go back through
 * the caller's third and fourth arguments. sub_00419370 assembles each candidate in 16-byte stack
 * slots from the word at offset 56 of its first argument, its second argument and fixed addresses.
 * It then calls TryOpenPathCandidate to settle the value in register 4 and LoadPathCandidate to
 * use it. A zero left in register 2 after loading moves on to the next candidate. All data passes
 * through CpuContext registers and the stack frame in ram, so each argument register must be set
 * before its call in the order shown.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00419370(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the function returns before
        // touching the stack, so no frame exists to unwind.
        if (RuntimeDispatcher.CheckEntry(0x419370u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: a 352-byte frame holds locals in slots at
        // offsets 0, 16, 32, 48 and 64, with saved registers from 192 to 351, and every one of
        // these saves is undone at the end.
        ctx->SetS32(29, ctx->GetS32(29) + (-352));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
        ctx->SetS32(16, 0x500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(22));
        // Adding register 0, which always reads as zero, copies a value; the four incoming
        // arguments are kept in registers 21, 22, 30 and 23 so that they survive the calls below.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(30));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
        ctx->SetS32(6, 0x500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(20));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(6) + 8848);
        // Register 31 is set before each call to the address the callee's own return reports to
        // the dispatcher, so every call gets its own value.
        ctx->SetU64(31, 4297668UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 56u));
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 4297680UL);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DE540(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 4297692UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DE6C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 4297708UL);
        // Register 2 holds sub_003DE6C8's result here, and the word it points to becomes the third
        // argument.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4297724UL);
        ctx->SetS32(6, ctx->GetS32(16) + 9936);
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, 4297736UL);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // Each slot that is no longer needed goes to sub_003DE4A8 along with its first word; only
        // slot 0 is kept, because TryOpenPathCandidate reads that word.
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, 4297748UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, 4297760UL);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        sub_003DE4A8(ctx, ram);
        TryOpenPathCandidate(ctx, ram, 4297788UL, 64);
        LoadPathCandidate(ctx, ram, 4297832UL);

        // Set only when all three attempts fail; the first two failures simply fall into the next
        // nested attempt.
        bool lastAttemptFailed = false;
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Loads the word at slot 0 into register 5 for the final sub_003DE4A8 call on that
            // slot.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 56u));
            ctx->SetS32(6, 0x500000);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 4298080UL);
            ctx->SetS32(6, ctx->GetS32(6) + 8864);
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 4298092UL);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 4298104UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE6C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 4298120UL);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, 0x500000);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 4298140UL);
            ctx->SetS32(6, ctx->GetS32(2) + 9936);
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, 4298152UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Unlike the first attempt, the second and third also pass slot 0 and slot 16's word
            // to sub_003DE5E0 before the temporary slots are handed to sub_003DE4A8.
            sub_003DE5E0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, 4298164UL);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, 4298176UL);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, 4298188UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, 4298200UL);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            sub_003DE4A8(ctx, ram);
            // The later attempts build the fallback value at stack offset 16 instead of 64,
            // because slot 64 holds data built during these attempts.
            TryOpenPathCandidate(ctx, ram, 4298228UL, 16);
            LoadPathCandidate(ctx, ram, 4298272UL);

            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 56u));
                ctx->SetS32(6, 0x500000);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 4298520UL);
                ctx->SetS32(6, ctx->GetS32(6) + 8856);
                sub_003DE3C8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetU64(31, 4298532UL);
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                sub_003DE540(ctx, ram);
                ctx->SetU64(31, 4298540UL);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                sub_003DE6C8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 4298556UL);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_003DE3C8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, 0x500000);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 4298576UL);
                ctx->SetS32(6, ctx->GetS32(2) + 9936);
                sub_003DE3C8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(31, 4298588UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DE5E0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(31, 4298600UL);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetU64(31, 4298612UL);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetU64(31, 4298624UL);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(31, 4298636UL);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                sub_003DE4A8(ctx, ram);
                TryOpenPathCandidate(ctx, ram, 4298664UL, 16);
                LoadPathCandidate(ctx, ram, 4298708UL);

                // A zero in register 2 means even the third candidate failed, and that choice of
                // return address is kept for the final call below.
                lastAttemptFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        }

        // The two return addresses are 16 apart, so the dispatcher sees whether every attempt
        // failed or one succeeded.
        ctx->SetU64(31, lastAttemptFailed ? 4298960UL : 4298944UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        // Restores every register saved on entry before the frame is released, so the caller's
        // values in registers 16 to 23, 30 and 31 are left as they were.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 104 of the first argument. If it is nonzero, the word at slot 0
    /// goes to register 4 unchanged. Otherwise it calls sub_003DE970 on slot 0 and checks the word
    /// again; if that word is still zero, the value in register 4 is rebuilt at stack offset
    /// bufferOffset.
    /// </summary>
    private static unsafe void TryOpenPathCandidate(CpuContext* ctx, byte* ram, ulong returnAddress, int bufferOffset)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 104u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            return;
        }
        ctx->SetS32(5, 0x500000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(5, ctx->GetS32(5) + 9600);
        // sub_003DE970 may change the word at offset 104, so it is read again afterwards instead
        // of reusing the first read.
        sub_003DE970(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 104u));
        bool alreadyOpen = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!alreadyOpen)
        {
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, returnAddress + 24UL);
            ctx->SetS32(4, ctx->GetS32(29) + bufferOffset);
            // Builds the replacement at stack offset bufferOffset from slot 0's word and passes it
            // to sub_003DEE00; that address becomes register 4 for LoadPathCandidate.
            sub_0047C954(ctx, ram);
            ctx->SetU64(31, returnAddress + 32UL);
            ctx->SetS32(4, ctx->GetS32(29) + bufferOffset);
            sub_003DEE00(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + bufferOffset);
        }
    }

    /// <summary>
    /// Expects register 4 from TryOpenPathCandidate. It leaves 1 in register 2 on success and 0 on
    /// any failure, and on success stores the buffer address through register 30 and the rounded
    /// size through register 23.
    /// </summary>
    private static unsafe void LoadPathCandidate(CpuContext* ctx, byte* ram, ulong returnAddress)
    {
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(5, 1);
        sub_00486C80(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // A negative result from sub_00486C80 means failure: register 2 is cleared and nothing is
        // read or allocated.
        bool opened = ctx->GetS64(19) >= 0L;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!opened)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress + 32UL);
        ctx->SetS32(6, 2);
        // The result of this first sub_00487088 call, made with arguments 0 and 2, is kept in
        // register 16 as the expected byte count; a second call with 0 and 0 follows.
        sub_00487088(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, -64);
        ctx->SetS32(2, ctx->GetS32(16) + 63);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Rounds the count up to a multiple of 64 with (n + 63) & -64; for example 100 gives 128,
        // 128 stays 128 and 0 stays 0.
        ctx->SetU64(20, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress + 64UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00487088(ctx, ram);
        ctx->SetU64(31, returnAddress + 72UL);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // Requests the rounded size plus a 64-byte header, so the data starts at buffer + 64.
        ctx->SetS32(5, ctx->GetS32(20) + 64);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress + 96UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 64);
        ctx->SetU64(31, returnAddress + 116UL);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Reads up to the expected count into the space after the header; the number actually read
        // lands in register 17.
        sub_004872C8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress + 128UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_00486F10 runs on the value from sub_00486C80 whether or not the read below matches.
        sub_00486F10(ctx, ram);
        // A short or long read hands the buffer back through sub_003BFF60 and reports failure, so
        // callers never see partly filled data.
        if (ctx->GetU64(17) != ctx->GetU64(16))
        {
            ctx->SetU64(31, returnAddress + 144UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, returnAddress + 156UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }
        // Clears the tail between the bytes read and the rounded size; for example 100 bytes read
        // with a rounded size of 128 clears 28 bytes starting at buffer + 64 + 100.
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(20) ? 1 : 0));
        bool hasPadding = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(17) + 64);
        if (hasPadding)
        {
            ctx->SetS32(6, ctx->GetS32(20) - ctx->GetS32(17));
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            ctx->SetU64(31, returnAddress + 188UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047C480(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress + 204UL);
        ctx->SetS32(6, 64);
        // The 64-byte header is cleared, and its first word is then set to the rounded size.
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(20));
        ctx->SetS32(2, 1);
        // The buffer address goes to the caller's third argument and the rounded size to its
        // fourth; both are written only on success.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(20));
    }
}
