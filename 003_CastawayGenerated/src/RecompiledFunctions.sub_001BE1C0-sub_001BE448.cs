/*
 * Both methods walk a table of 20-byte entries that starts at offset 208 of the structure passed
 * in a0. The table ends at the first entry whose first word is zero. For each entry whose first
 * word is 2, 3 or 4, the code builds an object through sub_003C03B0 and sub_0024C5A0 and fills a
 * 260-byte stack buffer from the caller's a1 via sub_00262B80 and sub_00262D98. It then calls
 * sub_001BE088 with that buffer and the entry, and makes two indirect calls through the table
 * whose pointer sits at object+12. sub_001BE1C0 also records the names of entries that succeeded
 * in eight 40-byte stack slots, skips later entries with a name already recorded, and returns 0
 * once any entry succeeded. sub_001BE448 handles every entry and returns the status of the last
 * one. Guest registers live in ctx and guest memory in ram; each method saves and restores s0–s7,
 * fp and ra around its body.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Frame layout: eight name slots of 40 bytes at sp+0..319, a 32-byte-sized scratch at sp+320,
    /// a 260-byte-sized buffer at sp+368, the caller's a1 at sp+640 and the table base at sp+644.
    /// s2 carries the running status and starts at -250; s6 counts the recorded names.
    /// </summary>
    public static unsafe void sub_001BE1C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
        // nothing below runs for that call.
        if (RuntimeDispatcher.CheckEntry(0x1BE1C0u, ctx, ram)) return;
        // 001be1c0 addiu sp,sp,-0x330
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -816);
        // 001be1c8 sq s0,0x320(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 800u, (*ctx).GetVec(16));
        // 001be1d0 sq s1,0x310(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 784u, (*ctx).GetVec(17));
        // 001be1d8 or s0,sp,zero
        (*ctx).SetU64(16, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 001be1dc sq s2,0x300(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 768u, (*ctx).GetVec(18));
        // 001be1e0 addiu s1,zero,0x7
        (*ctx).SetS32(17, 7);
        // 001be1e4 sq s3,0x2f0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 752u, (*ctx).GetVec(19));
        // 001be1e8 addiu s2,zero,-0xfa
        (*ctx).SetS32(18, -250);
        // 001be1ec sq s5,0x2d0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 720u, (*ctx).GetVec(21));
        // 001be1f0 addiu s3,zero,-0x1
        (*ctx).SetS32(19, -1);
        // 001be1f4 sq s4,0x2e0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 736u, (*ctx).GetVec(20));
        // 001be1f8 or s5,a0,zero
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 001be1fc sq s6,0x2c0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 704u, (*ctx).GetVec(22));
        // 001be200 sq s7,0x2b0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 688u, (*ctx).GetVec(23));
        // 001be204 sq fp,0x2a0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 672u, (*ctx).GetVec(30));
        // 001be208 sd ra,0x290(sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 656u, (*ctx).GetU64(31));
        // 001be20c sw a1,0x280(sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 640u, (*ctx).GetU32(5));
        // 001be210 or a0,s0,zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // s1 starts at 7 and is decremented once per pass, and the loop stops when it equals s3
        // (-1), so exactly eight slots are prepared: 7→6, …, 0→-1.
        bool clearAgain;
        // Each pass works on the slot at s0 and then advances s0 by 40, so the passes touch sp+0,
        // sp+40, … sp+280, ending at sp+320, where the scratch area begins.
        do
        {
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 8);
            (*ctx).SetS32(6, 32);
            (*ctx).SetU64(31, 1827352UL);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 40);
            // Arguments are slot, slot+8 and 32. ra is set beforehand to a guest address inside
            // this method so the callee returns into this code path.
            sub_00262B80(ctx, ram);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
            // s1 is compared with s3, which still holds the -1 set in the prologue; s3 is only
            // reused as the entry index after this loop.
            clearAgain = (*ctx).GetU64(17) != (*ctx).GetU64(19);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        } while (clearAgain);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 208u));
        (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // An empty table skips all processing, so s6 stays 0 and the epilogue returns the initial
        // s2 value of -250.
        bool tableEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!tableEmpty)
        {
            (*ctx).SetS32(2, (*ctx).GetS32(21) + 208);
            (*ctx).SetS32(23, 20);
            // The table base is spilled to sp+644 because v0 and v1 are overwritten by every call;
            // it is reloaded each time the next entry's address is needed.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 644u, (*ctx).GetU32(2));
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Outer loop over entries: s3 is the current index and fp holds s3+1, so the index
            // advances even though s3 itself is not touched inside.
            bool moreEntries;
            do
            {
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(30, (*ctx).GetS32(19) + 1);
                bool nameFound = false;
                // Linear search of the s6 names recorded so far. With s6 = 0 the first test ends
                // it at once, so the first entry is never skipped.
                while (true)
                {
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(22) ? 1 : 0));
                    bool searchDone = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 328);
                    if (searchDone)
                    {
                        break;
                    }
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 320);
                    (*ctx).SetU64(31, 1827432UL);
                    (*ctx).SetS32(6, 32);
                    // The scratch at sp+320 is prepared with the same 32 argument used for the
                    // slots, so the entry name copied next is held like a slot entry.
                    sub_00262B80(ctx, ram);
                    long entryOffset = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(23);
                    (*ctx).LO = (ulong)(int)entryOffset;
                    (*ctx).HI = (ulong)(int)(entryOffset >> 32);
                    (*ctx).SetS32(2, (int)entryOffset);
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 320);
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(21));
                    (*ctx).SetU64(31, 1827452UL);
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 212);
                    // Copies the entry's name, at entry+4, into the scratch. For s3 = 2 the source
                    // is s5+208+40+4 = s5+252.
                    sub_00262D98(ctx, ram);
                    (*ctx).SetS32(2, 40);
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 320);
                    long nameOffset = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(2);
                    (*ctx).LO = (ulong)(int)nameOffset;
                    (*ctx).HI = (ulong)(int)(nameOffset >> 32);
                    (*ctx).SetS32(2, (int)nameOffset);
                    (*ctx).SetU64(31, 1827472UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(29));
                    // Compares slot sp+s0*40 with the scratch. For example, s0 = 3 compares
                    // sp+120.
                    sub_00262ED8(ctx, ram);
                    // A zero result counts as a match. It ends the search and marks the entry to
                    // be skipped.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        nameFound = true;
                        break;
                    }
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                }
                if (nameFound)
                {
                    (*ctx).SetS32(17, 1);
                }
                // s1 is 1 only after a match. Otherwise it is 0, set before the loop and reset at
                // the end of every pass, even though the object path reuses s1 for the entry
                // address.
                bool skipEntry = (*ctx).GetU64(17) != (*ctx).GetU64(0);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 644u));
                if (!skipEntry)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 644u));
                    (*ctx).LO = (*ctx).GetU64(2);
                    // Through the EE multiply-add, v1 = LO + s3*s7 = base + s3*20, which is the
                    // address of the current entry; its first word is the kind.
                    Ps2Mmi.Madd(ctx, 3, 19, 23);
                    (*ctx).SetS32(2, 3);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    // Kind 3 or 4 takes the typed path and kind 2 the plain path. Any other kind
                    // creates no object and leaves s2 at 0, so the object block is skipped.
                    bool createTyped = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    bool createPlain = false;
                    (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!createTyped)
                    {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 4L ? 1 : 0));
                        bool kindAtLeastFour = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, 2);
                        if (!kindAtLeastFour)
                        {
                            createPlain = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                            (*ctx).SetS32(20, -250);
                        }
                        else
                        {
                            (*ctx).SetS32(2, 4);
                            createTyped = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                            (*ctx).SetS32(20, -250);
                        }
                    }
                    if (createPlain)
                    {
                        (*ctx).SetU64(31, 1827576UL);
                        (*ctx).SetS32(4, 336);
                        // Plain path: the result of sub_003C03B0(336) is passed to sub_0024C5A0,
                        // and s2 takes sub_0024C5A0's return value.
                        sub_003C03B0(ctx, ram);
                        (*ctx).SetU64(31, 1827584UL);
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        sub_0024C5A0(ctx, ram);
                        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    }
                    else if (createTyped)
                    {
                        (*ctx).SetU64(31, 1827600UL);
                        (*ctx).SetS32(4, 336);
                        // Typed path: s2 and s0 take sub_003C03B0's own result, and sub_0024C5A0
                        // is called on it for its effect on that object.
                        sub_003C03B0(ctx, ram);
                        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1827616UL);
                        (*ctx).SetU64(18, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_0024C5A0(ctx, ram);
                        (*ctx).SetS32(3, 4980736);
                        (*ctx).SetS32(2, 4980736);
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + -18816);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18792);
                        // Two fixed words are stored into the new object. The one at +12 is later
                        // read as the table holding the indirect call targets.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 308u, (*ctx).GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                    }
                    // s4 holds the per-entry status. Every path leaves it at -250 until a nonzero
                    // result from the indirect call replaces it.
                    if (createPlain || createTyped)
                    {
                        (*ctx).SetS32(20, -250);
                    }
                    bool noObject = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 376);
                    bool resultStored = false;
                    if (!noObject)
                    {
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 368);
                        (*ctx).SetS32(6, 260);
                        (*ctx).SetU64(31, 1827668UL);
                        (*ctx).SetS32(16, -250);
                        // The buffer at sp+368 is prepared with size 260, and s0 is preset to -250
                        // so a setup failure below still reads as a nonzero result.
                        sub_00262B80(ctx, ram);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 640u));
                        (*ctx).SetU64(31, 1827680UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 368);
                        // Fills that buffer from the a1 value the caller passed, which was saved
                        // at sp+640.
                        sub_00262D98(ctx, ram);
                        long entryOffset = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(23);
                        (*ctx).LO = (ulong)(int)entryOffset;
                        (*ctx).HI = (ulong)(int)(entryOffset >> 32);
                        (*ctx).SetS32(2, (int)entryOffset);
                        (*ctx).SetS32(4, (*ctx).GetS32(29) + 368);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 208);
                        (*ctx).SetS32(17, (*ctx).GetS32(21) + (*ctx).GetS32(2));
                        (*ctx).SetU64(31, 1827704UL);
                        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        // s1 becomes the current entry's address before the call. A zero return
                        // skips the first indirect call, and s0 keeps its -250.
                        sub_001BE088(ctx, ram);
                        bool setupFailed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(5, (*ctx).GetS32(29) + 368);
                        if (!setupFailed)
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));
                            uint initTarget = (*ctx).GetU32(2);
                            (*ctx).SetU64(31, 1827732UL);
                            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                            // this = object + signed halfword at table+24; the target is the word
                            // at table+28. Its return value becomes s0.
                            RuntimeDispatcher.CallIndirect(initTarget, ctx, ram);
                            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        }
                        bool initSucceeded = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                        (*ctx).SetS32(3, 40);
                        // A nonzero s0 (error or -250) becomes the entry status. A zero result
                        // records the entry's name instead and leaves s4 at -250.
                        if (!initSucceeded)
                        {
                            (*ctx).SetU64(20, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            (*ctx).SetS32(4, (*ctx).GetS32(29));
                            // Counts the entry in s6, which bounds the name search. The entry's
                            // name (entry+4) is copied to slot sp plus the old count*40.
                            long slotOffset = (long)(*ctx).GetS32(22) * (long)(*ctx).GetS32(3);
                            (*ctx).LO = (ulong)(int)slotOffset;
                            (*ctx).HI = (ulong)(int)(slotOffset >> 32);
                            (*ctx).SetS32(2, (int)slotOffset);
                            (*ctx).SetS32(5, (*ctx).GetS32(17) + 4);
                            (*ctx).SetS32(22, (*ctx).GetS32(22) + 1);
                            (*ctx).SetU64(31, 1827776UL);
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                            sub_00262D98(ctx, ram);
                        }
                        bool objectMissing = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                        (*ctx).SetS32(5, 3);
                        if (!objectMissing)
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                            // Second indirect call, with a1 = 3: this = object + signed halfword
                            // at table+8, target at table+12.
                            uint releaseTarget = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, 1827804UL);
                            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                            RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                        }
                        (*ctx).SetS32(2, -43);
                        (*ctx).SetU64(18, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        // Both this branch and the one below leave s2 equal to s4, so the last
                        // processed entry's status is what the epilogue may return.
                        resultStored = (*ctx).GetU64(18) == (*ctx).GetU64(2);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 644u));
                    }
                    if (!resultStored)
                    {
                        (*ctx).SetU64(18, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 644u));
                    }
                }
                (*ctx).SetU64(19, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                (*ctx).LO = (*ctx).GetU64(3);
                // v0 = base + fp*20, the next entry. A zero first word there ends the loop, and s3
                // takes fp for the next pass.
                Ps2Mmi.Madd(ctx, 2, 19, 23);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                moreEntries = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            } while (moreEntries);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 001be514 lq s0,0x320(sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 800u));
        // Runs before s6 is restored from the stack. If no entry succeeded (s6 = 0) the method
        // returns s2, e.g. -250 or an init error code; otherwise it returns 0.
        if ((*ctx).GetU64(22) == 0UL) { (*ctx).SetU64(2, (*ctx).GetU64(18)); }
        // 001be51c lq s1,0x310(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 784u));
        // 001be520 lq s2,0x300(sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 768u));
        // 001be524 lq s3,0x2f0(sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 752u));
        // 001be528 lq s4,0x2e0(sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 736u));
        // 001be52c lq s5,0x2d0(sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 720u));
        // 001be530 lq s6,0x2c0(sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 704u));
        // 001be534 lq s7,0x2b0(sp)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 688u));
        // 001be538 lq fp,0x2a0(sp)
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 672u));
        // 001be53c ld ra,0x290(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 656u));
        // 001be540 addiu sp,sp,0x330
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 816);
        // Hands the restored ra to the dispatcher, which decides where guest execution continues.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same per-entry object handling without name tracking. The first indirect call comes from
    /// table+32/+36, the buffer is at sp with a1 saved at sp+272, and a1 carries the status to the
    /// epilogue.
    /// </summary>
    public static unsafe void sub_001BE448(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x1BE448u, ctx, ram)) return;
        // 001be448 addiu sp,sp,-0x1c0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -448);
        // 001be450 sq s4,0x170(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 368u, (*ctx).GetVec(20));
        // 001be458 sw a1,0x110(sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 272u, (*ctx).GetU32(5));
        // 001be45c or s4,a0,zero
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 001be460 sq s0,0x1b0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 432u, (*ctx).GetVec(16));
        // 001be464 addiu a1,zero,-0xfa
        (*ctx).SetS32(5, -250);
        // 001be468 sq s1,0x1a0(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 416u, (*ctx).GetVec(17));
        // 001be46c sq s2,0x190(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 400u, (*ctx).GetVec(18));
        // 001be470 sq s3,0x180(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 384u, (*ctx).GetVec(19));
        // 001be474 sq s5,0x160(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 352u, (*ctx).GetVec(21));
        // 001be478 sq s6,0x150(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetVec(22));
        // 001be47c sq s7,0x140(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetVec(23));
        // 001be480 sq fp,0x130(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 304u, (*ctx).GetVec(30));
        // 001be484 sd ra,0x120(sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 288u, (*ctx).GetU64(31));
        // 001be488 lw v0,0xd0(s4)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 208u));
        // If the table is empty, a1 keeps the -250 set in the prologue, and the epilogue returns
        // it.
        bool tableEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(20) + 208);
        // The two fixed words written into typed objects are computed once into fp and s7 and kept
        // for the whole loop.
        if (!tableEmpty)
        {
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetS32(3, 4980736);
            (*ctx).SetS32(30, (*ctx).GetS32(2) + -18816);
            (*ctx).SetS32(23, (*ctx).GetS32(3) + -18792);
            (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            bool moreEntries;
            // s5 is the offset of the current entry, s6 runs one entry ahead to find the next, and
            // s3 is the current entry's address. In the second pass, for example, s5 = 20 and s3 =
            // a0+228.
            do
            {
                (*ctx).SetS32(3, (*ctx).GetS32(4) + (*ctx).GetS32(21));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                (*ctx).SetS32(2, 3);
                // Same dispatch as in sub_001BE1C0: kind 3 or 4 is typed, kind 2 is plain, and any
                // other kind leaves s1 at 0 and skips the object block.
                bool createTyped = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                bool createPlain = false;
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!createTyped)
                {
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 4L ? 1 : 0));
                    bool kindAtLeastFour = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 2);
                    if (!kindAtLeastFour)
                    {
                        createPlain = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(18, -250);
                    }
                    else
                    {
                        (*ctx).SetS32(2, 4);
                        createTyped = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(18, -250);
                    }
                }
                if (createPlain)
                {
                    (*ctx).SetU64(31, 1828084UL);
                    (*ctx).SetS32(4, 336);
                    // Plain path: s1 takes sub_0024C5A0's return. In the typed path below, s1 is
                    // sub_003C03B0's result itself.
                    sub_003C03B0(ctx, ram);
                    (*ctx).SetU64(31, 1828092UL);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_0024C5A0(ctx, ram);
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                }
                else if (createTyped)
                {
                    (*ctx).SetU64(31, 1828108UL);
                    (*ctx).SetS32(4, 336);
                    sub_003C03B0(ctx, ram);
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 1828124UL);
                    (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_0024C5A0(ctx, ram);
                    // Stores the preloaded fp and s7 at +308 and +12. The word at +12 is the table
                    // used by both indirect calls.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 308u, (*ctx).GetU32(30));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(23));
                }
                if (createPlain || createTyped)
                {
                    (*ctx).SetS32(18, -250);
                }
                bool noObject = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (!noObject)
                {
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 8);
                    (*ctx).SetS32(6, 260);
                    (*ctx).SetU64(31, 1828160UL);
                    (*ctx).SetS32(16, -250);
                    // The buffer at sp is prepared with size 260, and s0 is preset to -250 in case
                    // sub_001BE088 returns zero.
                    sub_00262B80(ctx, ram);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 272u));
                    (*ctx).SetU64(31, 1828172UL);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    sub_00262D98(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 1828184UL);
                    (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    // s3 is the current entry's address. A zero return skips the first indirect
                    // call.
                    sub_001BE088(ctx, ram);
                    bool setupFailed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    if (!setupFailed)
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
                        uint initTarget = (*ctx).GetU32(2);
                        (*ctx).SetU64(31, 1828212UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                        // this = object + signed halfword at table+32; the target is the word at
                        // table+36.
                        RuntimeDispatcher.CallIndirect(initTarget, ctx, ram);
                        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                    (*ctx).SetS32(5, 3);
                    // s2 changes only on a nonzero s0, so an init returning 0 leaves the entry
                    // status at -250.
                    if ((*ctx).GetU64(16) != 0UL) { (*ctx).SetU64(18, (*ctx).GetU64(16)); }
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                    uint releaseTarget = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 1828244UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // Second indirect call, with a1 = 3: this = object + signed halfword at
                    // table+8, target at table+12. It runs whether or not sub_001BE088 succeeded.
                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    (*ctx).SetS32(2, -94);
                    if ((*ctx).GetU64(18) != (*ctx).GetU64(2))
                    {
                        (*ctx).SetS32(2, -45);
                    }
                }
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetS32(22, (*ctx).GetS32(22) + 20);
                (*ctx).SetS32(4, (*ctx).GetS32(20) + 208);
                (*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(22));
                (*ctx).SetS32(19, (*ctx).GetS32(19) + 20);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                // A zero first word in the entry at offset s6 ends the table; s5 then catches up
                // to s6.
                moreEntries = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                (*ctx).SetS32(21, (*ctx).GetS32(21) + 20);
            } while (moreEntries);
        }
        (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 001be684 lq s0,0x1b0(sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 432u));
        // v1 was zeroed just before, so the move always happens and the return value is a1.
        if ((*ctx).GetU64(3) == 0UL) { (*ctx).SetU64(2, (*ctx).GetU64(5)); }
        // 001be690 lq s1,0x1a0(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 416u));
        // 001be694 lq s2,0x190(sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 400u));
        // 001be698 lq s3,0x180(sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 384u));
        // 001be69c lq s4,0x170(sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 368u));
        // 001be6a0 lq s5,0x160(sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352u));
        // 001be6a4 lq s6,0x150(sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));
        // 001be6a8 lq s7,0x140(sp)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320u));
        // 001be6ac lq fp,0x130(sp)
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304u));
        // 001be6b0 ld ra,0x120(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 288u));
        // 001be6b4 addiu sp,sp,0x1c0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 448);
        // Hands the restored ra to the dispatcher, which decides where guest execution continues.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
