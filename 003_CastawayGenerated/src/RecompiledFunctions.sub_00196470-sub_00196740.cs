/*
 * Six routines share one structure whose base address arrives in register 4. They use register 29
 * as the stack pointer, register 31 as the return address and register 0 as a constant zero.
 * sub_00196548 turns a signed 16-bit value into a slot index clamped to a count at
 * base+0x28000+13944; it gets that value through an optional callback on the object in register 5.
 * sub_00196470 stores that index at object+108 and then acts on flag bits at object+116, and
 * sub_001965D0 recomputes the index and calls sub_00186828 and sub_00196470 again when it changed.
 * sub_001966E8 searches a counted pointer array for a key, and sub_00196740 walks the linked lists
 * in slots 0 through the count, unlinking every node whose word at +32 matches register 5.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00196470
    public static unsafe void sub_00196470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x196470u, ctx, ram)) return;
        // Builds a 48-byte frame that saves registers 16 and 17 as 128-bit values and the return
        // address at +0. Register 16 then keeps the object and register 17 the base across the
        // calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the address after the call, so the callee's OnReturn resumes here;
        // every call below follows the same pattern.
        ctx->SetU64(31, 0x19648Cul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Base and object reach sub_00196548 unchanged in registers 4 and 5, and the slot index
        // comes back in register 2, between 0 and the count at base+0x28000+13944.
        sub_00196548(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The flag word at object+116 picks the path. Bit 0x10000 stores the object pointer into a
        // table slot; otherwise bits 0x20000, 0x80000 and 0x8000 are tested in turn.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
        ctx->SetS32(2, 65536);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        bool cond364 = (ctx->GetU64(2) != ctx->GetU64(0));
        // The condition is captured before this store, so the index reaches object+108 on both
        // paths; sub_001965D0 later compares against this stored value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetU32(4));
        if (cond364) {
            ctx->SetS32(2, 131072);
            // The slot address is the table pointer read from base+0x28000+13900 plus index*4. For
            // index 5 the object pointer lands 20 bytes past the table start, and object+124 is
            // then cleared.
            ctx->SetS32(4, (int)(((uint)ctx->GetU32(4))) << 2);
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13900u));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(0));
        } else {
            // When bit 0x20000 is set, sub_003DCF30 is called with base+0x20000+46688 and the
            // object.
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            bool cond389 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (cond389) {
                ctx->SetS32(4, 131072);
                ctx->SetU64(4, ctx->GetU64(4) | 46688ul);
                ctx->SetU64(31, 0x1964E8ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                sub_003DCF30(ctx, ram);
            }
            // Register 3 is not among the saved registers, so the flags are read again from memory
            // after each possible call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
            ctx->SetS32(3, 524288);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool cond413 = (ctx->GetU64(2) != ctx->GetU64(0));
            // For bit 0x80000 the first argument is base+0x20000+46700 and the second is object+4,
            // or 0 when the object pointer is 0, so a null object is passed as 0 rather than 4.
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            if (cond413) {
                ctx->SetS32(4, 131072);
                ctx->SetU64(4, ctx->GetU64(4) | 46700ul);
                if (ctx->GetU64(16) == 0ul) {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x196510ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                sub_003DCF30(ctx, ram);
            }
            // For bit 0x8000 the first word of the object is read as a record address. The signed
            // halfword at record+160 is added to the object address to form the first argument,
            // and the word at record+164 is called indirectly.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
            ctx->SetU64(2, ctx->GetU64(2) & 32768ul);
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
                uint temp = ctx->GetU32(3);
                ctx->SetU64(31, 0x196534ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(temp, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    // 0x00196548
    public static unsafe void sub_00196548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x196548u, ctx, ram)) return;
        // The low four bytes of this 48-byte frame hold two halfwords that the callback fills;
        // registers 16 and 31 are saved above them.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The word at object+52 is an optional callback address. When it is zero, both halfwords
        // are cleared instead and the value becomes 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 52u));
        bool cond451 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (cond451) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 64u));
            // The callback receives the word at object+64, then 0, then the frame addresses sp and
            // sp+2; only the halfword at sp+2 is used afterwards.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            uint temp1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x196574ul);
            ctx->SetS32(7, ctx->GetS32(29) + 2);
            RuntimeDispatcher.CallIndirect(temp1, ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
        } else {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)(ctx->GetU32(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
        }
        // Shifting left and then arithmetically right by 16 sign-extends the halfword, so 0xFFFF
        // becomes -1 and 0x0007 stays 7.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        ctx->SetS32(4, ctx->GetS32(2) >> 16);
        // Only a value with 0 <= value < count is returned unchanged; a negative value or one at
        // or above the count at base+0x28000+13944 (offset 177784) returns the count itself. With
        // count 10, 3 gives 3, 12 gives 10 and -1 gives 10.
        bool cond483 = ctx->GetS64(4) < 0;
        ctx->SetS32(2, 131072);
        bool cond500 = false;
        if (!cond483) {
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944u));
            // The comparison is signed, so when the count is 0 or negative no value passes and the
            // count is returned.
            ctx->SetU64(3, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
            cond500 = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        if (!cond500) {
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 13944u));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    // 0x001965D0
    public static unsafe void sub_001965D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1965D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 takes the object and register 17 the base, matching the argument order of
        // sub_00196470.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The same clamped index that sub_00196548 produces is computed here inline, with register
        // 17 as the base.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        bool cond558 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (cond558) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            uint temp2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x196604ul);
            ctx->SetS32(7, ctx->GetS32(29) + 2);
            RuntimeDispatcher.CallIndirect(temp2, ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
        } else {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)(ctx->GetU32(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
        }
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        ctx->SetS32(4, ctx->GetS32(2) >> 16);
        bool cond594 = ctx->GetS64(4) < 0;
        ctx->SetS32(2, 131072);
        bool cond614 = false;
        if (!cond594) {
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944u));
            ctx->SetU64(3, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
            cond614 = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        if (!cond614) {
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944u));
        }
        // The new index is compared with the one stored at object+108; if they are equal, the
        // routine ends with nothing changed.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
        bool cond630 = (ctx->GetU64(2) != ctx->GetU64(4));
        // Register 2 becomes -1 before the branch, so that is the return value unless the calls
        // below run.
        ctx->SetS32(2, -1);
        if (cond630) {
            // A stored index of -1 also skips the update. Otherwise sub_00186828 and then
            // sub_00196470 each receive base and object, and sub_00196470 writes the new index to
            // object+108. For example, stored 4 and new 6 runs both calls, while stored -1 runs
            // neither.
            bool cond631 = (ctx->GetU64(4) != ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (cond631) {
                ctx->SetU64(31, 0x19666Cul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00186828(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x196678ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00196470(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    // 0x00196690
    public static unsafe void sub_00196690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x196690u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The object moves to register 6 and the base to register 2, so registers 4 and 5 can be
        // reloaded as arguments.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // When the word at object+112 is zero, nothing happens. Otherwise sub_003DABF8 gets
        // base+0x20000+46640, that word, the object and 1.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 112u));
        bool cond692 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (cond692) {
            ctx->SetS32(4, 131072);
            ctx->SetS32(7, 1);
            ctx->SetU64(4, ctx->GetU64(4) | 46640ul);
            ctx->SetU64(31, 0x1966BCul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            sub_003DABF8(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    // 0x001966E8
    public static unsafe void sub_001966E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1966E8u, ctx, ram)) return;
        // This routine builds no frame and calls nothing. The count at base+0x30000+6376 is read
        // once, and a count of zero or below returns 0 without reading the array.
        ctx->SetS32(2, 196608);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6376u));
        bool cond718 = ctx->GetS64(3) <= 0;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond718) {
            ctx->SetS32(2, 131072);
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 63720ul);
            // Register 4 walks 4-byte pointers starting at base+0x20000+63720, and register 6
            // counts the entries examined.
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            bool cond738;
            do {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // Each entry is dereferenced at +884, so every entry below the count has to point
                // at readable memory. The first entry whose word there equals register 5 is
                // returned in register 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 884u));
                bool cond726 = (ctx->GetU64(2) == ctx->GetU64(5));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                if (cond726) {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
                    return;
                }
                // With count 3 and a match in the second entry, two entries are read and the
                // second pointer is returned; if nothing matches, 0 is returned.
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
                cond738 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond738);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    // 0x00196740
    public static unsafe void sub_00196740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x196740u, ctx, ram)) return;
        // The 160-byte frame saves registers 16 to 23 and 30 as 128-bit values plus the return
        // address, since these carry loop state across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(3, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 4 becomes base+0x28000, so offsets 13904 and 13944 reach the list table and the
        // count; register 30 keeps the key.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The outer loop visits count+1 slots, indexes 0 through count, the same range
        // sub_00196548 can return. With count 10 it walks slots 0 to 10, and a count below 0
        // visits none.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 13944u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool cond854 = ctx->GetS64(2) <= 0;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond854) {
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 13904u));
            while (true) {
                // Register 18 holds the address of the link that points to the current node,
                // starting with the slot itself. A matching node is unlinked by storing its
                // successor there.
                ctx->SetS32(2, (int)(((uint)ctx->GetU32(5))) << 2);
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                bool cond879 = (ctx->GetU64(16) != ctx->GetU64(0));
                // The next index is kept in register 22 because register 5 is reused as a call
                // argument inside the inner loop.
                ctx->SetS32(22, ctx->GetS32(5) + 1);
                if (cond879) {
                    // Registers 19, 20 and 23 hold loop constants: a marker word for released
                    // nodes, the high part of a fixed address, and 1.
                    ctx->SetS32(19, 1162149888);
                    ctx->SetS32(20, 5308416);
                    ctx->SetS32(23, 1);
                    ctx->SetU64(19, ctx->GetU64(19) | 21062ul);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    while (true) {
                        bool cond928 = (ctx->GetU64(2) == ctx->GetU64(30));
                        // The successor at node+0 is read before any write to the node, because a
                        // released node has its first word overwritten with the marker.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        if (cond928) {
                            // A matching node is checked against the two words at address
                            // 0x510000-17944 and 4 bytes past it; register 3 becomes 1 only when
                            // low <= node <= high as unsigned values.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294949352u));
                            ctx->SetS32(4, ctx->GetS32(20) + -17944);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                            bool cond938 = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!cond938) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(16) ? 1 : 0));
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                            bool cond975 = (ctx->GetU64(3) != ctx->GetU64(0));
                            // Inside that range the node is pushed onto a list headed at the fixed
                            // address+8, with node+4 as its link and the marker as its first word.
                            // Outside it, the node goes to sub_003BFF60 together with the result
                            // of sub_003BD250.
                            if (cond975) {
                                bool cond977 = (ctx->GetU64(16) != ctx->GetU64(0));
                                if (cond977) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(16));
                                }
                            } else {
                                ctx->SetU64(31, 0x196818ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x196824ul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            // After either branch the predecessor's link skips the node. Register
                            // 18 stays unchanged, so the next node is checked against the same
                            // link.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                        } else {
                            // A non-matching node becomes the predecessor; its link sits at offset
                            // 0, so the node address is also the link address.
                            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    }
                }
                // The count and table pointer are read again on each pass, since registers 2 and 3
                // are overwritten in the inner loop and its calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 13944u));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 13904u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
