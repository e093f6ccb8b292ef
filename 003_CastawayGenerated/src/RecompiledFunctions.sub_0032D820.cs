/*
 * Translates one guest routine that works on guest registers and guest RAM: first argument a0,
 * second a1, stack pointer r29, return address r31. It counts the 28-byte records whose word at
 * record offset 24 is nonzero. If there are any, it builds a 12-byte block holding a byte size, a
 * pointer to a word array and the value 1, then copies the first word of each such record into
 * that array. It then calls sub_00262B80 on a stack buffer and makes an indirect call through the
 * object that a1 points to.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x0032D820
    public static unsafe void sub_0032D820(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher means the entry was handled elsewhere, so no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x0032D820u, ctx, ram)) return;
        // Builds a 192-byte frame. Registers r16–r21 are saved as 128-bit values at +96..+176 and
        // r31 at +80, and the epilogue restores them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(2, (int)0x00010000u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        // r18 holds the record count, read from a0 + 0x10000 + 24580. A count of zero or less
        // skips both loops.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24580u));
        bool biz = ctx->GetS64(18) <= 0L;
        ctx->SetS32(21, ctx->GetS32(29) + 8);
        if (!biz)
        {
            bool _biz;
            // The first pass starts at the field at offset 24 of record 0 (0x10000 + 32796 past
            // a0) and steps 28 bytes per record.
            ctx->SetU64(2, ctx->GetU64(0) | 32796u);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(2));
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // a1 counts records with a nonzero field. For example, fields 5, 0, 9 give a1 = 2.
                ctx->SetS32(2, ctx->GetS32(5) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 28);
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                if (!(ctx->GetU64(6) == ctx->GetU64(0))) _biz = true; else _biz = false;
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) ctx->SetU64(5, ctx->GetU64(2));
            } while (_biz);
        }
        // r16 stays 0 when no record qualifies, so the indirect call then receives 0 as its second
        // argument.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0032D898u);
            // r16 is the array size in bytes. In the example, 2 records give 8.
            ctx->SetS32(16, (int)ctx->GetU32(5) << 2);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 12);
            ctx->SetU64(31, 0x0032D8A8u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The result of sub_003BD250 and the size 12 are passed here. The returned address,
            // kept in r17, is the header block.
            sub_003BFB58(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool _biz;
            bool bif = ctx->GetU64(16) != ctx->GetU64(0);
            // Header word +0 receives the byte size.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            if (bif)
            {
                ctx->SetU64(31, 0x0032D8BCu);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0032D8CCu);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With no array, header word +4 is set to 0.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, 1);
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            // Header word +8 is always set to 1. r16 now points to the header.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            biz = ctx->GetS64(18) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
            if (!biz)
            {
                ctx->SetU64(2, ctx->GetU64(0) | 32772u);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                // The second pass uses the same count and stride but starts at each record's first
                // word, so +24 is the field tested in the first pass.
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(2));
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
                    bool bie = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    if (!bie)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        // a1 advances only on a copy, which packs the words with no gaps in record
                        // order.
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                    }
                    if (!(ctx->GetU64(6) == ctx->GetU64(0))) _biz = true; else _biz = false;
                    ctx->SetS32(4, ctx->GetS32(4) + 28);
                } while (_biz);
            }
        }
        // sub_00262B80 receives sp, sp+8 and 64.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0032D930u);
        ctx->SetS32(6, 64);
        sub_00262B80(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        // r6 is a fixed constant built from two parts.
        ctx->SetS32(6, 1146421248);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 19792u);
        // The object pointer comes from a1 + 12. The signed halfword at +248 is added to a1 to
        // form the new a0, and the word at +252 is the call target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248u));
        ctx->SetS32(7, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        uint _ti = ctx->GetU32(2);
        ctx->SetU64(31, 0x0032D95Cu);
        ctx->SetS32(9, 1);
        // Further arguments are a1 = header pointer or 0, a3 = 1, t0 = sp and t1 = 1.
        RuntimeDispatcher.CallIndirect(_ti, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Control returns to the restored r31 after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
