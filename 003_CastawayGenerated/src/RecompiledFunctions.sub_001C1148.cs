/*
 * Runs one guest routine on the shared CPU context and guest RAM. It gets an object from
 * sub_0025CB68 and uses that object's function table to look up a second object into the stack
 * slot at sp+0. If a further table call returns exactly 1, it asks the second object for a count
 * and for one item per index, then builds a copied record on the stack for items tagged 0, 1 or 3
 * and appends it to one of three caller-supplied buffers. Every indirect call follows one scheme:
 * the object's first word points to a table, a table entry holds a signed 16-bit pointer
 * adjustment and a 32-bit target, and the adjusted object is passed in r4 to
 * RuntimeDispatcher.CallIndirect. Callee-saved registers are spilled into a 0x160-byte frame and
 * restored at the single exit after the entry check. r2 ends as 0 on the failure path and 1 after
 * the loop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;


namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ───────────────── Statically recompiled functions ─────────────────

    public static unsafe void sub_001C1148(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true, the method returns at once. The stack
        // pointer has not moved and no register has been saved yet, so nothing in this method
        // needs undoing on that path.
        if (RuntimeDispatcher.CheckEntry(0x1C1148u, ctx, ram)) return;
        /* [001c1148] addiu r29, r29, 0xfffffea0 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFEA0)));
        /* [001c114c] sll r5, r5, 16 */
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 16));
        /* [001c1150] sq r19, 0x120(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x120)))), ctx->GetVec(19));
        /* [001c1154] sq r20, 0x110(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x110)))), ctx->GetVec(20));
        /* [001c1158] addu r19, r4, r0 */
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        /* [001c115c] sq r21, 0x100(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x100)))), ctx->GetVec(21));
        /* [001c1160] addu r20, r8, r0 */
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        /* [001c1164] sq r22, 0xf0(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xF0)))), ctx->GetVec(22));
        /* [001c1168] addu r21, r7, r0 */
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        /* [001c116c] sq r23, 0xe0(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xE0)))), ctx->GetVec(23));
        /* [001c1170] addu r22, r6, r0 */
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        /* [001c1174] sq r30, 0xd0(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xD0)))), ctx->GetVec(30));
        /* [001c1178] sra r23, r5, 16 */
        ctx->SetS32(23, (int)((int)ctx->GetS32(5) >> 16));
        /* [001c117c] sq r16, 0x150(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x150)))), ctx->GetVec(16));
        /* [001c1180] addu r30, r9, r0 */
        ctx->SetU64(30, ctx->GetU64(9) + ctx->GetU64(0));
        /* [001c1184] sq r17, 0x140(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x140)))), ctx->GetVec(17));
        /* [001c1188] sq r18, 0x130(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x130)))), ctx->GetVec(18));
        /* [001c118c] sd r31, 0xc0(r29) */
        Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xC0)))), ctx->GetU64(31));
        /* [001c1190] jal 0x25cb68 */
        ctx->SetU64(31, 0x1c1198UL);
        /* [001c1194] sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
        // sub_0025CB68 leaves an object address in r2, and the lines that follow treat that
        // object's first word as a table pointer.
        sub_0025CB68(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // r5 reads back the slot at sp+0, which was zeroed just before the call. If it is still
        // zero, the indirect call below is skipped.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The halfword at table+0x28 is read as signed, so the adjustment can be negative: a
        // stored 0xFFF8 gives -8, and r17 becomes the returned object address minus 8. r16 keeps
        // table+0x28 so that the target word at table+0x2C can later be read as r16+4.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(4) + (uint)((int)(0x28))))));
        ctx->SetS32(16, (int)(ctx->GetS32(4) + (int)(0x28)));
        {
            // The test is taken before r17 is computed on the next line, and r17 is computed
            // whether or not the branch is taken.
            bool branchTaken = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            if (!branchTaken) {
                // When sp+0 holds an object, its table entry at 0x18 (adjustment) and 0x1C
                // (target) is called. The same pattern repeats at each CallIndirect below, with
                // other entry offsets.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x18))))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x1C))))));
                // r31 is set to the address that follows the call, so the callee's return through
                // the dispatcher comes back to this point.
                ctx->SetU64(31, 0x1c11c4UL);
                {
                    uint __target = ctx->GetU32(2);
                    // r4 becomes the object plus its signed adjustment. For example, object
                    // 0x100000 with adjustment -8 gives 0x0FFFF8.
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // The slot at sp+0 is zeroed again, so the lookup call below starts from an empty
                // slot whatever the previous call left there.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)((int)(0x0))), ctx->GetU32(0));
            }
        }
        // r5 is built as (0x2C03 << 16) | 0x753 = 0x2C030753 and passed as the second argument of
        // the table call at entry 0x28/0x2C.
        ctx->SetS32(5, (int)(0x2C03 << 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x4))))));
        // r6 is the first word of the first argument (r19) and goes in as the third argument. r4
        // is the adjusted first object kept in r17.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(0x753UL));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x1c11e4UL);
            // r7 carries the address of the slot at sp+0. After the call, the slot is read back
            // into r17, and its contents are used as the object for every later table call.
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // A zero r2 from this call leads to the path that returns 0; any non-zero value goes on to
        // the second check.
        bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // This load is unconditional, so r17 holds the slot's contents on both paths.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool enterLoop = false;
        if (!resultIsZero) {
            // r18 = sp+0x10 is a scratch area. sub_0025C5B8 gets it as r4 and the following table
            // call gets it as r5, so what the first call leaves there is what the second one sees.
            ctx->SetS32(18, (int)(ctx->GetS32(29) + (int)(0x10)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // Masking with 0xFFFF turns the sign-extended halfword in r23 back into zero-extended
            // form for the third argument of sub_0025C5B8; for example, -32763 (0xFFFF8005)
            // becomes 0x8005.
            ctx->SetU64(6, ctx->GetU64(23) & (ulong)(0xFFFFUL));
            // r16 and r17 are rebuilt from the slot object the same way they were built from the
            // first object: r16 = its table + 0x28, and r17 = object + signed adjustment. Both sit
            // in saved registers because they are needed after sub_0025C5B8 returns.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x28))))));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)(0x28)));
            ctx->SetU64(31, 0x1c1210UL);
            ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            sub_0025C5B8(ctx, ram);
            // This loads the target of the slot object's entry at 0x28/0x2C. The call gets the
            // adjusted object in r4 and the sp+0x10 scratch area in r5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x4))))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            {
                uint __target = ctx->GetU32(2);
                ctx->SetU64(31, 0x1c1220UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            }
            // XOR with 1 makes r2 zero only when the call returned exactly 1. A result of 0, 2 or
            // any other value leaves enterLoop false, and the method returns 0.
            ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(0x1UL));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // The signed halfword at offset 4 of the first argument is loaded here. It is the
                // value tested as hasValue in the else branch, carried there in r2.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(19) + (uint)((int)(0x4))))));
                enterLoop = true;
            }
        }
        // This is the failure path. If the slot holds an object, its entry at 0x18/0x1C is called;
        // then r2 is set to zero so the method returns 0.
        if (!enterLoop) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x18))))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x1C))))));
                ctx->SetU64(31, 0x1c124cUL);
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
            }
            // Adding r0 to r0 writes zero. This is the return value, and it is set after the call
            // because that call may change r2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            // When the halfword at offset 4 of the first argument is zero, a value is fetched from
            // the slot object's entry at 0x88/0x8C and its low 16 bits are stored there. A later
            // call with the same first argument then skips this fetch, unless those low 16 bits
            // were zero.
            bool hasValue = ctx->GetU64(2) != ctx->GetU64(0);
            // 0x4C << 16 is 0x4C0000. It is set on both paths so that r2 holds it when r23 is
            // derived below.
            ctx->SetS32(2, (int)(0x4C << 16));
            if (!hasValue) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x88))))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x8C))))));
                ctx->SetU64(31, 0x1c1274UL);
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // Only the low 16 bits of the returned value are written. A result such as 0x10000
                // therefore leaves the field at zero, and the fetch repeats on the next call.
                Ps2Memory.Write16(ctx, ram, (uint)((int)(ctx->GetU32(19) + (uint)((int)(0x4)))), (ushort)(ctx->GetU32(2)));
                // r2 is loaded with 0x4C0000 again because the call above replaced it.
                ctx->SetS32(2, (int)(0x4C << 16));
            }
            // r17 becomes the loop index, starting at 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // r23 = 0x4C0000 - 0x7FE0 = 0x4B8020. The sign-extended second argument is not needed
            // any more. This constant is written over the first word of each stack record after
            // that record has been appended.
            ctx->SetS32(23, (int)(ctx->GetS32(2) + (int)(-0x7FE0)));
            // Each pass asks the slot object for a count through entry 0x78/0x7C and stops once
            // the index is not below it. It then fetches the item for the index through entry
            // 0x80/0x84 and dispatches on the signed halfword at the item's start. The count is
            // requested again on every pass, so a count changed by a callee takes effect
            // immediately.
            while (true) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x78))))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x7C))))));
                ctx->SetU64(31, 0x1c1688UL);
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // The compare is signed, so a count of 0 or any negative count ends the loop
                // before the first item is fetched, and the method still returns 1.
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                bool again = ctx->GetU64(2) != ctx->GetU64(0);
                // r6 is loaded with the slot object before the exit test. It is used only on the
                // continuing path, as the object for entry 0x80/0x84.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!again) break;

                // The index goes in r5 as the argument of entry 0x80/0x84. That call's result in
                // r2 is the item address, which is kept in r16.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x80))))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x84))))));
                ctx->SetU64(31, 0x1c12a0UL);
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The tag is sign-extended, so a stored 0xFFFF reads as -1. It falls into the last
                // branch, matches neither 1 nor 3 there, and the item is skipped.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                // r2 = 1 is set before the test so that the else-if below compares the tag against
                // 1.
                ctx->SetS32(2, (int)(0 + (long)(int)0x1));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    // r19 is given the next index in every branch, before that branch's own test,
                    // so the index advances even when the buffer for the tag is zero. The
                    // first-argument pointer that r19 held is not read again before the epilogue
                    // restores it.
                    ctx->SetS32(19, (int)(ctx->GetS32(17) + 1));
                    if (ctx->GetU64(22) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)(0x4C << 16));
                        // Tag 0 builds a 0x24-byte record at sp+0x20 through sp+0x43. Its first
                        // word is 0x4C0000 - 0x8000 = 0x4B8000, it has a zero halfword at +4, and
                        // it takes words from the item's offsets 0x10, 0x14, 0x40, 4, 8 and 0xC at
                        // record offsets 0xC, 0x10, 0x14, 0x18, 0x1C and 0x20.
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)(0x20)));
                        ctx->SetS32(18, (int)(ctx->GetS32(2) + (int)(-0x8000)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x20)))), ctx->GetU32(18));
                        // The float-register moves copy the item's words bit for bit, with no
                        // numeric conversion.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x4))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x38)))), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x8))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x3C)))), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0xC))))));
                        Ps2Memory.Write16(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x24)))), (ushort)(ctx->GetU32(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x40)))), ctx->GetFpuBits(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x40))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x34)))), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x10))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x2C)))), ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x14))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x30)))), ctx->GetU32(2));
                        ctx->SetU64(31, 0x1c1304UL);
                        // The word at item+0x18 is loaded into r5 just before sub_001E1908, which
                        // receives the record base sp+0x20 in r4.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x18))))));
                        sub_001E1908(ctx, ram);
                        // The buffer header at r22 keeps a write position at +4 and a limit at +8.
                        // The unsigned compare allows an in-place append only while the position
                        // is below the limit.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(22) + (uint)((int)(0x4))))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(22) + (uint)((int)(0x8))))));
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0);
                        bool hasRoom = ctx->GetU64(2) != ctx->GetU64(0);
                        // r2 = position + 0x24, the size of one tag-0 record; it becomes the new
                        // write position when there is room.
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)(0x24)));
                        if (hasRoom) {
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(22) + (uint)((int)(0x4)))), ctx->GetU32(2));
                            // The in-place append copies the stack record to the write position
                            // field by field, so destination + n receives the word at sp+0x20 + n
                            // for each offset up to 0x20.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(18));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x24))))));
                            Ps2Memory.Write16(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x4)))), (ushort)(ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x28))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x8)))), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x2C))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0xC)))), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x30))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x10)))), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x34))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x14)))), ctx->GetU32(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x38))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x18)))), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x3C))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x1C)))), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x40))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x20)))), ctx->GetFpuBits(0));
                        } else {
                            // With no room, sub_001D0388 gets the buffer in r4, the current write
                            // position still in r5, and the record address in r6.
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1c1370UL);
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + (int)(0x20)));
                            sub_001D0388(ctx, ram);
                        }
                        // r19 is computed again after the calls and gives the same index plus one.
                        ctx->SetS32(19, (int)(ctx->GetS32(17) + 1));
                        // The stack record's first word is replaced only after the append, so the
                        // buffer keeps 0x4B8000 there while the stack now holds 0x4B8020.
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x20)))), ctx->GetU32(23));
                    }
                } else if (ctx->GetU64(3) == ctx->GetU64(2)) {
                    ctx->SetS32(19, (int)(ctx->GetS32(17) + 1));
                    if (ctx->GetU64(20) != ctx->GetU64(0)) {
                        // Tag 1 requires both the fifth and sixth arguments to be non-zero;
                        // otherwise nothing is built and the loop moves on.
                        ctx->SetS32(2, (int)(0x4B << 16));
                        if (ctx->GetU64(30) != ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)(0x51 << 16));
                            // r18 = 0x4B0000 + 0x7FE0 = 0x4B7FE0, the first word of a 0x6C-byte
                            // record built at sp+0x50 through sp+0xBB. r17 is reused as the
                            // record's base address.
                            ctx->SetS32(18, (int)(ctx->GetS32(2) + (int)(0x7FE0)));
                            // The address is 0x510000 + 0xFFFFA6A8, which wraps in 32 bits to
                            // 0x50A6A8. The word read there is the first argument of sub_0034AD90,
                            // and r30 is the second.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + 0xFFFFA6A8u))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x50)))), ctx->GetU32(18));
                            ctx->SetS32(17, (int)(ctx->GetS32(29) + (int)(0x50)));
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x4))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x54)))), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x8))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x58)))), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0xC))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xB4)))), ctx->GetU32(30));
                            ctx->SetU64(31, 0x1c13ccUL);
                            // This store runs before sub_0034AD90 is entered, because it occupies
                            // the call's delay slot. The r2 left by that call is replaced next by
                            // 0x190 (400).
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x5C)))), ctx->GetFpuBits(0));
                            sub_0034AD90(ctx, ram);
                            // Several record fields are filled with constants: zeros at sp+0x60,
                            // 0x68, 0x6C, 0x74, 0x78, 0x80, 0x94 and 0xB0; 0x190 at base+0x20
                            // (sp+0x70); and -1 at base+0x3C and base+0x40 (sp+0x8C and sp+0x90).
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x68)))), ctx->GetU32(0));
                            ctx->SetS32(2, (int)(0 + (long)(int)0x190));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x6C)))), ctx->GetU32(0));
                            ctx->SetS32(3, (int)(0 + (long)(int)-0x1));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + (uint)((int)(0x20)))), ctx->GetU32(2));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x74)))), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x78)))), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x80)))), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x60)))), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x94)))), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xB0)))), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + (uint)((int)(0x40)))), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + (uint)((int)(0x3C)))), ctx->GetU32(3));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0xC))))));
                            ctx->SetU64(31, 0x1c1410UL);
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x9C)))), ctx->GetFpuBits(0));
                            // sub_001E1C00 receives only the record base sp+0x50 in r4. The append
                            // that follows copies the record from the stack as it stands after
                            // this call.
                            sub_001E1C00(ctx, ram);
                            // This is the same position/limit test used for tag 0, applied to the
                            // buffer in r20, with a record size of 0x6C.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(20) + (uint)((int)(0x4))))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(20) + (uint)((int)(0x8))))));
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0);
                            bool hasSpace = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)(0x6C)));
                            if (hasSpace) {
                                // r6 = destination + 0x50 and r4 = sp+0xA0 are the two cursors of
                                // the copy loop below.
                                ctx->SetS32(6, (int)(ctx->GetS32(5) + (int)(0x50)));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(20) + (uint)((int)(0x4)))), ctx->GetU32(2));
                                ctx->SetS32(7, (int)(0 + (long)(int)0x1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(18));
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)(0xA0)));
                                ctx->SetS32(8, (int)(0 + (long)(int)-0x1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x54))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x4)))), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x58))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x8)))), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x5C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0xC)))), ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x60))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x10)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x64))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x14)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x68))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x18)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x6C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x1C)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x70))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x20)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x74))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x24)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x7C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x2C)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x80))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x30)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x84))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x34)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x88))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x38)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x8C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x3C)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x90))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x40)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x94))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x44)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x98))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x48)))), ctx->GetU32(3));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x9C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x4C)))), ctx->GetFpuBits(0));
                                bool loop_555;
                                // r7 starts at 1 with a stop value of -1 in r8, so the loop runs
                                // twice. r7 goes 1→0 (continue), then 0→-1 (stop), copying sp+0xA0
                                // and sp+0xA4 to destination offsets 0x50 and 0x54.
                                do {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4) + (uint)((int)(0x0))))));
                                    ctx->SetS32(7, (int)(ctx->GetS32(7) + (int)-0x1));
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(0x4)));
                                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(6) + (uint)((int)(0x0)))), ctx->GetFpuBits(0));
                                    loop_555 = ctx->GetU64(7) != ctx->GetU64(8);
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)(0x4)));
                                } while (loop_555);
                                // The remaining words at sp+0xA8–0xB8 go to offsets 0x58–0x68, and
                                // sp+0x78 goes to offset 0x28. Every field keeps the relation
                                // destination + n ↔ sp+0x50 + n.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xA8))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x58)))), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xAC))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x5C)))), ctx->GetFpuBits(1));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xB0))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x60)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xB4))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x64)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xB8))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x68)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x78))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x28)))), ctx->GetU32(3));
                            } else {
                                // With no room, sub_001D0708 gets the buffer in r4, the current
                                // position in r5, and the record at sp+0x50 in r6.
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1c1528UL);
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                sub_001D0708(ctx, ram);
                            }
                            // The buffer keeps 0x4B7FE0 as the record's first word, while the
                            // stack copy is changed to 0x4B8020 afterwards.
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x50)))), ctx->GetU32(23));
                        }
                    }
                } else {
                    // r2 = 3 is the tag tested in this last branch. Tags other than 0, 1 and 3
                    // only advance the index.
                    ctx->SetS32(2, (int)(0 + (long)(int)0x3));
                    bool isThird = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(19, (int)(ctx->GetS32(17) + 1));
                    if (isThird) {
                        // Tag 3 needs only the fourth argument (r21) to be non-zero.
                        bool noList = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(0x4B << 16));
                        if (!noList) {
                            // r5 is the write position and r4 the limit of the r21 buffer. r4 is
                            // reduced to the unsigned compare result before the record is built,
                            // and it is tested afterwards.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(21) + (uint)((int)(0x4))))));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(21) + (uint)((int)(0x8))))));
                            // r7 = 0x4B0000 + 0x7FC0 = 0x4B7FC0, the first word of a 0x3C-byte
                            // record at sp+0x10 through sp+0x4B. sp+0x14..0x1C come from item
                            // offsets 4..0xC, and sp+0x20..0x48 from item offsets 0x1C..0x44. This
                            // area overlaps the scratch area and the tag-0 record, which are
                            // finished with by this point.
                            ctx->SetS32(7, (int)(ctx->GetS32(2) + (int)(0x7FC0)));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x10)))), ctx->GetU32(7));
                            ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(4) ? 1UL : 0);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x4))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x14)))), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x8))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x18)))), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0xC))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x1C)))), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x28))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x2C)))), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x1C))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x20)))), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x20))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x24)))), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x24))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x28)))), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x2C))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x30)))), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x30))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x34)))), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x34))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x38)))), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x38))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x3C)))), ctx->GetU32(3));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x3C))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x40)))), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x40))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x44)))), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16) + (uint)((int)(0x44))))));
                            bool isFull = ctx->GetU64(4) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x48)))), ctx->GetU32(3));
                            if (!isFull) {
                                // r2 = position + 0x3C, the tag-3 record size. r4 = position +
                                // 0x10 is the copy loop's destination cursor.
                                ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)(0x3C)));
                                ctx->SetS32(4, (int)(ctx->GetS32(5) + (int)(0x10)));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(21) + (uint)((int)(0x4)))), ctx->GetU32(2));
                                // r6 starts at 2 and counts down to the stop value -1 held in r7,
                                // giving three passes that copy sp+0x20, 0x24 and 0x28 to
                                // destination offsets 0x10, 0x14 and 0x18.
                                ctx->SetS32(6, (int)(0 + (long)(int)0x2));
                                // r7 is written out as the record's first word before it is reused
                                // as the loop's stop value.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                                ctx->SetS32(3, (int)(ctx->GetS32(29) + (int)(0x20)));
                                ctx->SetS32(7, (int)(0 + (long)(int)-0x1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x14))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x4)))), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x18))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x8)))), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x1C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0xC)))), ctx->GetFpuBits(0));
                                bool loop_543;
                                do {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x0))))));
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)-0x1));
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(0x4)));
                                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4) + (uint)((int)(0x0)))), ctx->GetU32(2));
                                    loop_543 = ctx->GetU64(6) != ctx->GetU64(7);
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(0x4)));
                                } while (loop_543);
                                // The remaining words at sp+0x2C–0x48 go to offsets 0x1C–0x38,
                                // keeping destination + n ↔ sp+0x10 + n.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x2C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x1C)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x30))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x20)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x34))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x24)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x38))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x28)))), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x3C))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x2C)))), ctx->GetU32(2));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x40))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x30)))), ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x44))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x34)))), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x48))))));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5) + (uint)((int)(0x38)))), ctx->GetU32(3));
                            } else {
                                // With no room, sub_001D5E90 gets the buffer in r4, the position
                                // in r5, and the record at sp+0x10 in r6.
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1c1668UL);
                                ctx->SetS32(6, (int)(ctx->GetS32(29) + (int)(0x10)));
                                sub_001D5E90(ctx, ram);
                            }
                            // The buffer keeps 0x4B7FC0, while the stack copy's first word becomes
                            // 0x4B8020.
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x10)))), ctx->GetU32(23));
                        }
                    }
                }
                // r17 takes the next index from r19, so an item whose tag matches no branch still
                // advances the loop.
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            }
            // After the loop, the slot object, if there is one, gets the same 0x18/0x1C entry call
            // as on the failure path. r2 = 1 is set both before that call, for the empty case, and
            // after it, so the method returns 1.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            bool noObject = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0 + (long)(int)0x1));
            if (!noObject) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x18))))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + (uint)((int)(0x1C))))));
                ctx->SetU64(31, 0x1c16b4UL);
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                ctx->SetS32(2, (int)(0 + (long)(int)0x1));
            }
        }
        // The epilogue restores the saved 128-bit registers and r31 from the frame. The caller
        // sees r16–r23 and r30 unchanged even though the loop reused r17, r19 and r23 for other
        // values.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x150))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x140))))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x130))))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x120))))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x110))))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0x100))))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xF0))))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xE0))))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xD0))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29) + (uint)((int)(0xC0))))));
        // Adding 0x160 undoes the frame reserved at entry. OnReturn then receives the return
        // address reloaded from sp+0xC0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(0x160)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
