/*
 * Routines that act on a CPU register context and an emulated RAM image. Each one returns at once
 * when RuntimeDispatcher.CheckEntry reports true, otherwise works through CpuContext registers and
 * Ps2Memory loads and stores, and ends by handing register 31 to RuntimeDispatcher.OnReturn.
 * Arguments arrive in registers 4 to 6 and float register 12, and results leave in register 2.
 * Register 29 serves as the stack pointer: routines with a frame save register 31 and whichever of
 * registers 16 to 22 they use, and restore them from the same offsets before returning.
 * sub_001DE9C8, sub_001DEB18 and sub_001DEA98 share one array layout, in which a count word sits 4
 * bytes before the array and the count is taken as 0 when the array pointer is null. sub_001DEA98,
 * sub_001DEB90 and sub_001DEBF8 load the same global word at 5308416 - 22884 and pass it as the
 * first argument to another routine.
 */
#pragma warning disable CS0219,CS0162
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the object in r4, whose words at +8288 and +8292 are the begin and end of an array
    /// of element pointers. For each element, the 4-byte list at element + 348 (begin at +348, end
    /// at +352, limit at +356) is padded with a fixed float until it holds at least N entries,
    /// where N is the sign-extended low half of r5. The float argument f12 is then written into
    /// slot N-1. Example: with N = 3 and a list of 1 entry, two padding entries are appended and
    /// then slot 2 receives f12.
    /// </summary>
    public static void sub_001DE828(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the routine returns before building its frame, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x001DE828u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -160));
        (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << (int)(16 & 0x1F)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
        (*ctx).SetS32(18, (int)((*ctx).GetS32(5) >> (int)(16 & 0x1F)));
        // The shift left by 16 above and the arithmetic shift right by 16 here sign-extend r5's
        // low half into r18. For example, 0x0000FFFF gives -1 and 0x00010003 gives 3. r18 is the
        // required entry count N for the whole routine.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // r20 keeps the object for the rest of the routine, because r4 is reused as the running
        // element index, which is cleared to 0 just below.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152u, (*ctx).GetFpuBits(21));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(22));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8292u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8288u));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(3)));
        (*ctx).SetS32(21, (int)((*ctx).GetS32(2) >> (int)(2 & 0x1F)));
        { bool __b = (*ctx).GetS64(21) <= 0L;
        (*ctx).SetFpuBits(21, (*ctx).GetFpuBits(12));
        // The element count is (end - begin) >> 2, so words 40 bytes apart give 10. A count of
        // zero or less skips the loop entirely. f12 has been copied into the saved register f21 so
        // it outlives the calls inside the loop.
        if (!__b) {
        (*ctx).SetS32(2, (int)((*ctx).GetS32(18) + -1));
        (*ctx).SetS32(22, (int)((*ctx).GetU32(2) << (int)(2 & 0x1F)));
        // r22 holds (N-1)*4, the byte offset of the target slot; N = 3 gives 8. Each pass re-reads
        // begin, loads element pointer r16 from begin + index*4, keeps index+1 in r19, and
        // compares the element's list size ((end - begin) >> 2) to N as unsigned values.
        do  {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8288u));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(4) << (int)(2 & 0x1F)));
            (*ctx).SetS32(19, (int)((*ctx).GetS32(4) + 1));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(3)));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(4, (int)((*ctx).GetS32(16) + 348));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(3)));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) >> (int)(2 & 0x1F)));
            (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(2) < (*ctx).GetU64(18)) ? 1 : 0));
            { bool __c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // This branch runs when the list already has N or more entries. It only reloads the
            // list's begin pointer for the final store.
            if (__c) {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
            } else {
        (*ctx).SetS32(1, 1176240128);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 17408UL);
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        while (true) { { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
        (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? 1 : 0));
        { bool __d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // The padding float, built in r1 from fixed bits and moved into f20, is stored at the
        // frame base on every pass, so that on the slow path r6 can pass its address to
        // sub_0019BAB0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(20));
        // Fast path, taken while end is below the limit word at +356: the end word at +352 grows
        // by 4 and the padding float goes into the old end slot. r17 + 4 is the same word as r16 +
        // 352, so the size check after this branch sees the new end.
        if (!__d) {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 352u));
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + 4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 352u, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetFpuBits(20));
        } else {
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001DE904UL);
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Slow path: sub_0019BAB0 receives the list header (element + 348) in r4 and the address
        // of the padding value in r6. r31 carries 0x001DE904 as the resume address.
        sub_0019BAB0(ctx, ram);
        }
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(3)));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) >> (int)(2 & 0x1F)));
        (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(2) < (*ctx).GetU64(18)) ? 1 : 0));
        // The padding loop exits once size >= N; with N = 3 and 1 entry it runs twice. The end
        // word is read again on each pass because either path may have changed it.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        } }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
            }
            }
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(3, (ulong)(((*ctx).GetS64(4) < (*ctx).GetS64(21)) ? 1 : 0));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(22)));
        { bool __e = (*ctx).GetU64(3) != (*ctx).GetU64(0);
        // The value of f12 (held in f21) is written to begin + (N-1)*4 of the current element's
        // list. The outer loop then continues while index+1 is below the element count, compared
        // as signed values.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetFpuBits(21));
        if (!__e) break; } } while (true);
        }}
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 152u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 160));
        // The saved registers come back from their frame offsets and the 160-byte frame is
        // released before control passes to the address in r31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Loads the signed 16-bit value at r3 + 162 into r2, then continues straight into sub_001DE970
    /// with every other register unchanged. It builds no frame of its own.
    /// </summary>
    public static void sub_001DE968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DE968u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 162u)));
        sub_001DE970(ctx, ram);
        return;
    }

    public static void sub_001DE970(CpuContext* ctx, byte* ram)
    {
        // Calls sub_002505F8 with the incoming r4 and r5. Then, only if r5 was below 52 as a
        // signed value, it calls sub_001B4F68 with the original r4 and r5 = 1. r16 and r17 keep r5
        // and r4 across the first call. For example, r5 = 51 or -1 makes the second call, while r5
        // = 52 skips it; r2 is whatever the last call left.
        if (RuntimeDispatcher.CheckEntry(0x001DE970u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001DE98CUL);
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_002505F8(ctx, ram);
        (*ctx).SetU64(16, (ulong)(((*ctx).GetS64(16) < 52L) ? 1 : 0));
        { bool __b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // r4 is restored from r17 before the branch so that sub_001B4F68 receives the original
        // first argument rather than whatever the first call left in r4.
        if (!__b) {
        (*ctx).SetU64(31, 0x001DE9A0UL);
        (*ctx).SetS32(5, 1);
        sub_001B4F68(ctx, ram);
        }}
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Leaf routine: follows the pointer at r4 + 4 and returns the signed 16-bit value 4 bytes into
    /// what it points to. It has no frame, so r31 is passed on as received.
    /// </summary>
    public static void sub_001DE9B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DE9B8u, ctx, ram)) return;
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        (*ctx).SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4u)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DE9C8(CpuContext* ctx, byte* ram)
    {
        // Returns the count word kept 4 bytes before an array, where the array pointer is the word
        // found by loading r4 + 4 and then loading through it. A null array pointer returns 0
        // without reading further. The offset 4294967292u wraps in 32-bit arithmetic to -4.
        if (RuntimeDispatcher.CheckEntry(0x001DE9C8u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        { bool __b = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        if (!__b) {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
        }}
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DE9E8(CpuContext* ctx, byte* ram)
    {
        // Always returns 0 in r2.
        if (RuntimeDispatcher.CheckEntry(0x001DE9E8u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DE9F0(CpuContext* ctx, byte* ram)
    {
        // Passes 8 in r4 to sub_003C03B0 and hands the pointer it returns to sub_001DEA50 as r4.
        // It then returns that routine's result, which is the same pointer after its two 4-byte
        // words have been written. Only r31 needs saving, in a 16-byte frame.
        if (RuntimeDispatcher.CheckEntry(0x001DE9F0u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001DEA00UL);
        (*ctx).SetS32(4, 8);
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(31, 0x001DEA08UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_001DEA50(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEA18(CpuContext* ctx, byte* ram)
    {
        // For a non-null object in r4, reads a table pointer from the object's first word. It adds
        // the signed 16-bit value at table + 8 to the object address and calls the routine whose
        // address is at table + 12, with the adjusted pointer in r4 and 3 in r5. For example, an
        // object at 0x1000 with -8 passes 0x0FF8. A null object skips the call and leaves r2
        // unchanged.
        if (RuntimeDispatcher.CheckEntry(0x001DEA18u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -16));
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        { bool __b = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!__b) {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(5, 3);
        (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
        uint __target = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x001DEA40UL);
        (*ctx).SetS32(4, (int)((*ctx).GetS32(6) + (*ctx).GetS32(4)));
        // The call goes through RuntimeDispatcher.CallIndirect using the address read from memory,
        // with r31 set to resume at 0x001DEA40.
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }}
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEA50(CpuContext* ctx, byte* ram)
    {
        // Writes the constant 4915200 + 28512 into the first word at r4 and clears the word at +4,
        // together covering 8 bytes. It returns r4 itself in r2, which sub_001DE9F0 hands back to
        // its own caller.
        if (RuntimeDispatcher.CheckEntry(0x001DEA50u, ctx, ram)) return;
        (*ctx).SetS32(3, (int)4915200);
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + 28512));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEA68(CpuContext* ctx, byte* ram)
    {
        // Stores the constant 4980736 - 30480 into the first word at r4 whatever r5 holds, then
        // calls sub_003C0480 with the same r4 only when bit 0 of r5 is set. For example, r5 = 2
        // stores without the call, while r5 = 3 stores and calls.
        if (RuntimeDispatcher.CheckEntry(0x001DEA68u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)4980736);
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -16));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + -30480));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        { bool __b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
        if (!__b) {
        (*ctx).SetU64(31, 0x001DEA8CUL);
        sub_003C0480(ctx, ram);
        }}
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEA98(CpuContext* ctx, byte* ram)
    {
        // Takes the sign-extended low half of r6 as a key, kept in r16. It calls sub_0021D8E8 with
        // the global word at 5308416 - 22884 (the offset wraps to -22884), then follows the
        // result's +8 word and that structure's +8 word to an array of 8-byte records.
        // sub_001E5F80 then gets begin in r4, end in r5 and the key in r6.
        if (RuntimeDispatcher.CheckEntry(0x001DEA98u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -48));
        (*ctx).SetS32(2, (int)5308416);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << (int)(16 & 0x1F)));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944412u));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001DEAC0UL);
        (*ctx).SetS32(16, (int)((*ctx).GetS32(6) >> (int)(16 & 0x1F)));
        sub_0021D8E8(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(3) + 8));
        { bool __b = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The record count is the word 4 bytes before the array, or 0 when the array pointer is
        // null. Shifted left by 3 it becomes the byte length, so 5 records put the end 40 bytes
        // past begin.
        if (!__b) {
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4294967292u));
        }}
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << (int)(3 & 0x1F)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001DEAECUL);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(2) + (*ctx).GetS32(5)));
        sub_001E5F80(ctx, ram);
        { bool __b = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // A nonzero result from sub_001E5F80 is stored at the original r4 + 4 (kept in r17) and
        // the routine returns 0. A zero result returns -1 and leaves the object untouched.
        if (__b) {
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        } else {
        (*ctx).SetS32(2, -1);
        }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEB18(CpuContext* ctx, byte* ram)
    {
        // Returns the 4-byte entry at index r5 of the array reached through r4 + 4, or 0 when r5
        // is not below the count word before the array (a null array counts as 0). The comparison
        // is signed; with a count of 3, index 2 reads array + 8 and index 3 returns 0.
        if (RuntimeDispatcher.CheckEntry(0x001DEB18u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        { bool __b = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        if (!__b) {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        } else {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
        }}
        (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(5) < (*ctx).GetS64(2)) ? 1 : 0));
        { bool __b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // On the in-range path the array pointer is fetched again through r4 + 4, because r2 was
        // overwritten by the comparison result.
        if (!__b) {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        } else {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
        }}
        (*ctx).SetS32(4, (int)((*ctx).GetU32(5) << (int)(2 & 0x1F)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(4)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEB58(CpuContext* ctx, byte* ram)
    {
        // Runs sub_001DF938 on the object in r4, which r16 preserves across the call. It then
        // writes the constant 4915200 + 29936 into the object's word at +12 and returns the object
        // pointer. Because the store follows the call, it replaces anything that routine left at
        // +12.
        if (RuntimeDispatcher.CheckEntry(0x001DEB58u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001DEB6CUL);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_001DF938(ctx, ram);
        (*ctx).SetS32(3, (int)4915200);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + 29936));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(3));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEB90(CpuContext* ctx, byte* ram)
    {
        // Writes the same +12 constant as sub_001DEB58 into the object at r4, but before any call.
        // It then calls sub_00254AF0 with the global word in r4 and the object in r5, and
        // sub_001DF988 with the object and the original r5, which r17 keeps across the first call.
        // The result is whatever sub_001DF988 leaves in r2.
        if (RuntimeDispatcher.CheckEntry(0x001DEB90u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -48));
        (*ctx).SetS32(3, (int)5308416);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (int)4915200);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944412u));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + 29936));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 0x001DEBC4UL);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00254AF0(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001DEBD0UL);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_001DF988(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEBE8(CpuContext* ctx, byte* ram)
    {
        // Returns the fixed value -95 and does nothing else; sub_001DEBF0 below is identical.
        if (RuntimeDispatcher.CheckEntry(0x001DEBE8u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)-95);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEBF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DEBF0u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)-95);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEBF8(CpuContext* ctx, byte* ram)
    {
        // Passes the global word at 5308416 - 22884 in r4 and the incoming r4 in r5 to
        // sub_00254AE8. It returns 0 in r2 regardless of that call's result.
        if (RuntimeDispatcher.CheckEntry(0x001DEBF8u, ctx, ram)) return;
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)5308416);
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -16));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944412u));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001DEC14UL);
        sub_00254AE8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    public static void sub_001DEC28(CpuContext* ctx, byte* ram)
    {
        // Returns 0 in r2 without touching memory.
        if (RuntimeDispatcher.CheckEntry(0x001DEC28u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
