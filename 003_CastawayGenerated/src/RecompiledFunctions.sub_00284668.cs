/*
 * Writes one 64-byte element of an array and fills a lookup reached through that element with
 * seven signed 16-bit values, keyed 0, 5, 1, 4, 6, 2 and 48. The element is chosen by the index in
 * r5 (rN means ctx register N), and its address stays in r30 throughout. The object returned by
 * sub_00145410, kept in r18, is queried through function addresses read from the table at its word
 * 816; six of the answers are scaled by 100 before storage. Each entry runs the same sequence: put
 * the key in a stack word, search with sub_00256118 and sub_002560F8, insert through sub_00256168
 * when needed, then fetch the entry with sub_00256158 and write the value at its offset 4.
 * Registers 16–23, 30 and 31 are saved in a 288-byte frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects an object pointer in r4 and an index in r5. Of the object it reads the words at
        /// 196 and 200, which point to word tables indexed by r5, and the word at 136. Nothing in
        /// r2 is set on purpose for the caller; its results are stores into RAM at the element's
        /// words 32 and 52, the lookup entries, and word 16 of the object at r4+136.
        /// </summary>
        public static void sub_00284668(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, the whole body is skipped, so no
            // frame is built and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x284668u, ctx, ram)) return;
            // Frame layout: sp+0 and sp+16 receive search results, sp+32 to sp+68 hold insertion
            // scratch, sp+80 to sp+104 hold the seven keys, sp+108 and sp+112 hold the two
            // arguments, sp+128 holds r31, and sp+144 to sp+272 hold the saved 128-bit registers.
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            // r6 is built in two steps as 5308416 + 19376 = 5327792; the word at that address plus
            // 108 is the array base, and it is read twice below.
            ctx->SetS32(6, 5308416);
            // The index is spilled because r5 is overwritten at once with the value 1 and is
            // reused as an argument by every call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(5));
            ctx->SetS32(6, ctx->GetS32(6) + 19376);
            // Registers 16–23 and 30 are saved in full 128 bits because this body overwrites all
            // of them, and the matching restores at the end use the same offsets.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(17));
            // Element offset is index times 64; for index 3 it is 192.
            ctx->SetS32(7, (int)ctx->GetU32(5) << 6);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(18));
            ctx->SetS32(5, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(30));
            // r20 is cleared to serve as the insert flag for the first entry; adding register 0
            // acts as a plain copy or clear, since it reads as zero.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(23));
            // r31 must be saved because every call below loads a new return address into it, and
            // OnReturn needs the caller's value.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108));
            // The object pointer is spilled for the same reason as the index: r4 carries the first
            // argument of every later call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108, ctx->GetU32(4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
            // r2 becomes the element address: array base plus index times 64.
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            // Word 52 of the element is set to 1 (r5 still holds 1 from the earlier step).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetU32(5));
            // Index times 4 picks a word from the object's table at offset 196; for index 3 that
            // is byte 12.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108));
            // r3 now addresses the chosen word of the table at object+196.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // r30 is the element address again, rebuilt from a fresh read of the array base; it is
            // not changed again before the epilogue and anchors every access to the element.
            ctx->SetS32(30, ctx->GetS32(4) + ctx->GetS32(7));
            // The table word becomes the single argument of sub_00145410.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(31, 0x2846E4);
            // r19 = element+4 is the first structure passed to every search and insertion below.
            ctx->SetS32(19, ctx->GetS32(30) + 4);
            sub_00145410(ctx, ram);
            // The result of sub_00145410 is kept in r18 because all seven value queries go through
            // it.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2846F0);
            // The value 820 is the only argument to sub_003C03B0, and its result is passed on with
            // r5 = 1 to sub_0012A6B8.
            ctx->SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2846FC);
            ctx->SetS32(5, 1);
            sub_0012A6B8(ctx, ram);
            // r16 holds the result of sub_0012A6B8; it is both the object for the indirect call
            // and the second argument of sub_002509A8.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // The object's word 816 points to a table; the entry at 72 is a signed 16-bit amount
            // added to the object pointer and the entry at 76 is the address called. r5 carries
            // r18 as the second argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
            { var callTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x284718);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            // sub_002509A8 receives the element address in r4 and the object from sub_0012A6B8 in
            // r5.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x284724);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            sub_002509A8(ctx, ram);
            // Key 0 is stored at sp+80, and r17 keeps its address for the insertion step.
            ctx->SetS32(17, ctx->GetS32(29) + 80);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28473C);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00256118 receives sp as its first argument, element+4 and the key's address; the
            // word it leaves at sp is compared below.
            sub_00256118(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x284748);
            ctx->SetS32(5, ctx->GetS32(30) + 8);
            // sub_002560F8 receives sp+16 and element+8; the word it leaves at sp+16 is the other
            // side of the comparison.
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Equal words at sp and sp+16 mean insertion is needed without looking further.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(20, 1);
            }
            else
            {
                ctx->SetU64(31, 0x284760);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_00256158 is given sp and returns a pointer in r2; its first word is compared
                // with the key.
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                // Signed test key < found word; a true result also calls for insertion. With key 0
                // and found word 3 the flag is set; with found word 0 it stays clear.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(20, 1);
                }
            }
            // The flag is taken before r16 is overwritten on the next line; in later entries the
            // flag itself lives in r16, so this order matters there.
            bool branchCond1 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond1)
            {
                // sub_00256108 prepares sp+48 from the word at sp before the insert call uses it.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284788);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // A record is built at sp+64: the key as a word, then a zero halfword at sp+68.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x2847A8);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                // sub_00256168 receives sp+32, element+4, the prepared sp+48 and the record at
                // sp+64.
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                // The word left at sp+32 replaces the one at sp, so the fetch below goes through
                // the new position.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2847BC);
            // r17 and r16 are reset to element+4 and element+8, and their copies in r19 and r23
            // serve every later entry.
            ctx->SetS32(17, ctx->GetS32(30) + 4);
            // Whether or not insertion happened, sub_00256158 on sp returns the entry pointer; the
            // halfword at its offset 4 holds the value.
            sub_00256158(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(30) + 8);
            // The entry for key 0 gets the value 0.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(0));
            // r5 = 0 is the argument for the first value query.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            // r22 is cleared to serve as the insert flag for key 5.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            // The query uses the table entries at 232 (signed offset added to r18) and 236
            // (address called) of the object r18 points to.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
            { var callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x2847E8);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            // The query result in r2 is multiplied by 100.
            ctx->SetS32(3, 100);
            ctx->SetS32(4, 5);
            { var temp = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)temp;
            ctx->HI = (ulong)(int)(temp >> 32);
            ctx->SetS32(2, (int)temp); }
            // Key 5 goes to sp+84, and r20, whose flag role is over, now holds that address.
            ctx->SetS32(20, ctx->GetS32(29) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(4));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            // Shift left then arithmetic right by 16 keeps the low 16 bits as a signed value. A
            // query result of 400 gives 40000, which becomes 40000 − 65536 = −25536.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(31, 0x284814);
            ctx->SetS32(21, ctx->GetS32(2) >> 16);
            sub_00256118(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x284820);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Same insertion test as for key 0, now with r22 as the flag.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(22, 1);
            }
            else
            {
                ctx->SetU64(31, 0x284838);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(22, 1);
                }
            }
            // Captured before r16 is reused as the sp+32 address.
            bool branchCond2 = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond2)
            {
                // Insertion for key 5 mirrors the one for key 0, with r20 pointing at the key.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284860);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284880);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x284894);
            // r16 is cleared here so that it can be the flag for the next entry.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00256158(ctx, ram);
            // The entry for key 5 gets the scaled, sign-extended value kept in r21.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(21));
            // The second query receives r5 = 1.
            ctx->SetS32(5, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
            { var callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x2848B0);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            // The result is scaled by 100 as before.
            ctx->SetS32(3, 100);
            ctx->SetS32(4, 1);
            { var temp = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)temp;
            ctx->HI = (ulong)(int)(temp >> 32);
            ctx->SetS32(2, (int)temp); }
            // Key 1 goes to sp+88; r17 now points at the key, while element+4 comes from r19.
            ctx->SetS32(17, ctx->GetS32(29) + 88);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(4));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // Low 16 bits of the scaled result, sign-extended, go into r20 and survive the search
            // and insertion calls.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(31, 0x2848DC);
            ctx->SetS32(20, ctx->GetS32(2) >> 16);
            sub_00256118(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x2848E8);
            // r23 supplies element+8, because r16 is now a flag.
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Same test; r16 becomes 1 when insertion is needed.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                ctx->SetU64(31, 0x284900);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 1);
                }
            }
            // The flag must be read before r16 is reset to sp+32 on the next line.
            bool branchCond3 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond3)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284928);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Same record layout: key word at sp+64, zero halfword at sp+68.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284948);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28495C);
            // r16 is cleared to serve as the flag for key 4.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00256158(ctx, ram);
            // The entry for key 1 gets its value from r20.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(20));
            // The third query receives r5 = 2; its scaled result is stored under key 4, placed at
            // sp+92.
            ctx->SetS32(5, 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
            { var callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x284978);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            ctx->SetS32(3, 100);
            ctx->SetS32(4, 4);
            { var temp = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)temp;
            ctx->HI = (ulong)(int)(temp >> 32);
            ctx->SetS32(2, (int)temp); }
            ctx->SetS32(17, ctx->GetS32(29) + 92);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(4));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(31, 0x2849A4);
            // Signed low 16 bits of the product go into r20 for key 4.
            ctx->SetS32(20, ctx->GetS32(2) >> 16);
            sub_00256118(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x2849B0);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Insertion test for key 4.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                ctx->SetU64(31, 0x2849C8);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 1);
                }
            }
            // Read before r16 is overwritten.
            bool branchCond4 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond4)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x2849F0);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284A10);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x284A24);
            // r16 is cleared for the key 6 entry.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00256158(ctx, ram);
            // The entry for key 4 gets its value.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(20));
            // The fourth query receives r5 = 3; its result goes under key 6 at sp+96.
            ctx->SetS32(5, 3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
            { var callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x284A40);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            ctx->SetS32(3, 100);
            ctx->SetS32(4, 6);
            { var temp = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)temp;
            ctx->HI = (ulong)(int)(temp >> 32);
            ctx->SetS32(2, (int)temp); }
            ctx->SetS32(17, ctx->GetS32(29) + 96);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(4));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(31, 0x284A6C);
            // Signed low 16 bits for key 6.
            ctx->SetS32(20, ctx->GetS32(2) >> 16);
            sub_00256118(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x284A78);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Insertion test for key 6.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                ctx->SetU64(31, 0x284A90);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 1);
                }
            }
            // Read before r16 is overwritten.
            bool branchCond5 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond5)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284AB8);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284AD8);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x284AEC);
            // r16 is cleared for the key 2 entry.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00256158(ctx, ram);
            // The entry for key 6 gets its value.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(20));
            // The fifth query receives r5 = 4; its result goes under key 2 at sp+100.
            ctx->SetS32(5, 4);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
            { var callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x284B08);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            ctx->SetS32(3, 100);
            ctx->SetS32(4, 2);
            { var temp = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)temp;
            ctx->HI = (ulong)(int)(temp >> 32);
            ctx->SetS32(2, (int)temp); }
            ctx->SetS32(17, ctx->GetS32(29) + 100);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(4));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(31, 0x284B34);
            // Signed low 16 bits for key 2.
            ctx->SetS32(20, ctx->GetS32(2) >> 16);
            sub_00256118(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x284B40);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Insertion test for key 2.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                ctx->SetU64(31, 0x284B58);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 1);
                }
            }
            // Read before r16 is overwritten.
            bool branchCond6 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond6)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284B80);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284BA0);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x284BB4);
            // r16 is cleared for the key 48 entry.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00256158(ctx, ram);
            // The entry for key 2 gets its value.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(20));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            // The last query uses the table entries at 256 and 260 instead of 232 and 236.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260));
            { var callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x284BCC);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);}
            // This result is not scaled; its signed low 16 bits go into r18, which is safe because
            // the queried object is not used after the call above.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetS32(17, ctx->GetS32(29) + 104);
            ctx->SetS32(18, ctx->GetS32(2) >> 16);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Key 48 goes to sp+104, with r17 pointing at it.
            ctx->SetS32(2, 48);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(2));
            ctx->SetU64(31, 0x284BF0);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00256118(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x284BFC);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_002560F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Insertion test for key 48.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                ctx->SetU64(31, 0x284C14);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256158(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 1);
                }
            }
            // Read before r16 is overwritten.
            bool branchCond7 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!branchCond7)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284C3C);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00256108(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x284C5C);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_00256168(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x284C6C);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00256158(ctx, ram);
            // The entry for key 48 gets the unscaled value from r18.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(18));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The object pointer and index are reloaded from their spill slots, since every call
            // has reused r4 and r5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108));
            ctx->SetS32(6, 32);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetS32(7, 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196));
            ctx->SetS32(8, 8);
            // Index times 4 again, for both tables at object+196 and object+200.
            ctx->SetS32(10, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
            ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(3));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            // The same word of the table at object+196 that fed sub_00145410 is copied into word
            // 16 of the object stored at object+136.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 200));
            // r10 now addresses the word for this index in the table at object+200.
            ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(3));
            ctx->SetU64(31, 0x284CB8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
            // sub_00144C68 receives that word with the further arguments 0, 32, 32, 8 and 0 in r5
            // to r9.
            sub_00144C68(ctx, ram);
            // Its result is kept in word 32 of the element.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 32, ctx->GetU32(2));
            // Restore order matches the save offsets, so each register gets back its own value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            // The caller's return address comes back from sp+128.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            // Releasing the same 288 bytes returns sp to its value at entry.
            ctx->SetS32(29, ctx->GetS32(29) + 288);
            // Control goes back through the dispatcher using the restored r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
