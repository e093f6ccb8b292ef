/*
 * Recompiled MIPS routine that works on a CpuContext and emulated RAM, taking a record address in
 * register 4 and three 12-byte blocks in registers 5, 6 and 7. It copies those blocks into the
 * record and builds two difference vectors on the stack. Each vector goes to sub_00345DF0, and the
 * difference of the two float results is wrapped if negative, scaled, and stored with fields read
 * from an object the record points to. It then calls sub_0030D578 on the record and record+512.
 * Registers 16–18, f20 and the return address are saved in a 112-byte frame and restored before
 * leaving through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030CBB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body is skipped, so no
        // frame is built and no register changes.
        if (RuntimeDispatcher.CheckEntry(0x0030CBB8u, ctx, ram)) return;
        // Frame layout: 0x00–0x0B and 0x10–0x1B hold the two difference vectors, 0x20 the return
        // address, 0x30–0x5F the saved 128-bit registers 16–18, and 0x60 the saved f20.
        ctx->SetS32(29, ctx->GetS32(29) + (-112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x0050u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x0040u), ctx->GetVec(17));
        // Register 16 keeps the record address across both calls because register 4 is reused as
        // the call argument; adding register 0, which reads as zero in MIPS, makes this a plain
        // move.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x0030u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (0x0060u), ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (0x0020u), ctx->GetU64(31));
        // Unaligned 12-byte copy: the left/right pair moves eight bytes from register 5's block
        // whatever its alignment, then a 32-bit word moves the last four, landing at
        // record+0x660..0x66B.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + (0x0007u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x0008u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (0x0667u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (0x0660u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x0668u), ctx->GetU32(3));
        // The stack base becomes the argument for the first call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x0008u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x0004u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (0x0004u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (0x0008u)));
        // Each component is register 6's block minus register 5's block; with (1,2,3) and (4,6,8)
        // the stored vector is (3,4,5).
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (0x0004u), ctx->GetFpuBits(1));
        // Register 31 is set to the address after the call before each call, so the callee's
        // return comes back here.
        ctx->SetU64(31, 0x0030CC2Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (0x0008u), ctx->GetFpuBits(0));
        sub_00345DF0(ctx, ram);
        // The record's first word is read as a pointer; the second vector is that object's floats
        // at +184..+192 minus its floats at +172..+180.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The first result is kept in f20 so that the second call's result in f0 does not
        // overwrite it.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(29) + (16));
        ctx->SetS32(3, ctx->GetS32(2) + (184));
        ctx->SetS32(5, ctx->GetS32(2) + (172));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (0x00acu)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (0x0008u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x0008u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (0x00b8u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (0x0004u)));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x0004u)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (0x0018u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (0x0010u), ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x0030CC74ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (0x0014u), ctx->GetFpuBits(1));
        sub_00345DF0(ctx, ram);
        // f20 now holds the first result minus the second.
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        // f0 is loaded from register 0, giving 0.0 as the comparison bound.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        bool __cond_notlt = !ctx->Cop1Condition;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Only a negative difference gets the positive constant built from halves 0x40C9 and
        // 0x0FDB added; zero or above is left unchanged.
        if (!__cond_notlt)
        {
            ctx->SetS32(1, 0x40C90000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x0FDBul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
        }
        ctx->SetS32(3, 1);
        // The 32-bit load is sign-extended, so the 64-bit compare with 1 acts as a 32-bit compare.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (0x01b8u)));
        // Chooses the float stored at record+0x710: the linked object's +0x40 when its word at
        // +0x1B8 equals 1, otherwise its +0x38.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (0x0040u)));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (0x0038u)));
        }
        // A second constant from two 16-bit halves scales the adjusted difference; the product
        // goes to record+0x70C.
        ctx->SetS32(1, 0x42650000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x2EE0ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The linked object is read again because register 4 now holds the record address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x0710u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x070cu), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (0x00a8u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x0708u), ctx->GetFpuBits(1));
        // Register 6's block goes to record+0x6FC..0x707, directly before the three floats at
        // +0x708..0x713, making one 24-byte run.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (0x0007u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (0x0008u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (0x0703u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (0x06fcu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x0704u), ctx->GetU32(3));
        // Register 7's block goes to record+0x66C, right after the copy of register 5's block.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + (0x0007u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(18));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (0x0008u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + (0x0673u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + (0x066cu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x0674u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x0764u), ctx->GetU32(0));
        // Copies that 24-byte run to +0x71C..0x733 in three doubleword moves, with all loads done
        // before any store.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + (0x0703u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + (0x06fcu));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + (0x070bu));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + (0x0704u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (0x0713u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (0x070cu));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + (0x0723u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + (0x071cu));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + (0x072bu));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + (0x0724u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (0x0733u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (0x072cu));
        ctx->SetU64(31, 0x0030CD4Cul);
        // sub_0030D578 receives the record in register 4 and record+512 in register 5.
        ctx->SetS32(5, ctx->GetS32(4) + (512));
        sub_0030D578(ctx, ram);
        // Restores registers 16–18, the return address and f20 from the frame, then the stack
        // pointer is returned to its entry value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x0050u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x0040u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x0030u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (0x0020u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (0x0060u)));
        ctx->SetS32(29, ctx->GetS32(29) + (112));
        // Control resumes at the address in register 31 through the dispatcher; results exist only
        // in memory.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
