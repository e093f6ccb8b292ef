/*
 * Scans up to eight 24-byte records starting 16 bytes into the structure at register 4, stopping
 * early at a record whose first word is zero, and may make one indirect call per record. A
 * record's call happens when the value in register 5 appears in its word range and its word at +20
 * is zero, or does not appear and that word is nonzero. The first call that returns nonzero ends
 * the scan and returns 1; otherwise 0 is returned.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001ED6B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001ED6B8u, ctx, ram)) return;
        // Opens a 96-byte stack frame. Registers 16–20 carry loop state across the calls, so they
        // are saved here and reloaded at the end. Register 31 is saved because each indirect call
        // overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Register 16 points at the current record, register 19 keeps the searched value, and
        // register 20 counts the records handled, starting at zero.
        ctx->SetS32(16, ctx->GetS32(4) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero first word in the first record means there are no records, so 0 is returned
        // without any call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!listEmpty)
        {
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            do
            {
                // Words at +4 and +8 are the start and the exclusive end of a word array. Register
                // 17 becomes 1 on a match, and the +20 word is held in register 6 for the decision
                // after the scan.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                bool rangeEmpty = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                if (!rangeEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    // Checks every word rather than stopping at the first match; the XOR is zero
                    // only for an equal word. Example: words 5 and 9 with value 9 set register 17
                    // to 1 on the second word.
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(19));
                        if (ctx->GetU64(2) == 0)
                            ctx->SetU64(17, ctx->GetU64(5));
                    } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
                }
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                }
                else
                {
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        // The record's first word is an object pointer whose word at +12 leads to
                        // a table. The table's signed 16-bit value at +80 plus the object pointer
                        // becomes register 4, and its word at +84 is the address called.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                        uint funcAddr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x001ED750ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                        // A nonzero result skips the rest of the scan and returns 1.
                        bool handled = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (handled)
                            goto HANDLE_PS2_LABEL_L1;
                    }
                    if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        goto HANDLE_PS2_LABEL_L0;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                    uint funcAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001ED784ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                    bool handled = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (handled)
                        goto HANDLE_PS2_LABEL_L1;
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                }
            // Once register 20 reaches 8, the loop breaks with register 2 at 0. Otherwise the next
            // record's first word is loaded, and a zero there also ends the loop.
            HANDLE_PS2_LABEL_L0:
                ctx->SetU64(2, ctx->GetS64(20) < 8 ? (ulong)1 : (ulong)0);
                bool _t32 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(18) + 24);
                if (_t32)
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    HANDLE_PS2_LABEL_L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
