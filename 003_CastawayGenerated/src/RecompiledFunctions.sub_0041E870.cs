/*
 * Appends 16-byte, four-word records to an output buffer whose write cursor is the word at offset
 * 1572 of the first-argument object. Argument registers 4 and 5 are copied into registers 16 and
 * 20. Saved registers 16 to 23 and register 31 are spilled to a 144-byte frame and restored at the
 * end. An outer loop steps an index by two over a byte count read through the pointer at offset
 * 572, calling helpers according to that count and a flag word at offset 512. Each pass checks
 * buffer space and then walks a chain of 16-byte nodes, writing one record per byte listed in a
 * node plus an optional trailing record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through ctx registers and emulated RAM, so callers set registers 4 and 5
    /// beforehand and receive no return value.
    /// </summary>
    public static unsafe void sub_0041E870(CpuContext* ctx, byte* ram) // 0041e870
    {
        // --- Function prologue ---
        if (RuntimeDispatcher.CheckEntry(0x41E870, ctx, ram)) return;
        // Reserves a 144-byte frame on register 29; the quadwords saved at offsets 16 to 128 and
        // the return address at offset 0 are read back from the same offsets by the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5832704);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(3, Read64(ctx, ram, ctx->GetU32(2) + 28088u));
        // Adding register 0, used as zero throughout, is a plain copy, so register 20 holds the
        // second argument and register 16 the first for the whole call.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write64(ctx, ram, ctx->GetU32(20) + 128u, ctx->GetU64(3));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 96u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1520u));
        // sub_004347B8 is called only when the word at offset 96 of the register-20 object differs
        // from the word at offset 1520 of the register-16 object.
        if (ctx->GetU64(2) == ctx->GetU64(5))
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 572u));
        }
        else
        {
            ctx->SetU64(31, 0x41E8C4ul);
            sub_004347B8(ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 572u));
        }
        // Register 18 is the running index, starting at 0, and register 19 the byte count; a count
        // of zero skips straight to the epilogue.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetZ32(19, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0u));
        bool c_1 = ctx->GetU64(19) == ctx->GetU64(0);
        // Register 22 is 1 for a count below 3 (signed) and decides, on every pass, whether
        // sub_0042B360 is skipped.
        ctx->SetU64(22, (ulong)(((long)ctx->GetS64(19) < (long)3 ? 1 : 0)));
        if (!c_1)
        {
            ctx->SetS32(23, 1);
            ctx->SetS32(21, 1879048192);
            // Registers 23 and 21 hold the values written into the cursor fields on a reset;
            // register 3 is the number of entries left.
            ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(18));
            while (true)
            {
                ctx->SetS32(6, 1);
                // Register 6 becomes 1 when the entries left are odd and 2 when even; a count of 5
                // gives passes at indices 0, 2 and 4 with 5, 3 and 1 left, so all three get 1.
                ctx->SetU64(3, ctx->GetU64(3) & 1);
                ctx->SetS32(2, 2);
                bool c = !(ctx->GetU64(22) == ctx->GetU64(0));
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetU64(6, ctx->GetU64(2));
                }
                // For counts of 3 or more, registers 4 to 10 receive the pointer at offset 572,
                // the register-16 object, the odd/even value, the index, 0, index plus 1 and 1.
                if (!c)
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 572u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(18) + 1);
                    ctx->SetU64(31, 0x41E918ul);
                    ctx->SetS32(10, 1);
                    sub_0042B360(ctx, ram);
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 512u));
                ctx->SetU64(2, ctx->GetU64(2) & 32);
                bool c_2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!c_2)
                {
                    ctx->SetU64(31, 0x41E930ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00420158(ctx, ram);
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 512u));
                // Any nonzero flag word calls sub_0041FEE8; both branches then load the word at
                // offset 116, which sizes the space check.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 116u));
                }
                else
                {
                    ctx->SetU64(31, 0x41E944ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0041FEE8(ctx, ram);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 116u));
                }
                // Bytes used (cursor at 1572 minus the word at 1568) plus 16 times the offset-116
                // word must stay below 16337: 16000 used with 20 gives 16320 and passes, while 22
                // gives 16352 and forces a reset.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 1568u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(3, (ulong)(((long)ctx->GetS64(3) < (long)16337 ? 1 : 0)));
                bool c_3 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(20) + 120u));
                // A reset calls sub_0041D198, then sets offsets 1580 and 1576 to 1 and 16368 and
                // sets both 1572 and 1568 to the register-21 value, so the used size becomes zero.
                if (!c_3)
                {
                    ctx->SetU64(31, 0x41E970ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0041D198(ctx, ram);
                    ctx->SetS32(2, 16368);
                    Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(23));
                    Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(2));
                    Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(21));
                    Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(21));
                }
                // Register 17, the chain head from offset 120, is loaded before the reset call;
                // register 7 keeps index plus 2 because register 18 is reused below as a byte
                // pointer.
                bool c_4 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(7, ctx->GetS32(18) + 2);
                if (!c_4)
                {
                    ctx->SetS32(14, 1879048192);
                    ctx->SetS32(24, 1342177280);
                    ctx->SetS32(13, ctx->GetS32(14) + 16368);
                    ctx->SetU64(9, ctx->GetU64(14) + ctx->GetU64(0));
                    // Each node's first 16 bytes are copied to the register-14 base plus 16368,
                    // and its fields are read from that copy: word 0 links to the next node, word
                    // 1 counts bytes, bytes from offset 8 feed records, and word 3 is a flag.
                    ctx->SetVec(2, Read128(ctx, ram, ctx->GetU32(17) + 0u));
                    while (true)
                    {
                        Write128(ctx, ram, ctx->GetU32(13) + 0u, ctx->GetVec(2));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(13) + 4u));
                        bool c_5 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(14) + 16368u));
                        if (!c_5)
                        {
                            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(13) + 4u));
                            bool c_6 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!c_6)
                            {
                                ctx->SetS32(12, ctx->GetS32(9) + 16368);
                                ctx->SetS32(10, 805306368);
                                ctx->SetS32(8, 262144);
                                ctx->SetS32(18, ctx->GetS32(12) + 8);
                                ctx->SetU64(10, ctx->GetU64(10) | 4u);
                                ctx->SetU64(8, ctx->GetU64(8) | 32768u);
                                ctx->SetS32(15, 1811939328);
                                while (true)
                                {
                                    // Per listed byte, the record holds the register-10 value, the
                                    // byte times 64 plus the word at offset 56, zero, and
                                    // registers 8 and 15 combined with a counter rising by 4; the
                                    // cursor then moves on 16 bytes.
                                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(18));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                                    ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0u));
                                    ctx->SetU64(5, ctx->GetU64(11) | ctx->GetU64(8));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 56u));
                                    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(15));
                                    Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(10));
                                    // A byte of 3 with 1000 at offset 56 gives 3 × 64 + 1000 =
                                    // 1192.
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 6));
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                                    Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(4));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                                    Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                                    Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(5));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                                    Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(12) + 4u));
                                    // The body has already run before this unsigned test against
                                    // word 1, which was checked as nonzero; a count of 3 reads
                                    // bytes at offsets 8, 9 and 10 with counters 0, 4 and 8.
                                    ctx->SetU64(3, (ulong)(((ctx->GetU64(6) < ctx->GetU64(3)) ? 1 : 0)));
                                    bool c_7 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                    ctx->SetS32(11, ctx->GetS32(11) + 4);
                                    if (!c_7)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // A nonzero word 3 appends one more record: the register-24 value, the
                        // node address plus 16, and two zero words.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(13) + 12u));
                        bool c_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(17) + 16);
                        if (!c_8)
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                            Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(24));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                            Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(4));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                            Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                            Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                            ctx->SetS32(2, ctx->GetS32(2) + 16);
                            Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                        }
                        // The next link is re-read from the copy, and a zero link ends the chain.
                        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(14) + 16368u));
                        if (ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetVec(2, Read128(ctx, ram, ctx->GetU32(17) + 0u));
                    }
                }
                // The outer loop repeats while index plus 2 is still below the count, compared
                // signed.
                ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(((long)ctx->GetS64(18) < (long)ctx->GetS64(19) ? 1 : 0)));
                bool c_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(18));
                if (!c_9)
                {
                    break;
                }
            }
        }
        // --- Function epilogue ---
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // The frame is popped only after all saved values have been read relative to register 29,
        // and the restored return address goes to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
