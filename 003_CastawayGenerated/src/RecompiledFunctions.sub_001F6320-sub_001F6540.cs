/*
 * Two routines that each make one call through a table reached from an object, check a status with
 * sub_001DF9F8, then work on a list whose address is the word at offset 312 of the object. The
 * first walks every 24-byte entry of that list from last to first. For each entry it finds an item
 * through sub_001F53F8 and makes a table callback for each of the item's 88-byte records whose
 * first word is -1, going backwards. The second finds one record by a 16-bit id and an 8-bit key
 * and hands it to sub_001F77D8. Both report status through sub_001DFA00 with the object in
 * register 4.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4. Its 432-byte frame holds registers 16 to 23, 30 and 31, and
    /// every path falls through to the shared epilogue that reloads them.
    /// </summary>
    public static unsafe void sub_001F6320(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x001F6320u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -432);
        Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        // The object is kept in register 20 because each call overwrites register 4 with its own
        // argument.
        ctx->SetU64(20, ctx->GetU64(4) + 0);
        Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        // The word at object+12 points to a table. The signed halfword at +96 is added to the
        // object pointer to form the callee's register 4, and the word at +100 is the address that
        // CallIndirect runs.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 96u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 100u));
        // Register 31 is set to the address after each call site before the call, so the callee's
        // OnReturn has its return target.
        ctx->SetU64(31, 0x001F6364u);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + 0);
        // Only the first argument differs between the branches: a zero result from the table call
        // passes -49 in register 5 to sub_001DFA00, a nonzero one passes 0.
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(31, 0x001F6374u);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x001F6384u);
            ctx->SetU64(5, 0 + 0);
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 0x001F638Cu);
        ctx->SetU64(4, ctx->GetU64(20) + 0);
        // A nonzero result here skips all list work and goes straight to the epilogue.
        sub_001DF9F8(ctx, ram);
        // Register 16 is reloaded now because the nonzero path needs no more of it. The zero path
        // reuses it as the list index and reloads it again before the epilogue.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 416u));
        if (ctx->GetU64(2) == 0)
        {
            // The list's begin pointer is the word at +0 and its end pointer is the word at +4.
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(20) + 312u));
            // Together with the OR on the next line this builds 0xAAAAAAAB, the inverse of 3
            // modulo 2^32.
            ctx->SetS32(4, -1431699456);
            ctx->SetU64(4, ctx->GetU64(4) | 43691ul);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            {
                // Multiplying an exact multiple of 24 by 0xAAAAAAAB and shifting right by 3 gives
                // the entry count. For a span of 48 bytes the low 32 bits of 48*0xAAAAAAAB are 16,
                // and 16>>3 = 2.
                long _mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)_mulResult;
                ctx->HI = (ulong)(int)(_mulResult >> 32);
                ctx->SetS32(2, (int)_mulResult);
            }
            // Register 16 is a 1-based entry index that counts down from the last entry. Register
            // 23 will hold the first nonzero sub_001DF9F8 result seen after a callback and stays 0
            // until then.
            ctx->SetS32(16, ctx->GetS32(2) >> 3);
            ctx->SetU64(23, 0 + 0);
            // An empty list skips the walk, and the result from sub_002607D8 is used instead.
            if (ctx->GetS64(16) > 0)
            {
                // The end pointer is loaded here only for the first pass; later passes reload it
                // just before looping.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                while (true)
                {
                    ctx->SetS32(3, -1431699456);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
                    // The count is recomputed from memory on every pass rather than cached. If the
                    // index is larger than the current count, the key stays 0.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    {
                        long _mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_mulResult;
                        ctx->HI = (ulong)(int)(_mulResult >> 32);
                        ctx->SetS32(2, (int)_mulResult);
                    }
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1ul : 0ul);
                    ctx->SetU64(21, 0 + 0);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetS32(2, 24);
                        {
                            long _mulResult = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)_mulResult;
                            ctx->HI = (ulong)(int)(_mulResult >> 32);
                            ctx->SetS32(3, (int)_mulResult);
                        }
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(4));
                        // begin + index*24 - 8 is offset 16 of entry index-1. For index 2 this is
                        // begin+40, which is offset 16 of entry 1.
                        ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294967288u));
                    }
                    ctx->SetU64(5, ctx->GetU64(21) + 0);
                    ctx->SetU64(4, ctx->GetU64(18) + 0);
                    ctx->SetU64(31, 0x001F6404u);
                    ctx->SetU64(6, 0 + 0);
                    // sub_001F53F8(list, key, 0) returns a pointer. A result equal to the list's
                    // end pointer means nothing was found.
                    sub_001F53F8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + 0);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    // The found item holds a range of 88-byte records, from the word at +0 up to
                    // the word at +4.
                    if (ctx->GetU64(5) != ctx->GetU64(2))
                    {
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5)));
                        // Together with the OR two lines down this builds 0xBA2E8BA3, the inverse
                        // of 11 modulo 2^32. After the shift by 3 it divides an exact multiple of
                        // 88 by 88.
                        ctx->SetS32(3, -1171390464);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetU64(3, ctx->GetU64(3) | 35747ul);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                        {
                            long _mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_mulResult;
                            ctx->HI = (ulong)(int)(_mulResult >> 32);
                            ctx->SetS32(2, (int)_mulResult);
                        }
                        ctx->SetS32(17, ctx->GetS32(2) >> 3);
                    }
                    else
                    {
                        ctx->SetU64(17, 0 + 0);
                    }
                    // The next outer index is saved in register 22 because register 16 is about to
                    // become a byte offset.
                    ctx->SetS32(22, ctx->GetS32(16) + -1);
                    if (ctx->GetS64(17) > 0)
                    {
                        ctx->SetS32(2, 88);
                        ctx->SetS32(19, -1171390464);
                        {
                            // Register 16 becomes count*88, the offset just past the last record.
                            // With 3 records it is 264, so the first record visited is at offset
                            // 176.
                            long _mulResult = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)_mulResult;
                            ctx->HI = (ulong)(int)(_mulResult >> 32);
                            ctx->SetS32(16, (int)_mulResult);
                        }
                        ctx->SetU64(19, ctx->GetU64(19) | 35747ul);
                        ctx->SetS32(30, -1);
                        do
                        {
                            // The lookup is repeated on every inner pass, so the item's record
                            // range is re-read after each callback.
                            ctx->SetU64(4, ctx->GetU64(18) + 0);
                            ctx->SetU64(5, ctx->GetU64(21) + 0);
                            ctx->SetU64(31, 0x001F6460u);
                            ctx->SetU64(6, 0 + 0);
                            sub_001F53F8(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + 0);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            // Register 3 ends up pointing at record index r17-1. It is 0 when the
                            // item is not found or when r17 exceeds the item's current record
                            // count.
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetU64(3, 0 + 0);
                            }
                            else if (ctx->GetS64(17) <= 0)
                            {
                                ctx->SetU64(3, 0 + 0);
                            }
                            else
                            {
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                {
                                    long _mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(19);
                                    ctx->LO = (ulong)(int)_mulResult;
                                    ctx->HI = (ulong)(int)(_mulResult >> 32);
                                    ctx->SetS32(2, (int)_mulResult);
                                }
                                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(17) ? 1ul : 0ul);
                                ctx->SetU64(3, 0 + 0);
                                if (ctx->GetU64(2) == 0)
                                {
                                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
                                    ctx->SetS32(3, ctx->GetS32(2) + -88);
                                }
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            // Only records whose first word equals -1 (held in register 30) get a
                            // callback; every other record is just counted down.
                            if (ctx->GetU64(2) != ctx->GetU64(30))
                            {
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                            }
                            else
                            {
                                // This is the same table pattern with the offset at +264 and the
                                // address at +268. Register 5 carries the word at record+12.
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 12u));
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
                                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 264u));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 268u));
                                ctx->SetU64(31, 0x001F64C4u);
                                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                CallIndirect(ctx->GetU32(3), ctx, ram);
                                // sub_001DF9F8 is called after a callback only while register 23
                                // is still 0, so the first nonzero status it returns is kept.
                                if (ctx->GetU64(23) != 0)
                                {
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x001F64D4u);
                                    ctx->SetU64(4, ctx->GetU64(20) + 0);
                                    sub_001DF9F8(ctx, ram);
                                    ctx->SetU64(23, ctx->GetU64(2) + 0);
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                }
                            }
                            // The byte offset steps back one record, in step with the decrement of
                            // r17.
                            ctx->SetS32(16, ctx->GetS32(16) + -88);
                        } while (ctx->GetS64(17) > 0);
                    }
                    // The saved outer index is restored. The walk stops once it reaches 0, after
                    // entry 0 has been handled.
                    ctx->SetU64(16, ctx->GetU64(22) + 0);
                    if (ctx->GetS64(16) <= 0)
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
            }
            ctx->SetU64(4, ctx->GetU64(20) + 0);
            // If no callback produced a nonzero status, the value returned by
            // sub_002607D8(object+16) is passed to sub_001DFA00 instead.
            if (ctx->GetU64(23) == 0)
            {
                ctx->SetU64(31, 0x001F6500u);
                ctx->SetS32(4, ctx->GetS32(20) + 16);
                sub_002607D8(ctx, ram);
                ctx->SetU64(23, ctx->GetU64(2) + 0);
                ctx->SetU64(4, ctx->GetU64(20) + 0);
            }
            ctx->SetU64(31, 0x001F6510u);
            ctx->SetU64(5, ctx->GetU64(23) + 0);
            sub_001DFA00(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 416u));
        }
        // This is the shared epilogue: saved registers are reloaded from the frame, the frame is
        // released, and control returns through register 31.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Inputs are register 4 (object), register 5 (lookup key), register 6 (16-bit id), register 7
    /// (8-bit key) and register 8 (a value to store). Register 2 returns 0, or the word at +12 of
    /// the chosen record.
    /// </summary>
    public static unsafe void sub_001F6540(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x001F6540u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // The shift pairs sign-extend the low 16 bits of register 6 and the low 8 bits of register
        // 7. For example 0x1FF becomes 0xFF000000 and then -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 24);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(18, (int)ctx->GetS32(7) >> 24);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetS32(19, (int)ctx->GetS32(6) >> 16);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // Registers 20 and 21 keep register 8 and register 5 across the calls below.
        ctx->SetU64(20, ctx->GetU64(8) + 0);
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + 0);
        Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // This makes the same table call and the same -49/0 status report as sub_001F6320.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 96u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 100u));
        ctx->SetU64(31, 0x001F6590u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + 0);
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(31, 0x001F65A0u);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x001F65B0u);
            ctx->SetU64(5, 0 + 0);
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 0x001F65B8u);
        ctx->SetU64(4, ctx->GetU64(17) + 0);
        sub_001DF9F8(ctx, ram);
        // A nonzero status returns 0 without looking anything up.
        bool failed = ctx->GetU64(2) != 0;
        ctx->SetU64(2, 0 + 0);
        if (!failed)
        {
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 312u));
            ctx->SetU64(5, ctx->GetU64(21) + 0);
            ctx->SetU64(6, 0 + 0);
            ctx->SetU64(31, 0x001F65D4u);
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            // The item is found through sub_001F53F8(list, lookup key, 0). A result equal to the
            // list's end pointer means not found.
            sub_001F53F8(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + 0);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // Register 16 holds the chosen record and stays 0 unless a scan matches.
            ctx->SetU64(16, 0 + 0);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                // A nonzero register-8 value is stored at item+20 before any search, even if no
                // record matches afterwards.
                if (ctx->GetU64(20) != 0)
                {
                    Write32(ctx, ram, ctx->GetU32(3) + 20u, (uint)ctx->GetU32(20));
                }
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3)));
                bool matched = false;
                bool scanAll = true;
                // A record matches when its word at +4 equals the id and the high byte of its
                // signed halfword at +8 equals the key. A key of 0 skips straight to the fallback
                // scan.
                if (ctx->GetU64(18) != 0)
                {
                    ctx->SetU64(5, ctx->GetU64(3) + 0);
                    // An empty record range disables both scans, so register 16 stays 0.
                    if (ctx->GetU64(5) == ctx->GetU64(4))
                    {
                        ctx->SetU64(3, ctx->GetU64(4) + 0);
                        scanAll = false;
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(4) + 0);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        while (true)
                        {
                            if (ctx->GetU64(2) != ctx->GetU64(19))
                            {
                                ctx->SetS32(5, ctx->GetS32(5) + 88);
                            }
                            else
                            {
                                // The shift is arithmetic. A halfword of 0x0512 gives 5, and
                                // 0xFF00 gives -1, which matches key byte 0xFF.
                                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(5) + 8u));
                                ctx->SetS32(2, ctx->GetS32(2) >> 8);
                                // Register 16 takes a candidate before the key test. Any leftover
                                // candidate is cleared when no match is found.
                                ctx->SetU64(16, ctx->GetU64(5) + 0);
                                if (ctx->GetU64(2) == ctx->GetU64(18))
                                {
                                    matched = true;
                                    break;
                                }
                                ctx->SetS32(5, ctx->GetS32(5) + 88);
                            }
                            if (ctx->GetU64(5) == ctx->GetU64(6))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        }
                    }
                }
                // The fallback scans for the same id with key byte 0. A record with key 0
                // therefore serves when no record has the exact key.
                if (!matched && scanAll)
                {
                    ctx->SetU64(5, ctx->GetU64(3) + 0);
                    ctx->SetU64(3, ctx->GetU64(4) + 0);
                    if (ctx->GetU64(5) != ctx->GetU64(4))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        while (true)
                        {
                            if (ctx->GetU64(2) != ctx->GetU64(19))
                            {
                                ctx->SetS32(5, ctx->GetS32(5) + 88);
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(5) + 8u));
                                ctx->SetS32(2, ctx->GetS32(2) >> 8);
                                ctx->SetU64(16, ctx->GetU64(5) + 0);
                                if (ctx->GetU64(2) == 0)
                                {
                                    matched = true;
                                    break;
                                }
                                ctx->SetS32(5, ctx->GetS32(5) + 88);
                            }
                            if (ctx->GetU64(5) == ctx->GetU64(3))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        }
                    }
                }
                if (!matched)
                {
                    ctx->SetU64(16, 0 + 0);
                }
            }
            ctx->SetU64(6, ctx->GetU64(20) + 0);
            // When no record is chosen, the table call at +100 runs again. Its zero or nonzero
            // result reports -49 or -98, and 0 is returned.
            if (ctx->GetU64(16) == 0)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 96u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 100u));
                ctx->SetU64(31, 0x001F668Cu);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + 0);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(31, 0x001F669Cu);
                    ctx->SetS32(5, -49);
                    sub_001DFA00(ctx, ram);
                    ctx->SetU64(2, 0 + 0);
                }
                else
                {
                    ctx->SetU64(31, 0x001F66ACu);
                    ctx->SetS32(5, -98);
                    sub_001DFA00(ctx, ram);
                    ctx->SetU64(2, 0 + 0);
                }
            }
            else
            {
                // sub_001F77D8 receives the object, the record, the register-8 value and the
                // lookup key in registers 4 to 7. Its result becomes the status passed to
                // sub_001DFA00.
                ctx->SetU64(7, ctx->GetU64(21) + 0);
                ctx->SetU64(4, ctx->GetU64(17) + 0);
                ctx->SetU64(31, 0x001F66C4u);
                ctx->SetU64(5, ctx->GetU64(16) + 0);
                sub_001F77D8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + 0);
                ctx->SetU64(31, 0x001F66D0u);
                ctx->SetU64(4, ctx->GetU64(17) + 0);
                sub_001DFA00(ctx, ram);
                // The word at record+12 is the value returned in register 2.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
            }
        }
        // The epilogue reloads registers 16 to 21 and 31 and releases the 112-byte frame.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        OnReturn(ctx, ctx->GetU32(31));
    }
}
