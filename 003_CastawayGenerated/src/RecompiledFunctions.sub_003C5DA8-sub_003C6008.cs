/*
 * Two routines run against a CpuContext register file and a flat ram byte array. They take
 * arguments and return results in numbered registers, with register 29 as the stack pointer and 31
 * as the return address. sub_003C5DA8 reads a 16-byte record through function pointers found in a
 * table reached from the object in register 5, and checks one word for an exact match and another
 * against a range; on success it fills the structure in register 4 and returns 1, and after two
 * failed attempts it resets that structure and returns 0. sub_003C6008 scans a zero-terminated
 * byte string once and splits it into up to four optional output buffers. Past the entry check,
 * both save callee registers in a stack frame, restore them before leaving and hand control back
 * through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 is the structure being filled (kept in 16), 5 the source object (kept
    /// in 18), 6 an expected 32-bit word (spilled to sp+48), and 7 and 8 the lower and upper bounds
    /// for word 0 of the record (kept in 22 and 21); register 19 counts attempts.
    /// </summary>
    public static unsafe void sub_003C5DA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(3956136u, ctx, ram)) return;
        // Reserves a 192-byte frame: seven saved 128-bit registers at 80 through 176, the return
        // address at 64, the spilled expected word at 48, two 5-byte scratch strings at 16 and 32,
        // and the 16-byte record buffer at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy; the arguments move into
        // registers 16 through 22, which this routine saves itself, so they stay available across
        // the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx->GetVec(17));
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Every indirect call goes through a table whose address is stored at offset 40 of the
        // object in register 18; an entry holds a signed 16-bit adjustment, added to the object
        // pointer to form the first argument, followed 4 bytes later by the target address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 40u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetU32(6));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 52u));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 3956216u); // return addr = 0x003C5DF8
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The result of the entry at 48/52 is kept in register 20 and handed back, with 0 in
        // register 6, to the entry at 40/44 before each read and again on failure.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 19 gains 1 at the top of each attempt and 1 more on each failure, so against
        // the limit of 4 the first failure leaves it at 2 and the second at 4: at most two
        // attempts.
        do
        {
            // Clears words 4, 8 and 16 of the structure and sets word 12 to all ones: -65536
            // sign-extended and ORed with 65535 gives -1.
            ctx->SetS32(2, -65536);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | 65535uL);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 16u, ctx->GetU32(0));
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetU64(31, 3956256u); // return addr = 0x003C5E20
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12u, ctx->GetU32(2));
            sub_003BD250(ctx, ram);
            // The previous word at structure offset 0 goes to sub_003BFF60 together with
            // sub_003BD250's result, and the slot is then zeroed, so a later pass hands over 0
            // rather than the same value.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetU64(31, 3956268u); // return addr = 0x003C5E2C
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 40u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 44u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 3956300u); // return addr = 0x003C5E4C
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Reads 16 bytes into the frame at sp+0 through the entry at 24/28, with the
            // destination in register 5 and the byte count in register 6.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 40u));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 16);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 3956328u); // return addr = 0x003C5E68
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Unpacks the record: word 0 to register 5, word 1 to 3, word 2 to 2 and word 3 to 17,
            // while register 4 gets the expected word back from sp+48; words 0 to 2 are stored at
            // structure offsets 4, 8 and 12 before any check.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 8u));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 12u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 48u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4u, ctx->GetU32(5));
            // Word 1 must equal the expected word; a mismatch goes to the byte-copy block, a match
            // to the range check.
            bool branch = ctx->GetU64(3) == ctx->GetU64(4);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(3));
            if (!branch)
            {
                // On mismatch the four bytes of the expected word and of word 1, as stored at
                // structure offset 8, are copied into the scratch strings at sp+16 and sp+32.
                ctx->SetS32(9, ctx->GetS32(29) + 16);
                ctx->SetS32(10, ctx->GetS32(29) + 32);
                ctx->SetU64(13, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetU64(12, ctx->GetU64(10) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Taken before label_000001F4 adds the second increment, so 1 here means another
                // attempt follows.
                ctx->SetU64(11, (ctx->GetS64(19) < 4L) ? 1uL : 0uL);
                ctx->SetS32(8, ctx->GetS32(29) + 48);
                bool cond_0000018C;
                do
                {
                    // Register 7 is the index i from 0 to 3; each pass moves byte i of sp+48 to
                    // sp+16+i and byte i of structure offset 8 to sp+32+i.
                    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(8));
                    ctx->SetS32(4, ctx->GetS32(13) + ctx->GetS32(7));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(16));
                    ctx->SetS32(6, ctx->GetS32(12) + ctx->GetS32(7));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(3));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetU64(3, (ctx->GetS64(7) < 4L) ? 1uL : 0uL);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 8u));
                    cond_0000018C = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(6), (byte)ctx->GetU32(2));
                }
                while (cond_0000018C);
                // Register 7 is 4 after the loop, so the zero terminators land at sp+20 and sp+36.
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(7));
                ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(7));
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), (byte)ctx->GetU32(0));
                bool cond_000001C4 = !(ctx->GetU64(11) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(0));
                // With attempts left, label_000001F4 applies the second increment and re-tests the
                // limit; otherwise the loop exits into the failure path.
                if (cond_000001C4)
                {
                    goto label_000001F4;
                }
                break;
            }
            else
            {
                // Unsigned range check on word 0: it passes when it is no greater than register 21
                // and no less than register 22, continuing at label_00000224; with bounds 16 and
                // 64, values 80 and 8 fail and 32 passes.
                ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(5)) ? 1uL : 0uL);
                bool cond_000001A8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(19) < 4L) ? 1uL : 0uL);
                if (!cond_000001A8)
                {
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(22)) ? 1uL : 0uL);
                    bool cond_000001C0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(19) < 4L) ? 1uL : 0uL);
                    if (cond_000001C0)
                    {
                        goto label_00000224;
                    }
                }
                // The limit test was taken before this increment, so at 1 the counter becomes 2
                // and label_000003B8 loops again; at 3 it becomes 4 and the loop ends in failure.
                bool cond_000001D8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                if (cond_000001D8)
                {
                    goto label_000003B8;
                }
                break;
            }
            // Accepted record: word 3 in register 17 is the size of an optional block; with size 0
            // the slot at offset 0 is set to 0 and only the trailing 4 bytes are read.
            label_00000224:
            if (!(ctx->GetU64(17) != ctx->GetU64(0)))
            {
                {
                    int cond_00000240 = 1;
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU32(0));
                    if (cond_00000240 != 0)
                    {
                        goto label_0000033C;
                    }
                }
            }
            // For a nonzero size, sub_003BFB58 is called with sub_003BD250's result, the size and
            // 0; its result is stored at offset 0 and becomes the destination of a read of that
            // many bytes through the entry at 24/28.
            ctx->SetU64(31, 3956528u); // return addr = 0x003C5F30
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3956544u); // return addr = 0x003C5F40
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 40u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 3956576u); // return addr = 0x003C5F60
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Both accepted paths read 4 more bytes into structure offset 16.
            label_0000033C:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 40u));
            ctx->SetS32(5, ctx->GetS32(16) + 16);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 3956604u); // return addr = 0x003C5F7C
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            {
                // Success returns 1 by jumping over the failure path straight to the register
                // restore.
                int cond_00000368 = 1;
                ctx->SetS32(2, 1);
                if (cond_00000368 != 0)
                {
                    goto label_00000388;
                }
            }
            // Reached only from the mismatch path, giving that attempt its second increment.
            label_000001F4:
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            // Shared limit test; the loop repeats while register 19 is below 4.
            label_000003B8:
            ctx->SetU64(2, (ctx->GetS64(19) < 4L) ? 1uL : 0uL);
        }
        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        // Failure path: the same reset and handoff as at the top of an attempt, then the entry at
        // 40/44 is called with register 20, and 0 is returned in register 2.
        ctx->SetS32(2, -65536);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) | 65535uL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 16u, ctx->GetU32(0));
        ctx->SetU64(31, 3956656u); // return addr = 0x003C5FB0
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12u, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        ctx->SetU64(31, 3956668u); // return addr = 0x003C5FBC
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 44u));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 3956700u); // return addr = 0x003C5FDC
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Restores the seven 128-bit registers and the return address from their entry offsets and
        // releases the 192-byte frame; register 2 is left alone, so the 1 or 0 set above is the
        // result.
        label_00000388:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Arguments: register 4 is a zero-terminated byte string, 5 a prefix buffer, 6 a buffer for
    /// everything through the last separator, 7 a buffer for the part before the last byte 46, and
    /// 8 a buffer for the rest from that byte on; a buffer given as 0 is skipped.
    /// </summary>
    public static unsafe void sub_003C6008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3956744u, ctx, ram)) return;
        // Reserves a 144-byte frame with the return address at sp+0 and registers 16 through 23
        // saved between 16 and 128; register 21 starts at 0 and later holds the address of the
        // last byte 46.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3956812u); // return addr = 0x003C604C
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        // sub_0047CA6C gets the string in register 4 unchanged; only whether its result is zero is
        // used.
        sub_0047CA6C(ctx, ram);
        bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 58);
        if (!resultIsZero)
        {
            // A prefix is taken only when sub_0047CA6C returned nonzero and the second byte equals
            // 58: the first two bytes go to the prefix buffer with a zero at index 2, and scanning
            // starts 2 bytes further on.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(17) + 1u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                bool cond_00000108 = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (cond_00000108)
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3956852u); // return addr = 0x003C6074
                    ctx->SetS32(6, 2);
                    sub_0047CD78(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(16) + 2u, (byte)ctx->GetU32(0));
                }
                {
                    int cond_0000011C = 1;
                    ctx->SetS32(17, ctx->GetS32(17) + 2);
                    if (cond_0000011C != 0)
                    {
                        goto label_00000130;
                    }
                }
            }
        }
        // With no prefix, a given prefix buffer becomes an empty string.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(16), (byte)ctx->GetU32(0));
        }
        label_00000130:
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        bool cond_00000188 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
        if (!cond_00000188)
        {
            ctx->SetS32(5, 47);
            ctx->SetS32(4, 92);
            do
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18)));
                if (ctx->GetU64(2) != ctx->GetU64(5))
                {
                    bool cond_000001D0 = ctx->GetU64(2) != ctx->GetU64(4);
                    // XOR with 46 gives 0 only for that byte, and label_000001D8 then records its
                    // address; bytes 47 and 92 jump to label_0000023C and bypass that update.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 46uL);
                    if (cond_000001D0)
                    {
                        goto label_000001D8;
                    }
                    ctx->SetS32(19, ctx->GetS32(18) + 1);
                }
                else
                {
                    ctx->SetS32(19, ctx->GetS32(18) + 1);
                }
                {
                    int cond_000001F0 = 1;
                    ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                    if (cond_000001F0 != 0)
                    {
                        goto label_0000023C;
                    }
                }
                label_000001D8:
                ctx->SetS32(3, ctx->GetS32(18) + 1);
                if (ctx->GetU64(2) == 0uL)
                {
                    ctx->SetU64(21, ctx->GetU64(18));
                }
                label_0000023C:
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18)));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // With a separator found, register 16 is the length from the current start through the
        // separator; after the copy to the directory buffer and its terminator, the start moves
        // past the separator.
        bool cond_00000258 = ctx->GetU64(19) != ctx->GetU64(0);
        if (cond_00000258)
        {
            bool cond_0000026C = ctx->GetU64(20) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(19) - ctx->GetS32(17));
            if (cond_0000026C)
            {
                ctx->SetS32(3, 255);
                // Lengths of 256 or more become 255, so any buffer receives at most 255 bytes plus
                // a zero; a length of 300 copies 255 bytes and writes the zero at index 255. The
                // three copies below use the same cap.
                ctx->SetU64(2, (ctx->GetU64(16) < 256uL) ? 1uL : 0uL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0uL)
                {
                    ctx->SetU64(16, ctx->GetU64(3));
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 3956996u); // return addr = 0x003C6104
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047CD78(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(16));
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(0));
            }
            {
                int cond_000003AC = 1;
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                if (cond_000003AC != 0)
                {
                    goto label_000003C4;
                }
            }
        }
        // Without a separator, a given directory buffer becomes empty.
        if (ctx->GetU64(20) != ctx->GetU64(0))
        {
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(20), (byte)ctx->GetU32(0));
        }
        label_000003C4:
        bool cond_000003CC = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(17)) ? 1uL : 0uL);
        if (!cond_000003CC && ctx->GetU64(2) == ctx->GetU64(0))
        {
            bool cond_000003E0 = ctx->GetU64(22) != ctx->GetU64(0);
            // The name runs from the start up to the byte 46, and the extension from that byte to
            // the terminator, including the byte itself; for a 10-byte string with the last 47 at
            // index 3 and the last 46 at index 7, the directory gets bytes 0-3, the name bytes 4-6
            // and the extension bytes 7-9.
            ctx->SetS32(16, ctx->GetS32(21) - ctx->GetS32(17));
            if (cond_000003E0)
            {
                ctx->SetS32(3, 255);
                ctx->SetU64(2, (ctx->GetU64(16) < 256uL) ? 1uL : 0uL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0uL)
                {
                    ctx->SetU64(16, ctx->GetU64(3));
                }
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 3957072u); // return addr = 0x003C6150
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047CD78(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(16));
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(0));
            }
            // With no extension buffer, control goes straight to the register restore.
            bool cond_000004BC = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(21));
            if (cond_000004BC)
            {
                goto label_000004BC;
            }
            ctx->SetS32(3, 255);
            ctx->SetU64(2, (ctx->GetU64(16) < 256uL) ? 1uL : 0uL);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            if (ctx->GetU64(2) == 0uL)
            {
                ctx->SetU64(16, ctx->GetU64(3));
            }
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 3957116u); // return addr = 0x003C617C
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CD78(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(16));
            {
                int cond_000004B8 = 1;
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(0));
                if (cond_000004B8 != 0)
                {
                    goto label_000004BC;
                }
            }
        }
        // No usable byte 46: the name buffer gets everything from the start to the terminator,
        // capped the same way.
        bool cond_000004F8 = ctx->GetU64(22) != ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(17));
        if (cond_000004F8)
        {
            ctx->SetS32(3, 255);
            ctx->SetU64(2, (ctx->GetU64(16) < 256uL) ? 1uL : 0uL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == 0uL)
            {
                ctx->SetU64(16, ctx->GetU64(3));
            }
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 3957164u); // return addr = 0x003C61AC
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CD78(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(16));
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(0));
        }
        if (ctx->GetU64(23) != ctx->GetU64(0))
        {
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(23), (byte)ctx->GetU32(0));
        }
        // Restores registers 16 through 23 and the return address, then releases the 144-byte
        // frame.
        label_000004BC:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
