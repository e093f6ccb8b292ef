/*
 * Runs one guest MIPS routine against the shared CpuContext and guest RAM. It saves $s0–$s3 and
 * $ra in a 96-byte stack frame, keeps its second argument in $s1 and its first in $s3, and zeroes
 * a small block of locals at the stack pointer. It then makes a long, fixed series of calls to
 * sub_001B71B8, sub_001B7058, sub_001DEF78 and sub_001B7508, each with $s1 as first argument and a
 * pointer into the local block or the $s3 object as second, most with a count in $a2. How many
 * calls are made depends on $a3 and on the signed byte at sp+0, which is re-read after calls. It
 * ends by storing 7 at $s3+134 when the word at $s1+0xC is zero, then restores the saved registers
 * and returns through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        public static void sub_0012BAB8(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports it has handled this entry address, the routine does
            // nothing else, so no frame is built and nothing is restored.
            if (RuntimeDispatcher.CheckEntry(0x0012BAB8, ctx, ram)) return;
            // Reserves 96 bytes of guest stack. Every sp-relative offset below, and the matching
            // +96 at the end, depend on this size.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // Moving $zero into $f0 gives the all-zero bit pattern, so the float local written
            // from $f0 below starts as 0.0.
            ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1 $zero, $f0
            // Saves callee-saved $s0–$s3 as full 128-bit values at sp+0x50, +0x40, +0x30 and
            // +0x20. $ra goes at sp+0x10. They are read back from the same slots before returning.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
            // Adding $zero copies the register, so $s1 keeps the second argument ($a1) for every
            // later call.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
            // $s3 keeps the first argument ($a0). It is the base for the offsets 0, 64, 132 and
            // 134 used later.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            // Zeroes the locals: a byte at sp+0, a byte at sp+1, a halfword at sp+2, a word at
            // sp+4 and the float at sp+8. The byte at sp+0 later decides which branches run.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            // The $a3 test is taken before the next store. Only the stores touch memory, so $a3 is
            // unchanged.
            bool a3IsZero = ctx->GetU64(7) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            // A nonzero $a3 makes the halfword at $s3+132 come from the first sub_001B71B8 call. A
            // zero $a3 instead fills it with the fixed value -275.
            if (!a3IsZero) {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The arguments are ($s1, $s3+132, 1). $ra is loaded with the guest address just
                // past this call site, as a MIPS jal would set it.
                ctx->SetS32(5, ctx->GetS32(19) + 132);
                ctx->SetU64(31, (ulong)(int)0x0012BB04);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                // $s0 points at the word local at sp+4 on both paths, so the code after the branch
                // can use it either way.
                ctx->SetS32(16, ctx->GetS32(29) + 4);
            } else {
                // The halfword store keeps only the low 16 bits of -275.
                ctx->SetS32(2, -275);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 132, (ushort)ctx->GetU32(2));
                ctx->SetS32(16, ctx->GetS32(29) + 4);
            }
            // Calls sub_001B7058 with ($s1, sp+4). $a2 is not set here, so on the zero-$a3 path it
            // still holds the caller's value.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB24);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001B7058(ctx, ram);
            // Passes the byte local at sp+0 with count 1. This is the byte tested after later
            // calls.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB34);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            // Two calls with count 32 follow, the first at $s3+0 and the second at $s3+64.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB44);
            ctx->SetS32(6, 32);
            sub_001B71B8(ctx, ram);
            ctx->SetS32(6, 32);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB54);
            ctx->SetS32(5, ctx->GetS32(19) + 64);
            sub_001B71B8(ctx, ram);
            // A second sub_001B7058 call on the sp+4 word.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB60);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001B7058(ctx, ram);
            // From here $s0 and then $s2 point at the byte local at sp+1. $s2 keeps this pointer
            // for the many count-1 calls that follow.
            ctx->SetS32(16, ctx->GetS32(29) + 1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB74);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BB88);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            // Reloads the byte at sp+0 and sign-extends it, so a stored 0xFF reads as -1.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            // slti-style test: $v0 becomes 1 when the byte is below 4, else 0. For example, 5
            // gives 0 and -1 gives 1.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 4 ? 1 : 0));
            bool below4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // With the byte at 4 or more, four sub_001B71B8 calls go to the halfword at sp+2.
            // Below 4, sub_001DEF78 calls go to sp+1 instead.
            if (!below4) {
                ctx->SetS32(16, ctx->GetS32(29) + 2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BBA8);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BBB8);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BBC8);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BBD8);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                // $a0 is refreshed here so the shared code after the branch finds $s1 in it on
                // either path.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            } else {
                // The below-4 path always makes three calls on sp+1.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BBEC);
                ctx->SetS32(6, 1);
                sub_001DEF78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BBFC);
                ctx->SetS32(6, 1);
                sub_001DEF78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BC0C);
                ctx->SetS32(6, 1);
                sub_001DEF78(ctx, ram);
                // Re-reads the byte at sp+0 after those calls and tests it against 2. A value of 2
                // or 3 adds one more call, so those values get four calls in all, and values below
                // 2 get three.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2 ? 1 : 0));
                bool below2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!below2) {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(int)0x0012BC28);
                    ctx->SetS32(6, 1);
                    sub_001DEF78(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // Both branches join here. Twenty-one identical sub_001DEF78 calls on sp+1 follow,
            // each with $ra set to its own return site.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC38);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC48);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC58);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC68);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC78);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC88);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BC98);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BCA8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BCB8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BCC8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BCD8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BCE8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BCF8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD08);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD18);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD28);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD38);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD48);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD58);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD68);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD78);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            // $s0 now points at the float local at sp+8. It is used by the four sub_001B7508 calls
            // in this stretch, which are mixed with count-1 calls on sp+1.
            ctx->SetS32(16, ctx->GetS32(29) + 8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD8C);
            ctx->SetS32(6, 1);
            sub_001B7508(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BD9C);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BDAC);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BDBC);
            ctx->SetS32(6, 1);
            sub_001B7508(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BDCC);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BDDC);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BDEC);
            ctx->SetS32(6, 1);
            sub_001B7508(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BDFC);
            ctx->SetS32(6, 1);
            sub_001B7508(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x0012BE0C);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            // Reads the sp+0 byte once more. At 3 or above, six more sp+1 calls run before the
            // result word is read. Below 3, the word is read at once.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // $v0 takes the 32-bit word at $s1+0xC. This decides the final store.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC));
            } else {
                // $s0 is reused as a loop counter from here, since its sp+8 pointer is no longer
                // needed.
                ctx->SetS32(16, 4);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool keepGoing;
                do {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, (ulong)(int)0x0012BE38);
                    // The counter is lowered before each call and tested after it: 4 becomes 3, 2,
                    // 1, 0, -1, so the body runs five times.
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    sub_001DEF78(ctx, ram);
                    // The test uses the 64-bit view of $s0. SetS32 left the value sign-extended,
                    // so -1 ends the loop.
                    keepGoing = ctx->GetS64(16) >= 0;
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                } while (keepGoing);
                // One call past the loop, making six in all on this path.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x0012BE4C);
                ctx->SetS32(6, 1);
                sub_001DEF78(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC));
            }
            // The word at $s1+0xC is compared with zero before $s0 is restored on the next line.
            // The restore does not touch $v0, so the test result stands.
            bool hasError = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            // Only a zero word leads to storing 7 at $s3+134. This runs before $s3 is restored, so
            // it writes into the object passed as the first argument.
            if (!hasError) {
                ctx->SetS32(2, 7);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 134, (byte)ctx->GetU32(2));
            }
            // Restores $s1–$s3 and $ra from the slots filled at entry. $s0 was restored just
            // above.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            // Frees the 96-byte frame, giving back the caller's stack pointer.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // Returns control through the dispatcher to the address in the restored $ra. $v0 still
            // holds the word read from $s1+0xC.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
