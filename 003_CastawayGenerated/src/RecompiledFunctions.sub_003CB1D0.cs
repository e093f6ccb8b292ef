using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

// AUTO-GENERATED. Do not edit by hand.
// Target: PS2 Vector3::length uint,uint,uint
public static unsafe partial class RecompiledFunctions
{

    // 0x003CB1D0 ".text" "Vector3__length__uint_uint_uint" --------
    /// <summary>
    /// Function: Vector3::length uint,uint,uint
    /// Address:  0x003CB1D0 - 0x003CB34C
    /// ROM size: 380 bytes
    /// Compiled: yes (380 bytes)
    /// </summary>
    public static void sub_003CB1D0(CpuContext* ctx, byte* ram)
    {
        // Prologue
        if (RuntimeDispatcher.CheckEntry(0x003CB1D0u, ctx, ram)) return;

        // Adjust stack frame
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // Load threshold constant into F3
        ctx->SetS32(1, (int)889585664);
        ctx->SetU64(1, ctx->GetU64(1) | 14269UL);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // Save callee-saved registers
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Move first argument into s0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Save callee-saved registers
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Load from memory
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Load from memory
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        // FPU multiply
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        // Load from memory
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        // FPU multiply
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        // FPU multiply
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        // FPU add
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // FPU add
        ctx->F[20] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        // FPU compare less-than
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[3]);
        bool l00_003CB238 = !ctx->Cop1Condition;
        // Move second argument into s1
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

        if (!l00_003CB238)
        {
            ctx->SetFpuBits(5, ctx->GetU32(0));
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Write to memory
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(5));
            // Write to memory
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
            // Branch always taken
            // Write to memory
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(5));
        }
        else
        {
            // Set return address
            ctx->SetU64(31, 3977800ul);
            // Load from memory
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            // Function call
            sub_0035D8E0(ctx, ram);
            // FPU add
            ctx->F[5] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            // FPU square root
            ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Load from memory
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            // FPU divide
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
            // Load from memory
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            // Load from memory
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            // FPU multiply
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // FPU multiply
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // FPU multiply
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            // Write to memory
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(3));
            // Write to memory
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
            // Write to memory
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(2));
        }

        // Load from memory
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        // Load from memory
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        // Load from memory
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        // Load from memory
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
        // FPU multiply
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // Load from memory
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        // FPU multiply
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        // Load from memory
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        // Load from memory
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // FPU multiply
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        // Load from memory
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // FPU add
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // Load from memory
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // Load from memory
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // FPU add
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // FPU multiply
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // Restore stack frame
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        // Epilogue
        // Jump return address
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


}
