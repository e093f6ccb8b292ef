/*
 * Inserts a 12-byte record into an array of records kept in signed key order. The record is a
 * 32-bit key from register 5, then the word 1, then the word (register 6 << 16) | register 7. The
 * array's begin, end and capacity pointers sit at offsets 0, 4 and 8 of the object in register 4.
 * When sub_0017BEE8 returns nonzero, the record goes to index 0 with no search. Otherwise a binary
 * search finds the first entry whose key is not less: an equal key has its 8 value bytes
 * overwritten, and any other position gets the record inserted. Register 2 returns the stack's
 * first 8 bytes, the entry pointer then a flag of 1 for inserted or 0 for an existing key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        public static unsafe void sub_0014F740(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports true, the whole body is skipped, including the frame
            // adjustment, so nothing below runs and no registers are restored.
            if (RuntimeDispatcher.CheckEntry(0x0014F740, ctx, ram)) return;
            // Opens a 112-byte frame. It holds the result pair at +0, the 12-byte record at
            // +16..27, staging at +32, register 31 at +48, and 128-bit saves of registers 18, 17
            // and 16 at +64, +80 and +96. The epilogue reads these back from the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // SetS32 sign-extends the shifted word, and the OR below is 64-bit, but only the low
            // word is stored at +36. For example, 0x12 and 0x34 give 0x120034.
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            ctx->SetS32(2, 1);
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(7));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
            // The unaligned left/right pair moves the 8 bytes at +32..39 (the 1 and the combined
            // word) to +20..27, directly after the key at +16. This makes +16..27 one contiguous
            // record that can be copied or passed by address.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20u);
            // Register 31 is loaded before each call as a call instruction would load it, and it
            // is restored from +48 before OnReturn uses it.
            ctx->SetU64(31, 1374084ul);
            // The container pointer is kept in register 18 because the calls below may change
            // registers 4 to 7. This is why register 18 was saved first.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0017BEE8(ctx, ram);
            bool zeroResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            bool keyExists = false;
            long product;
            if (!zeroResult) {
                // Entry count is (end - begin) times 0xAAAAAAAB, low 32 bits, then shifted right
                // by 2. Because 3 * 0xAAAAAAAB wraps to 1, a byte difference of 36 gives 12, then
                // 3 entries of 12 bytes. The call receives that count plus one.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, -1431699456);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) | 0xAAABul);
                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
                product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(5, (int)product);
                ctx->SetS32(5, ctx->GetS32(5) >> 2);
                ctx->SetU64(31, 1374128ul);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                sub_00170738(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                // Capacity is compared with end after the call, so the check sees any change the
                // call made. The record is written directly only when space remains and begin
                // equals end, so index 0 is also the end.
                bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                bool storeInPlace = false;
                if (!isFull) {
                    bool isEmpty = ctx->GetU64(5) == ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(5) + 12);
                    storeInPlace = isEmpty;
                }
                if (storeInPlace) {
                    // The new end (slot + 12, computed above) is stored before register 2 is
                    // reused to carry the first 8 record bytes. Then the key and value words are
                    // copied into the slot.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
                    ctx->SetS32(5, 12);
                } else {
                    // Any other case passes the container, the slot at begin and the address of
                    // the stack record to sub_00170898.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1374164ul);
                    ctx->SetS32(6, ctx->GetS32(29) + 16);
                    sub_00170898(ctx, ram);
                    ctx->SetS32(5, 12);
                }
                // The index here is 0, so 0 * 12 leaves the result pointer equal to begin, read
                // again after the calls, with the flag 1 at +4.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            } else {
                // Register 7 starts at begin and register 4 at the entry count, found by the same
                // multiply-and-shift as above. Register 5 keeps the end pointer for the test after
                // the search.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(3, -1431699456);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(3, ctx->GetU64(3) | 0xAAABul);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(4, ctx->GetS32(2) >> 2);
                bool noElements = ctx->GetS64(4) <= 0L;
                ctx->SetS32(3, ctx->GetS32(4) >> 1);
                if (!noElements) {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(9, 12);
                    bool remaining;
                    // Lower-bound search with step = count >> 1. If the probe's key is below the
                    // record key, begin moves past the probe and count becomes count - step - 1;
                    // otherwise count becomes step. For example, with keys 2, 5, 9 and key 5: the
                    // probe at index 1 is not less, so count becomes 1; the probe at index 0 is
                    // less, so the search stops at index 1.
                    do {
                        product = (long)ctx->GetS32(3) * (long)ctx->GetS32(9);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(2, (int)product);
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(7));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        // The comparison is signed, on sign-extended words, so key order is signed
                        // 32-bit order.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(8) ? 1 : 0));
                        bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(3));
                        if (!notLess) {
                            ctx->SetS32(7, ctx->GetS32(6) + 12);
                            ctx->SetS32(4, ctx->GetS32(2) + -1);
                        } else {
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        }
                        remaining = ctx->GetS64(4) > 0L;
                        ctx->SetS32(3, ctx->GetS32(4) >> 1);
                    } while (remaining);
                }
                // If the search stopped at end, every key is smaller and the record is appended.
                // Otherwise the entry found either has the same key or a larger one.
                bool atEnd = ctx->GetU64(7) == ctx->GetU64(5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                bool storeInPlace = false;
                bool skipBaseReload = false;
                if (!atEnd) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    bool sameKey = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!sameKey) {
                        // Both the count of existing entries and the found position's index are
                        // computed from the pre-call begin. The index is kept in register 16 so
                        // the slot and the result can be rebuilt from begin read again after
                        // sub_00170738.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(17, -1431699456);
                        ctx->SetU64(17, ctx->GetU64(17) | 0xAAABul);
                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(16));
                        product = (long)ctx->GetS32(5) * (long)ctx->GetS32(17);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(5, (int)product);
                        ctx->SetS32(16, ctx->GetS32(7) - ctx->GetS32(16));
                        product = (long)ctx->GetS32(16) * (long)ctx->GetS32(17);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(16, (int)product);
                        ctx->SetS32(5, ctx->GetS32(5) >> 2);
                        ctx->SetS32(16, ctx->GetS32(16) >> 2);
                        ctx->SetU64(31, 1374392ul);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        sub_00170738(ctx, ram);
                        ctx->SetS32(2, 12);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        product = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(16, (int)product);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        // The multiply through LO turns the byte offset back into an index for the
                        // result. For example, an offset of 24 times 0xAAAAAAAB wraps to 8, and
                        // shifting right by 2 gives index 2.
                        product = (long)ctx->GetS32(16) * (long)ctx->GetS32(17);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(16));
                        ctx->SetU64(17, ctx->LO);
                        bool isFull = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(17, ctx->GetS32(17) >> 2);
                        if (!isFull) {
                            // Only a slot equal to end with space left is written directly. A slot
                            // in the middle already has register 4 set to the container, so the
                            // reload is skipped before sub_00170898.
                            bool atTail = ctx->GetU64(5) == ctx->GetU64(4);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (atTail) {
                                ctx->SetS32(2, ctx->GetS32(5) + 12);
                                storeInPlace = true;
                            } else {
                                skipBaseReload = true;
                            }
                        }
                    } else {
                        // When the key matches, only the 8 bytes after the key are overwritten.
                        // The result is that entry with flag 0, and no insertion or capacity call
                        // happens.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 11u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7) + 4u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        keyExists = true;
                    }
                } else {
                    // Appending uses index = count, so the call receives count + 1, and the slot
                    // rebuilt after it is begin plus count times 12.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(17, -1431699456);
                    ctx->SetU64(17, ctx->GetU64(17) | 0xAAABul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(7) - ctx->GetS32(16));
                    product = (long)ctx->GetS32(16) * (long)ctx->GetS32(17);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(16, (int)product);
                    ctx->SetS32(16, ctx->GetS32(16) >> 2);
                    ctx->SetU64(31, 1374512ul);
                    ctx->SetS32(5, ctx->GetS32(16) + 1);
                    sub_00170738(ctx, ram);
                    ctx->SetS32(2, 12);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    product = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(16, (int)product);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    product = (long)ctx->GetS32(16) * (long)ctx->GetS32(17);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetU64(17, ctx->LO);
                    bool isFull = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(17, ctx->GetS32(17) >> 2);
                    if (!isFull) {
                        bool atTail = ctx->GetU64(5) == ctx->GetU64(4);
                        // Here register 4 still holds end, not the container. If the direct write
                        // is not taken, the reload below restores it before sub_00170898.
                        ctx->SetS32(2, ctx->GetS32(5) + 12);
                        storeInPlace = atTail;
                    }
                }
                if (!keyExists) {
                    if (storeInPlace) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
                        ctx->SetS32(3, 12);
                    } else {
                        if (!skipBaseReload) {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 1374572ul);
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        sub_00170898(ctx, ram);
                        ctx->SetS32(3, 12);
                    }
                    // The result pointer is begin read after all calls plus index times 12, and
                    // the flag written at +4 is 1.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    product = (long)ctx->GetS32(17) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                }
            }
            // Stores the entry pointer for every insertion path. The matching-key path already
            // wrote its pointer and flag.
            if (!keyExists) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
            }
            // Register 2 returns the pointer and flag as one 64-bit value. The saved registers are
            // restored from their frame slots before the frame is released.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
