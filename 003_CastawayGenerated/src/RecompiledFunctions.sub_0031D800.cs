/*
 * Walks a linked list that starts at the word at a0+148, and a second list from a0+160 in step
 * with it, both advanced through the word at offset 16. For each pair it builds a min/max box on
 * the stack from the points that sub_00248DC0 and sub_00248DB8 return for every node of an inner
 * list, each shifted by two floats from a global block. It then scans an array of entries whose
 * count is kept in that block. For each entry it gets a 24-byte min/max pair through an indirect
 * call and tests whether the built box lies inside it. A word in the second list's array, at byte
 * offset a1×4, is cleared and later set to 1 only when a containing entry's float at offset 4
 * equals f20. Registers s0 through s8, ra and f20 are kept in the 256-byte frame throughout.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0031D800(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before sp or any register is
        // changed.
        if (RuntimeDispatcher.CheckEntry(0x31d800, ctx, ram)) return;
        // Frame layout: sp+0..11 hold the box minimums and sp+12..23 the maximums, three floats
        // each. sp+32..55 hold two 3-float scratch points, sp+64 the scaled index, and sp+80
        // upward the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -256); // addiu sp,sp,-256
        ctx->SetS32(2, 5308416); // lui v0,81
        // Each saved register has an LQ at the same offset in the epilogue, so changing one offset
        // without its partner corrupts that register on return.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19)); // SQ
        ctx->SetS32(2, ctx->GetS32(2) + 19760); // addiu v0,v0,19760
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23)); // SQ
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30)); // SQ
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31)); // SD
        // f20 is saved because the scan loop loads a comparison constant into it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(20)); // SWC1
        // v0 holds the global base built by the lui/addiu pair. The word at +376 points to a
        // block, and s3 = that block + 52 addresses the two floats added to every point.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376)); // lw v1,376(v0)
        // s5 and s7 walk the two lists together, but only s5 is tested for null when the walk
        // advances.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148)); // lw s5,148(a0)
        ctx->SetS32(19, ctx->GetS32(3) + 52); // addiu s3,v1,52
        // A null s5 jumps straight to the epilogue, so no flag word is written at all.
        bool flag = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160)); // lw s7,160(a0)
        if (!flag)
        {
            // Turns the index in a1 into a byte offset (a1=3 gives 12). It is parked at sp+64
            // because a1 and the other argument registers are clobbered by the calls below.
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2); // sll a1,a1,2
            ctx->SetS32(30, 131072); // lui s8,2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(5)); // sw a1,64(sp)
            // s8 becomes 131072|32768 = 163840, an offset added to the block pointer to reach the
            // entry count.
            ctx->SetU64(30, ctx->GetU64(30) | 32768UL); // ori s8,s8,32768
            do
            {
                // Clears sp+32..43 and copies those 12 zero bytes to sp+12 and then to sp+0, so
                // every box starts at all zeros. With an empty inner list, this zero box is what
                // the containment test sees. s4=1 marks that no point has been merged yet.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0)); // sw zero,40(sp)
                ctx->SetS32(20, 1); // ori s4,zero,1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0)); // sw zero,36(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0)); // sw zero,32(sp)
                // The LDL/LDR pair at +7/+0 reads 8 possibly unaligned bytes into one register,
                // and the following lw/sw moves the remaining 4, copying 12 bytes per hop.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39); // LDL
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32); // LDR
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40)); // lw v1,40(sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 19); // SDL
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 12); // SDR
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3)); // sw v1,20(sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 19); // LDL
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 12); // LDR
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20)); // lw a3,20(sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7); // SDL
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29)); // SDR
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7)); // sw a3,8(sp)
                // The word at s5+28 points to the inner list's head pointer, so s2 is the first
                // inner node or null. s6 takes the word at s7+28, the base of the flag array.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28)); // lw v0,28(s5)
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw s2,0(v0)
                flag = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 28)); // lw s6,28(s7)
                if (!flag)
                {
                    // s0 is the node's first word and the argument for the first two helper calls.
                    // s1 = s0+3 is the argument for the second two.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lw s0,0(s2)
                    do
                    {
                        // Clearing both scratch points each pass keeps their third floats (sp+40,
                        // sp+56) at zero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0)); // sw zero,40(sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0)); // sw zero,36(sp)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0,s0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0)); // sw zero,32(sp)
                        ctx->SetS32(17, ctx->GetS32(16) + 3); // addiu s1,s0,3
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0)); // sw zero,56(sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0)); // sw zero,52(sp)
                        // Register 31 gets the return point as jal would set it. The store on the
                        // next line precedes the call because it runs before the jump in
                        // instruction order.
                        ctx->SetU64(31, 3266780UL); // jal 0x248DC0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0)); // sw zero,48(sp)
                        sub_00248DC0(ctx, ram);
                        // The helper's integer result is moved into f0 bit for bit, converted to
                        // float and shifted by s3's float at +4. For example, a result of 10 with
                        // an offset of 2.5 stores 12.5 at sp+32.
                        ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1 v0,f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lwc1 f1,4(s3)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0,s0
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
                        ctx->SetU64(31, 3266812UL); // jal 0x248DB8
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0)); // swc1 f0,32(sp)
                        // The second coordinate comes from sub_00248DB8 plus the float at s3+0 and
                        // goes to sp+36.
                        sub_00248DB8(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1 v0,f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lwc1 f1,0(s3)
                        // The same two calls on s1 fill the second point at sp+48 and sp+52.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0,s1
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
                        ctx->SetU64(31, 3266844UL); // jal 0x248DC0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0)); // swc1 f0,36(sp)
                        sub_00248DC0(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1 v0,f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lwc1 f1,4(s3)
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0,s1
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
                        ctx->SetU64(31, 3266876UL); // jal 0x248DB8
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0)); // swc1 f0,48(sp)
                        sub_00248DB8(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1 v0,f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lwc1 f1,0(s3)
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
                        // s4 is nonzero only for the first node of each outer step, since it is
                        // set to 1 before the inner loop and cleared just below.
                        flag = ctx->GetU64(20) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0)); // swc1 f0,52(sp)
                        if (!flag)
                        {
                            // The first point A (sp+32) seeds both the minimums and the maximums.
                            // a1 then names point B, so only B goes through the merge loop.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39); // LDL
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32); // LDR
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40)); // lw a1,40(sp)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 19); // SDL
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 12); // SDR
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(5)); // sw a1,20(sp)
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); // move s4,zero
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 19); // LDL
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 12); // LDR
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20)); // lw v1,20(sp)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // SDL
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // SDR
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3)); // sw v1,8(sp)
                            ctx->SetS32(5, ctx->GetS32(29) + 48); // addiu a1,sp,48
                        }
                        else
                        {
                            // For later nodes, point A is merged into the box first. B is merged
                            // by the loop that follows this branch.
                            ctx->SetS32(5, ctx->GetS32(29) + 48); // addiu a1,sp,48
                            ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0)); // move v0,sp
                            ctx->SetS32(3, ctx->GetS32(29) + 32); // addiu v1,sp,32
                            ctx->SetS32(4, 2); // ori a0,zero,2
                            // Runs three times as a0 goes 2, 1, 0 and stops at -1. A value below
                            // the minimum replaces it. Otherwise a value above the maximum at
                            // v0+12 replaces that. With min 4, max 9 and value 11, the maximum
                            // becomes 11. A NaN fails both tests and changes nothing.
                            do
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 f1,0(v1)
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 f0,0(v0)
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s
                                if (!ctx->Cop1Condition)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); // lwc1 f0,12(v0)
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s
                                    if (ctx->Cop1Condition) Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1)); // swc1 f1,12(v0)
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 f1,0(v0)
                                }
                                ctx->SetS32(2, ctx->GetS32(2) + 4); // addiu v0,v0,4
                                ctx->SetS32(4, ctx->GetS32(4) + -1); // addiu a0,a0,-1
                                flag = ctx->GetS64(4) >= 0L;
                                ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu v1,v1,4
                            } while (flag);
                        }
                        // Merges the point named by a1, which is B on both paths, using the same
                        // per-component rule.
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0)); // move v1,a1
                        ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0)); // move v0,sp
                        ctx->SetS32(4, 2); // ori a0,zero,2
                        do
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 f1,0(v1)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 f0,0(v0)
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); // lwc1 f0,12(v0)
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s
                                if (ctx->Cop1Condition) Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1)); // swc1 f1,12(v0)
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 f1,0(v0)
                            }
                            ctx->SetS32(2, ctx->GetS32(2) + 4); // addiu v0,v0,4
                            ctx->SetS32(4, ctx->GetS32(4) + -1); // addiu a0,a0,-1
                            flag = ctx->GetS64(4) >= 0L;
                            ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu v1,v1,4
                        } while (flag);
                        // The next inner node is at +8. A null link ends the inner loop with the
                        // box complete.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)); // lw s2,8(s2)
                        if (ctx->GetU64(18) == ctx->GetU64(0)) break;
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lw s0,0(s2)
                    } while (true);
                }
                // The flag slot is the flag-array base + 24 + the scaled index from sp+64. It is
                // cleared before the scan, so it stays 0 unless a match is found.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64)); // lw a0,64(sp)
                ctx->SetS32(2, ctx->GetS32(22) + 24); // addiu v0,s6,24
                ctx->SetS32(7, 5308416); // lui a3,81
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(4)); // addu a1,v0,a0
                ctx->SetS32(3, ctx->GetS32(7) + 19760); // addiu v1,a3,19760
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0)); // sw zero,0(a1)
                // The global block is re-read from the base because v-registers were overwritten
                // by the calls. The count sits at (pointer at +28) + 163840 + 11552. A count of
                // zero or less skips the scan.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 376)); // lw v0,376(v1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)); // lw a0,28(v0)
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(30)); // addu v1,a0,s8
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11552)); // lw v0,11552(v1)
                flag = ctx->GetS64(2) <= 0L;
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // move s1,zero
                if (!flag)
                {
                    // The scan loop keeps these values across calls. f20 holds the constant whose
                    // bits are loaded through at. s0 = array pointer + 175396 is the first entry
                    // slot, stepped 4 bytes per entry. s4 holds the count base, s2 the flag slot
                    // address, and s6 the value 1 to store.
                    ctx->SetS32(2, 131072); // lui v0,2
                    ctx->SetS32(1, 1065353216); // lui at,16256
                    ctx->SetFpuBits(20, ctx->GetU32(1)); // mtc1 at,f20
                    ctx->SetU64(2, ctx->GetU64(2) | 44324UL); // ori v0,v0,44324
                    ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0)); // move s4,v1
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2)); // addu s0,a0,v0
                    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move s2,a1
                    ctx->SetS32(22, 1); // ori s6,zero,1
                    do
                    {
                        // For each entry, the word at +24 is a table. The table's signed halfword
                        // at +32 adjusts the argument entry+4, and its word at +36 is the call
                        // target. For example, entry 4096 with halfword 8 passes 4108.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw a0,0(s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)); // lw v1,24(a0)
                        ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu a0,a0,4
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)); // lh a1,32(v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)); // lw v0,36(v1)
                        uint target = ctx->GetU32(2);
                        // The addu after jalr completes a0 before CallIndirect, in the same
                        // instruction-order manner as the jal calls.
                        ctx->SetU64(31, 3267252UL); // jalr v0
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5)); // addu a0,a0,a1
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The returned v0 addresses 24 bytes. The first 12 are copied to sp+32..43
                        // and the next 12 to sp+44..55, overwriting the scratch points. Their
                        // third floats at sp+40 and sp+52 are then cleared.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7); // LDL
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2)); // LDR
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)); // lw a2,8(v0)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39); // SDL
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32); // SDR
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(6)); // sw a2,40(sp)
                        // v1 becomes 1 only if every comparison in the chain below holds.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // move v1,zero
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 19); // LDL
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 12); // LDR
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)); // lw a2,20(v0)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 51); // SDL
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 44); // SDR
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(6)); // sw a2,52(sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0)); // sw zero,40(sp)
                        // The chain tests other.min.x ≤ min.x, max.x ≤ other.max.x, other.min.y ≤
                        // min.y and max.y ≤ other.max.y. The z tests then compare the box's z
                        // bounds with the cleared sp+40, since f1 still holds it at the last test.
                        // Any failure or NaN leaves v1 at zero.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 f1,0(sp)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)); // lwc1 f0,32(sp)
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); // c.le.s
                        flag = !ctx->Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0)); // sw zero,52(sp)
                        if (!flag)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)); // lwc1 f1,12(sp)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44)); // lwc1 f0,44(sp)
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]); // c.le.s
                            flag = !ctx->Cop1Condition;
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lwc1 f1,4(sp)
                            if (!flag)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36)); // lwc1 f0,36(sp)
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); // c.le.s
                                flag = !ctx->Cop1Condition;
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)); // lwc1 f1,16(sp)
                                if (!flag)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)); // lwc1 f0,48(sp)
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]); // c.le.s
                                    flag = !ctx->Cop1Condition;
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)); // lwc1 f0,8(sp)
                                    if (!flag)
                                    {
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40)); // lwc1 f1,40(sp)
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]); // c.le.s
                                        flag = !ctx->Cop1Condition;
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20)); // lwc1 f0,20(sp)
                                        if (!flag)
                                        {
                                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); // c.le.s
                                            if (ctx->Cop1Condition) ctx->SetS32(3, 1); // ori v1,zero,1
                                        }
                                    }
                                }
                            }
                        }
                        // The count must be re-read from s4+11552 because v0 now holds the call's
                        // result pointer.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11552)); // lw v0,11552(s4)
                        }
                        else
                        {
                            // When the box is contained, the entry's float at +4 is compared with
                            // f20. Equality stores 1 into the flag slot and ends the scan. Any
                            // other value continues with the next entry.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw v0,0(s0)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // lwc1 f0,4(v0)
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]); // c.eq.s
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11552)); // lw v0,11552(s4)
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(22)); // sw s6,0(s2)
                                break;
                            }
                        }
                        // s1 counts the entries checked. slt keeps looping while s1 is less than
                        // the freshly read count, and s0 steps to the next pointer.
                        ctx->SetS32(17, ctx->GetS32(17) + 1); // addiu s1,s1,1
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0)); // slt v0,s1,v0
                        flag = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) + 4); // addiu s0,s0,4
                    } while (flag);
                }
                // Both outer lists advance through their word at +16, but only a null s5 ends the
                // walk.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16)); // lw s5,16(s5)
                flag = !(ctx->GetU64(21) == ctx->GetU64(0));
                ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16)); // lw s7,16(s7)
            } while (flag);
        }
        // Restores every saved register from the offsets used in the prologue, then releases the
        // frame and hands control back through OnReturn with ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224)); // LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208)); // LQ
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192)); // LQ
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176)); // LQ
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); // LQ
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); // LQ
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // LQ
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // LQ
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // LQ
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80)); // LD
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240)); // LWC1
        ctx->SetS32(29, ctx->GetS32(29) + 256); // addiu sp,sp,256
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }
}
