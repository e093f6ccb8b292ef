/*
 * Updates float fields of structures addressed by register 4 and lazily builds one cached value,
 * working only on the register file in CpuContext and the ram buffer. Each routine first lets
 * RuntimeDispatcher.CheckEntry take over, uses register 29 as a stack pointer for its saved
 * registers, and ends by passing register 31 to RuntimeDispatcher.OnReturn. sub_00123F30 fills
 * fields and then calls sub_00123FD8. sub_00124058 and sub_00124108 only preload registers and
 * then fall into sub_00124068 and sub_00124114, which add scaled vectors into the structure.
 * sub_001241A8 keeps its result in a word at base+7904 and builds it on first use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the structure at register 4, copied to register 2. It stores at +12 a constant in
    /// F1 divided by the float at +8. It stores at +20 the square of (float at +4 times a
    /// constant), times another constant. It zeroes 12 bytes at +68, seeds F12, F13 and F14 with
    /// constants, and calls sub_00123FD8 with register 4 unchanged.
    /// </summary>
    public static unsafe void sub_00123F30(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00123F30, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Builds a 32-bit value from an upper half and an OR'd lower half in register 1, then
        // moves its bits unchanged into F2; each float constant below uses the same two steps.
        ctx->SetS32(1, 1050804224);
        ctx->SetU64(1, ctx->GetU64(1) | 63875);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1061748736);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[3]);
        // These three stores put register 0's low word at sp+0, +4 and +8, making a 12-byte
        // scratch block that is copied into the structure further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(1, 1203961856);
        ctx->SetU64(1, ctx->GetU64(1) | 20480);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetS32(1, 1120403456);
        ctx->SetFpuBits(13, ctx->GetU32(1));
        ctx->SetS32(1, 1119092736);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(0));
        // LoadDoubleLeft/Right read the 8 bytes at sp..sp+7 into register 3 with no alignment
        // demand. The StoreDoubleLeft/Right pair writes them to +68..+75, and the word stored at
        // +76 completes the 12-byte copy.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 75);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76, ctx->GetU32(5));
        // Register 31 gives sub_00123FD8's OnReturn a target; afterward the reload from sp+16 puts
        // back this routine's own return address.
        ctx->SetU64(31, 0x00123FCC);
        sub_00123FD8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Derives two floats for the structure at register 4 from the F12, F13 and F14 the caller set.
    /// Register 16, register 31 and F20 are spilled to a 48-byte frame so the caller gets them
    /// back.
    /// </summary>
    public static unsafe void sub_00123FD8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00123FD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[12]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
        // The incoming F12 is saved at +16 before the division below overwrites it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetFpuBits(12));
        // F20's old value is already parked at sp+32, so F20 can carry the incoming F14 across the
        // call.
        ctx->SetFpuBits(20, ctx->GetFpuBits(14));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[13] = Ps2Float.Div(ctx->F[13], ctx->F[0]);
        ctx->F[12] = Ps2Float.Div(ctx->F[13], ctx->F[3]);
        ctx->SetU64(31, 0x00124028);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetFpuBits(13));
        // Register 16 and F20 are read after this call and F0 is used as the call leaves it, so
        // this depends on sub_0035E250 keeping register 16 and F20 intact.
        sub_0035E250(ctx, ram);
        ctx->SetS32(1, 1042415616);
        ctx->SetU64(1, ctx->GetU64(1) | 63875);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // +28 receives 2·F14·(F0 from the call)·(constant in F1). With F14=5 and F0=2 that is 20
        // times the constant.
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetFpuBits(20));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Points register 2 at +44, puts a constant in F0 and the float at +52 in F4, then continues
    /// into sub_00124068 without setting register 31, so that routine returns straight to this
    /// one's caller.
    /// </summary>
    public static unsafe void sub_00124058(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00124058, ctx, ram)) return;
        ctx->SetS32(2, ctx->GetS32(4) + 44);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        sub_00124068(ctx, ram);
    }

    /// <summary>
    /// Let t = F12 and k = t·t·F0. The floats at +32, +36 and +40 each gain t times a first vector
    /// plus k times the vector at +56. The first vector's x comes from +44, y from register 2+4 and
    /// z from F4, so direct callers must set register 2, F0, F4 and F12. F12 is left holding k
    /// times the float at +60.
    /// </summary>
    public static unsafe void sub_00124068(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00124068, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));
        ctx->F[4] = Ps2Float.Mul(ctx->F[12], ctx->F[4]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
        ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        // From here F12 is k; for example, t=2 and F0=3 give k=12.
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
        ctx->SetS32(3, ctx->GetS32(4) + 56);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        ctx->SetS32(2, ctx->GetS32(4) + 32);
        ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[5]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
        // Most of these stack slots only park intermediate values; the z sum at sp+8 is the one
        // read back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        // Register 2 now points at +32, so +36 and +40 get the y and z sums; x was already written
        // at +32 through register 4.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(2));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads the float at +56 into F0 and the float at register 5 into F3, points register 2 at
    /// +56, then continues into sub_00124114 with register 31 unchanged.
    /// </summary>
    public static unsafe void sub_00124108(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00124108, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        ctx->SetS32(2, ctx->GetS32(4) + 56);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        sub_00124114(ctx, ram);
    }

    /// <summary>
    /// Adds s·(vector at register 5 + vector at register 2) to the floats at +44, +48 and +52,
    /// where s is F12 times a constant. The x terms come from F3 and F0 as passed in. For example,
    /// s=2 with vectors (1,2,3) and (4,5,6) adds 10, 14 and 18. F12 is left holding s times the y
    /// sum.
    /// </summary>
    public static unsafe void sub_00124114(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00124114, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(4) + 44);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));
        ctx->F[5] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(0));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(12));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
        // F1 was reused for the y sum, so the z product saved at sp+8 is reloaded here.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(2));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at register 16 + 7904; a nonzero word is returned at once. If
    /// the word equals register 0, sub_003BD250's result goes to sub_003BFC60 as register 4, with
    /// fixed arguments in registers 5 to 8. That result goes to sub_00118B90, whose register 2 is
    /// cached and returned.
    /// </summary>
    public static unsafe void sub_001241A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001241A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 is spilled as a 128-bit value before it becomes the base, and both paths
        // restore it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7904));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        } else {
            ctx->SetU64(31, 0x001241CC);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 8452);
            ctx->SetS32(6, 16);
            // Registers 7 and 8 each get register 0 added to itself.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001241E4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(31, 0x001241EC);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00118B90(ctx, ram);
            // Register 16 is read after the three calls, so this relies on them keeping it intact.
            // The reload returns the cached word sign-extended, the same as the fast path does.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 7904, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7904));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
