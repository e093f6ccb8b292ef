/*
 * Handles one of 28 command codes for an object passed in register 4, choosing a branch through a
 * table of code addresses indexed by the code in register 5. Registers 29 and 31 act as the stack
 * and return-address registers. The method reserves a 224-byte frame, saves registers 16 to 21 and
 * 31 there, and keeps the object pointer in register 17 for every branch; the shared exit labels
 * L_43, L_44 and L_45 restore them. Many branches test a flag byte at object offset 396 and a word
 * at offset 464 before calling helpers. Several read or toggle a global word at 4784128 + 8332,
 * and two build a small record on the stack and pass it through a function pointer held in the
 * object at offset 428.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // @ 0x0014D898
    public static void sub_0014D898(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the method returns at once, before the
        // frame is reserved, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0014D898, ctx, ram)) return;
        // Reserves a 224-byte frame: saved vectors go to offsets 128 to 208 and the return address
        // to 112, and the exit path reloads all of them before adding 224 back.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 2 becomes 1 only when the code in register 5 is below 28 as an unsigned value,
        // so a negative code counts as huge and is rejected along with 28 and above.
        ctx->SetU64(2, ctx->GetU64(5) < (ulong)28 ? 1u : 0u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        // Register 17 keeps the object pointer from register 4 for the whole method; adding
        // register 0 copies a register, since register 0 reads as zero throughout.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        // Codes of 28 or more skip every branch and go straight to L_43, which only restores
        // registers and returns.
        var cond = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        if (!cond)
        {
            // The table base is 4915200 - 880 = 4914320 and each entry is 4 bytes, so code 3 reads
            // the address stored at 4914320 + 12 = 4914332.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -880);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var spLs0 = ctx->GetU32(4);
            // The range checks split the known targets into four smaller switches; an address
            // matching no case falls through to the indirect jump below.
            if (spLs0 <= (uint)1366576)
            {
                switch (spLs0)
                {
                    case (uint)1366240:
                        goto L_20;
                    case (uint)1366284:
                        goto L_21;
                    case (uint)1366412:
                        goto L_23;
                    case (uint)1366448:
                        goto L_24;
                    case (uint)1366480:
                        goto L_25;
                    case (uint)1366512:
                        goto L_26;
                    case (uint)1366544:
                        goto L_27;
                    case (uint)1366576:
                        goto L_28;
                }
            }
            else if (spLs0 <= (uint)1367312)
            {
                switch (spLs0)
                {
                    case (uint)1366652:
                        goto L_29;
                    case (uint)1366796:
                        goto L_30;
                    case (uint)1367300:
                        goto L_34;
                    case (uint)1367312:
                        goto L_35;
                }
            }
            else if (spLs0 <= (uint)1367352)
            {
                switch (spLs0)
                {
                    case (uint)1367336:
                        goto L_37;
                    case (uint)1367352:
                        goto L_38;
                }
            }
            else
            {
                switch (spLs0)
                {
                    case (uint)1367400:
                        goto L_39;
                    case (uint)1367500:
                        goto L_43;
                }
            }
            // An unmatched table entry is handed to the dispatcher, and the method returns here
            // without running the register restore at the exit labels.
            RuntimeDispatcher.JumpIndirect(spLs0, ctx, ram);
            return;
            L_20:;
            // L_20: the word at offset 464 picks the helper run on the object: zero calls
            // sub_0014D340, nonzero calls sub_0014D578, and both leave through L_44.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // As before every direct call here, register 31 receives the address to come back
                // to, and register 4 carries the object.
                ctx->SetU64(31, (ulong)1366260);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0014D340(ctx, ram);
                // Register 16 is reloaded from its save slot before the jump, since L_44 begins
                // with register 17 and skips register 16.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
                if (true)
                {
                    goto L_44;
                }
            }
            ctx->SetU64(31, (ulong)1366276);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0014D578(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (true)
            {
                goto L_44;
            }
            L_21:;
            // L_21 goes on only when the word at 464 and the flag byte at 396 are both zero; a
            // nonzero flag reloads register 17 itself and exits at L_45, which skips registers 16
            // and 17.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464));
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                goto L_45;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 456));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 452));
            // Builds an 8-byte pair at the frame base: offset 0 gets the word at 452, and offset 4
            // gets the word at 424 minus the word at 456, so 500 and 120 give 380.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            // The pointer at offset 460 may be null, and then the buffer step is skipped and only
            // sub_00176E60 runs.
            cond = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
            if (!cond)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                // Word 4 of the buffer is where the next 8 bytes go and word 8 is its limit,
                // compared unsigned; with room left, word 4 is advanced by 8 and the stack pair is
                // copied to its old position.
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + 8);
                if (!cond)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    // The Left/Right load and store pairs move the 8 bytes without needing either
                    // address to be 8-byte aligned.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                    if (true)
                    {
                        goto L_22;
                    }
                }
                // When the buffer has no room, sub_00170550 gets the buffer in register 4, the
                // unchanged position still in register 5 and the stack pair's address in register
                // 6.
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)1366396);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00170550(ctx, ram);
            }
            L_22:;
            ctx->SetU64(31, (ulong)1366404);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00176E60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (true)
            {
                goto L_44;
            }
            L_23:;
            // L_23 flips bit 0 of the global word at 4784128 + 8332, so 0 becomes 1 and 1 becomes
            // 0, then calls sub_002E90C0 with 1115291648 | 5397 in register 4.
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 1115291648);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8332));
            ctx->SetU64(4, ctx->GetU64(4) | (ulong)5397);
            ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)1);
            ctx->SetU64(31, (ulong)1366440);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8332, ctx->GetU32(2));
            sub_002E90C0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (true)
            {
                goto L_44;
            }
            L_24:;
            // L_24 to L_27 each do nothing unless the global word toggled by L_23 is nonzero; when
            // it is set, they write one of two constant bit patterns into the field at 56 (L_24,
            // L_25) or 52 (L_26, L_27).
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
            cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            ctx->SetS32(1, 1101004800);
            // The constant passes through FPU register 0 as raw bits, so the field receives
            // exactly these 32 bits with no conversion.
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetFpuBits(0));
            if (true)
            {
                goto L_44;
            }
            L_25:;
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
            cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            ctx->SetS32(1, -1046478848);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetFpuBits(0));
            if (true)
            {
                goto L_44;
            }
            L_26:;
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
            cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            ctx->SetS32(1, -1046478848);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetFpuBits(0));
            if (true)
            {
                goto L_44;
            }
            L_27:;
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
            cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            ctx->SetS32(1, 1101004800);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetFpuBits(0));
            if (true)
            {
                goto L_44;
            }
            L_28:;
            // L_28 runs only when the flag byte at 396 is zero; the new byte is then 2 | 4 = 6
            // when the word at 464 is nonzero and 2 | 8 = 10 when it is zero.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396));
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            // Register 2 is zero at this point, so the OR and mask steps start from 0.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464));
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)2);
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)255);
            ctx->SetU64(3, ctx->GetU64(2) | (ulong)4);
            ctx->SetU64(2, ctx->GetU64(2) | (ulong)8);
            if (!(ctx->GetU64(4) == 0))
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396, (byte)ctx->GetU32(2));
            // Copies the 12 bytes at object offsets 32 to 43 to offsets 400 to 411, as an
            // unaligned 8-byte move plus the word at 40.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 407);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 400);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 408, ctx->GetU32(3));
            // Register 17 is reloaded here because L_45 skips its restore as well as register
            // 16's.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            if (true)
            {
                goto L_45;
            }
            L_29:;
            // In L_29, a zero flag byte leads to an indirect call. The pointer at offset 104 leads
            // to a table whose signed halfword at 96 is added to the object pointer to form
            // register 4 and whose word at 100 is the target. Register 5 is set to 24 and FPU
            // register 12 is cleared.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396));
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The low bit is taken before the branch; a nonzero byte with bit 0 clear exits at
            // L_43 with nothing changed.
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)1);
            if (!cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104));
                ctx->SetS32(5, 24);
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                var spLs1 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)1366692);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(spLs1, ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
                if (true)
                {
                    goto L_44;
                }
            }
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 716111872);
            if (cond)
            {
                goto L_43;
            }
            // With bit 0 set, calls sub_002E90C0 and then clears the whole flag byte at 396, not
            // just bit 0.
            ctx->SetU64(31, (ulong)1366716);
            ctx->SetU64(4, ctx->GetU64(4) | (ulong)62296);
            sub_002E90C0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460));
            cond = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396, (byte)ctx->GetU32(0));
            if (cond)
            {
                goto L_43;
            }
            // For a non-null buffer at 460, word 0 is its start and word 4 its position. Register
            // 7 holds position minus start, so the value stored back is the start: start 1000 and
            // position 1024 give 24 and then 1000.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
            if (!cond)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                    cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (cond);
            }
            ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
            if (true)
            {
                goto L_43;
            }
            L_30:;
            // L_30 exits unchanged when bit 0 or bit 1 of the flag byte is set; with bit 1 it
            // reloads register 17 itself and takes L_45.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396));
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)1);
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >>> 1));
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)1);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                goto L_45;
            }
            // sub_00248B50 gets the floats at offsets 36 and 32 in FPU registers 12 and 13, the
            // frame base in register 4 and zero in register 5.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1366852);
            ctx->SetS32(18, 5308416);
            sub_00248B50(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            // Adding 4294944416 wraps in 32 bits to subtracting 22880, so this reads the global
            // word at 5308416 - 22880 = 5285536.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4294944416));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1366872);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001C5470(ctx, ram);
            // Register 21 keeps the address of the frame-16 area filled by sub_001C5470, so L_33
            // can pass it on however this branch ends.
            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1366884);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E2C70(ctx, ram);
            // A nonzero result from sub_001E2C70 ends the branch after calling sub_002E90C0 with
            // 1848049664 | 30903, the same call made for a zero byte at entry offset 20 and by
            // L_40.
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 1848049664);
            if (!cond)
            {
                ctx->SetU64(31, (ulong)1366900);
                ctx->SetU64(4, ctx->GetU64(4) | (ulong)30903);
                sub_002E90C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(5, (int)2);
                if (true)
                {
                    goto L_33;
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4294944416));
            ctx->SetU64(31, (ulong)1366924);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The result of sub_001E4390 in register 18 is used as an index into a global array
            // reached through the word at 5308416 + 19760 + 388.
            sub_001E4390(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 388));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The entry count is the word just before the array's first element (4294967292 wraps
            // to -4), and a null array counts as 0 entries.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4294967292));
            }
            // The comparison is signed; an index at or beyond the count goes straight to L_33 with
            // no further calls.
            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(3) ? 1u : 0u);
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(4) + 19760);
            if (!cond)
            {
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(5, (int)2);
                if (true)
                {
                    goto L_33;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 388));
            // The entry is the word at array + index * 4, so index 3 reads offset 12; a null entry
            // also goes to L_33.
            ctx->SetS32(4, (int)((uint)ctx->GetU32(18) << 2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 20));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(5, (int)2);
                if (true)
                {
                    goto L_33;
                }
            }
            // An entry whose byte at offset 20 is zero is rejected with the sub_002E90C0 call
            // before L_33.
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 1848049664);
            if (!cond)
            {
                ctx->SetU64(31, (ulong)1367040);
                ctx->SetU64(4, ctx->GetU64(4) | (ulong)30903);
                sub_002E90C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(5, (int)2);
                if (true)
                {
                    goto L_33;
                }
            }
            ctx->SetU64(31, (ulong)1367060);
            // Register 4 still holds 1848049664 for sub_00178020. Its result and the object go to
            // sub_0015A078, and that result in register 19 is passed with the previous entry to
            // sub_00151968, then later with the new entry to sub_00151660.
            sub_00178020(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1367072);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0015A078(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1367092);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            sub_00151968(ctx, ram);
            // Stores the index at 452 and the entry at 448 only after sub_00151968 has used the
            // previous entry's word at offset 12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 452, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448, ctx->GetU32(16));
            // When the global word at base + 1032 is zero, the result of sub_0034B3F8 is divided
            // by the entry's first word. Otherwise, or when that word is zero, offset 456 gets
            // 2147418112 | 65535 = 2147483647, the largest int.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1032));
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (!cond)
            {
                ctx->SetU64(31, (ulong)1367120);
                sub_0034B3F8(ctx, ram);
                cond = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, 2147418112);
                if (cond)
                {
                    goto L_31;
                }
                // Signed division into LO and HI, with fixed results where C# division would
                // throw. A zero divisor gives LO = 1 for a negative dividend and -1 otherwise,
                // with HI equal to the dividend. int.MinValue / -1 gives LO = int.MinValue and HI
                // = 0; 7 / 2 gives LO 3 and HI 1.
                int lhs1 = (int)ctx->GetU32(2);
                int rhs1 = (int)ctx->GetU32(16);
                if (rhs1 == 0)
                {
                    ctx->LO = (ulong)(lhs1 < 0 ? 1 : -1);
                    ctx->HI = (ulong)lhs1;
                }
                else if (lhs1 == int.MinValue && rhs1 == -1)
                {
                    ctx->LO = unchecked((ulong)int.MinValue); // 0xFFFFFFFF80000000
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(long)(lhs1 / rhs1);
                    ctx->HI = (ulong)(long)(lhs1 % rhs1);
                }
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, (uint)7);
                }
                // Only the quotient is kept, as the value stored at offset 456.
                ctx->SetU64(2, ctx->LO);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (true)
                {
                    goto L_32;
                }
            }
            ctx->SetS32(3, 2147418112);
            L_31:;
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)65535);
            L_32:;
            // Sets offset 464 to 1, the word that L_20, L_21, L_28 and L_38 test.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 456, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 464, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
            ctx->SetU64(31, (ulong)1367188);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            sub_00151660(ctx, ram);
            ctx->SetS32(4, -1984692224);
            ctx->SetU64(31, (ulong)1367200);
            ctx->SetU64(4, ctx->GetU64(4) | (ulong)28726);
            sub_002E90C0(ctx, ram);
            ctx->SetS32(3, (int)4915200);
            ctx->SetS32(2, ctx->GetS32(17) + 448);
            ctx->SetS32(3, ctx->GetS32(3) + 5168);
            // Builds a record at frame offset 80 with code 9, the word at object 428 + 8, the
            // address 4915200 + 5168, and at offset 108 the address of object offset 448. The call
            // target is the word at 428 + 12, which takes the record in register 4 and object
            // offset 428 in register 5.
            ctx->SetS32(4, (int)9);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
            ctx->SetS32(5, ctx->GetS32(17) + 428);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(3));
            ctx->SetS32(16, (int)4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(29) + 80);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            var spLs2 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)1367260);
            ctx->SetS32(16, ctx->GetS32(16) + 5872);
            RuntimeDispatcher.CallIndirect(spLs2, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(5, (int)2);
            // After the call, the record's word at 88 becomes 4915200 + 5872, still held in
            // register 16 because that register survives calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(16));
            L_33:;
            // Every path through L_30 after sub_00248B50 ends here: sub_001E2B20 gets the frame-16
            // area and sub_00248BE0 gets the frame base, each with 2.
            ctx->SetU64(31, (ulong)1367280);
            sub_001E2B20(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)1367292);
            ctx->SetS32(5, (int)2);
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (true)
            {
                goto L_44;
            }
            L_34:;
            // L_34 and L_35 call sub_0017BDA8 on the object with 25 or 24. A nonzero result falls
            // through to L_37 and its call to sub_0014EED0; a zero result exits.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)25);
            if (true)
            {
                goto L_36;
            }
            L_35:;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)24);
            L_36:;
            ctx->SetU64(31, (ulong)1367328);
            sub_0017BDA8(ctx, ram);
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (cond)
            {
                goto L_44;
            }
            L_37:;
            ctx->SetU64(31, (ulong)1367344);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0014EED0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (true)
            {
                goto L_44;
            }
            L_38:;
            // In L_38, bit 0 or bit 1 of the flag byte, or a zero word at 464, leads to L_40;
            // otherwise the record code is 7.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396));
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)1);
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 1848049664);
            if (cond)
            {
                goto L_40;
            }
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)2);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                goto L_40;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464));
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4915200);
            if (cond)
            {
                goto L_40;
            }
            ctx->SetS32(3, (int)7);
            if (true)
            {
                goto L_42;
            }
            L_39:;
            // L_39 makes the same flag checks as L_38 but does not test offset 464, and its record
            // code is 8.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396));
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)1);
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 1848049664);
            if (!cond)
            {
                ctx->SetU64(2, ctx->GetU64(3) & (ulong)2);
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)4915200);
                if (cond)
                {
                    goto L_41;
                }
                ctx->SetS32(4, 1848049664);
            }
            L_40:;
            // L_40 turns the command down with a call to sub_002E90C0 using 1848049664 | 30903 and
            // then exits.
            ctx->SetU64(31, (ulong)1367440);
            ctx->SetU64(4, ctx->GetU64(4) | (ulong)30903);
            sub_002E90C0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (true)
            {
                goto L_44;
            }
            L_41:;
            ctx->SetS32(3, (int)8);
            L_42:;
            // Builds a record at the frame base like the one in L_30, with the code at offset 0,
            // the word at object 428 + 8 at offset 4 and 4915200 + 5168 at offset 8. It then calls
            // the pointer at 428 + 12 with the record and object offset 428.
            ctx->SetS32(2, ctx->GetS32(2) + 5168);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(17) + 428);
            ctx->SetS32(16, (int)4915200);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            var spLs3 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)1367496);
            ctx->SetS32(16, ctx->GetS32(16) + 5872);
            RuntimeDispatcher.CallIndirect(spLs3, ctx, ram);
            // As in L_30, offset 8 is switched to 4915200 + 5872 after the call, and control falls
            // into L_43.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        }
        // L_43 restores register 16, L_44 starts at register 17 and L_45 at register 18, so each
        // branch enters at the label matching the registers it has already reloaded.
        L_43:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        L_44:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        L_45:;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // Restores the return address and frees the 224-byte frame before register 31 is handed to
        // the dispatcher's return hook.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
