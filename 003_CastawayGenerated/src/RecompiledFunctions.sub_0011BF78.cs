/*
 * Runs one guest routine over the shared CpuContext registers and emulated RAM. Register 4 holds a
 * structure, register 5 a second object, and registers 6 and 7 two more values. The routine builds
 * a 704-byte stack frame and saves the callee-saved registers it uses. It then runs three similar
 * passes, each ending by copying a 64-byte stack result to a pointer returned by sub_00404108 and,
 * unless a float at offset 96 of the register-5 object equals 1.0, running sub_003DB1D8 on that
 * copy in place. A final call to sub_0011B310 gets the last results, and the saved registers are
 * restored before control returns through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using global::Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Values pass to and from callees through ctx registers, following MIPS convention:
        /// registers 4–9 carry inputs, 2 carries the returned value, 29 is the stack pointer and 31
        /// the return address.
        /// </summary>
        public static unsafe void sub_0011BF78(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has taken this entry, the body is skipped, so no
            // frame is built and nothing is restored.
            if (RuntimeDispatcher.CheckEntry(0x0011BF78, ctx, ram))
            {
                return;
            }

            // Reserves 704 bytes. Temporaries sit at 64-byte spacing from 0 to 512, the return
            // address at 576, registers 16–21 at 592–687 and float register 20 at 688; the release
            // at the end must match.
            ctx->SetS32(29, ctx->GetS32(29) + -704);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640, ctx->GetVec(18));
            // The incoming arguments move into callee-saved registers so they survive the calls: 6
            // into 17, 4 into 18, 5 into 19, 7 into 21. Adding register 0, which reads as zero on
            // MIPS, makes each a plain copy.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592, ctx->GetVec(21));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Float register 20 is saved before it is overwritten, since it stays live across
            // every call below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 688, ctx->GetFpuBits(20));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 576, ctx->GetU64(31));
            // Register 20 points 448 bytes into the structure and is an operand of the first two
            // passes.
            ctx->SetS32(20, ctx->GetS32(18) + 448);
            // 0x3F800000 is the IEEE-754 single bit pattern of 1.0, moved through register 1 into
            // float register 20 as the constant each pass compares against.
            ctx->SetS32(1, unchecked((int)0x3F800000u));
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // Before each call, register 31 is loaded with the guest address that follows the
            // call, so the callee's OnReturn comes back into this routine.
            ctx->SetU64(31, 0x0011BFC4ul);
            // Structure offset 640 supplies the second argument here and in pass one. Offsets 644
            // and 648 play the same role in the later passes.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 640));
            sub_00404240(ctx, ram);
            // sub_003F4668 gets the register-5 object, the value from sub_00404240 and the frame
            // base. That frame slot is then the source for sub_003C7878.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011BFD4ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003F4668(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 0x40);
            ctx->SetU64(31, 0x0011BFE0ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            // In each sub_003DB2C8 call, register 4 names a frame slot that later code reads. Here
            // slot 128 comes from structure offset 64 and slot 64.
            ctx->SetS32(4, ctx->GetS32(29) + 0x80);
            ctx->SetS32(6, ctx->GetS32(29) + 0x40);
            ctx->SetU64(31, 0x0011BFF0ul);
            ctx->SetS32(5, ctx->GetS32(18) + 0x40);
            sub_003DB2C8(ctx, ram);
            // Register 16 keeps slot 128 so it can go to sub_0011AFA0 with the structure and the
            // original register-6 value, then serve as a source for slot 192.
            ctx->SetS32(16, ctx->GetS32(29) + 0x80);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C004ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011AFA0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 0xC0);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C014ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            // Pass one: the pointer returned in register 2 is kept in register 16 while slot 256
            // is built from structure offset 448 and slot 192.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 640));
            ctx->SetU64(31, 0x0011C020ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00404108(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x100);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C034ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0xC0);
            sub_003DB2C8(ctx, ram);
            // Copies the 64-byte result in slot 256 to the returned pointer as four 128-bit moves
            // through vector registers 2 and 3.
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48, ctx->GetVec(3));
            // The float is reloaded on every pass. An exact match with 1.0 skips sub_003DB1D8; a
            // NaN never matches.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 0x100);
            }
            else
            {
                // Source and destination are both the returned pointer, so sub_003DB1D8 works on
                // the copied block in place.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0011C074ul);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 0x100);
            }
            // Slot 256 is reused only after its copy is stored, now combining structure offsets
            // 320 and 448.
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 0x140);
            ctx->SetU64(31, 0x0011C088ul);
            // Register 17's original value was last needed by the first sub_0011AFA0 call, so it
            // now holds structure offset 512 for pass two.
            ctx->SetS32(17, ctx->GetS32(18) + 0x200);
            sub_003DB2C8(ctx, ram);
            // Pass two mirrors pass one. sub_0011AFA0 takes the register-7 value, slot 320 comes
            // from slots 256 and 192, and offset 644 picks the destination.
            ctx->SetS32(16, ctx->GetS32(29) + 0x100);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C09Cul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011AFA0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 0x140);
            ctx->SetS32(6, ctx->GetS32(29) + 0xC0);
            ctx->SetU64(31, 0x0011C0ACul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 644));
            ctx->SetU64(31, 0x0011C0B8ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00404108(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Slot 384 comes from structure offset 512 and slot 320, then is copied out like slot
            // 256.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x180);
            ctx->SetU64(31, 0x0011C0CCul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x140);
            sub_003DB2C8(ctx, ram);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48, ctx->GetVec(3));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 0x180);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0011C10Cul);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 0x180);
            }
            // Slot 384 and structure offset 128 go to sub_003C7878 before pass three starts.
            ctx->SetU64(31, 0x0011C118ul);
            ctx->SetS32(5, ctx->GetS32(18) + 0x80);
            sub_003C7878(ctx, ram);
            // Register 17 switches to structure offset 576, and sub_0011D0B8 fills slot 448 from
            // the structure.
            ctx->SetS32(17, ctx->GetS32(18) + 0x240);
            ctx->SetS32(4, ctx->GetS32(29) + 0x1C0);
            ctx->SetU64(31, 0x0011C128ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011D0B8(ctx, ram);
            // Pass three uses offset 648 for its destination and builds slot 512 from offset 576
            // and slot 448.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 648));
            ctx->SetU64(31, 0x0011C134ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00404108(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x200);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C148ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x1C0);
            sub_003DB2C8(ctx, ram);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48, ctx->GetVec(3));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
            // Both branches leave register 16 at slot 512 rather than the destination pointer,
            // because the calls below read the stack copy.
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(16, ctx->GetS32(29) + 0x200);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0011C188ul);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 0x200);
            }
            ctx->SetS32(5, ctx->GetS32(18) + 0xC0);
            ctx->SetU64(31, 0x0011C198ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            // Register 4 must hold the structure before the offset-648 read, which fetches the
            // same word pass three used. sub_0011B310 also gets the register-5 object, slot 448,
            // slot 512 in register 8 and offset 576 in register 9.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 648));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C1B4ul);
            ctx->SetS32(7, ctx->GetS32(29) + 0x1C0);
            sub_0011B310(ctx, ram);
            // Restores the saved registers, return address and float register 20 from the offsets
            // used at entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 576));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 688));
            // Frees exactly the 704 bytes reserved at entry, then gives the restored return
            // address to the dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 704);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
