/*
 * Runs one routine on the emulated CPU state: it reserves a 112-byte stack frame in ram, saves
 * registers 16, 17, 18, 31 and F20 there, and restores them before handing control to
 * RuntimeDispatcher.OnReturn. In between it picks a scale factor from float comparisons, writes a
 * scaled three-float vector taken from register 4's address plus 32 to register 6's address, and
 * measures vector lengths with Sqrt. It calls sub_0035D280, sub_00118A48 and sub_0035D6E8 in that
 * order, and calls sub_003DD550 only when a final compare holds. Register 6's three words are
 * zeroed before return.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;


public static partial class RecompiledFunctions {
    public static unsafe void sub_00118860(CpuContext* ctx, byte* ram) {
        // If the dispatcher takes over entry at this address, which is the method name read as
        // hex, return at once before any frame exists.
        if (RuntimeDispatcher.CheckEntry(1149024u, ctx, ram)) return;
        // Register 29 is the stack pointer; it drops by 112 here and is raised by 112 only at the
        // end, so every path must reach that restore.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ref float r0 = ref ctx->F[0];
        r0 = Ps2Float.Div(ctx->F[0], ctx->F[13]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Adding register 0 serves as a plain copy: registers 16, 17 and 18 keep the pointers from
        // registers 6, 4 and 5 across the calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // F0 becomes (F0/F13)², and F3 becomes that times F1·F4.
        r0 = Ps2Float.Mul(r0, r0);
        ref float r3 = ref ctx->F[3];
        r3 = Ps2Float.Mul(r0, ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], r3);
        // branch0 is the negated condition, so the first block runs when F2 <= F3.
        bool branch0 = !ctx->Cop1Condition;
        // F20 was saved at frame offset 96 first, so overwriting it here leaves the caller's value
        // intact for the restore.
        ctx->SetFpuBits(20, ctx->GetFpuBits(14));
        if (!branch0) {
            // Builds a float from an integer bit pattern, then F0 becomes the smaller of F3 and
            // that constant; otherwise F0 takes F2's bits.
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            r0 = Ps2Float.Min(r3, r0);
        } else {
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
        }
        // F3 carries the chosen scale factor into the three multiplies below.
        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
        ctx->SetS32(2, ctx->GetS32(17) + 32);
        // Loads F1, F0 and F2 from register 4's address plus 32, 36 and 40.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
        r0 = Ps2Float.Mul(ctx->F[3], r0);
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        // The left/right pair is an unaligned 64-bit load of frame bytes 0–7 into register 2; with
        // the word at offset 8, all 12 bytes are copied to register 6's address.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // Negates the vector stored at register 6's address, writes it back, and sums its squares
        // so F12 ends as its length.
        r0 = Ps2Float.Neg(r0);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ref float r12 = ref ctx->F[12];
        r12 = Ps2Float.Mul(r0, r0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
        r0 = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(2));
        r12 = Ps2Float.Add(r12, ctx->F[3]);
        r12 = Ps2Float.Add(r12, r0);
        r12 = Ps2Float.Sqrt(r12);
        // F12 is multiplied by a constant and divided by F0·F4, where F0 is the first float at
        // register 4's address.
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        r12 = Ps2Float.Mul(r12, ctx->F[1]);
        r0 = Ps2Float.Mul(r0, ctx->F[4]);
        r12 = Ps2Float.Div(r12, r0);
        // Each call sets register 31 first so the callee returns into this routine.
        ctx->SetU64(31, 1149296u);
        sub_0035D280(ctx, ram);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], r0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1149312u);
        // Register 4 points at the frame base and register 5 at register 4's original address.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00118A48(ctx, ram);
        // Takes the length of the frame vector at offsets 0, 4 and 8, then subtracts a constant
        // from it.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        r12 = Ps2Float.Mul(r12, r12);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        r0 = Ps2Float.Mul(r0, r0);
        r12 = Ps2Float.Add(r12, ctx->F[1]);
        r12 = Ps2Float.Add(r12, r0);
        r12 = Ps2Float.Sqrt(r12);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(31, 1149372u);
        r12 = Ps2Float.Sub(r12, r0);
        sub_0035D6E8(ctx, ram);
        // The upper half is set first and the low 16 bits are ORed in, forming the 32-bit
        // threshold placed in F1.
        ctx->SetS32(1, 981663744);
        ctx->SetU64(1, ctx->GetU64(1) | 4719u);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool branch1 = !ctx->Cop1Condition;
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // Runs when F0 < F1: F20 goes in F12 and frame pointers in registers 4 and 5, then 16
        // bytes from frame offset 16 are copied to register 5's original address.
        if (!branch1) {
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1149416u);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_003DD550(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8u);
        }
        // Zeroes frame words 16, 20 and 24 and copies them to register 6's address, so those three
        // floats are zero on both paths.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        // Reloads every saved register from the frame, and OnReturn then continues at the restored
        // register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
