/*
 * Two routines run against an emulated PS2 CPU context and a flat RAM buffer. Each saves
 * callee-saved registers in a stack frame on entry and restores them before handing the return
 * address to the dispatcher. sub_001F9AC0 matches a 32-bit key in a1 against four constants, and
 * each match leads to a table call with its own code in a2. It then acts on the 16-bit value from
 * a2 when that value is 51 or 50, asking sub_0024E2C0 about it and either making another table
 * call or using a lazily created global object. sub_001F9CB8 bumps a counter byte, builds an entry
 * through sub_001FBB68, appends its pointer to a growable array and passes the new index to
 * sub_0024E658.
 */
#pragma warning disable CS0219, CS0162, IDE1006
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_001F9AC0 @ 0x001F9AC0
        public static void sub_001F9AC0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has taken over entry at this address, the body
            // is skipped and no registers or memory are touched.
            if (RuntimeDispatcher.CheckEntry(0x1F9AC0, ctx, ram)) return;
            // Opens a 64-byte frame with ra at offset 0, s2 at 16, s1 at 32 and s0 at 48; the
            // epilogue reads them back from the same offsets, so the two must stay in step.
            ctx->SetS32(R.sp, ctx->GetS32(R.sp) + -64); // addiu
            // Together with the arithmetic shift below, this keeps only the low 16 bits of a2 as a
            // signed value, e.g. 0x0001FFFF becomes -1 and 0x00000033 stays 51; s2 holds the
            // result for the value tests further down.
            ctx->SetS32(R.a2, (int)ctx->GetU32(R.a2) << 16); // sll
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 32u, ctx->GetVec(R.s1)); // sq
            ctx->SetS32(R.v0, 1288503296); // lui
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 16u, ctx->GetVec(R.s2)); // sq
            // s1 keeps the caller's a0 across the calls below, because a0 is reused for call
            // arguments.
            ctx->SetU64(R.s1, ctx->GetU64(R.a0) + (ulong)ctx->GetU64(R.zero)); // daddu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 48u, ctx->GetVec(R.s0)); // sq
            ctx->SetS32(R.s2, (int)ctx->GetU32(R.a2) >> 16); // sra
            ctx->SetU64(R.v0, ctx->GetU64(R.v0) | 24304u); // ori
            // Constants built by lui/ori are sign-extended to 64 bits, so a1 must carry the same
            // sign extension to compare equal.
            bool matched = ctx->GetU64(R.a1) == ctx->GetU64(R.v0); // bne
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.sp), (ulong)ctx->GetU64(R.ra)); // sd
            // On a key match, a1 becomes 4, a0 becomes the object pointer read from a fixed global
            // word, and a2 becomes that key's code (20, 21 or 22) before the shared call below.
            if (matched) {
            ctx->SetS32(R.v0, 5308416); // lui
            ctx->SetS32(R.a1, 4); // addiu
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4294944428u)); // lw
            ctx->SetS32(R.a2, 20); // addiu
            } else {
            ctx->SetS32(R.v0, 621215744); // lui
            ctx->SetU64(R.v0, ctx->GetU64(R.v0) | 2379u); // ori
            // matched is reassigned after each miss, so after the chain it is true exactly when
            // one of the three keys was found.
            matched = ctx->GetU64(R.a1) == ctx->GetU64(R.v0); // bne
            ctx->SetS32(R.v0, 5308416); // lui
            if (matched) {
            ctx->SetS32(R.a1, 4); // addiu
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4294944428u)); // lw
            ctx->SetS32(R.a2, 21); // addiu
            } else {
            ctx->SetS32(R.v0, -507641856); // lui
            ctx->SetU64(R.v0, ctx->GetU64(R.v0) | 32139u); // ori
            matched = ctx->GetU64(R.a1) == ctx->GetU64(R.v0); // bne
            ctx->SetS32(R.v0, 5308416); // lui
            if (matched) {
            ctx->SetS32(R.a1, 4); // addiu
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4294944428u)); // lw
            ctx->SetS32(R.a2, 22); // addiu
            }
            }
            }
            // The call goes through a table. The word at object+196 points to it, the signed
            // halfword at +80 is added to object+196 to form the receiver in a0, and the word at
            // +84 is the target address; a1 and a2 reach the target as set above.
            if (matched) {
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a0) + 196u)); // lw
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + 196); // addiu
            ctx->SetS32(R.v1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v0) + 80u)); // lh
            ctx->SetS32(R.a3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 84u)); // lw
            var t_002 = ctx->GetU32(R.a3);
            // ra is set to the address after the call site, so the callee's return resumes here.
            ctx->SetU64(R.ra, 2071380u); // jal
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + ctx->GetS32(R.v1)); // addu
            RuntimeDispatcher.CallIndirect(t_002, ctx, ram);
            // v0 ends up as 51 on every path into the first value test, so it can be compared with
            // s2 directly.
            ctx->SetS32(R.v0, 51); // addiu
            } else {
            // A fourth key is tested only when none of the first three matched; it uses code 23
            // with the same table call.
            ctx->SetS32(R.v0, -1793785856); // lui
            ctx->SetU64(R.v0, ctx->GetU64(R.v0) | 44450u); // ori
            matched = ctx->GetU64(R.a1) == ctx->GetU64(R.v0); // bne
            ctx->SetS32(R.v0, 51); // addiu
            if (matched) {
            ctx->SetS32(R.v0, 5308416); // lui
            ctx->SetS32(R.a1, 4); // addiu
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4294944428u)); // lw
            ctx->SetS32(R.a2, 23); // addiu
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a0) + 196u)); // lw
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + 196); // addiu
            ctx->SetS32(R.v1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v0) + 80u)); // lh
            ctx->SetS32(R.a3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 84u)); // lw
            var t_005 = ctx->GetU32(R.a3);
            ctx->SetU64(R.ra, 2071444u); // jal
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + ctx->GetS32(R.v1)); // addu
            RuntimeDispatcher.CallIndirect(t_005, ctx, ram);
            ctx->SetS32(R.v0, 51); // addiu
            }
            }
            // When the 16-bit value from a2 is 51, sub_0024E2C0 is asked about s1 with 51. A
            // result of 9 or more takes the table call with a1 = 2 and code 1007; anything below
            // 9, negatives included since the compare is signed, uses the global object instead.
            bool equal = ctx->GetU64(R.s2) == ctx->GetU64(R.v0); // bne
            // v0 = 50 is loaded before the branch, so the second test has its constant whether or
            // not this block runs.
            ctx->SetS32(R.v0, 50); // addiu
            if (equal) {
            ctx->SetU64(R.a0, ctx->GetU64(R.s1) + (ulong)ctx->GetU64(R.zero)); // daddu
            ctx->SetU64(R.ra, 2071468u); // jal
            ctx->SetS32(R.a1, 51); // addiu
            sub_0024E2C0(ctx, ram);
            ctx->SetU64(R.v0, (ulong)((ctx->GetS64(R.v0) < 9L) ? 1 : 0)); // slti
            ctx->SetS32(R.s0, 4784128); // lui
            if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero)) {
            ctx->SetS32(R.v0, 5308416); // lui
            ctx->SetS32(R.a1, 2); // addiu
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4294944428u)); // lw
            ctx->SetS32(R.a2, 1007); // addiu
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a0) + 196u)); // lw
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + 196); // addiu
            ctx->SetS32(R.v1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v0) + 80u)); // lh
            ctx->SetS32(R.a3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 84u)); // lw
            var t_008 = ctx->GetU32(R.a3);
            ctx->SetU64(R.ra, 2071520u); // jal
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + ctx->GetS32(R.v1)); // addu
            RuntimeDispatcher.CallIndirect(t_008, ctx, ram);
            ctx->SetS32(R.v0, 50); // addiu
            } else {
            // The word at 10540 past the global base holds a lazily created object. When it is
            // zero, sub_003C03B0 is called with 140, its result passes through sub_00273678, and
            // that result is stored so later calls reuse it.
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 10540u)); // lw
            if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero)) {
            ctx->SetU64(R.ra, 2071548u); // jal
            ctx->SetS32(R.a0, 140); // addiu
            sub_003C03B0(ctx, ram);
            ctx->SetU64(R.ra, 2071556u); // jal
            ctx->SetU64(R.a0, ctx->GetU64(R.v0) + (ulong)ctx->GetU64(R.zero)); // daddu
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 10540u, ctx->GetU32(R.v0)); // sw
            }
            // sub_002737C8 then gets the stored object in a0 and a constant built by lui/ori in
            // a1.
            ctx->SetS32(R.a1, 1139605504); // lui
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 10540u)); // lw
            ctx->SetU64(R.ra, 2071576u); // jal
            ctx->SetU64(R.a1, ctx->GetU64(R.a1) | 44054u); // ori
            sub_002737C8(ctx, ram);
            ctx->SetS32(R.v0, 50); // addiu
            }
            }
            // The test against 50 runs separately from the 51 block; since s2 holds one value, at
            // most one of the two blocks does work. It has the same shape as the 51 block but uses
            // code 1008.
            equal = ctx->GetU64(R.s2) == ctx->GetU64(R.v0); // bne
            // s0 is restored here ahead of the branch and again at the end of each arm, because
            // both arms load the global base into s0.
            ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 48u)); // lq
            if (equal) {
            ctx->SetU64(R.a0, ctx->GetU64(R.s1) + (ulong)ctx->GetU64(R.zero)); // daddu
            ctx->SetU64(R.ra, 2071600u); // jal
            ctx->SetS32(R.a1, 50); // addiu
            sub_0024E2C0(ctx, ram);
            ctx->SetU64(R.v0, (ulong)((ctx->GetS64(R.v0) < 9L) ? 1 : 0)); // slti
            ctx->SetS32(R.s0, 4784128); // lui
            if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero)) {
            ctx->SetS32(R.v0, 5308416); // lui
            ctx->SetS32(R.a1, 2); // addiu
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4294944428u)); // lw
            ctx->SetS32(R.a2, 1008); // addiu
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a0) + 196u)); // lw
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + 196); // addiu
            ctx->SetS32(R.v1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v0) + 80u)); // lh
            ctx->SetS32(R.a3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 84u)); // lw
            var t_011 = ctx->GetU32(R.a3);
            ctx->SetU64(R.ra, 2071652u); // jal
            ctx->SetS32(R.a0, ctx->GetS32(R.a0) + ctx->GetS32(R.v1)); // addu
            RuntimeDispatcher.CallIndirect(t_011, ctx, ram);
            ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 48u)); // lq
            } else {
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 10540u)); // lw
            if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero)) {
            ctx->SetU64(R.ra, 2071680u); // jal
            ctx->SetS32(R.a0, 140); // addiu
            sub_003C03B0(ctx, ram);
            ctx->SetU64(R.ra, 2071688u); // jal
            ctx->SetU64(R.a0, ctx->GetU64(R.v0) + (ulong)ctx->GetU64(R.zero)); // daddu
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 10540u, ctx->GetU32(R.v0)); // sw
            }
            ctx->SetS32(R.a1, 1139605504); // lui
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 10540u)); // lw
            ctx->SetU64(R.ra, 2071708u); // jal
            ctx->SetU64(R.a1, ctx->GetU64(R.a1) | 44054u); // ori
            sub_002737C8(ctx, ram);
            ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 48u)); // lq
            }
            }
            // Restores the remaining saved registers and releases the 64-byte frame before handing
            // ra to the dispatcher.
            ctx->SetVec(R.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 32u)); // lq
            ctx->SetVec(R.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 16u)); // lq
            ctx->SetU64(R.ra, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.sp))); // ld
            ctx->SetS32(R.sp, ctx->GetS32(R.sp) + 64); // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R.ra)); // jr
        }

        // sub_001F9CB8 @ 0x001F9CB8
        public static void sub_001F9CB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1F9CB8, ctx, ram)) return;
            // Opens an 80-byte frame: the word at 0 holds the new entry pointer so the growth
            // routine can read it by address, ra sits at 16, s2 at 32, s1 at 48 and s0 at 64.
            ctx->SetS32(R.sp, ctx->GetS32(R.sp) + -80); // addiu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 64u, ctx->GetVec(R.s0)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 32u, ctx->GetVec(R.s2)); // sq
            ctx->SetU64(R.s0, ctx->GetU64(R.a0) + (ulong)ctx->GetU64(R.zero)); // daddu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 48u, ctx->GetVec(R.s1)); // sq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.sp) + 16u, (ulong)ctx->GetU64(R.ra)); // sd
            // The byte at the start of the object passed in a0 (kept in s0) is a counter. Only
            // values 0 to 31 let insertion proceed, so starting from 0 at most 32 insertions
            // succeed.
            ctx->SetZ32(R.v1, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(R.s0))); // lbu
            ctx->SetU64(R.v0, (ulong)((ctx->GetU64(R.v1) < 32ul) ? 1 : 0)); // sltiu
            ctx->SetU64(R.s2, ctx->GetU64(R.a1) + (ulong)ctx->GetU64(R.zero)); // daddu
            if (ctx->GetU64(R.v0) != ctx->GetU64(R.zero)) {
            ctx->SetS32(R.v0, ctx->GetS32(R.v1) + 1); // addiu
            ctx->SetS32(R.a0, 52); // addiu
            ctx->SetU64(R.ra, 2071792u); // jal
            // The counter is incremented before the entry is built, so it also counts attempts
            // whose sub_001FBB68 result is null.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(R.s0), (byte)ctx->GetU32(R.v0)); // sb
            // sub_003C03B0 is called with 52. Its result and the caller's a1, kept in s2, go to
            // sub_001FBB68, whose result in a2 is the entry to append.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(R.a0, ctx->GetU64(R.v0) + (ulong)ctx->GetU64(R.zero)); // daddu
            ctx->SetU64(R.ra, 2071804u); // jal
            ctx->SetU64(R.a1, ctx->GetU64(R.s2) + (ulong)ctx->GetU64(R.zero)); // daddu
            sub_001FBB68(ctx, ram);
            ctx->SetU64(R.a2, ctx->GetU64(R.v0) + (ulong)ctx->GetU64(R.zero)); // daddu
            // The entry pointer is stored at sp+0 on every path, null included, so the growth call
            // can take its address.
            if (ctx->GetU64(R.a2) == ctx->GetU64(R.zero)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), (uint)ctx->GetU32(R.a2)); // sw
            } else {
            ctx->SetS32(R.v0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.a2))); // lh
            // An entry whose first halfword is zero gets an id: the current value of the 16-bit
            // global counter at 9616 past the base is written into it and the counter advances.
            // For example, a counter of 7 gives the entry 7 and leaves the counter at 8.
            if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero)) {
            ctx->SetS32(R.v0, 4784128); // lui
            ctx->SetZ32(R.v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v0) + 9616u)); // lhu
            ctx->SetS32(R.a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v0) + 9616u)); // lh
            ctx->SetS32(R.v1, ctx->GetS32(R.v1) + 1); // addiu
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(R.a2), (ushort)ctx->GetU32(R.a0)); // sh
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(R.v0) + 9616u, (ushort)ctx->GetU32(R.v1)); // sh
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), (uint)ctx->GetU32(R.a2)); // sw
            } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.sp), (uint)ctx->GetU32(R.a2)); // sw
            }
            }
            // s0+4 starts an array record whose words at s0+8 and s0+12 are compared as end and
            // limit. With room left, the pointer is stored at the end and the end advances by 4;
            // otherwise sub_00240620 gets the record, the current end and the address of the saved
            // pointer.
            ctx->SetS32(R.v1, ctx->GetS32(R.s0) + 4); // addiu
            ctx->SetS32(R.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 4u)); // lw
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 8u)); // lw
            ctx->SetU64(R.v0, (ulong)((ctx->GetU64(R.a1) < ctx->GetU64(R.v0)) ? 1 : 0)); // sltu
            ctx->SetU64(R.s1, ctx->GetU64(R.v1) + (ulong)ctx->GetU64(R.zero)); // daddu
            if (ctx->GetU64(R.v0) != ctx->GetU64(R.zero)) {
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 8u)); // lw
            ctx->SetU64(R.v1, ctx->GetU64(R.v0) + (ulong)ctx->GetU64(R.zero)); // daddu
            ctx->SetS32(R.v0, ctx->GetS32(R.v0) + 4); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s0) + 8u, (uint)ctx->GetU32(R.v0)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.v1), (uint)ctx->GetU32(R.a2)); // sw
            } else {
            ctx->SetU64(R.a0, ctx->GetU64(R.s1) + (ulong)ctx->GetU64(R.zero)); // daddu
            ctx->SetU64(R.ra, 2071916u); // jal
            ctx->SetU64(R.a2, ctx->GetU64(R.sp) + (ulong)ctx->GetU64(R.zero)); // daddu
            sub_00240620(ctx, ram);
            }
            // The index of the appended element is (end - begin)/4 - 1, cut to signed 16 bits. For
            // example, begin 0x1000 and end 0x100C give 3 - 1 = 2. The index goes to sub_0024E658
            // with the caller's a1 and the word at s0+20.
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 4u)); // lw
            ctx->SetU64(R.a1, ctx->GetU64(R.s2) + (ulong)ctx->GetU64(R.zero)); // daddu
            ctx->SetS32(R.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1) + 4u)); // lw
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 20u)); // lw
            ctx->SetS32(R.a2, ctx->GetS32(R.a2) - ctx->GetS32(R.v0)); // subu
            ctx->SetS32(R.a2, ctx->GetS32(R.a2) >> 2); // sra
            ctx->SetS32(R.a2, ctx->GetS32(R.a2) + -1); // addiu
            ctx->SetS32(R.a2, (int)ctx->GetU32(R.a2) << 16); // sll
            ctx->SetU64(R.ra, 2071956u); // jal
            ctx->SetS32(R.a2, ctx->GetS32(R.a2) >> 16); // sra
            sub_0024E658(ctx, ram);
            // Returns 1 after an append, and 0 when the counter byte was already 32 or more.
            ctx->SetS32(R.v0, 1); // addiu
            } else {
            ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero)); // addu
            }
            // Restores s0, s1, s2 and ra from the same offsets used on entry, then releases the
            // 80-byte frame.
            ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 64u)); // lq
            ctx->SetVec(R.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 48u)); // lq
            ctx->SetVec(R.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 32u)); // lq
            ctx->SetU64(R.ra, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.sp) + 16u)); // ld
            ctx->SetS32(R.sp, ctx->GetS32(R.sp) + 80); // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R.ra)); // jr
        }
    }
}
