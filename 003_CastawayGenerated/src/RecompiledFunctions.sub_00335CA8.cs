/*
 * Reads two signed values for the object passed in register 4, using helpers that share a buffer
 * at the base of a 352-byte guest stack frame. When both values are non-negative and within limits
 * returned by sub_001E4378 and sub_001E4380, it probes the four index pairs one step away in
 * either value for an entry whose nested word equals a fixed tag. A match beside the first value
 * sets one flag, a match beside the second sets another, and each flag replaces one of two FPU bit
 * patterns. Unless CheckEntry ends the call early, it then builds two three-word groups on the
 * stack and passes them with the object to sub_003361C0. Callee-saved registers are stored on
 * entry and restored before OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00335CA8 @ 0x00335CA8
    public static unsafe void sub_00335CA8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the body is skipped and no stack frame is built, so this test
        // must stay ahead of the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x00335CA8, ctx, ram)) return;
        // Reserves a 352-byte frame: offsets 0 to 159 are scratch buffers used below, and 160 to
        // 351 hold saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        // Saves 128-bit registers 16 to 23, the link register and FPU registers 20 to 24 before
        // they are reused; the restores at the end read the same offsets, so any new slot must
        // stay inside 160 to 351 without overlapping these.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336, ctx->GetFpuBits(24));
        // On MIPS register 0 always reads zero, so each "+ GetU64(0)" is a plain copy; the
        // incoming object pointer moves into register 21, which survives the calls below.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312, ctx->GetFpuBits(21));
        // The frame base is the first argument here, and the same base later goes to sub_00248DB8,
        // sub_00248DC0 and sub_00248BE0, so the buffer at offset 0 is shared by all of them.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(20));
        // The integer is a raw bit pattern moved into FPU register 21 and copied to register 24;
        // both start equal, and each changes only if its flag is set below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // The object's word at +1264 is used as a pointer whose words at +56 and +52 become FPU
        // registers 23 and 22, the offsets added to the converted values at the end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1264));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));
        ctx->SetFpuBits(24, ctx->GetFpuBits(21));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
        // Before each call register 31 gets the address of the following step, so the callee sees
        // the guest return address it expects.
        ctx->SetU64(31, 0x00335D0C);
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        // Called with the frame buffer and the object's word at +912 as the second argument.
        sub_00253ED0(ctx, ram);
        ctx->SetU64(31, 0x00335D14);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        // Registers 18 and 19 point at the groups at offsets 16 and 32; they are set before the
        // first test so the closing section can use them on every path.
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        bool branch_0043ef44;
        ctx->SetS32(19, ctx->GetS32(29) + 32);
        // A negative result from sub_00248DB8 skips the whole probing block, leaving FPU registers
        // 21 and 24 at their initial bits.
        if (!(ctx->GetS64(2) < 0)) {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335D2C);
        ctx->SetS32(17, 5308416);
        sub_00248DB8(ctx, ram);
        // The constant is 2^32 minus 22944, so with a 32-bit address this reads the word 22944
        // bytes below the base in register 17; the same word is read again before later calls.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416));
        ctx->SetU64(31, 0x00335D38);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E4378(ctx, ram);
        // Register 2 becomes 1 when the returned limit is below the saved value, which skips the
        // block; value 5 with limit 5 continues, value 6 with limit 5 stops.
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(31, 0x00335D4C);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        // The same two tests apply to the value from sub_00248DC0: it must be non-negative and not
        // above the result of sub_001E4380.
        if (!(ctx->GetS64(2) < 0)) {
        ctx->SetU64(31, 0x00335D5C);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416));
        ctx->SetU64(31, 0x00335D68);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1UL : 0UL);
        branch_0043ef44 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 6 is set before the branch and becomes the third argument, the frame base, of
        // sub_001C5470.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        if (!branch_0043ef44) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335D84);
        // Registers 22 and 23 are flags cleared here; each probe loop below can set one of them to
        // 1.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 16 and 20 both point at the 16-byte buffer at offset 96, reused by all four
        // probes.
        ctx->SetS32(16, ctx->GetS32(29) + 96);
        ctx->SetU64(31, 0x00335D94);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335DA4);
        // First probe: first value minus one, second value unchanged; sub_00248B20 receives the
        // buffer, these two values and 1.
        ctx->SetS32(17, (int)ctx->GetU32(2) + -1);
        sub_00248DC0(ctx, ram);
        ctx->SetS32(7, 1);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335DB8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335DC8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_00254C50 receives the state at offset 80, the buffer and zero; the loop reads the
        // current entry from offset 84 and advances it with sub_00220208.
        sub_00254C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335DD4);
        ctx->SetS32(5, 2);
        // sub_00248BE0 receives the buffer and 2 once the state is prepared, after which the
        // buffer is refilled by the next probe.
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80 + 4));
        // A zero at offset 84 skips the loop and leaves register 23 clear.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        // The tag's upper 16 bits come from the first constant and its lower 16 from the OR; it
        // occupies register 16, which is why the buffer pointer was copied into register 20.
        ctx->SetS32(16, -1078394880);
        ctx->SetS32(17, 1);
        ctx->SetU64(16, ctx->GetU64(16) | 0x0000EE2A);
        bool loop_0043ef4c;
        do
        {
        // On later passes register 2 holds the entry just re-read, and register 5 starts each pass
        // at zero, meaning no match.
        bool listEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!listEnd) {
        // An entry can match only if its field +232 is non-null, that field's +192 word is
        // non-null, and the word four bytes before the address stored there is positive.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // A zero word here yields zero, which fails the positive test, so such entries never
        // match; the large constant is 2^32 minus 4.
        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
        if (ctx->GetS64(2) > 0)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The XOR is zero only when the word equals the tag exactly; any other value resets
        // register 5 to zero.
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(16));
        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(0));
        }}}}
        // A match sets flag register 23 and leaves the loop at once, so later entries are not
        // visited.
        if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
        ctx->SetS32(23, 1);
        break;
        }
        ctx->SetU64(31, 0x00335E58);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        // Advances the state, then re-reads offset 84; zero ends the loop, otherwise the value
        // becomes register 2 for the next pass.
        sub_00220208(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80 + 4));
        loop_0043ef4c = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80 + 4));
        } while (loop_0043ef4c);
        }
        ctx->SetU64(31, 0x00335E6C);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335E78);
        // Second probe: first value unchanged, second value plus one; a match sets register 22.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(7, 1);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(2) + 1);
        ctx->SetU64(31, 0x00335E8C);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335E9C);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00254C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335EA8);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112 + 4));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(16, -1078394880);
        ctx->SetS32(17, 1);
        ctx->SetU64(16, ctx->GetU64(16) | 0x0000EE2A);
        bool loop_0043ef54;
        do
        {
        bool listEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!listEnd) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
        if (ctx->GetS64(2) > 0)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(16));
        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(0));
        }}}}
        if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
        ctx->SetS32(22, 1);
        break;
        }
        ctx->SetU64(31, 0x00335F28);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        sub_00220208(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112 + 4));
        loop_0043ef54 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112 + 4));
        } while (loop_0043ef54);
        }
        ctx->SetU64(31, 0x00335F3C);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335F48);
        // Third probe: first value plus one, second unchanged; a match sets register 23 again, so
        // either neighbour of the first value raises the same flag.
        ctx->SetS32(16, (int)ctx->GetU32(2) + 1);
        sub_00248DC0(ctx, ram);
        ctx->SetS32(7, 1);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335F5C);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335F6C);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00254C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00335F78);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128 + 4));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(16, -1078394880);
        ctx->SetS32(17, 1);
        ctx->SetU64(16, ctx->GetU64(16) | 0x0000EE2A);
        bool loop_0043ef5c;
        do
        {
        bool listEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!listEnd) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
        if (ctx->GetS64(2) > 0)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(16));
        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(0));
        }}}}
        if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
        ctx->SetS32(23, 1);
        break;
        }
        ctx->SetU64(31, 0x00335FF8);
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        sub_00220208(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128 + 4));
        loop_0043ef5c = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128 + 4));
        } while (loop_0043ef5c);
        }
        ctx->SetU64(31, 0x0033600C);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00336018);
        // Fourth probe: second value minus one; like the second probe, a match sets register 22.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(7, 1);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(2) + -1);
        ctx->SetU64(31, 0x0033602C);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033603C);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00254C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00336048);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144 + 4));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(16, -1078394880);
        ctx->SetS32(17, 1);
        ctx->SetU64(16, ctx->GetU64(16) | 0x0000EE2A);
        bool loop_0043ef64;
        do
        {
        bool listEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!listEnd) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
        if (ctx->GetS64(2) > 0)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(16));
        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(0));
        }}}}
        if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
        ctx->SetS32(22, 1);
        break;
        }
        ctx->SetU64(31, 0x003360C8);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        sub_00220208(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144 + 4));
        loop_0043ef64 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144 + 4));
        } while (loop_0043ef64);
        }
        // Flag 22 replaces FPU register 24 with a second bit pattern, built as an upper half and
        // an OR-ed lower half; flag 23 does the same for register 21.
        if (!(ctx->GetU64(22) == ctx->GetU64(0))) {
        ctx->SetS32(1, 1067974656);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000F5C3);
        ctx->SetFpuBits(24, ctx->GetU32(1));
        }
        // The group pointer at offset 16, earlier filled through sub_001C5470, is the first
        // argument of sub_001E2B20 with 2 as the second.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!(ctx->GetU64(23) == ctx->GetU64(0))) {
        ctx->SetS32(1, 1067974656);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000F5C3);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        }
        ctx->SetU64(31, 0x00336104);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        }}}
        }
        // The closing section runs on every path that passed CheckEntry: both values are fetched
        // again and converted from signed integers to floats.
        ctx->SetU64(31, 0x0033610C);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00336124);
        // Adds FPU register 22 to the first converted value; with value 3 and offset 0.5 the
        // result is 3.5.
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
        sub_00248DC0(ctx, ram);
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // First group at offset 16: converted first value, converted second value at +20 and a
        // zero word at +24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // Second group at offset 32: FPU registers 24 and 21, each possibly replaced by a flag,
        // then at +40 the bit pattern loaded into FPU register 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(24));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Adds FPU register 23 to the converted second value in the same way.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // FPU register 12 carries another constant as the float argument of sub_003361C0, beside
        // the object in register 4 and the groups in registers 5 and 6.
        ctx->SetS32(1, 1070137344);
        ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDB);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x00336170);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetFpuBits(1));
        sub_003361C0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033617C);
        ctx->SetS32(5, 2);
        // sub_00248BE0 receives the frame buffer at offset 0 and 2 after its last use.
        sub_00248BE0(ctx, ram);
        // Restores from the prologue's slots; the stack pointer rises by 352 only after every
        // read, so the offsets still address the right slots.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        // Control leaves through OnReturn with the restored link register.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
