/*
 * Updates the object whose address arrives in register 4 and refreshes two float fields from a
 * list of 8-byte integer pairs. It works on the shared CPU register context and emulated RAM, so
 * every callee sees and changes the same registers. The method saves the callee-kept registers in
 * a 96-byte stack frame and keeps the object pointer in r16. Depending on flag bytes and on
 * results from the sub_ calls, it may do some work, clear or set bits in the flag word at offset
 * 1708, and copy values into fields. It then always fills offsets 168 and 172 and returns 0 in r2.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// If RuntimeDispatcher.CheckEntry reports true, the method returns at once, before any frame
    /// or register is touched.
    /// </summary>
    public static unsafe void sub_00104BB8(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(1067960u, ctx, ram)) return;

        // Opens a 96-byte frame on r29. Saved registers sit at +16 (r31), +32/+48/+64
        // (r18/r17/r16) and +80 (f20), and the epilogue reads them back from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // r16 keeps the incoming object pointer for the whole method. Every later field access
        // goes through it, so it must not be overwritten before the restore.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
        // Offset 152 holds a pointer to a begin/end pair. The byte difference shifted right by 3
        // gives r18, the number of 8-byte entries. For example, begin 0x1000 and end 0x1018 give
        // 24 bytes, so r18 is 3.
        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
        ctx->SetS32(5, (int)(sbyte)global::Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636u));
        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        // A nonzero signed byte at offset 1636 skips all of the work below and goes straight to
        // the flag masking at the end.
        bool branch_0010AFCC = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(18, ctx->GetS32(2) >> 3);
        if (!branch_0010AFCC)
        {
            ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 1068032ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            // Called with r4 set to the pointer at offset 148 plus 924 and r5 set to 1. A nonzero
            // r2 result skips to the flag masking with offset 1708 already loaded.
            sub_003ED7E8(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                goto L_0010AF88;
            }
            else
            {
                // Offset 456 is cleared before the indirect call.
                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, ctx->GetU32(0));
                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // The word at offset 0 points to a table. The signed halfword at +488 is added to
                // r16 to form the r4 argument, and the word at +492 is the call target. The result
                // is kept in r17.
                ctx->SetS32(4, (int)(short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488u));
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492u));
                uint reg2 = ctx->GetU32(2);
                ctx->SetU64(31, 1068064ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                global::Castaway.Core.RuntimeDispatcher.CallIndirect(reg2, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // sub_0010A7B0 runs only when the byte at offset 1638 is nonzero. It receives the
                // object in r4 and the frame base in r5.
                ctx->SetZ32(2, (uint)global::Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638u));
                bool branch_0010B020 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!branch_0010B020)
                {
                    ctx->SetU64(31, 1068088ul);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0010A7B0(ctx, ram);
                }
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                ctx->SetS32(3, 1048576);
                // If bit 20 (value 1048576) of the flag word is set, the whole block below is
                // skipped and only the second indirect call runs.
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // The stack slots at +4 and +0 are passed by address in r6 and r7, and their
                    // words are read back after the call.
                    ctx->SetU64(6, ctx->GetU64(29) | 4ul);
                    ctx->SetU64(31, 1068128ul);
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001C0238(ctx, ram);
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    ctx->SetFpuBits(20, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30884u));
                    ctx->SetU64(31, 1068148ul);
                    // The slot at +8 is zeroed here, and its address is later passed in r8 to
                    // sub_003F19B0. It therefore holds 0 when copied to offset 1720, unless a
                    // callee wrote it.
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                    sub_001DD520(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    }
                    else
                    {
                        ctx->SetU64(31, 1068164ul);
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        sub_001DD478(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        }
                        else
                        {
                            // This path is reached only when both sub_001DD520 and sub_001DD478
                            // returned zero. If the word at offset 1972 is not 1, it jumps past
                            // the bit clearing and keeps the value loaded into f20 from the table
                            // at 0x4A0000+30884.
                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
                            ctx->SetS32(2, 1);
                            bool branch_001C03F4 = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            if (branch_001C03F4)
                            {
                                goto L_001C043C;
                            }
                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        }
                    }

                    // The mask is 0xEFFFFFFF, so only bit 28 of the flag word at offset 1708 is
                    // cleared. f20 is then set to 0.0 before the call that takes it in f12.
                    ctx->SetS32(2, -268500992);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                L_001C043C:
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetS32(5, 1);
                    // r6 is the word pointed to by the stack slot at +4. r7 is -1, and r8 is the
                    // address of the slot at +8.
                    ctx->SetS32(6, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(7, -1);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    ctx->SetU64(31, 1068248ul);
                    ctx->SetU64(8, ctx->GetU64(29) | 8ul);
                    sub_003F19B0(ctx, ram);
                    // The result of sub_003F19B0 replaces the earlier indirect-call result in r17.
                    // It is passed on to sub_00120F60 together with the object and the word at
                    // stack +0.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1068268ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00120F60(ctx, ram);
                    ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                    // A nonzero word at offset 1720 triggers sub_00403C28 with f12 set to 0.0, f13
                    // loaded from the table and f14 set from a constant bit pattern. Offset 1720
                    // is then cleared.
                    bool branch_001C048C = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (!branch_001C048C)
                    {
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                        ctx->SetFpuBits(13, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetS32(1, 1008926720);
                        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                        ctx->SetFpuBits(14, ctx->GetU32(1));
                        ctx->SetU64(31, 1068312ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        sub_00403C28(ctx, ram);
                        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
                    }

                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    ctx->SetS32(3, 65536);
                    ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    // Sets bit 16 (value 65536) of the flag word, stores the stack slots at +8 and
                    // +4 into offsets 1720 and 384, and zeroes offsets 372 and 380.
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(4));
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384u, ctx->GetU32(5));
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372u, ctx->GetU32(0));
                    // The next block runs only if sub_003F19B0 returned a nonzero pointer.
                    bool branch_001C04F8 = ctx->GetU64(17) == ctx->GetU64(0);
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380u, ctx->GetU32(0));
                    if (!branch_001C04F8)
                    {
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
                        ctx->SetU64(31, 1068380ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        sub_00403F40(ctx, ram);
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                        ctx->SetS32(2, -1101266944);
                        ctx->SetU64(2, ctx->GetU64(2) | 38641ul);
                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        // A zero byte is written to r17+17 only when the word at offset 8 of the
                        // object at r17+140 differs from the constant built in r2.
                        bool branch_001C0690 = ctx->GetU64(3) == ctx->GetU64(2);
                        if (!branch_001C0690)
                        {
                            global::Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 17u, (byte)ctx->GetU32(0));
                        }
                    }

                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }

                // Second indirect call through the table at offset 0. The signed halfword at +480
                // is added to r16 to form r4, and the word at +484 is the target.
                ctx->SetS32(4, (int)(short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 480u));
                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 484u));
                uint reg3 = ctx->GetU32(3);
                ctx->SetU64(31, 1068424ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                global::Castaway.Core.RuntimeDispatcher.CallIndirect(reg3, ctx, ram);
            }
        }

        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
    L_0010AF88:
        ctx->SetS32(2, -65536);
        // The mask is 0xFFFFFF9F, which clears bits 5 and 6 (values 32 and 64) of the flag word.
        // Offset 156 is set to 2 on every path that reaches this point.
        ctx->SetU64(2, ctx->GetU64(2) | 65439ul);
        ctx->SetS32(4, 2);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(4));
        // When the entry count is at least 2, the entry at index r18-2 is used, which is the
        // second-to-last entry. For example, a count of 5 gives the byte offset (5-2)*8 = 24. A
        // negative count also takes the fallback path.
        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 2L) ? 1 : 0));
        bool branch_0010AFE8 = ctx->GetU64(2) != ctx->GetU64(0);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
        if (!branch_0010AFE8)
        {
            ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
            ctx->SetS32(3, ctx->GetS32(18) + -2);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // Each 32-bit word is converted from a signed integer to a float before being stored.
            // Entry word +0 goes to offset 168 and word +4 goes to offset 172.
            ctx->F[0] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[0] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            bool branch_0010B058 = true;
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetFpuBits(0));
            if (branch_0010B058)
            {
                goto L_0010B0A0;
            }
        }

        // Reached only when there are fewer than two entries. Offsets 168 and 172 are then filled
        // from words +196 and +200 of the object at offset 144, again converted from integer to
        // float.
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
        ctx->F[0] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 200u));
        ctx->F[1] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetFpuBits(1));
    L_0010B0A0:
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
