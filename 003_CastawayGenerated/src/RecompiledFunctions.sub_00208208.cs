using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the table fields of the structure passed in a0, which is kept in s3. Four counts are
    /// read from the block pointed to by offset 332 and copied to globals at 0x490000 +
    /// 10168..10180. Tables are then obtained from sub_003C0418 calls, and their pointers are
    /// stored at offsets 308, 312, 316 and 328. s0–s6 are saved as full 128-bit values and ra as 64
    /// bits in a 128-byte frame, and all are restored before returning.
    /// </summary>
    public static unsafe void sub_00208208(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body must not run,
        // so nothing is saved and sp is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x00208208u, ctx, ram))
        {
            return;
        }

        // 00208208 addiu sp,sp,-128
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -128)));
        // 0020820C lui t2,0x49
            ctx->SetS32(10, unchecked((int)(4784128)));
        // 00208210 sq s2,80(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // 00208214 lui t1,0x49
            ctx->SetS32(9, unchecked((int)(4784128)));
        // 00208218 sq s3,64(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // 0020821C lui t3,0x49
            ctx->SetS32(11, unchecked((int)(4784128)));
        // 00208220 sq s4,48(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        // 00208224 daddu s3,a0,zero
            ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 00208228 sq s6,16(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));
        // 0020822C lui a1,0x49
            ctx->SetS32(5, unchecked((int)(4784128)));
        // 00208230 sq s0,112(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        // 00208234 daddu s6,t2,zero
            ctx->SetU64(22, unchecked(ctx->GetU64(10) + ctx->GetU64(0)));
        // 00208238 sq s1,96(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // 0020823C daddu s4,t1,zero
            ctx->SetU64(20, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
        // 00208240 sq s5,32(sp)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        // 00208244 addiu a0,zero,16
            ctx->SetS32(4, unchecked((int)(16)));
        // 00208248 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // 0020824C daddu s2,zero,zero
            ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // 00208250 lw v0,332(s3)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 332u))));
        // 00208254 lw a3,36(v0)
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 36u))));
        // 00208258 lw t0,28(v0)
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 28u))));
        // 0020825C lw a2,24(v0)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 24u))));
        // 00208260 lw v1,32(v0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
        // 00208264 sw a3,10180(a1)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 10180u), ctx->GetU32(7));
        // 00208268 sw v1,10176(t3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + 10176u), ctx->GetU32(3));
        // 0020826C sw t0,10168(t2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(10) + 10168u), ctx->GetU32(8));
        // 00208270 jal 0x003c0418
            ctx->SetU64(31, 2130552ul);
        // 00208274 sw a2,10172(t1)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(9) + 10172u), ctx->GetU32(6));
            // All four globals are written before the call, because the store at 10172 (offset 24
            // of the source block) sits in the branch delay slot. Callees therefore already see
            // every count. a0 is 16 here, so the first table is 16 bytes, and the v0 result is
            // stored at offset 308.
            sub_003C0418(ctx, ram);
        // 00208278 sw v0,308(s3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 308u), ctx->GetU32(2));
        // 0020827C lw v0,308(s3)
        do
        {
            // Clears the four words of the 16-byte table, reloading the base from offset 308 on
            // each pass. The store sits in the branch delay slot, so it still runs on the pass
            // where s2 reaches 4, and indices 0..3 are all cleared.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 308u))));
        // 00208280 sll v1,s2,2
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(18) << 2)));
        // 00208284 addiu s2,s2,1
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 1)));
        // 00208288 addu v1,v1,v0
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
        // 0020828C slti a0,s2,4
            ctx->SetU64(4, unchecked((ulong)(ctx->GetS64(18) < (long)(4) ? 1 : 0)));
        // 00208290 bne a0,zero,0x0020827c
        // 00208294 sw zero,0(v1)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(0));
        } while (!(ctx->GetU64(4) == ctx->GetU64(0)));
        // 00208298 lw a0,10172(s4)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 10172u))));
        // 0020829C daddu s2,zero,zero
            ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // 002082A0 addiu s5,s3,288
            ctx->SetS32(21, unchecked((int)(ctx->GetS32(19) + 288)));
        // 002082A4 jal 0x003c0418
            ctx->SetU64(31, 2130608ul);
        // 002082A8 sll a0,a0,2
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(4) << 2)));
            // The requested size is the count in global 10172 times 4, so a count of 10 gives 40
            // bytes. The global is read through s4 rather than t1 because t registers are not
            // preserved across calls, while s4 is.
            sub_003C0418(ctx, ram);
        // 002082AC lw v1,10172(s4)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 10172u))));
        // 002082B0 blez v1
            bool skipOuterTable = ctx->GetS64(3) <= (long)(0);
        // 002082B4 sw v0,312(s3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 312u), ctx->GetU32(2));
            // This test uses the count reread after the call. The pointer at offset 312 is stored
            // before the test, so it is written even when the count is zero or negative and no
            // entries are built.
            if (!skipOuterTable)
            {
        // 002082B8 lw s0,312(s3)
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 312u))));
                // For each index below the count, this gets a 24-byte block, stores its pointer in
                // slot s2 of the table at 312, and clears it. The count is reread from the global
                // after every entry, so the loop follows any change made during the calls. The
                // slot address is held in s0 and s1 because those survive the call.
                while (true)
                {
        // 002082BC sll s1,s2,2
                    ctx->SetS32(17, unchecked((int)((uint)ctx->GetS32(18) << 2)));
        // 002082C0 jal 0x003c0418
        // 002082C4 addiu a0,zero,24
                    ctx->SetS32(4, unchecked((int)(24)));
                    ctx->SetU64(31, 2130640ul);
        // 002082C8 daddu s0,s0,s1
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(16))));
                    sub_003C0418(ctx, ram);
        // 002082CC sw v0,0(s0)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(2));
        // 002082D0 daddu a2,zero,zero
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // 002082D4 lw v1,312(s3)
                    do
                    {
                        // Clears the six words of the block just stored (24 bytes, matching a0).
                        // Both the table base and the entry pointer are reloaded from memory on
                        // each pass, and the delay-slot store also covers index 5.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 312u))));
        // 002082D8 sll a0,a2,2
                        ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(6) << 2)));
        // 002082DC addiu a2,a2,1
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + 1)));
        // 002082E0 addu v1,s1,v1
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(3))));
        // 002082E4 slti a1,a2,6
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetS64(6) < (long)(6) ? 1 : 0)));
        // 002082E8 lw v0,0(v1)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        // 002082EC addu a0,a0,v0
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(2))));
        // 002082F0 bne a1,zero,0x002082d4
        // 002082F4 sw zero,0(a0)
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(0));
                    } while (!(ctx->GetU64(5) == ctx->GetU64(0)));
        // 002082F8 lw v0,10172(s4)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 10172u))));
        // 002082FC addiu s2,s2,1
                    ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 1)));
        // 00208300 slt v0,s2,v0
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0)));
        // 00208304 bne v0,zero,0x002082bc
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
        // 00208308 lw s0,312(s3)
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 312u))));
                }
            }
        // 0020830C addiu a0,zero,8
            ctx->SetS32(4, unchecked((int)(8)));
        // 00208310 jal 0x003c0418
            ctx->SetU64(31, 2130716ul);
        // 00208314 daddu s2,zero,zero
            ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // The third table is 8 bytes, with its pointer stored at offset 316. s2 is reset in
            // the delay slot beforehand, so the clearing loop starts at 0.
            sub_003C0418(ctx, ram);
        // 00208318 sw v0,316(s3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 316u), ctx->GetU32(2));
        // 0020831C lw v0,316(s3)
        do
        {
            // Clears words 0 and 1 of the 8-byte table; the delay-slot store runs on the final
            // pass as well.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 316u))));
        // 00208320 sll v1,s2,2
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(18) << 2)));
        // 00208324 addiu s2,s2,1
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 1)));
        // 00208328 addu v1,v1,v0
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
        // 0020832C slti a0,s2,2
            ctx->SetU64(4, unchecked((ulong)(ctx->GetS64(18) < (long)(2) ? 1 : 0)));
        // 00208330 bne a0,zero,0x0020831c
        // 00208334 sw zero,0(v1)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(0));
        } while (!(ctx->GetU64(4) == ctx->GetU64(0)));
        // 00208338 lw a0,4(s5)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
        // 0020833C lw v1,288(s3)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 288u))));
        // 00208340 daddu a1,a0,zero
            ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 00208344 sltu v0,v1,a0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)));
        // 00208348 beq v0,zero
            bool skipAlign = ctx->GetU64(2) == ctx->GetU64(0);
        // 0020834C subu a2,a1,v1
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(5) - ctx->GetS32(3))));
            if (!skipAlign)
            {
        // 00208350 daddiu v1,v1,16
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 16)));
                do
                {
        // 00208354 sltu v0,v1,a0
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)));
        // 00208358 bne v0,zero,0x00208354
        // 0020835C daddiu v1,v1,16
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 16)));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
        // 00208368 lw a0,10168(s6)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 10168u))));
        // 0020836C subu v0,a1,a2
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(5) - ctx->GetS32(6))));
        // 00208374 sw v0,4(s5)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 4u), ctx->GetU32(2));
        // 00208370 daddu s2,zero,zero
            ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // 00208378 jal 0x003c0418
            ctx->SetU64(31, 2130824ul);
        // 0020837C sll a0,a0,2
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(4) << 2)));
            // The fourth table's size is the count in global 10168 times 4 bytes. As with the
            // table at 312, its pointer is stored at offset 328 before the sign test, so it is
            // written even when no words are cleared.
            sub_003C0418(ctx, ram);
        // 00208380 lw v1,10168(s6)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 10168u))));
        // 00208384 blez v1
            bool skipLastTable = ctx->GetS64(3) <= (long)(0);
        // 00208388 sw v0,328(s3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 328u), ctx->GetU32(2));
            if (!skipLastTable)
            {
        // 0020838C daddiu t2,s6,0
                ctx->SetU64(10, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        // 00208390 lw v0,328(s3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 328u))));
                // Clears one word per index below the count. t2 is recopied from s6 first because
                // the call may have changed it. Both the count and the table base are reloaded on
                // every pass.
                while (true)
                {
        // 00208394 sll v1,s2,2
                    ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(18) << 2)));
        // 00208398 addiu s2,s2,1
                    ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 1)));
        // 0020839C addu v1,v1,v0
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
        // 002083A0 sw zero,0(v1)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(0));
        // 002083A4 lw v0,10168(t2)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(10) + 10168u))));
        // 002083A8 slt v0,s2,v0
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0)));
        // 002083AC bne v0,zero,0x00208394
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
        // 002083B0 lw v0,328(s3)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 328u))));
                }
            }
        // 002083B4 lq s0,112(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        // 002083B8 lq s1,96(sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        // 002083BC lq s2,80(sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        // 002083C0 lq s3,64(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        // 002083C4 lq s4,48(sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        // 002083C8 lq s5,32(sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        // 002083CC lq s6,16(sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        // 002083D0 ld ra,0(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        // 002083D4 jr ra
        // 002083D8 addiu sp,sp,128
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 128)));
            // Control goes back through the dispatcher using the caller's restored ra rather than
            // a direct return, after the frame has been popped in the delay slot.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }
}
