// Function: sub_003E5AC8 @ 003E5AC8

using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Passes the frame base and the object pointer (from register 4) plus 80 to sub_0011D0B8, then
    /// prepares frame words 48..60 from flag bits in the object's word at 320. If bit 0x80 is
    /// clear, it hands the frame block to sub_003DB2C8; if set, it copies the block into the object
    /// at 144 and rewrites the floats at 192..200 from those at 304..312. Next, if the word at
    /// object+424 is nonzero and a global pointer is non-null, the point at 192..200 moves toward
    /// the global object's point at 640 by the float at 424. Register 31 and vector register 16 are
    /// saved in a 112-byte frame and restored before returning through the dispatcher.
    /// </summary>
    public static unsafe void sub_003E5AC8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher claims this entry, return at once without touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x003e5ac8, ctx, ram)) return;
        // Reserve a 112-byte frame; register 29 is the MIPS stack pointer, and the matching add
        // below releases the frame.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 16 holds the object pointer for the rest of the function, which is why its old
        // value is saved first at frame offset 96.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 31 gets the address after the call so the callee returns here; the caller's
        // value was saved at frame offset 80.
        ctx->SetU64(31, 0x003e5ae4UL);
        ctx->SetS32(5, ctx->GetS32(16) + 80);
        sub_0011D0B8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
        // 0x3f800000 is the IEEE single-precision bit pattern of 1.0, stored as frame word 60.
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(2) & 0x100);
        var cond_g1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(0));
        // Frame words 48, 52 and 56 are zeroed only when bit 0x100 is clear; otherwise they keep
        // what sub_0011D0B8 left there.
        if (!cond_g1)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
        }
        // The flags are reloaded because register 2 was overwritten by the earlier mask.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
        ctx->SetU64(2, ctx->GetU64(2) & 0x80);
        var cond_g2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Loaded before the branch, so the first 16 bytes of the block are ready for the copy on
        // the bit-0x80-set path.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
        if (!cond_g2)
        {
            // Bit 0x80 clear: pass object+144, the frame block and object+256 to sub_003DB2C8
            // instead of copying.
            ctx->SetS32(4, ctx->GetS32(16) + 144);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003e5b28UL);
            ctx->SetS32(6, ctx->GetS32(16) + 256);
            sub_003DB2C8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(16) + 144);
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // Copy the 64-byte frame block into object+144..207 in four 16-byte pieces; register 4
            // holds object+144.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 144, ctx->GetVec(2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(3));
            // Set object+192 to [304] plus frame[48], object+196 to [308] plus frame[56], and
            // object+200 to [312] minus frame[52]. These writes overwrite the start of the piece
            // just copied to 192. Example: [304..312] = (10,0,5) and frame (1,2,3) give (11,3,3).
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
            // Both paths leave the word at object+424 in register 2 for the test below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
        }
        var cond_g3 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is overwritten before the branch, but the test result was taken on the
        // previous line.
        ctx->SetS32(2, unchecked((int)0x004a0000));
        if (!cond_g3)
        {
            // Load the global pointer at 0x004a0000 − 0x1C4; a null pointer skips the movement
            // step.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x1C4));
            var cond_g4 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cond_g4)
            {
                // Compute the difference from the point at object+192..200 to the point at
                // global+640..648, kept in f5, f3 and f1 and spilled to frame 64..72.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                ctx->SetS32(2, ctx->GetS32(2) + 640);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                ctx->F[5] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(5));
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(3));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                // Distance = sqrt(dx² + dy² + dz²).
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                // At zero distance the division is skipped, so the zero difference is scaled below
                // and the point stays where it is.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
                }
                else
                {
                    ctx->SetS32(1, 0x3f800000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // Normalize by multiplying each component by 1/distance. Example: difference
                    // (3,4,0) and distance 5 give (0.6,0.8,0).
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
                    // The word at 424, tested above as an integer, is now used as a float scale.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
                }
                // Scale the direction and add it to the point. Example: point (0,0,0), direction
                // (0.6,0.8,0) and scale 2 give (1.2,1.6,0); the scaled step stays at frame 64..72.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(5));
            }
        }
        // Restore vector register 16 and register 31, release the 112-byte frame, and return
        // through the dispatcher to the address in 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
