/*
 * Runs one routine over a guest CPU state and guest RAM. Slot 4 holds an object pointer, copied to
 * slot 16, whose word at +32 points to a table of call entries; each entry is a signed 16-bit
 * offset added to the object pointer, followed by a 32-bit call target. If a first table call
 * (entry +40/+44, with slot 5 = 0 and slot 6 = 1) returns non-zero, the routine scans a word array
 * for the first non-zero entry at or past the byte index kept at object+26. It records that index
 * and two call results in bytes +26, +25 and +27, then clamps bytes +28 and +29 against counts
 * read from guest memory before a final table call; when no entry qualifies, a different table
 * call runs instead. Slots 16, 17 and 31 are saved in a 48-byte frame below slot 29 and restored
 * before control returns through OnReturn.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // 0x00139048
        public static unsafe void sub_00139048(Castaway.Core.CpuContext* ctx, byte* ram) {
            // If the dispatcher reports the entry as handled, the routine returns before the frame
            // is built, so nothing is saved or restored.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00139048, ctx, ram)) return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Slots 16 and 17 are saved as full 128-bit values because the routine reuses them as
            // the object pointer and the scan index; the epilogue reads them back from the same
            // offsets, so the 48-byte frame size and these offsets must change together.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetS32(6, 1);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // The return-address slot 31 is saved at the frame base since each CallIndirect below
            // overwrites it.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 40u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44u));
            {
                // Each call reads its target from the table before slot 4 is replaced with the
                // adjusted object pointer, since the offset and the target come from the same
                // entry; for example an object at 4096 with an entry offset of 8 passes 4104.
                uint target = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x00139078ul);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                // Slot 31 holds the continuation address across the call, and the callee's result
                // is read from slot 2 afterwards.
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // A zero result skips all the work and goes straight to the epilogue; slot 8 starts at
            // 0 and becomes 1 only when the scan below selects an entry.
            bool resultIsZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!resultIsZero) {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
                (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                // The word at +12 of the structure at object+16 is copied into the object's field
                // at +4; slot 6 keeps that structure's address so the loop can re-read its array
                // pointer at +4.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                (*ctx).SetS32(7, (*ctx).GetS32(5) + -32768);

                // Slot 7 is the array pointer minus 32768, so the read at slot 7 + 32764 fetches
                // the word 4 bytes before the array, used as the element count; only its low 8
                // bits are used, so at most 255 entries are scanned.
                while (true) {
                    // A null array pointer yields a count of 0, which ends the loop on its first
                    // test without reading memory.
                    bool countIsZero = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!countIsZero) {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 32764u));
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & 255ul);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(17) < (*ctx).GetU64(2) ? 1 : 0));
                    // Leaving here means the index reached the count without a match, so slot 8
                    // stays 0 and the else branch at the end runs.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;

                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(17) << 2);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    // Entries are 4-byte words at array + index*4, and a zero word is skipped.
                    bool entryIsZero = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (*ctx).GetS32(17) + 1);
                    if (!entryIsZero) {
                        (*ctx).SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 26u));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(17) < (*ctx).GetU64(2) ? 1 : 0));
                        // A non-zero entry is accepted only if its index is not below the byte at
                        // object+26. For example, with count 5, byte +26 = 2 and non-zero entries
                        // at 0, 2 and 4, index 0 is skipped as below 2, index 1 is zero, and index
                        // 2 is accepted.
                        bool atLimit = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, (*ctx).GetS32(17) + 1);
                        // Slot 2 holds index+1 on every path that reaches the loop step, so the
                        // next pass tests the following index.
                        if (atLimit) {
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            // The chosen index is stored at +26 and passed in slot 5 to the table
                            // calls at offsets 424 and 432; slot 5 is reloaded from slot 17 before
                            // the second call.
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 26u, (byte)(*ctx).GetU32(17));
                            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 424u));
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 428u));
                            {
                                uint target = (*ctx).GetU32(2);
                                (*ctx).SetU64(31, 0x00139124ul);
                                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            // The low byte of the 424-entry result is kept at +25; below, the low
                            // byte of the 432-entry result goes to +27, and that byte later
                            // indexes a second table.
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 25u, (byte)(*ctx).GetU32(2));
                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 432u));
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 436u));
                            {
                                uint target = (*ctx).GetU32(2);
                                (*ctx).SetU64(31, 0x00139140ul);
                                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 27u, (byte)(*ctx).GetU32(2));
                            (*ctx).SetS32(8, 1);
                            // Breaking here skips the index step, so slot 17 still holds the
                            // selected index.
                            break;
                        }
                    }
                    (*ctx).SetU64(17, (*ctx).GetU64(2) & 255ul);
                }

                // Found path: byte +28 is compared, as a signed value, with the count stored 4
                // bytes before the array at +8 of the structure at object+16, or with 0 when that
                // array pointer is null.
                if ((*ctx).GetU64(8) != (*ctx).GetU64(0)) {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                    bool noEntry = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 28u));
                    if (!noEntry) {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                    } else {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                        // Byte +28 is reset to 0 when it is not below that count; for example,
                        // count 3 and byte 3 gives 0, and a null array always resets it.
                        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 28u, (byte)(*ctx).GetU32(0));
                    }
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 576u));
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 580u));
                    {
                        uint target = (*ctx).GetU32(2);
                        (*ctx).SetU64(31, 0x00139184ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                        // The result of the 576/580 entry times 8 picks an 8-byte record in the
                        // table at +8 of the structure at object+12; that record's word at +4
                        // points to a second 8-byte-stride table indexed by byte +27, whose byte
                        // at +4 is the limit for byte +29.
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 3);
                    (*ctx).SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 27u));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    (*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 3);
                    (*ctx).SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 29u));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 4u));
                    (*ctx).SetU64(5, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(3) ? 1 : 0));
                    // When byte +29 is already below that limit it is left as is, and slot 2 is
                    // loaded with the call table so the final call can read its entry.
                    if ((*ctx).GetU64(5) != (*ctx).GetU64(0)) {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                    } else {
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 576u));
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 580u));
                        {
                            // Otherwise the 576/580 call and the same two-level lookup run again
                            // to fetch the limit, and the byte becomes limit minus 1.
                            uint target = (*ctx).GetU32(2);
                            (*ctx).SetU64(31, 0x001391CCul);
                            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 3);
                        (*ctx).SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 27u));
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                        (*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 3);
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                        (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 4u));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                        // A limit of 0 gives -1, so byte +29 is set to 0 instead; for example,
                        // limit 4 and byte 6 give 3, while limit 0 gives 0.
                        if ((*ctx).GetS64(3) < 0L) {
                            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        } else {
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 576u));
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 580u));
                            {
                                // For a non-zero limit the call and lookup run a third time, and
                                // that result minus 1 is what gets stored.
                                uint target = (*ctx).GetU32(2);
                                (*ctx).SetU64(31, 0x00139210ul);
                                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 3);
                            (*ctx).SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 27u));
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                            (*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 3);
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 4u));
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                        }
                        // Only the low 8 bits of slot 3 are written.
                        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 29u, (byte)(*ctx).GetU32(3));
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                    }
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 464u));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 468u));
                    {
                        // The final call takes its target from slot 3, leaving slot 2 holding the
                        // table pointer the 464/468 entry was read from.
                        uint target = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 0x00139250ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                } else {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 448u));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 452u));
                    {
                        // With no entry selected, only the 448/452 entry is called, and this
                        // routine writes none of bytes +25 to +29.
                        uint target = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 0x00139100ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // The frame is released after slots 16, 17 and 31 are reloaded, and control continues
            // at the restored slot 31 address through OnReturn.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
