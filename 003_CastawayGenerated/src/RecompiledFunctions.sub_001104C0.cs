/*
 * Runs one routine over a CPU register context and emulated RAM, keeping the PS2 MIPS register
 * roles: register 29 is the stack pointer, 31 the return address, 2 the result, and register 0
 * reads as zero. It opens a 144-byte frame, derives a small mode value from bytes 3 and 5 of the
 * structure in register 5, and chooses between two routes by the low 16 bits of register 6. When
 * those bits are zero it calls two helpers on the sub-object at [r17+148]+924 and flips flag bits
 * at r17+1708. Otherwise it calls sub_001038D8 and may go on through a chain of direct and
 * indirect calls. Every route writes a 0/1 flag to offset 1028 of the object at [r17+148], then
 * restores the saved registers and returns through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001104C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns before the stack frame or any register
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x001104C0u, ctx, ram)) return;

        // Opens a 144-byte frame; the restores after L9 read the same offsets and add 144 back.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
        ctx->SetS32(6, unchecked((int)ctx->GetU32(6) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // The incoming arguments are kept in saved registers: r17 = r4, r20 = r7, r21 = r5.
        // Register 5 is then reloaded from r8.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // F20 starts as all-zero bits and is replaced only in the mode-5 case below.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // Mode value: if the low 7 bits of byte 3 are nonzero, r4 is that value + 3, so byte 3 = 2
        // gives r4 = 5.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 3u));
        ctx->SetU64(2, ctx->GetU64(2) & 127UL);
        bool branch_0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        if(!branch_0)
        {
            bool branch_id = true; /* unconditional to L0 */
            ctx->SetS32(4, unchecked(ctx->GetS32(2) + 3));
            if(branch_id) goto L0;
        }
        // Fallback when byte 3 is zero: r4 is bit 0 of byte 5, plus 2 when bit 4 is set. Byte 0x11
        // gives 1 | 2 = 3.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
        ctx->SetU64(4, ctx->GetU64(2) & 1UL);
        ctx->SetU64(2, ctx->GetU64(2) & 16UL);
        ctx->SetU64(3, ctx->GetU64(4) | 2UL);
        if(ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));
    L0:;
        ctx->SetS32(2, 5);
        bool branch_1 = !(ctx->GetU64(4) == ctx->GetU64(2));
        // Register 2 holds 4849664 as a base address for the table word loaded into F20.
        ctx->SetS32(2, 4849664);
        if(!branch_1)
        {
            // Loaded only when the mode value equals 5.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30924u));
        }
        bool branch_2 = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        if(!branch_2)
        {
            // First route: r4 = [r17+148]+924 and r5 = 2048. Register 31 is set before each call
            // to the address the routine resumes at.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetS32(5, 2048);
            ctx->SetU64(31, 1115476UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
            sub_003ED7E8(ctx, ram);
            bool branch_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            // sub_003F2828 runs only when sub_003ED7E8 returns nonzero, with F13 = F20, F12 = 0
            // and F14 loaded from a fixed constant.
            if(!branch_3)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(5, 2048);
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetU64(31, 1115516UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
                sub_003F2828(ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
            ctx->SetU64(2, ctx->GetU64(3) & 2048UL);
            bool branch_4 = ctx->GetU64(2) == ctx->GetU64(0);
            if(!branch_4)
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
                ctx->SetU64(2, ctx->GetU64(2) | 63487UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                bool branch_id = true; /* unconditional to L1 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, ctx->GetU32(3));
                if(branch_id) goto L1;
            }
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 49151UL);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, ctx->GetU32(2));
        L1:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetS32(6, 1);
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + 924));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool branch_5 = ctx->GetS64(5) < 0L;
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if(!branch_5)
            {
                ctx->SetS32(2, 208);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                {
                    long _mulres = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)_mulres);
                    ctx->HI = unchecked((ulong)(int)(_mulres >> 32));
                    ctx->SetS32(2, unchecked((int)_mulres));
                }
                bool branch_id = true; /* unconditional to L2 */
                ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                if(branch_id) goto L2;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L2:;
            // The flag is 1 unless that pointer is zero. It is written to base+1028, and the
            // routine returns 1.
            if(ctx->GetU64(2) == 0UL) ctx->SetU64(6, ctx->GetU64(0));
            ctx->SetS32(2, 1);
            bool branch_id_3 = true; /* unconditional to L9 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028u, ctx->GetU32(6));
            if(branch_id_3) goto L9;
        }
        // Second route: sub_001038D8 gets r4 = r17, r5 = the original r8, r6 = r21, r7 = r20 and
        // r8 = sp.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 1115652UL);
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001038D8(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // Any result other than 1 skips straight to the flag step and is returned unchanged in
        // register 2.
        bool branch_6 = !(ctx->GetU64(6) == ctx->GetU64(2));
        if(branch_6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        }
        else
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            bool branch_7 = !(ctx->GetU64(18) == ctx->GetU64(0));
            if(branch_7)
            {
                // r16 = [r18]. If r16 is zero, r6 = 1 and control still reaches L5.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                bool branch_8 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 5767168);
                if(!branch_8)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(19, unchecked(ctx->GetS32(2) + 21856));
                    ctx->SetU64(31, 1115708UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // A nonzero result from sub_00412A80 leaves r6 = 1 and goes on to L5.
                    sub_00412A80(ctx, ram);
                    bool branch_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    if(branch_9) goto L3;
                    // On a zero result, r16 is stored at r17+184, the two helpers run, the counter
                    // word at r17+192 is incremented, and r6 = 2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(16));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1115732UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0010B6F8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 1115744UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_004128A0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
                    ctx->SetS32(6, 2);
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                    bool branch_id = true; /* unconditional to L3 */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(3));
                    if(branch_id) goto L3;
                }
                ctx->SetS32(6, 1);
            L3:;
                ctx->SetS32(2, 1);
            }
            // Only r6 == 1 continues to L5. With r6 == 2, the flag step runs and the routine
            // returns 2.
            if(ctx->GetU64(6) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                goto L5;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        }
        ctx->SetS32(7, 1);
        ctx->SetS32(3, unchecked(ctx->GetS32(2) + 924));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool branch_10 = ctx->GetS64(5) < 0L;
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if(!branch_10)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            {
                long _mulres = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)_mulres);
                ctx->HI = unchecked((ulong)(int)(_mulres >> 32));
                ctx->SetS32(2, unchecked((int)_mulres));
            }
            bool branch_id = true; /* unconditional to L4 */
            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            if(branch_id) goto L4;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L4:;
        if(ctx->GetU64(2) == 0UL) ctx->SetU64(7, ctx->GetU64(0));
        // The value returned is whatever r6 holds here: the sub_001038D8 result or 2.
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        bool branch_id_4 = true; /* unconditional to L9 */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028u, ctx->GetU32(7));
        if(branch_id_4) goto L9;
    L5:;
        // The sub_003F19B0 call passes r6 = [[r20]], r7 = -1, r8 = 0 and a fixed F12. Its result
        // is kept in r16 for the calls that follow.
        ctx->SetS32(5, 2048);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetS32(7, -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 1115880UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
        sub_003F19B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool branch_11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if(!branch_11)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 31004u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1115916UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
            sub_00404448(ctx, ram);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 1115948UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
        sub_00403940(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, 1115988UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
        sub_00403C28(ctx, ram);
        // Compares the first word of the object at [r20] with a fixed constant. This picks one of
        // two entries in the table that r17 points to.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(2, -179044352);
        ctx->SetU64(2, ctx->GetU64(2) | 34691UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool branch_12 = !(ctx->GetU64(3) == ctx->GetU64(2));
        if(branch_12)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // Each entry is a signed 16-bit offset, added to r17 to form r4, followed by a
            // function pointer that CallIndirect invokes. The match case uses offsets 400/404. The
            // other case uses 408/412 and also passes r5 and r6 = r16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 400u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 404u));
            {
                uint _callptr = ctx->GetU32(3);
                ctx->SetU64(31, 1116032UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_callptr, ctx, ram);
            }
            bool branch_id = true; /* unconditional to L6 */
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
            if(branch_id) goto L6;
        }
        ctx->SetS32(5, 5963776);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 30624));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
        {
            uint _callptr = ctx->GetU32(2);
            ctx->SetU64(31, 1116068UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_callptr, ctx, ram);
        }
        // Both branches reload byte 5 of the r21 structure for the bit test at L6.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
    L6:;
        ctx->SetS32(3, 1);
        // Tests bit 1 of that byte. When the bit is set, the float at r17+424 is negated before
        // sub_00403F40 and sub_00403EC8 also runs. When it is clear, the float is passed as is.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool branch_13 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        if(!branch_13)
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
            ctx->SetU64(31, 1116112UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
            sub_00403F40(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1116140UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
            sub_00403EC8(ctx, ram);
            bool branch_id_3 = true; /* unconditional to L7 */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
            if(branch_id_3) goto L7;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424u));
        ctx->SetU64(31, 1116164UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
        sub_00403F40(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
    L7:;
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 63487UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetU64(2, ctx->GetU64(2) | 16384UL);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        bool branch_14 = ctx->GetS64(5) < 0L;
        ctx->SetS32(6, 1);
        if(!branch_14)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            {
                long _mulres = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)_mulres);
                ctx->HI = unchecked((ulong)(int)(_mulres >> 32));
                ctx->SetS32(2, unchecked((int)_mulres));
            }
            bool branch_id = true; /* unconditional to L8 */
            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            if(branch_id) goto L8;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L8:;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        if(ctx->GetU64(2) == 0UL) ctx->SetU64(6, ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // Writes the 0/1 flag to base+1028. This path returns 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1028u, ctx->GetU32(6));
    L9:;
        // The restores mirror the saves at the start, including F20 and the return address, before
        // the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
