/*
 * Runs a sequence of helper calls driven by a structure whose address arrives in register 4 and is
 * kept in register 17. It also works on a shared object whose address is read from 22744 bytes
 * below address 4849664. It first saves callee registers in a 432-byte frame and copies a
 * two-float pair from offsets 28/32 of the structure into a local slot. It then optionally updates
 * a linked object and calls sub_00302D98, and issues between one and four sub_00442278 calls.
 * Around most of those calls it temporarily overwrites the four floats at offset 96 of the shared
 * object, then copies them back from a snapshot. At the end it may call sub_00302D98 again,
 * reloads every saved register and hands register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs come from registers 4 to 8 of ctx, and guest memory is reached through ram. Registers
    /// 4, 5, 6, 7 and 8 are copied into registers 17, 20, 16, 23 and 30 so they outlive the calls.
    /// Its effects are the memory writes and calls traced below; nothing is returned through C#.
    /// </summary>
    public static unsafe void sub_00303890(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, the method returns before touching the
        // frame or any register, so none of the code below runs for that entry.
        if (RuntimeDispatcher.CheckEntry(0x00303890u, ctx, ram))
            return;

        // Opens a 432-byte frame on register 29, which is the base for every local slot below. The
        // +432 just before OnReturn must stay equal to this size, or the frame offsets used by the
        // caller would shift.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -432));
        // The 128-bit stores save registers 16 to 23 and 30 at frame offsets 272 to 400. Register
        // 31 is saved as 64 bits at 256, and FPU registers 20 and 21 at 416 and 424. The epilogue
        // reloads each one from the same offset, so all of them can be reused freely in between.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 400u), ctx->GetVec(16));
        // Register 2 is pointed at frame offset 32 before register 21 copies it. Register 21
        // therefore holds the address of the local float pair at frame 32/36, not an incoming
        // argument.
        ctx->SetS32(2, unchecked(ctx->GetS32(29) + 32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 384u), ctx->GetVec(17));
        // Each add with register 0, the MIPS zero register, is a plain copy that moves an argument
        // into a saved register: 6 goes to 16, 4 to 17, 5 to 20, 7 to 23 and 8 to 30.
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 352u), ctx->GetVec(19));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 336u), ctx->GetVec(20));
        // Register 19 starts at 1 and is passed in stack slot 8 to every sub_00442278 call. Only
        // the check after the first sub_00302D98 call can drop it to 0.
        ctx->SetS32(19, 1);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 320u), ctx->GetVec(21));
        ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 304u), ctx->GetVec(22));
        ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 288u), ctx->GetVec(23));
        // Register 22 starts at 0. It is replaced by word 68 of the offset-12 object only when the
        // preparation branch runs, so otherwise the later calls pass 0 in that stack slot.
        ctx->SetU64(22, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 272u), ctx->GetVec(30));
        ctx->SetU64(23, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 368u), ctx->GetVec(18));
        ctx->SetU64(30, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 256u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 424u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 416u), ctx->GetFpuBits(20));
        // Copies the floats at offsets 28 and 32 of the register-17 structure into the local pair
        // at frame 32 and 36. Every sub_00442278 call below reads its two floats from this local
        // pair, not from the structure.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 28u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 32u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetFpuBits(0));
        // The pointer at offset 12 of the structure decides whether the preparation block runs. If
        // it is zero, control goes straight to the shared-object section with register 19 still 1
        // and register 22 still 0.
        var v0 = unchecked(ctx->GetU64(3)) == unchecked(ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
        if (!v0)
        {
            // If the pointer at offset 16 is zero, the code falls back to loading the offset-12
            // pointer. Both paths leave register 4 holding the offset-12 pointer before
            // sub_00302D98 is called.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u)));
            if (unchecked(ctx->GetU64(4)) == unchecked(ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));
                // v1 becomes true only when both words at offsets 4 and 8 of the offset-12 object
                // are zero. Either word being non-zero leaves it false, and the four-float copy
                // below runs. Register 3 is set to 4849664 on both paths because the copy reaches
                // the shared object through it.
                var v1 = false;
                if (!(unchecked(ctx->GetU64(2)) == unchecked(ctx->GetU64(0))))
                {
                    ctx->SetS32(3, 4849664);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));
                    v1 = unchecked(ctx->GetU64(2)) == unchecked(ctx->GetU64(0));
                    ctx->SetS32(3, 4849664);
                }

                if (!v1)
                {
                    // Adding 4294944552 wraps modulo 2^32, so this reads the shared-object pointer
                    // from 22744 bytes below 4849664. Its four floats at offsets 96 to 108 are
                    // copied into the object whose address sits at offset 64 of the offset-16
                    // object.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 64u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294944552u)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 96u)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 96));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), ctx->GetFpuBits(0));
                    // After the copy, register 19 (still 1) is written into word 4 of the
                    // offset-16 object.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetU32(19));
                }

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
            }

            // Calls sub_00302D98 with register 4 holding the offset-12 pointer, and registers 5, 6
            // and 7 holding the incoming registers 6, 7 and 8. Register 31 gets a fixed value
            // before the call; the prologue already saved the incoming value, so the final return
            // is unaffected.
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 3160428u);
            ctx->SetU64(7, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            sub_00302D98(ctx, ram);
            // The offset-12 pointer is loaded again after the call instead of trusting register 4.
            // Word 68 of that object goes into register 22 for the later stack arguments.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 16u)));
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 68u)));
            // Register 3 becomes 1 when 1 is below (word 16 − 2) compared as unsigned, else 0.
            // Example: word 16 = 5 gives 3, 1 < 3, so register 19 stays 1. Word 16 = 2 gives 0 and
            // word 16 = 3 gives 1, and both clear register 19. Values below 2 wrap to a large
            // unsigned number and keep 1.
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2));
            ctx->SetU64(3, (unchecked(ctx->GetU64(3)) < unchecked(ctx->GetU64(2))) ? 1u : 0);
            if (unchecked(ctx->GetU64(3)) == unchecked(0u))
            {
                ctx->SetU64(19, ctx->GetU64(0));
            }
        }

        // Loads the shared-object pointer into register 12 and points register 18 at frame offset
        // 96. That buffer is passed as a stack argument, and register 18 is not changed again, so
        // every later use means this buffer.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944552u)));
        ctx->SetS32(18, unchecked(ctx->GetS32(29) + 96));
        // A fixed float bit pattern is built in register 1 and moved to an FPU register. It is
        // stored at frame 64 and 68 as the starting pair that the scaling block multiplies and the
        // threshold block adds.
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(2, unchecked(ctx->GetU32(1)));
        // Snapshots the four floats at offsets 96 to 108 of the shared object into frame 48 to 60.
        // Every path that overwrites those words later restores them from here, so the snapshot
        // must be taken before any such write.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(12) + 96u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(12) + 96));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 52u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 8u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 60u), ctx->GetFpuBits(0));
        var v2 = unchecked(ctx->GetU64(3)) == unchecked(ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(2));
        // runCompare starts true and is cleared only at the end of the scaling block. The
        // threshold checks therefore run on every other path, including when the offset-12 pointer
        // is zero.
        var runCompare = true;
        if (!v2)
        {
            // The inner block needs a non-zero word at offset 24 of the offset-12 object. The
            // snapshot's fourth float (offset 108) is set aside first because it is written back
            // unchanged as the fourth value while the first three are replaced.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 24u)));
            var v3 = unchecked(ctx->GetU64(2)) == unchecked(ctx->GetU64(0));
            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            if (!v3)
            {
                // Replaces shared floats 96, 100 and 104 with the offset-12 object's floats at 76,
                // 80 and 84, passing through frame scratch 80 to 92. The byte 6 stored at frame 96
                // is part of the argument buffer for the call below.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 76u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(3) + 76));
                ctx->SetU64(4, unchecked(ctx->GetU64(12) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(1));
                // First sub_00442278 call: register 4 holds the shared object, 5 the incoming
                // register 5, 6 word 8 of the structure, 7 the value 1, 8 frame 112, 9 and 10 the
                // value 2, and 11 zero.
                ctx->SetS32(3, 6);
                ctx->SetS32(8, unchecked(ctx->GetS32(29) + 112));
                ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                ctx->SetS32(7, 1);
                ctx->SetS32(9, 2);
                ctx->SetS32(10, 2);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(0));
                ctx->SetU64(11, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(12) + 96u), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 12u), ctx->GetFpuBits(0));
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 96u), (byte)ctx->GetU32(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
                // Frame 112/116 receive the local pair. Stack slots 0, 8, 16 and 24 receive
                // register 16, register 19, the frame-96 buffer address and a zero word. Every
                // later sub_00442278 call fills the same four slots, but the last three put
                // register 22 in slot 16.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 116u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(19));
                ctx->SetU64(31, 3160676u);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(0));
                sub_00442278(ctx, ram);
                // For the second call, the frame-64 value is multiplied by another fixed constant
                // and added to the first local float. The shifted value goes to frame 112 and 144,
                // while the second float stays the local one. Frame 128 keeps the scaled amount
                // and 132 a zero word.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(1, 1067450368);
                ctx->SetFpuBits(2, unchecked(ctx->GetU32(1)));
                ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
                ctx->SetS32(7, 1);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132u), ctx->GetU32(0));
                // Register 8 now points at frame 144 instead of 112; the other register arguments
                // match the first call.
                ctx->SetS32(8, unchecked(ctx->GetS32(29) + 144));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 116u), ctx->GetFpuBits(3));
                ctx->SetS32(9, 2);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetFpuBits(0));
                ctx->SetS32(10, 2);
                ctx->SetU64(11, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetFpuBits(1));
                // The shared-object pointer is read from memory again rather than reused from
                // register 12, which the code does not rely on after the first call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294944552u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 148u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(19));
                ctx->SetU64(31, 3160784u);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(0));
                sub_00442278(ctx, ram);
                // Copies the snapshot at frame 48 to 60 back over shared floats 96 to 108, undoing
                // the replacement made for the two calls.
                ctx->SetS32(4, 4849664);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4294944552u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 96u), ctx->GetFpuBits(1));
                ctx->SetS32(2, unchecked(ctx->GetS32(3) + 96));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 60u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12u), ctx->GetFpuBits(0));
            }

            // The offset-12 pointer is read again after the calls. Both it and its word at offset
            // 28 must be non-zero for the scaling block; otherwise the threshold checks run with
            // snapshot float 48 already loaded.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
            var v4 = unchecked(ctx->GetU64(3)) == unchecked(ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            if (!v4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)));
                if (unchecked(ctx->GetU64(2)) != unchecked(ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 3160860u);
                    // Both helpers receive the float at offset 88 of the offset-12 object. The
                    // first result is moved to FPU register 20, saved in the prologue, because the
                    // second call's result is read from the same register as the first.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 88u)));
                    sub_0035D600(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 3160876u);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 88u)));
                    sub_0035D7F0(ctx, ram);
                    // Both results are doubled, and the second is also multiplied by a fixed
                    // constant. The doubled first result is stored at frame 96 (call it x) and the
                    // scaled second at frame 100 (y).
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(1, unchecked(ctx->GetU32(1)));
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                    ctx->SetS32(1, 1061748736);
                    // ORs 4060 into the zero low half of 1061748736 to complete a constant bit
                    // pattern. sub_003DB990 is then called with register 4 pointing at frame 160.
                    ctx->SetU64(1, unchecked(ctx->GetU64(1)) | 4060u);
                    ctx->SetFpuBits(12, unchecked(ctx->GetU32(1)));
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 160));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetFpuBits(20));
                    ctx->SetU64(31, 3160924u);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetFpuBits(0));
                    sub_003DB990(ctx, ram);
                    // Reads six floats from the frame-160 buffer passed to sub_003DB990; mN below
                    // is the float at frame N. Frame 112 = x·m160 + y·m176, 116 = x·m164 + y·m180,
                    // and 120 = x·m168 + y·m184, each also copied to 240 to 248. Frame 224/228 get
                    // x and y, and 232 a zero word.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 100u)));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 164u)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 180u)));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 168u)));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 184u)));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetFpuBits(2));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 228u), ctx->GetFpuBits(3));
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 232u), ctx->GetU32(0));
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[6]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 116u), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 120u), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 244u), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 248u), ctx->GetFpuBits(1));
                    // The left/right doubleword load and store pair moves the eight bytes at frame
                    // 112 to 119 through register 5 into frame 96 to 103. This replaces x and y
                    // with the first two combined values.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 005, unchecked(ctx->GetU32(29) + 119u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 005, unchecked(ctx->GetU32(29) + 112u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 005, unchecked(ctx->GetU32(29) + 103u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 005, unchecked(ctx->GetU32(29) + 096u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 096u)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 100u)));
                    // Computes the length of that two-float vector as sqrt(a² + b²). Example: 3
                    // and 4 give 5. A zero length goes into the division below unchanged.
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(1, 1082130432);
                    ctx->SetFpuBits(3, unchecked(ctx->GetU32(1)));
                    // Adding 4294966724 wraps modulo 2^32, so this reads a float 572 bytes below
                    // 4849664. That float is scaled by a constant and divided by the length. The
                    // quotient is added to offset 88 of the offset-12 object, the same field fed
                    // to both helpers.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294966724u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 88u)));
                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 88u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 68u)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 100u)));
                    // Multiplies the starting pair at frame 64/68 by the two combined values and
                    // stores the products back. The result is the offset pair used next.
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(2));
                    var v5 = unchecked(ctx->GetU64(16)) == unchecked(ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetFpuBits(3));
                    // With a non-zero incoming register 6, the offset is added to the floats at
                    // offsets 48/52 of that object and subtracted again after the call. Otherwise
                    // it is added to the local pair at frame 32/36 and kept, so the final call
                    // also sees it.
                    if (!v5)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 48u)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 52u)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 48u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 52u), ctx->GetFpuBits(1));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 4u), ctx->GetFpuBits(1));
                    }

                    // For the third sub_00442278 call, shared floats 96 to 104 temporarily take
                    // the offset-12 object's floats at 92, 96 and 100, with the snapshot's float
                    // 108 as the fourth.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 60u)));
                    ctx->SetS32(7, 1);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 92u)));
                    // Register 8 points at frame 224. That area now holds the local pair at
                    // 224/228 and the zero word written at 232 earlier.
                    ctx->SetS32(8, unchecked(ctx->GetS32(29) + 224));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 92));
                    ctx->SetS32(9, 2);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(2));
                    ctx->SetS32(10, 2);
                    ctx->SetU64(11, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetFpuBits(3));
                    ctx->SetS32(2, 4849664);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944552u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 96u), ctx->GetFpuBits(2));
                    ctx->SetS32(2, unchecked(ctx->GetS32(4) + 96));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12u), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(16));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 228u), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(19));
                    // Stack slot 16 receives register 22 here instead of the frame-96 buffer used
                    // by the first two calls.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(22));
                    ctx->SetU64(31, 3161348u);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(0));
                    sub_00442278(ctx, ram);
                    // Restores the shared floats from the snapshot before the offset is taken back
                    // off the register-16 object.
                    ctx->SetS32(4, 4849664);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4294944552u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 96u), ctx->GetFpuBits(1));
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) + 96));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 60u)));
                    var v6 = unchecked(ctx->GetU64(16)) == unchecked(ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12u), ctx->GetFpuBits(0));
                    if (!v6)
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 68u)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 48u)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 52u)));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 48u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 52u), ctx->GetFpuBits(1));
                    }

                    // Clearing runCompare skips the threshold checks, so this path goes straight
                    // to the final call.
                    runCompare = false;
                }
            }
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        }

        if (runCompare)
        {
            // The threshold block runs only when a fixed constant is strictly less than each of
            // snapshot floats 48, 52 and 56. Each later comparison loads its float before the
            // test, and any value not greater stops the checks.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, unchecked(ctx->GetU32(1)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            var f2 = !ctx->Cop1Condition;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
            if (!f2)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                var f3 = !ctx->Cop1Condition;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                if (!f3)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    var f4 = !ctx->Cop1Condition;
                    // Fills shared floats 96, 100 and 104 from a table at 5308416 + 21056 (table
                    // offsets 0, 4 and 8), with the snapshot's float 108 as the fourth, passing
                    // through frame scratch 80 to 92.
                    ctx->SetS32(2, 5308416);
                    if (!f4)
                    {
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 60u)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(2) + 21056));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 21056u)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));
                        ctx->SetS32(2, 4849664);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(0));
                        ctx->SetS32(7, 1);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(1));
                        // Register 8 points at the frame-96 buffer, which receives the local pair
                        // before the call.
                        ctx->SetU64(8, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetFpuBits(3));
                        ctx->SetS32(9, 2);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(2));
                        ctx->SetS32(10, 2);
                        ctx->SetU64(11, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944552u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 96u), ctx->GetFpuBits(2));
                        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 96));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(16));
                        // The register-16 object's floats at 48/52 are saved in FPU registers 20
                        // and 21, then replaced by themselves plus the frame 64/68 pair. On this
                        // path that pair still holds the unscaled starting constant.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 48u)));
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 52u)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 68u)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                        ctx->F[1] = Ps2Float.Add(ctx->F[21], ctx->F[1]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 48u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 52u), ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetFpuBits(3));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(19));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(22));
                        ctx->SetU64(31, 3161668u);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(0));
                        sub_00442278(ctx, ram);
                        // After the call, the exact saved bits from FPU registers 20 and 21 are
                        // written back to offsets 48/52, and the shared floats are restored from
                        // the snapshot.
                        ctx->SetS32(4, 4849664);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4294944552u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 48u), ctx->GetFpuBits(20));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 52u), ctx->GetFpuBits(21));
                        ctx->SetS32(2, unchecked(ctx->GetS32(3) + 96));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 96u), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 60u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12u), ctx->GetFpuBits(0));
                    }
                }
            }
        }

        // This final sub_00442278 call runs on every path past the entry check. Registers 4 to 11
        // are set as in the earlier calls, with register 8 pointing at the frame-96 buffer that
        // holds the local pair. The stack slots hold register 16, register 19, register 22 and
        // zero, and the shared floats are not overridden for this call.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
        ctx->SetS32(5, 4849664);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(8, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4294944552u)));
        ctx->SetS32(7, 1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
        ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetFpuBits(1));
        ctx->SetS32(9, 2);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetFpuBits(0));
        ctx->SetS32(10, 2);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(19));
        ctx->SetU64(11, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(16));
        ctx->SetU64(31, 3161792u);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(0));
        sub_00442278(ctx, ram);
        // sub_00302D98 is called again only when both the offset-12 and the offset-16 pointers are
        // non-zero. This time register 4 holds the offset-16 pointer and registers 5 to 7 hold the
        // incoming registers 6, 7 and 8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
        if (unchecked(ctx->GetU64(2)) == unchecked(ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 400u)));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u)));
            var v7 = unchecked(ctx->GetU64(4)) == unchecked(ctx->GetU64(0));
            // Register 5 copies register 16 before its saved value is reloaded, which is why the
            // reload of register 16 appears separately on each branch.
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!v7)
            {
                ctx->SetU64(6, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(31, 3161828u);
                ctx->SetU64(7, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                sub_00302D98(ctx, ram);
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 400u)));
        }

        // Reloads the remaining saved registers from the prologue's offsets and releases the
        // 432-byte frame. Register 31 is reloaded before OnReturn so the incoming return value is
        // handed on, not the fixed value set before the calls.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 384u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 368u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 352u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 336u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 320u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 304u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 288u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 256u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 424u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 416u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 432));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }
}
