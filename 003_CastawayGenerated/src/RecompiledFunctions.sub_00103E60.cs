/*
 * Runs one game routine against the emulated register file and RAM, using MIPS conventions:
 * register 29 is the stack pointer, 31 the return link, 2 the result, 4 to 7 the arguments, and
 * register 0 reads as zero. The routine takes an object pointer in register 4 and two further
 * arguments in registers 5 and 6. It may first release a handle stored at object offset 184. It
 * then dispatches on a signed halfword through a six-entry jump table, and may acquire a new
 * handle. It returns 0, 1 or 2 in register 2.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Generated PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00103E60(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the body is skipped before any stack or
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00103E60u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16 to 20 are saved as full 128-bit values at offsets 80
        // down to 16, and the link is saved at offset 0; the epilogue reads them back from the
        // same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Adding register 0 is a plain copy: the object pointer moves into register 16, and the
        // other two arguments move into 19 and 20, so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // Register 18 starts at -1. If no jump-table case overwrites it, the routine later returns
        // 0.
        ctx->SetS32(18, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        // A zero word at offset 184 skips the release step entirely.
        bool slotEmpty = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        bool restoreOnly = false;
        if (!slotEmpty)
        {
            ctx->SetS32(2, 5767168);
            ctx->SetS32(17, ctx->GetS32(2) + 21856);
            // Register 31 is set to the address after the call, as a call instruction would set
            // the link, before every direct or indirect call.
            ctx->SetU64(31, 0x00103EA4u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0040D9C0(ctx, ram);
            // A nonzero result from sub_0040D9C0 leads to the release. A zero result ends the
            // routine with 2 in register 2.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Offset 184 is re-read because argument registers are not preserved across the
                // previous call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00103EC0u);
                ctx->SetS32(6, 1);
                sub_0040DD78(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                // Clearing offset 184 and decrementing the counter at offset 192 pairs with the
                // increment in the acquisition step further down.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(2, 2);
                restoreOnly = true;
            }
        }
        if (!restoreOnly)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            // The index is the signed halfword at offset 1352 plus one. For example, a halfword of
            // 2 gives index 3, so the table entry at base + 12 is read. A halfword of -1 gives
            // index 0.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1352));
            ctx->SetS32(4, ctx->GetS32(3) + 1);
            // The comparison is unsigned, so any index of 6 or more, and any negative index,
            // counts as out of range. In that case register 18 stays -1 and the routine returns 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 6UL ? 1 : 0));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // The raw halfword, not the index, is stored at offset 464.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 464, ctx->GetU32(3));
            if (!outOfRange)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 29328);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                    case 0x00103F04u:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // The function pointer is read from offset 492 of the object that register
                        // 16 points to. Its first argument is register 16 plus the signed halfword
                        // at offset 488.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492));
                        uint callee = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00103F18u);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callee, ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468, ctx->GetU32(0));
                        break;
                    case 0x00103F20u:
                    case 0x00103F2Cu:
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // The two table entries share this call and differ only in the second
                        // argument: 1 for the first entry, 2 for the second.
                        ctx->SetS32(5, target == 0x00103F20u ? 1 : 2);
                        ctx->SetU64(31, 0x00103F3Cu);
                        sub_001210E8(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468, ctx->GetU32(0));
                        break;
                    case 0x00103F48u:
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00103F54u);
                        ctx->SetS32(5, 77);
                        sub_001210E8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468, ctx->GetU32(0));
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        break;
                    // This entry does nothing, so register 18 stays -1 and the routine returns 0.
                    case 0x00103F5Cu:
                        break;
                    default:
                        // A table entry not matched above is passed to
                        // RuntimeDispatcher.JumpIndirect, and the method returns without running
                        // the restore sequence below.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            ctx->SetS32(2, -1);
            // A result of -1 from the chosen case makes the return value 0. Any other value goes
            // on to test the byte at offset 1638, zero-extended.
            if (!(ctx->GetU64(18) == ctx->GetU64(2)))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                restoreOnly = true;
            }
            if (!restoreOnly)
            {
                bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is loaded here so that it holds the object pointer on the
                // nonzero-byte path. The zero-byte path overwrites it.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!flagSet)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00103F8Cu);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    // The arguments are the word at offset 144, the case result, the pointer in
                    // register 19 and the value in register 20. Afterwards, the word that register
                    // 19 points to is read back.
                    sub_001C0238(ctx, ram);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // Register 5 holds the return value. It stays 1 unless every step below
                    // succeeds, in which case it becomes 2.
                    ctx->SetS32(5, 1);
                    if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, 5767168);
                        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(19, ctx->GetS32(2) + 21856);
                            ctx->SetU64(31, 0x00103FB4u);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00412A80(ctx, ram);
                            bool acquireFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, 1);
                            // The handle is stored at offset 184 only when sub_00412A80 returns
                            // zero. The counter at offset 192 is incremented in the same step.
                            if (!acquireFailed)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(17));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00103FCCu);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0010B6F8(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00103FD8u);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_004128A0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(3));
                            }
                        }
                    }
                }
                else
                {
                    ctx->SetU64(31, 0x00103FF4u);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0010A7B0(ctx, ram);
                    // The result of sub_0010A7B0 is stored through register 19, and the word at
                    // that result becomes the second argument to sub_0040D9C0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetS32(4, 5767168);
                    ctx->SetS32(4, ctx->GetS32(4) + 21856);
                    ctx->SetU64(31, 0x00104008u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040D9C0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                        ctx->SetS32(4, 1048576);
                        ctx->SetS32(5, 1);
                        ctx->SetS32(3, 2);
                        // When sub_0040D9C0 returns zero, the return value is 2 if the word at
                        // offset 1708 has any bit of mask 1048576 set, and 1 otherwise. A nonzero
                        // result always gives 1.
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                        if (!(ctx->GetU64(2) == 0UL))
                        {
                            ctx->SetU64(5, ctx->GetU64(3));
                        }
                    }
                    else
                    {
                        ctx->SetS32(5, 1);
                    }
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            }
        }
        // Restores the saved registers and the link from the frame slots, pops the 96 bytes, and
        // reports the return through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
