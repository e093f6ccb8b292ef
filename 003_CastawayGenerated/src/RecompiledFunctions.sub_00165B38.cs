/*
 * Copies the 8-byte entries of three arrays into three three-word records on the stack, then
 * passes a block describing them to a function whose address is read from memory, and then makes a
 * few more calls. Register 17 keeps the incoming register 4 as a base address, and each array is a
 * begin word at base+420, base+436 or base+452 with its end word 4 bytes later. Register 29 is the
 * stack pointer. The function reserves 288 bytes, saves registers 16–23, 30 and 31 in that frame,
 * and reloads them before it returns through OnReturn. Every callee receives only ctx and ram and
 * so may change registers or memory, which is why array bounds and record fields are reread from
 * memory after each call.
 */
#pragma warning disable CS0164
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // Function: sub_00165B38 @ 0x00165B38
        public static unsafe void sub_00165B38(Castaway.Core.CpuContext* ctx, byte* ram) {
            // When the dispatcher reports this entry as handled, the function returns at once,
            // before the stack adjustment and before any register or memory is touched.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00165B38, ctx, ram)) return;
            (*ctx).SetS32(2, 4915200);
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -288);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 3624);
            // Register 29 has just dropped by 288. Registers 16–23 and 30 are stored as full
            // 128-bit values at offsets 144–272, and register 31 at 128, matching the reloads at
            // the end. Register setup for the body is interleaved between these stores.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)256, (*ctx).GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)160, (*ctx).GetVec(23));
            (*ctx).SetS32(3, (*ctx).GetS32(29) + 24);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)144, (*ctx).GetVec(30));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // sp+8 receives 4915200 + 3624 from register 2. Together with sp+0, sp+4, sp+12 and
            // sp+16, it forms the header of the stack block that is later passed to the indirect
            // call.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)8, (*ctx).GetU32(2));
            (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)272, (*ctx).GetVec(16));
            (*ctx).SetS32(2, (*ctx).GetS32(29) + 40);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)240, (*ctx).GetVec(18));
            (*ctx).SetU64(23, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)224, (*ctx).GetVec(19));
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 552);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)208, (*ctx).GetVec(20));
            (*ctx).SetU64(30, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)192, (*ctx).GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)176, (*ctx).GetVec(22));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)128, (*ctx).GetU64(31));
            // Three three-word records at sp+24, sp+40 and sp+56 are zeroed word by word. The copy
            // loops use word 1 of each record (sp+28, sp+44, sp+60) as the write position and word
            // 2 (sp+32, sp+48, sp+64) as the limit it is compared against.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)24, (*ctx).GetU32(0));
            // Register 3 was set to sp+24 above, so these two stores clear words 1 and 2 of the
            // first record.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)4, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)8, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)40, (*ctx).GetU32(0));
            (*ctx).SetS32(3, (*ctx).GetS32(29) + 56);
            // Register 2 holds sp+40 here, so these stores clear words 1 and 2 of the second
            // record.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)4, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)8, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)56, (*ctx).GetU32(0));
            (*ctx).SetS32(2, -1);
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)500));
            // Register 3 now holds sp+56, so words 1 and 2 of the third record are cleared.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)4, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)8, (*ctx).GetU32(0));
            {
                // Register 2 was set to -1 just above, so this branch splits on whether the word
                // at base+500 equals -1.
                bool bcond = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
                // This store runs before the branch is resolved, so sp+12 receives base+552 on
                // both paths.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)12, (*ctx).GetU32(4));
                if (!bcond) {
                    // The flag is fixed at 1, so after sp+16 is zeroed the jump to L0 is always
                    // taken and the subtraction below is skipped.
                    int b_tonull = 1;
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetU32(0));
                    if (b_tonull != 0) goto L0;
                }
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)560));
            (*ctx).SetS32(2, (*ctx).GetS32(6) - (*ctx).GetS32(2));
            // When base+500 is not -1, sp+16 gets base+500 minus base+560. base+560 is overwritten
            // with base+500 after the indirect call, so this is the change since that store.
            // Example: 700 now and 640 stored gives 60.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetU32(2));
            // Registers 19, 20 and 21 receive the addresses of the three arrays, register 18 is
            // the loop index starting at 0, and register 4 is the first record. Register 5 becomes
            // the entry count, (end - begin) >> 3; for example, begin 0x1000 and end 0x1028 give
            // 5.
            L0:
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 420);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)420));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)4));
            (*ctx).SetU64(4, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            (*ctx).SetU64(19, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(5) - (*ctx).GetS32(2));
            (*ctx).SetS32(20, (*ctx).GetS32(17) + 436);
            (*ctx).SetS32(5, (*ctx).GetS32(5) >> 3);
            (*ctx).SetU64(31, (ulong)(int)1465348u);
            (*ctx).SetS32(21, (*ctx).GetS32(17) + 452);
            // Called with register 4 = sp+24 (the first record) and register 5 = the entry count
            // of the first array, before any entry is copied.
            sub_00174AA8(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)4));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)420));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
            {
                // The count is recomputed from memory after the call, and a zero or negative count
                // skips the copy loop. Register 22 gets base+524 on both paths and is read again
                // only for the indirect call near the end.
                bool bcond = (*ctx).GetS64(2) <= 0L;
                (*ctx).SetS32(22, (*ctx).GetS32(17) + 524);
                if (!bcond) {
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)420));
                    // Each pass handles entry i (register 18). Its address is begin + i*8, with
                    // begin reread from memory before every pass. Its two words are staged at
                    // sp+80 and sp+84 and then appended to the first record.
                    do {
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(18) << 3);
                        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)28));
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(2));
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)32));
                        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(6) < (*ctx).GetU64(3) ? 1 : 0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)80, (*ctx).GetU32(4));
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)4));
                        {
                            // Register 3 is 1 when the record's write position (sp+28) is below
                            // its limit (sp+32), compared as unsigned 64-bit values. That case
                            // takes the in-place store; otherwise the slow-path call runs.
                            bool bcondInner = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)84, (*ctx).GetU32(2));
                            if (!bcondInner) {
                                (*ctx).SetS32(2, (*ctx).GetS32(6) + 8);
                                // On the in-place path, the write position in sp+28 advances by 8
                                // first. The 8 staged bytes at sp+80..87 are then moved to the old
                                // position through register 2 with the left/right load and store
                                // pair.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)28, (*ctx).GetU32(2));
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)87);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)80);
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(6) + (uint)7);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(6));
                                // The flag is always 1, so the slow-path call is skipped. Register
                                // 2 is loaded with the array's end just as the call path loads it
                                // after its call, so L1 sees the same state either way.
                                int b_tonull = 1;
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)4));
                                if (b_tonull != 0) goto L1;
                            }
                        }
                        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 24);
                        (*ctx).SetU64(31, (ulong)(int)1465464u);
                        (*ctx).SetS32(6, (*ctx).GetS32(29) + 80);
                        // Slow path, taken when the record's write position has reached its limit:
                        // register 4 = the record, register 5 = its current write position, and
                        // register 6 = sp+80, where the entry is staged.
                        sub_00174BE8(ctx, ram);
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)4));
                        // L1 increments i and recomputes the count from the array's current begin
                        // and end, so a change made by a callee is seen. The loop stops once i is
                        // no longer below the count.
                        L1:
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)420));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < (*ctx).GetS64(2) ? 1 : 0));
                        // Register 5 is reloaded with the array's begin only when another pass
                        // follows; on exit it keeps the last entry's address.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                            break; // branch-likely: delay slot not executed
                        }
                        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)420));
                    } while (true);
                }
            }
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)4));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)420));
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
            {
                // After the loop, register 5 holds the array's end, register 6 gets end - begin,
                // and register 2 is 1 when begin < end (unsigned).
                bool bcond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(6, (*ctx).GetS32(5) - (*ctx).GetS32(3));
                // This walk moves register 3 from begin+8 in 8-byte steps until the compare fails.
                // The end value stored below is computed from registers 5 and 6.
                if (!bcond) {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 8);
                    bool c_tonull;
                    do {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                        c_tonull = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 8);
                    } while (c_tonull);
                }
            }
            (*ctx).SetS32(2, (*ctx).GetS32(5) - (*ctx).GetS32(6));
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            // Register 2 = end - (end - begin) = begin, so the first array's end word is set to
            // its begin and the array then holds zero entries; for example, 0x1028 - 0x28 =
            // 0x1000.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + (uint)4, (*ctx).GetU32(2));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)436));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)4));
            (*ctx).SetS32(5, (*ctx).GetS32(5) - (*ctx).GetS32(2));
            (*ctx).SetU64(31, (ulong)(int)1465588u);
            (*ctx).SetS32(5, (*ctx).GetS32(5) >> 3);
            // The same pattern is applied to the second array (base+436 and base+440), with
            // register 4 = sp+40 (the second record), register 5 = its count, and register 16
            // reset to 0 as the index.
            sub_00174DD0(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)4));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)436));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
            {
                bool bcond = !((*ctx).GetS64(2) > 0L);
                // Unlike the first array, the copied path rereads both end and begin after the
                // loop. The empty path reloads only the end, and register 3 keeps the begin read
                // after the call.
                if (!bcond) {
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)436));
                    // Each pass appends entry i to the second record, using sp+44 as the write
                    // position and sp+48 as the limit.
                    do {
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(16) << 3);
                        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)44));
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(2));
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)48));
                        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(6) < (*ctx).GetU64(3) ? 1 : 0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)80, (*ctx).GetU32(4));
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)4));
                        {
                            bool bcondInner = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)84, (*ctx).GetU32(2));
                            if (!bcondInner) {
                                (*ctx).SetS32(2, (*ctx).GetS32(6) + 8);
                                // On the in-place path, the write position in sp+44 advances by 8,
                                // and the staged entry at sp+80 is copied to the old position.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)44, (*ctx).GetU32(2));
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)87);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)80);
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(6) + (uint)7);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(6));
                                int b_tonull = 1;
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)4));
                                if (b_tonull != 0) goto L2;
                            }
                        }
                        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 40);
                        (*ctx).SetU64(31, (ulong)(int)1465704u);
                        (*ctx).SetS32(6, (*ctx).GetS32(29) + 80);
                        // Slow-path call for the second record, with the same register roles as in
                        // the first loop: record, write position, and staged entry.
                        sub_001734D8(ctx, ram);
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)4));
                        L2:
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)436));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                            break; // branch-likely: delay slot not executed
                        }
                        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)436));
                    } while (true);
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)4));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)436));
                } else {
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)4));
                }
            }
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
            {
                bool bcond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(6, (*ctx).GetS32(5) - (*ctx).GetS32(3));
                if (!bcond) {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 8);
                    bool d_tonull;
                    do {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                        d_tonull = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 8);
                    } while (d_tonull);
                }
            }
            (*ctx).SetS32(2, (*ctx).GetS32(5) - (*ctx).GetS32(6));
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 56);
            // Empties the second array by setting its end word back to its begin. Register 4 was
            // set to sp+56 for the next setup call.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)4, (*ctx).GetU32(2));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)452));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)4));
            (*ctx).SetS32(5, (*ctx).GetS32(5) - (*ctx).GetS32(2));
            (*ctx).SetU64(31, (ulong)(int)1465828u);
            (*ctx).SetS32(5, (*ctx).GetS32(5) >> 3);
            // Setup call for the third array (base+452 and base+456), with register 4 = the third
            // record at sp+56 and register 5 = the entry count.
            sub_00170168(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)4));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)452));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
            {
                bool bcond = !((*ctx).GetS64(2) > 0L);
                if (!bcond) {
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)452));
                    // Each pass appends entry i to the third record, using sp+60 as the write
                    // position and sp+64 as the limit.
                    do {
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(16) << 3);
                        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)60));
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(2));
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)64));
                        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(6) < (*ctx).GetU64(3) ? 1 : 0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)80, (*ctx).GetU32(4));
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)4));
                        {
                            bool bcondInner = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)84, (*ctx).GetU32(2));
                            if (!bcondInner) {
                                (*ctx).SetS32(2, (*ctx).GetS32(6) + 8);
                                // On the in-place path, sp+60 advances by 8 before the staged
                                // entry is copied to the old position.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)60, (*ctx).GetU32(2));
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)87);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)80);
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(6) + (uint)7);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(6));
                                int b_tonull = 1;
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)4));
                                if (b_tonull != 0) goto L3;
                            }
                        }
                        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 56);
                        (*ctx).SetU64(31, (ulong)(int)1465944u);
                        (*ctx).SetS32(6, (*ctx).GetS32(29) + 80);
                        // Slow-path call for the third record, with the same register roles as the
                        // two loops above.
                        sub_00170550(ctx, ram);
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)4));
                        L3:
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)452));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                            break; // branch-likely: delay slot not executed
                        }
                        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)452));
                    } while (true);
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)4));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)452));
                } else {
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)4));
                }
            }
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
            {
                bool bcond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(6, (*ctx).GetS32(5) - (*ctx).GetS32(3));
                if (!bcond) {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 8);
                    bool e_tonull;
                    do {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                        e_tonull = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 8);
                    } while (e_tonull);
                }
            }
            // sp+0 receives register 30, which holds the incoming register 5, and completes the
            // header of the stack block.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(30));
            (*ctx).SetS32(2, (*ctx).GetS32(5) - (*ctx).GetS32(6));
            // Empties the third array by setting its end word back to its begin, as was done for
            // the other two.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(21) + (uint)4, (*ctx).GetU32(2));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + (uint)8));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + (uint)12));
            // The call target is the word at base+536 (register 22 + 12), and sp+4 gets the word
            // at base+532. Register 4 = sp hands over the header at sp+0..16 together with the
            // three filled records.
            uint target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)(int)1466064u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)4, (*ctx).GetU32(2));
            // The target is read before the call and may be any address, so execution goes through
            // the dispatcher's indirect call.
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)500));
            (*ctx).SetS32(4, 134);
            // After the indirect call, base+508 is cleared and base+560 takes the current
            // base+500, which becomes the baseline for the sp+16 difference on the next run.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)508, (*ctx).GetU32(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)(int)1466088u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)560, (*ctx).GetU32(2));
            // First of three calls to sub_00248940, made with register 4 and register 5 set to
            // (134, 0), (148, 0) and (139, 1) in turn.
            sub_00248940(ctx, ram);
            (*ctx).SetS32(4, 148);
            (*ctx).SetU64(31, (ulong)(int)1466100u);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248940(ctx, ram);
            (*ctx).SetS32(4, 139);
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, (ulong)(int)1466112u);
            sub_00248940(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)(int)1466124u);
            (*ctx).SetS32(5, 2);
            // Called with register 4 = sp and register 5 = 2 after the other calls, while the
            // records and header are still in the frame.
            sub_00177A98(ctx, ram);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)272));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)256));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)240));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)224));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)208));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)192));
            (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)176));
            (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)160));
            (*ctx).SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)144));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)128));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 288);
            // The frame has been released and register 31 has been reloaded from sp+128, so the
            // return goes to the caller's address.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

    }
}
