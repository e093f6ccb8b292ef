/*
 * Updates the object passed in r4. It calls sub_003E2098 and sub_003E20A8 on obj+60, and calls
 * sub_003E2020 on it when the first result is signed-less than the second. It increments the
 * counter at +0x24 of the structure pointed to by 0x4A3FA0, and the object's count at +0xB4. When
 * +0xAC is at least 2 and a further test passes, it calls sub_00419E78, decrements +0xAC and
 * zeroes +0xB4. If +0xB0 was set, it also clears +0xB0, recycles the head node of the list at
 * 0x4A3F44 and calls sub_00427E40.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ══════════════════════════════════════════════════════════════════
    // MIPS function 0x00428ae8 (288 bytes)
    // ══════════════════════════════════════════════════════════════════
    public static void sub_00428AE8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x428AE8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64));
        // r18 keeps the object pointer for the whole function, because r4 is reused as the
        // argument to each call.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10u), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20u), (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(17, (*ctx).GetS32(18) + 60);
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u), (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4360972);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // All three calls receive obj+60 in r4. r16 keeps the first result, which is compared
        // signed against the second result in r2.
        sub_003E2098(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4360984);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003E20A8(ctx, ram);
        (*ctx).SetU64(16, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1UL : 0UL));
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, unchecked((int)(0x4au << 16)));
        if (!b) {
        (*ctx).SetU64(31, 4361004);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003E2020(ctx, ram);
        (*ctx).SetS32(3, unchecked((int)(0x4au << 16)));
        }
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(3) + 0x3fa0u)));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(4) + 0x24u)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        // This counter rises by one on every path that gets past CheckEntry.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 0x24u), (*ctx).GetU32(2));
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xb4u))));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xacu))));
        (*ctx).SetS32(4, unchecked((int)((*ctx).GetU64(3) + 0x1ul)));
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < 2L ? 1UL : 0UL));
        bool c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // The incremented +0xB4 is stored before the test, and r4 keeps the new value for the
        // check below. c is true when +0xAC is below 2 (signed), which skips straight to the
        // restore code.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xb4u), (*ctx).GetU32(4));
        if (!c) {
        (*ctx).SetS32(2, unchecked((int)(0x59u << 16)));
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 0x6d7cu)));
        bool d = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, unchecked((int)(0x1200u << 16)));
        // If the word at 0x596D7C is nonzero, the test is bit 13 of the 64-bit value at
        // 0x12001000. Otherwise it is whether the new +0xB4 count is below 2. For example, +0xB4
        // going from 1 to 2 gives 0, so the body runs, while going from 0 to 1 gives 1 and the
        // body is skipped.
        if (!d) {
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 0x1000ul);
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(3)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) >> 13);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 0x1ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
        (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
        } else {
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < 2L ? 1UL : 0UL));
        }
        bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u)));
        if (!e) {
        (*ctx).SetS32(4, unchecked((int)(0x59u << 16)));
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xa8u))));
        (*ctx).SetU64(31, 4361124);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 20432);
        // a0 = 0x594FD0 (0x590000 + 20432), and a1 = the object's word at +0xA8.
        sub_00419E78(ctx, ram);
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xacu))));
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xb0u))));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (-1));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xb4u), (*ctx).GetU32(0));
        bool f = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // +0xB4 is reset and +0xAC lowered by one, so +0xAC must be at least 2 again before this
        // path is taken next time.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xacu), (*ctx).GetU32(2));
        if (!f) {
        (*ctx).SetS32(3, unchecked((int)(0x4au << 16)));
        // The head of the list at 0x4A3F44, which sub_00428C08 appends to, is unlinked and, if
        // non-null, pushed onto the free list at 0x596E08.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 0xb0u), (*ctx).GetU32(0));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(3) + 0x3f44u)));
        (*ctx).SetS32(5, unchecked((int)(0x59u << 16)));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(4))));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 0x3f44u), (*ctx).GetU32(2));
        bool g = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5) + 0x6e08u)));
        if (!g) {
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(4), (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(5) + 0x6e08u), (*ctx).GetU32(4));
        }
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4361200UL);
        (*ctx).SetS32(5, unchecked((int)(0 + 0x1u)));
        // Runs only when +0xB0 was nonzero, with the object in r4 and a1 = 1.
        sub_00427E40(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u)));
        }
        } else {
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u)));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Restores r16 to r18 and r31, then releases the 64-byte frame.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
