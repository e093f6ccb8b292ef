/*
 * Manages variable-size records starting at a base address kept in the object's first word,
 * indexed by a pointer array whose begin, end and capacity words sit at object+8, +12 and +16.
 * sub_001C34D8 compares the difference of two query results with the new record's size and, when
 * it is smaller, moves to a larger block and rebuilds the array through sub_001C33B0. It then
 * fills a new record at the address sub_001E3910 returns and appends that address to the array.
 * sub_001C33B0 rewalks records from the base, appending each address, and sub_001C36E8 moves the
 * array's end back one entry, making an indirect call first when the array is empty. Each function
 * saves the callee-saved registers it uses and r31 in its own stack frame and ends through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the list object in r4 and a record count in r5, calls sub_00463750 with the array's
    /// begin and end and 0, moves the end word back by the span it had on entry, then walks r5
    /// records from the base and pushes each record's address.
    /// </summary>
    public static unsafe void sub_001C33B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the function returns at once, before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x1C33B0u, ctx, ram)) return;
        // Reserves 112 bytes: saved registers take 16-byte slots at sp+32..96 because each general
        // register here is 128 bits wide, r31 sits at sp+16, and sp+0 holds the record cursor used
        // by the append loop.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Adding register 0, which MIPS keeps at zero, acts as a register move; here it clears r6
        // as the call's third argument.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // r17 keeps the list object for the whole function; r16 = r17+8 is the array header, so
        // r16+4 is the end word and r16+8 the capacity word.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetS32(16, ctx->GetS32(17) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // r19 and r18 capture the begin and end words before the call, so the span removed later
        // reflects the state on entry.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // r31 holds the address the call returns to; the entry value saved at sp+16 is reloaded
        // before returning.
        ctx->SetU64(31, 0x1C33F0u);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The call's result in r2 is compared unsigned against the current end word.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool l_001c341c;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                l_001c341c = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (l_001c341c);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        // The end word becomes current end minus (entry end minus entry begin); e.g. begin 0x1000
        // and end 0x1010 on entry, with the end unchanged by the call, gives a new end of 0x1000.
        ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(19));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        // The cursor starts at the base stored in the object's first word and lives at sp+0 so
        // that sub_001D6BD8 can be given its address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // Signed test: a count of 0 or a negative count skips the walk and pushes nothing.
        bool l_001c34b4 = ctx->GetS64(20) <= 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (!l_001c34b4)
        {
            // After the OR the low 32 bits of r19 are 0xFFFFFFFC, a mask that clears the two low
            // bits to round sizes down to a multiple of 4.
            ctx->SetS32(19, -65536);
            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(17) + 8);
            ctx->SetU64(19, ctx->GetU64(19) | 65532UL);
            bool l_001c34c0;
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // Room exists when the end word is below the capacity word, compared unsigned.
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                bool l_001c34a4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // With room, the cursor value is stored at the old end and the end word advances
                // by 4.
                if (!l_001c34a4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                }
                else
                {
                    // Without room, the header address and the address of the cursor slot go to
                    // sub_001D6BD8 in r4 and r6, with the end word still in r5.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1C3488u);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001D6BD8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                // Record size is 20 + 2 × ((byte6 + byte7 + 3) rounded down to a multiple of 4);
                // for bytes 3 and 2 that is 8 × 2 + 20 = 36, so the cursor advances 36 bytes.
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 6u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 7u));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(2) + 3);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(19));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + 20);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                // r18 is decremented before this test, so exactly the requested number of records
                // is pushed.
                l_001c34c0 = ctx->GetU64(18) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            } while (l_001c34c0);
        }
        // Reloads the saved registers and r31 from the same slots, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the list object in r4, a source record in r5 and an optional halfword array in r6; it
    /// may enlarge the block, fills a new record from the source, optionally copies halfwords from
    /// r6, and pushes the record's address onto the pointer array.
    /// </summary>
    public static unsafe void sub_001C34D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1C34D8u, ctx, ram)) return;
        // 128-byte frame: r16..r21 saved at sp+32..112, r31 at sp+16, and sp+0 holds the new
        // record's address.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The needed size in r18 uses the same formula as the walk in sub_001C33B0; mask 1020 acts
        // as a 4-alignment mask here because byte6 + byte7 + 3 is at most 513.
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6u));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 7u));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        ctx->SetU64(2, ctx->GetU64(2) & 1020UL);
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
        ctx->SetU64(31, 0x1C3524u);
        ctx->SetS32(18, ctx->GetS32(3) + 20);
        // Both calls get the list object in r4; the second result is subtracted from the first and
        // the difference is compared, unsigned, with the needed size.
        sub_001E39B8(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1C3530u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E3960(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(20) - ctx->GetS32(2));
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(18) ? 1UL : 0UL));
        bool l_001c35b4 = ctx->GetU64(2) != ctx->GetU64(0);
        // Twice the first result is computed before the branch so the enlarging path can use it as
        // the new size.
        ctx->SetS32(16, (int)(ctx->GetU32(20) << 1));
        if (!l_001c35b4)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(17) + 8);
        }
        else
        {
            // When that doubled value is zero, the size becomes 512, or twice the needed size if
            // larger; e.g. a needed size of 300 gives max(512, 600) = 600.
            bool l_001c35c8 = ctx->GetU64(16) != ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(18) << 1));
            if (!l_001c35c8)
            {
                ctx->SetS32(16, 512);
                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(3) ? 1UL : 0UL));
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(16, ctx->GetU64(3));
                }
            }
            // With low 32 bits 0xFFFFFFF8 the mask rounds size + 7 down, i.e. rounds the size up
            // to a multiple of 8: 600 stays 600, 601 becomes 608.
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, ctx->GetS32(16) + 7);
            ctx->SetU64(2, ctx->GetU64(2) | 65528UL);
            ctx->SetU64(31, 0x1C3574u);
            ctx->SetU64(16, ctx->GetU64(3) & ctx->GetU64(2));
            // The result of sub_003BD250 goes with the rounded size and 0 to sub_003BFB58, whose
            // result is the new block kept in r18.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C3584u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_00463750 gets the new block, the old base from the object's first word, and the
            // first query result in r6.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C3598u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Only when the old base is nonzero is it handed, with a fresh sub_003BD250 result, to
            // sub_003BFF60.
            bool l_001c3660 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(16));
            if (l_001c3660)
            {
                ctx->SetU64(31, 0x1C35ACu);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 0x1C35B8u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // r2 is recomputed as new block + size because the calls in this branch overwrote
                // it.
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(16));
            }
            // The object's first word becomes the new block and its second word the block plus the
            // rounded size.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            // The array still holds addresses into the old block; its entry count ((end - begin)
            // >> 2, e.g. 40 bytes gives 10) is passed to sub_001C33B0, which refills it by walking
            // that many records from the new base.
            ctx->SetS32(3, ctx->GetS32(17) + 8);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
            ctx->SetU64(31, 0x1C35E4u);
            ctx->SetS32(5, ctx->GetS32(5) >> 2);
            sub_001C33B0(ctx, ram);
            // Both queries are repeated after the rebuild; neither result is read afterwards.
            ctx->SetU64(31, 0x1C35ECu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E39B8(ctx, ram);
            ctx->SetU64(31, 0x1C35F4u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E3960(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x1C3600u);
        // Both paths arrive with r4 = list object and r16 = array header; the returned address is
        // the new record, kept at sp+0.
        sub_001E3910(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 0x1C360Cu);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The result of sub_001E3AA0 on the source record becomes the new record's halfword at
        // offset 0.
        sub_001E3AA0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
        // Copies the source's halfwords at 2 and 4, bytes at 6 and 7, and words at 8 and 16 into
        // the same offsets of the new record.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 6u, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 7u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 7u, (byte)ctx->GetU32(3));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
        // With a nonzero r6, byte 7 of the new record is the count of halfwords copied from r6 to
        // new record + 20, last to first; e.g. count 3 copies offsets 4, 2, then 0, and a count of
        // 0 copies nothing.
        bool l_001c3840 = ctx->GetU64(21) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU32(3));
        if (l_001c3840)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 7u));
            ctx->SetS32(3, ctx->GetS32(2) + -1);
            bool l_001c3844 = ctx->GetS64(3) < 0;
            ctx->SetS32(4, ctx->GetS32(6) + 20);
            if (!l_001c3844)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 1));
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                bool l_001c38bc;
                do
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetS32(6, ctx->GetS32(6) + -2);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
                    l_001c38bc = ctx->GetS64(3) >= 0;
                    ctx->SetS32(4, ctx->GetS32(4) + -2);
                } while (l_001c38bc);
            }
        }
        // Same push as in sub_001C33B0: store at the end word when it is below capacity, otherwise
        // pass the header and the sp+0 slot to sub_001D6BD8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
        bool l_001c38b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!l_001c38b0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C36C0u);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001D6BD8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the list object in r4 and moves its end word back 4. When the entry count is zero it
    /// first writes 1 to the word at 5308416 - 22272 and 1001 to the halfword at offset 72 of the
    /// object stored at offset 24, then makes an indirect call.
    /// </summary>
    public static unsafe void sub_001C36E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1C36E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // r6 keeps the object; r16 = object + 8 is the array header, so r16 + 4 is the end word.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(6) + 8);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // The entry count is (end - begin) >> 2; r2 is then set to 1, the value the empty path
        // stores.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool l_001c372c = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!l_001c372c)
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetS32(4, 5308416);
            ctx->SetS32(3, 1001);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
            ctx->SetS32(5, 1001);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 72u, (ushort)ctx->GetU32(3));
            // r6 is replaced by the object at offset 24, and the next read uses that new r6: r2 =
            // word at that object + 80.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u));
            // From the address in r2 it takes a signed halfword at +56 and a target at +60; r4
            // becomes the offset-24 object plus that halfword, r5 is 1001, and CallIndirect jumps
            // to the target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint l_001c3780 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1C3744u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(l_001c3780, ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // r31 is reloaded from the stack because the indirect call overwrote it; the end word then
        // moves back 4 on both paths.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + -4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
