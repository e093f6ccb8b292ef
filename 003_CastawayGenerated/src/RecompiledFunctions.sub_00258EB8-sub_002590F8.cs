/*
 * Implements two routines that run on a CpuContext and a flat ram array, using MIPS register
 * conventions: r29 is the stack pointer, r31 the return address, r0 reads as zero and r2 carries
 * results. Both pass the word at guest address 0x0050A69C, plus one argument, to sub_0021D8E8.
 * They treat the word at +12 of the returned object as a table of entries, each a signed half
 * added to that object to form a0, followed by a target address called through
 * RuntimeDispatcher.CallIndirect. The first routine builds a heap block with a 12-byte header plus
 * one 12-byte record per source entry, copied from the structure whose pointer sits at a0+84,
 * hands it to table calls and returns 1. The second clears a pending word on a0, fetches an entry
 * through a table call and, only when that entry is non-null, fills a stack buffer and forwards it
 * through further table calls, returning 1, or 0 otherwise.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Allocates two zero-filled blocks with sub_003BD250 and sub_003BFB58, fills them from the
    /// source structure at [a0+84], passes the header block to table calls on the object returned
    /// by sub_0021D8E8, and always returns 1 in r2.
    /// </summary>
    public static unsafe void sub_00258EB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body, including the stack frame
        // setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00258EB8, ctx, ram)) return;
        // Reserves a 96-byte frame: s0 to s4 are saved at +80 down to +16 and r31 is saved at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 81 << 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // s1 keeps a0, the structure whose word at +84 points to the source data, and s4 keeps a1
        // across all calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00510000 + 4294944412, truncated to 32 bits, is 0x0050A69C, so a0 is the word stored
        // there and a1 is the first word of a1's structure.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412)));
        // r31 is set to the address that follows each call before that call is made, so every
        // callee finds the expected value in r31.
        ctx->SetU64(31, 0x00258EEC);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));
        sub_0021D8E8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // The first sub_003BD250 call receives 12, which is the size of the header block; the
        // 12-byte zero fill that follows uses the same size.
        ctx->SetS32(4, 12);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 2)));
        ctx->SetU64(31, 0x00258F04);
        // s0 = entry count × 12, with the count read as a signed half from source+2; LO and HI
        // receive the low and high 32 bits of the product.
        long MULT_result = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(4));
        ctx->LO = unchecked((ulong)(int)MULT_result);
        ctx->HI = unchecked((ulong)(int)(MULT_result >> 32));
        ctx->SetS32(16, (int)MULT_result);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 12);
        ctx->SetU64(31, 0x00258F14);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // s0 becomes the size of the record block, with 12 extra bytes. Example: count 3 gives 36
        // + 12 = 48 bytes.
        ctx->SetS32(16, ctx->GetS32(16) + 12);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond5 = ctx->GetU64(16) == ctx->GetU64(0);
        // The header's first word holds the record-block size, and s3 keeps the header's address
        // for the rest of the routine.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(16));
        // The record block is allocated and zero-filled only when its size is non-zero; otherwise
        // the header's pointer word is left as 0.
        if (!cond5)
        {
            ctx->SetU64(31, 0x00258F2C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BD250(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00258F3C);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, 1);
        // The header is laid out as size at +0, record-block pointer at +4 and the constant 1 at
        // +8.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3))));
        // The source's first signed half h chooses how byte +6 is copied: h ≥ -32766 copies it
        // unchanged, h = -32767 copies it but limits it to 4, and h = -32768 writes 0.
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(4) < (long)-32766 ? 1 : 0));
        bool cond6 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, -32767);
        if (!cond6)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 6)));
        }
        else
        {
            bool cond7 = ctx->GetU64(4) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond7)
            {
                // Example: h = -32767 and a source byte of 7 fail the < 5 test, so 4 is written; a
                // source byte of 3 is written as 3.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 6)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)5 ? 1 : 0));
                bool cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!cond8)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 6)));
                }
                else
                {
                    ctx->SetS32(2, 4);
                }
            }
        }
        // Byte +6 of the record block receives the value chosen above; a1 still holds the block
        // pointer from the allocation branch.
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) + 6), unchecked((byte)ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 2)));
        // The signed half at source+2, which is the entry count, is copied to block+2.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 2), unchecked((ushort)ctx->GetU32(3)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3))));
        // Byte +5 goes through the same test on h, except that h = -32768 gives 4 instead of 0,
        // because 4 is loaded before the inner test.
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(4) < (long)-32766 ? 1 : 0));
        bool cond9 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, -32767);
        if (!cond9)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 5)));
        }
        else
        {
            bool cond10 = ctx->GetU64(4) != ctx->GetU64(2);
            ctx->SetS32(2, 4);
            if (!cond10)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 5)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)5 ? 1 : 0));
                bool cond11 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!cond11)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 5)));
                }
                else
                {
                    ctx->SetS32(2, 4);
                }
            }
        }
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) + 5), unchecked((byte)ctx->GetU32(2)));
        // a2 starts at zero here and becomes the record counter in the copy loop.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), unchecked((ushort)ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        // The byte at source+8 is zero-extended into a full word at block+8, while byte +4 is
        // copied to block+4 and block+7 is cleared.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) + 7), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) + 4), unchecked((byte)ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 2)));
        // The copy loop is skipped when the count is zero or negative; otherwise it runs at least
        // once.
        bool cond12 = ctx->GetS64(3) <= 0;
        ctx->SetS32(8, ctx->GetS32(17) + 12);
        if (!cond12)
        {
            // a0 walks the destination starting at block+12 and a1 holds the source offset, also
            // starting at 12, so record i is copied from source+12+12i to block+12+12i.
            ctx->SetS32(4, ctx->GetS32(5) + 12);
            ctx->SetS32(5, 12);
            bool cond13;
            do
            {
                // The source pointer at [s1+84] and the count are read again on every pass, so the
                // loop follows any change to them made through memory.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                // Each left/right pair moves 8 bytes into r3 and 4 bytes into r7 without needing
                // alignment, so one 12-byte record is copied per pass.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2)));
                Ps2Memory.LoadWordLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 11));
                Ps2Memory.LoadWordRight(ctx, ram, 7, (uint)(ctx->GetU32(2) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4)));
                Ps2Memory.StoreWordLeft(ctx, ram, 7, (uint)(ctx->GetU32(4) + 11));
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                Ps2Memory.StoreWordRight(ctx, ram, 7, (uint)(ctx->GetU32(4) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 2)));
                // The loop continues while the counter, compared as signed, is below the count.
                // Example: count 3 copies offsets 12, 24 and 36.
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                cond13 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 12);
            } while (cond13);
        }
        // r2 is the table at +12 of the object returned by sub_0021D8E8, which s2 holds.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        // a2 receives the constant built from two 16-bit halves, a1 the header block, a3 the
        // signed half at a1's structure+4, and t1 is set to 1.
        ctx->SetS32(6, 16968 << 16);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // The half at +248 is added to s2 to form a0, and the word at +252 is the target that
        // CallIndirect runs.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248)));
        ctx->SetU64(6, ctx->GetU64(6) | 16726);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252)));
        ctx->SetS32(9, 1);
        uint t6 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0025908C);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(31, 0x00259094);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_001DF9F8 is passed s2, and its result decides whether two more table calls are made.
        sub_001DF9F8(ctx, ram);
        bool cond14 = ctx->GetU64(2) != ctx->GetU64(0);
        // s0 is restored here because it is no longer needed; the branch reloads it from the same
        // slot after its calls, so both paths restore it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        if (!cond14)
        {
            // Only when sub_001DF9F8 returns zero does the entry at +264/+268 receive the header
            // block as a1, followed by sub_001DF9F8 again and then the entry at +72/+76.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 264)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 268)));
            uint t4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002590B4);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            ctx->SetU64(31, 0x002590BC);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001DF9F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
            uint t5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002590D0);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        }
        // The routine returns 1 on both paths; the remaining saved registers and r31 are reloaded
        // before the 96-byte frame is released.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a0 as the target structure, a1 as the lookup argument and the low half of a2 as a
    /// signed key, and returns 1 when the table lookup yields a non-null entry or 0 when it does
    /// not.
    /// </summary>
    public static unsafe void sub_002590F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002590F8, ctx, ram)) return;
        // Reserves a 192-byte frame: scratch space occupies the low end, r31 is saved at +96 and
        // s0 to s4 at +112 to +176.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Shifting left and then arithmetically right by 16 sign-extends the low half of a2 into
        // s3. Example: 0x0001FFFF becomes -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
        // When flag byte +26 is set, the word at +28 is passed to sub_003C0480, and then both the
        // word and the flag are cleared, so this runs only while the flag is set.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 26)));
        bool cond16 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, (int)ctx->GetS32(6) >> 16);
        if (!cond16)
        {
            ctx->SetU64(31, 0x00259134);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 26), unchecked((byte)ctx->GetU32(0)));
        }
        ctx->SetS32(2, 81 << 16);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025914C);
        // This is the same 0x0050A69C word and sub_0021D8E8 lookup as in the first routine, with
        // this routine's a1 as the second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412)));
        sub_0021D8E8(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 20290 << 16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 19012);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // The entry at +128/+132 receives a constant in a1, the sign-extended key in a2 and zero
        // in a3; its result is kept in s3.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 128)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 132)));
        uint t6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00259174);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond17 = ctx->GetU64(19) == ctx->GetU64(0);
        // r2 is preset to 0, which is the return value when the lookup result is null.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond17)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 26)));
            bool cond18 = ctx->GetU64(2) == ctx->GetU64(0);
            // s4 keeps the word at entry+4. The pending-word cleanup is repeated before that word
            // replaces the one at +28.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            if (!cond18)
            {
                ctx->SetU64(31, 0x00259194);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                sub_003C0480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 26), unchecked((byte)ctx->GetU32(0)));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(20));
            ctx->SetS32(16, 76 << 16);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)ctx->GetS32(29) + 8);
            // 0x004C0000 - 12440 gives 0x004BCF68, an address kept in s0 and passed as a1 to
            // sub_00262BE0.
            ctx->SetS32(16, (int)ctx->GetS32(16) + -12440);
            ctx->SetU64(31, 0x002591B8);
            ctx->SetS32(6, 64);
            // sub_00262B80 receives the stack base, stack+8 and 64; sub_00262BE0 then receives the
            // stack base, the address above and -1.
            sub_00262B80(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            ctx->SetU64(31, 0x002591C8);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00262BE0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002591D4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The stack buffer is passed to sub_0025CB00 with the structure, and then the signed
            // half at s4's entry+188 is passed to sub_0025CB60.
            sub_0025CB00(ctx, ram);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 188)));
            ctx->SetU64(31, 0x002591E0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0025CB60(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sp | 8 equals sp + 8 whenever bit 3 of sp is clear, so the buffer setup at the start
            // of this block is repeated before the next table call.
            ctx->SetU64(5, ctx->GetU64(29) | 8);
            ctx->SetU64(31, 0x002591F0);
            ctx->SetS32(6, 64);
            sub_00262B80(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // The entry at +160/+164 receives the lookup result in a1 and the stack buffer in a2.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 160)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 164)));
            uint t7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0025920C);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            ctx->SetU64(31, 0x00259214);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00262CD8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(17) + 4);
            // a2 scans from the pointer returned by sub_00262CD8 to its first zero byte. Example:
            // "abc" leaves a2 at the pointer plus 3, and an empty string leaves a2 equal to the
            // pointer.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5))));
            ctx->SetS32(16, ctx->GetS32(29) + 80);
            bool cond19 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            if (!cond19)
            {
                ctx->SetS32(6, (int)ctx->GetS32(6) + 1);
                while (true)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                }
            }
            ctx->SetU64(31, 0x00259250);
            // sub_0025D9E0 receives the structure plus 4, the start of the string and its end
            // pointer.
            sub_0025D9E0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // The half at sp+80 is zeroed and its address is passed as a2 to the entry at
            // +176/+180.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 80), unchecked((ushort)ctx->GetU32(0)));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180)));
            uint t8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00259270);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t8, ctx, ram);
            // The half at sp+80 is read back as a signed value and passed to sub_0025CB60; it is
            // still zero unless the callee stored something there.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetU64(31, 0x0025927C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0025CB60(ctx, ram);
            // A return value of 1 is set only on this path.
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // The 192-byte frame is released only after r31 has been reloaded, and control then leaves
        // through OnReturn with that address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
