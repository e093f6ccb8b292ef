/*
 * Five routines run against emulated PS2 state through a CpuContext register file and a raw RAM
 * pointer, taking arguments in registers 4 to 6 and returning results in register 2 or through
 * memory. Three of them work on a table of 208-byte entries whose base is the word at offset 76 of
 * the object in register 4, using entry words at offsets 140, 196, 96 and 56 to decide which
 * entries matter. sub_004046E0 and sub_00404910 choose an entry index and store it through
 * register 5. sub_00404790 visits a range of entries and makes calls for each one, sub_004045C8
 * fills a run of 64-byte records, and sub_004049B0 clears four words. Every routine begins with
 * RuntimeDispatcher.CheckEntry and exits through RuntimeDispatcher.OnReturn with register 31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_004045C8  @ 0x004045C8
    public static unsafe void sub_004045C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped and no
        // register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x004045C8u, ctx, ram)) return;

        // Register 3 becomes the record count, read from the word at offset 24 of the structure
        // whose pointer sits at offset 44 of register 4; a null pointer leaves the count at 0, so
        // no work is done.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        var _c0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_c0) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u)); }
        var _c1 = ctx->GetU64(3) == ctx->GetU64(0);
        // -1 is both the value returned when the count is zero and the value register 5 is
        // compared against next.
        ctx->SetS32(2, -1);
        if (!_c1) {
        // When register 5 is -1, the record base comes straight from offset 12 of register 4;
        // otherwise the object in register 6 is checked first.
        if (ctx->GetU64(5) == ctx->GetU64(2)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        } else {
        // A zero word at offset 140, or a float at offset 96 whose bits differ from the fixed
        // pattern in register 1, still uses offset 12; only a matching float with a zero word at
        // offset 184 skips the fill and returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 140u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        } else {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 184u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        }
        }
        }
        // -65536 sign-extends to all ones except the low 16 bits, and OR-ing 65535 makes register
        // 5 all ones, so its low byte stored below is 0xFF.
        ctx->SetS32(5, -65536);
        // Both float registers hold fixed bit patterns that go into every record; they are loaded
        // once because the loop never changes them.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Register 4 points 40 bytes into the first record, and the large offsets wrap in 32-bit
        // addition: 4294967264u acts as -32 (record byte 8) and 4294967256u as -40 (record byte
        // 0).
        ctx->SetS32(4, ctx->GetS32(2) + 40);
        while (true) {
        // For each 64-byte record, words 0, 4, 8 and 60 are cleared, word 12 gets the first float,
        // bytes 40 to 45 become 0xFF, word 48 gets the first float, word 52 the second and word 56
        // zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(0) | 65535ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967264u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967260u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967256u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967268u, ctx->GetFpuBits(0));
        // The 16-byte stack frame is scratch: three zero words are written there, read back as an
        // unaligned doubleword plus a word, and stored unaligned at -24..-17 and -16, which fills
        // record bytes 16 to 27 with zeros.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 4294967279u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 4294967272u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967280u, ctx->GetU32(7));
        // The same copy runs with the first float's bits, filling record bytes 28 to 39 (offsets
        // -12 to -1 from register 4) with three copies.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 4294967291u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 4294967284u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967292u, ctx->GetU32(7));
        // Register 2 is 0xFFFF and register 5 is all ones, so each of these byte stores writes
        // 0xFF.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1u, (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 4u, (byte)ctx->GetU32(5));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 5u, (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2u, (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 3u, (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        // The count was decremented earlier in the iteration, so a count of 3 fills three records
        // 64 bytes apart; register 4 advances before the exit test.
        var _c2 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 64);
        if (!_c2) break;
        }
        }
        L0: ;
        // On exit register 2 holds -1 for a zero count, 0 when the offset 184 check skipped the
        // fill, and 0xFFFF after filling.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004046E0  @ 0x004046E0
    public static unsafe void sub_004046E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004046E0u, ctx, ram)) return;

        // Register 8 keeps the object pointer because register 4 is later reused for the table
        // base and for byte indices.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, -1);
        // The word at offset 8 is a preferred index, and -1 means there is none.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
        var _c0 = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetS32(2, 208);
        if (!_c0) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 76u));
        // Entry address = table base from offset 76 + index * 208, so index 3 gives base + 624. LO
        // and HI are set as the multiply unit would leave them.
        long _s64 = ((long)ctx->GetS32(6)) * ((long)ctx->GetS32(2));
        ctx->LO = (ulong)((int)(_s64));
        ctx->HI = (ulong)((int)(_s64 >> 32));
        ctx->SetS32(2, (int)_s64);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
        // A preferred entry whose word at offset 140 is zero is rejected, and the fallback scan
        // runs with its count taken from offset 116.
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 116u));
        goto L0;
        }
        // The flag is always 1, so after the preferred index is stored through register 5, control
        // always jumps to the result step.
        int __hasFslot2 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
        if (__hasFslot2 != 0) goto L2;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 116u));
        L0: ;
        var _c1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 7 counts tried candidates and is compared unsigned with the count in register
        // 9, so the scan runs at most that many times.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_c1) {
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 76u));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        // Offset 120 points at a list of signed byte indices, tried in order.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 120u));
        ctx->SetS32(10, 208);
        while (true) {
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        long _s64 = ((long)ctx->GetS32(4)) * ((long)ctx->GetS32(10));
        ctx->LO = (ulong)((int)(_s64));
        ctx->HI = (ulong)((int)(_s64 >> 32));
        ctx->SetS32(2, (int)_s64);
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(11));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
        // A candidate is accepted only when its words at offsets 196 and 140 are both nonzero; its
        // index then replaces the list pointer in register 6.
        var _c2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        if (!_c2) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        goto L1;
        }
        }
        ctx->SetU64(2, (ulong)((ctx->GetU64(7) < ctx->GetU64(9)) ? 1 : 0));
        var _c3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        if (!_c3) break;
        }
        }
        // When no candidate is found, -1 is stored, and the result step then overwrites it with 0.
        ctx->SetS32(6, -1);
        L1: ;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
        L2: ;
        ctx->SetS32(2, -1);
        // For -1, the output word becomes 0 and register 2 returns the table base itself;
        // otherwise register 2 returns the chosen entry, so index 2 yields base + 416.
        if (ctx->GetU64(6) == ctx->GetU64(2)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        } else {
        ctx->SetS32(2, 208);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 76u));
        long _s64 = ((long)ctx->GetS32(6)) * ((long)ctx->GetS32(2));
        ctx->LO = (ulong)((int)(_s64));
        ctx->HI = (ulong)((int)(_s64 >> 32));
        ctx->SetS32(2, (int)_s64);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 76u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00404790  @ 0x00404790
    public static unsafe void sub_00404790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404790u, ctx, ram)) return;

        // A 176-byte frame saves registers 16 to 23, 30 and 31 and float register 20, which the
        // loop relies on across calls; the epilogue restores them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Each constant is an upper part, 5767168, plus a signed offset (-18864 and 7664); they
        // are written to words 0 and 8 of the buffer in register 5 before any entry is visited.
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetS32(3, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -18864);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        ctx->SetS32(3, ctx->GetS32(3) + 7664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Entries run from the index at offset 64 up to, but not including, the bound at offset
        // 72, compared signed; the bound is read again after each entry, so calls made here can
        // change it.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
        var _c0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        if (!_c0) {
        ctx->SetS32(2, 208);
        // Float register 20 takes the bits of register 0 (zero) for the greater-than-zero test,
        // and register 21 holds index * 208 as the running entry offset.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        long _s64 = ((long)ctx->GetS32(18)) * ((long)ctx->GetS32(2));
        ctx->LO = (ulong)((int)(_s64));
        ctx->HI = (ulong)((int)(_s64 >> 32));
        ctx->SetS32(21, (int)_s64);
        ctx->SetS32(30, 1);
        ctx->SetS32(23, 33554432);
        while (true) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        ctx->SetS32(4, 67108864);
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
        // An entry with bit 0x4000000 set in its word at offset 56 is skipped; one with bit
        // 0x10000000 set reaches no call, because register 20 stays 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(4));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
        } else {
        ctx->SetS32(4, 268435456);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(4));
        var _c1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_c1) {
        // An entry whose word at 196 equals 1, whose word at 140 is nonzero and whose float at 96
        // is greater than zero gets the sub_003EFA58 call path; the other entries fall through to
        // the indirect call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        if (!(ctx->GetU64(2) == ctx->GetU64(30))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        } else {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        var _c2 = !ctx->Cop1Condition;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!_c2) {
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 31 is loaded with the address after each call site as the callee's return
        // address.
        ctx->SetU64(31, 0x0040486Cu);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003EFA58(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(23));
        var _c3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, 1);
        // sub_003F49E0 runs only when bit 0x2000000 is set at offset 56, and it receives word 0 of
        // the buffer; either way register 20 becomes 1.
        if (_c3) goto L0;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(31, 0x00404888u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003F49E0(ctx, ram);
        int __hasFslot0 = 1;
        ctx->SetS32(20, 1);
        if (__hasFslot0 != 0) goto L0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        }
        }
        // If the word at entry offset 44 is nonzero, it is called as a function address with the
        // word at entry offset 52, the entry, the saved third argument and the object's words at
        // 44 and 12; register 20 stays 0 on this path.
        var _c4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_c4) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        uint __target = ctx->GetU32(2);
        ctx->SetU64(31, 0x004048B0u);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        }
        L0: ;
        var _c5 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_c5) {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004048C8u);
        // sub_003EF548 receives the object, the entry, the buffer and the address of the object's
        // field at offset 12.
        ctx->SetS32(7, ctx->GetS32(17) + 12);
        sub_003EF548(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
        }
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
        var _c6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The running offset advances by one 208-byte entry, in step with the index in register
        // 18.
        ctx->SetS32(21, ctx->GetS32(21) + 208);
        if (!_c6) break;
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
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00404910  @ 0x00404910
    public static unsafe void sub_00404910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404910u, ctx, ram)) return;

        // If the word at offset 56 already equals register 6 and the word at 124 is zero, 0 is
        // returned without writing anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        if (!(ctx->GetU64(2) == ctx->GetU64(6))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        // Bit 1 of the object's first word gates the rest: a word of 6 gives (6 >> 1) & 1 = 1,
        // while a word of 5 gives 0.
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var _c0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 6 is stored at offset 56 before the bit is tested, so it is recorded even when
        // the function then returns 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(6));
        if (_c0) goto L1;
        L0: ;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L1: ;
        // A zero word at offset 104 also returns 0, with the output through register 5 left
        // untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        // The stored index is the first entry, out of the count at offset 72, whose word at offset
        // 196 equals 1; a count that is not positive stores 0.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
        var _c1 = ctx->GetS64(7) <= 0L;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_c1) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u));
        var _c2 = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
        if (!_c2) {
        // Register 4 steps through the entry words at offset 196, 208 bytes apart. With a count of
        // 3, a match at entry 2 stores 2, and no match stores 3.
        ctx->SetS32(4, ctx->GetS32(4) + 196);
        ctx->SetS32(7, 1);
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        while (true) {
        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(3)) ? 1 : 0));
        var _c3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(4) + 208);
        if (_c3) break;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (ctx->GetU64(2) == ctx->GetU64(7)) break;
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        }
        }
        }
        // The index is written through register 5, and register 2 returns 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004049B0  @ 0x004049B0
    public static unsafe void sub_004049B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004049B0u, ctx, ram)) return;

        // Clears the words at offsets 0, 400, 672 and 1328 of the structure in register 4 and
        // nothing else; register 2 is left unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 672u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1328u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 400u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
