/*
 * Takes two points whose x, y and z floats sit at the addresses in registers 4 and 5 and builds a
 * corner for each by moving x by -0.5 and y by +0.5. It then shifts those corners by whole units,
 * chosen by the signs of the x and y differences between the points. Each branch below only picks
 * a `next` step code, and a shared tail applies that step. The tail then calls sub_00248E30 twice:
 * first with the first corner and the pointer from register 6, then with the second corner and the
 * pointer from register 7. Both corners live in the stack frame at offsets 0 and 16 while they are
 * adjusted.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

#pragma warning disable CS0164, CS0219, CS1717, CS1720

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ==================== sub_00154078 ====================
    public static unsafe void sub_00154078(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before the stack frame is built, so nothing
        // below runs and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00154078u, ctx, ram)) return;
        // Reserves a 112-byte frame below register 29; the same amount is added back before
        // returning, and saved register 16 and register 31 live at offsets 96 and 80.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // These bits are 0.5 in IEEE single precision and go to F4 as the half-unit offset used to
        // form both corners.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 3 starts at +1 and becomes -1 below when dx is negative; register 2 plays the
        // same role for dy.
        ctx->SetS32(3, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // Register 7 is copied into register 16 so it survives the first call to sub_00248E30 and
        // can be passed as the pointer argument to the second call.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        // The first point's corner is x - 0.5 and y + 0.5, staged at frame offsets 32 and 36.
        ctx->F[5] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        ctx->F[6] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        // F8 = dx (second x minus first x) and F7 = dy; for example, a first point (2, 3) and a
        // second point (5, 1) give dx = 3 and dy = -2.
        ctx->F[8] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(5));
        ctx->F[7] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(2));
        // The left/right double load and store pair moves the 8 bytes at offsets 32..39 into
        // offsets 0..7 through register 2, replacing the first point's raw x and y with its
        // corner, (1.5, 3.5) in the example.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        // The second point's corner is built the same way, (4.5, 1.5) in the example, staged at
        // 32..39 and copied over offsets 16..23 below. F4 is then cleared to zero, so later
        // comparisons test against zero.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetFpuBits(4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        // dz is the second z minus the first z, read from offset 8 of each point, and it is stored
        // at frame offset 72 next to dx and dy.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
        // Sign of dx for register 3: dx = 3 keeps +1. Only a strictly negative dx gives -1, so
        // zero counts as positive.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[4]);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(8));
        bool bc_10042 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
        if (!bc_10042) ctx->SetS32(3, -1);
        // The same test on dy, copied into F0, sets register 2; the example dy = -2 gives -1.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
        bool bc_1006C = !ctx->Cop1Condition;
        ctx->SetS32(2, 1);
        if (!bc_1006C) ctx->SetS32(2, -1);

        // Step codes are chosen by the branches and applied by the tail. StepDiagonal adds 1 to
        // both x values and subtracts 1 from both y values. Step and ReloadAndStep add 1 to both x
        // values. ReloadY adds nothing further, and Finish skips the final reload of F12. Zero
        // means no code has been chosen yet.
        const int StepDiagonal = 1, ReloadAndStep = 2, Step = 3, ReloadY = 4, Finish = 5;
        int next = 0;
        bool checkSigns = false;
        // Three cases result. A zero dx leaves the condition true. A nonzero dx with a zero dy
        // leaves it false after the repeated comparison. When both are nonzero, checkSigns is set.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[8], ctx->F[4]);
        if (!ctx->Cop1Condition)
        {
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
            if (ctx->Cop1Condition)
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[8], ctx->F[4]);
            else
                checkSigns = true;
        }
        if (checkSigns)
        {
            // Both differences are nonzero here. When the x and y signs are both negative, both y
            // values drop by 1 and the code becomes ReloadY.
            if (ctx->GetS64(3) < 0)
            {
                bool bc_100BC = ctx->GetS64(2) >= 0;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                if (!bc_100BC)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
                    next = ReloadY;
                }
            }
            if (next == 0)
            {
                // Otherwise a non-positive x sign finishes with no further step. A positive x sign
                // with a negative y sign steps diagonally, and a positive x sign with a
                // non-negative y sign adds 1 to x; the example dx 3, dy -2 takes StepDiagonal.
                bool bc_101B8 = ctx->GetS64(3) <= 0;
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                if (bc_101B8)
                {
                    next = Finish;
                }
                else if (ctx->GetS64(2) < 0)
                {
                    next = StepDiagonal;
                }
                else
                {
                    bool bc_10204 = ctx->GetS64(2) <= 0;
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    next = bc_10204 ? Finish : ReloadAndStep;
                }
            }
        }
        else if (ctx->Cop1Condition)
        {
            // dx is zero here: a positive y sign first raises both y values by 1, and the diagonal
            // step follows in either case.
            bool bc_100B8 = ctx->GetS64(2) <= 0;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!bc_100B8)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
            }
            next = StepDiagonal;
        }
        else
        {
            // A nonzero dx with a zero dy: a positive x sign goes to Step with the first corner's
            // x already in F0. Otherwise both x values are lowered by 1, and ReloadAndStep then
            // reloads the first x and raises both by 1.
            bool bc_10158 = ctx->GetS64(3) > 0;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            if (bc_10158)
            {
                next = Step;
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
                next = ReloadAndStep;
            }
        }

        // In the example, corners (1.5, 3.5) and (4.5, 1.5) become (2.5, 2.5) and (5.5, 0.5).
        if (next == StepDiagonal)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        }
        // Step relies on F0 already holding the first corner's x from its branch, while
        // ReloadAndStep loads it from offset 0 here.
        if (next == ReloadAndStep)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        }
        if (next == ReloadAndStep || next == Step)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        }
        // On Finish, F12 already holds the first corner's y, loaded in the branch that chose that
        // code.
        if (next != Finish)
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }

        // First call: F12 holds the first corner's y, F13 its x, register 4 the caller's register
        // 6 and register 5 zero; register 31 gets a return address before each call.
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetU64(31, 0x00154284u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248E30(ctx, ram);
        // The second call passes the second corner's y and x and the pointer kept in register 16.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, 0x00154298u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248E30(ctx, ram);
        // Restores register 16 and the return address from the frame, releases the 112 bytes and
        // hands register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
