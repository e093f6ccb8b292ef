/*
 * Two MIPS routines run through ctx (guest registers) and ram, and they share one object's offsets
 * 0x3BC–0x3FC. sub_0031AD98 takes an object in a0 and a 4x4 float matrix with 16-byte rows in a1.
 * It passes one direction and three points from the object through the matrix's upper-left 2x2,
 * adding the row-3 translation to points only, and writes the results at 0x3DC–0x3FC. sub_0031AEE0
 * takes an object A in a0 and a second object B in a1. When A's words at 0x17C and 0x40C are
 * nonzero, it ties B to A+0x90 and tests the dot product of A's 0x3DC/0x3E0 pair with B's
 * 0x8C/0x90 pair, then makes a chain of indirect calls and one direct call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

/// <summary>
/// Recompiled from PS2 MIPS code at address 0x0031AD98.
/// </summary>
public static void sub_0031AD98(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true, the function returns before moving the stack pointer or
    // writing any register, so no frame is pushed or popped.
    if (RuntimeDispatcher.CheckEntry(0x0031AD98u, ctx, ram)) return;

    // Prologue
    ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-32))));  // addiu
    // The 32-byte frame has just been reserved. Adding r0, which reads as zero, copies a1 (matrix)
    // into r2 and a0 (object) into r3, and these are the base registers for every load and store
    // below.
    ctx->SetU64(2, (ulong)ctx->GetU64(5) + ctx->GetU64(0));  // daddu
    // ra is saved at sp+0x10 because the jal below overwrites r31.
    Ps2Memory.Write64(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x10)), ctx->GetU64(31));  // sd
    ctx->SetU64(3, (ulong)ctx->GetU64(4) + ctx->GetU64(0));  // daddu
    // F4 and F0 take matrix column 0 from rows 0 and 1 (offsets 0x0 and 0x10). F3 and F5 take the
    // object's direction pair at 0x3BC/0x3C0.
    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(2))));  // lwc1
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x10))));  // lwc1
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3BC))));  // lwc1
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3C0))));  // lwc1
    // The transformed direction x is dirX*m00 + dirY*m10, with no translation term. For example,
    // direction (1,2) with column (3,4) gives 1*3 + 2*4 = 11, stored at 0x3DC.
    ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);  // mul.s
    // The remaining input pairs load into F2/F9 (0x3C4/0x3C8), F6/F11 (0x3CC/0x3D0) and F8/F12
    // (0x3D4/0x3D8). These registers must stay untouched until each pair is consumed further down.
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3C4))));  // lwc1
    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);  // mul.s
    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3C8))));  // lwc1
    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3CC))));  // lwc1
    ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3D0))));  // lwc1
    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);  // add.s
    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3D4))));  // lwc1
    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3D8))));  // lwc1
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3DC)), ctx->GetFpuBits(4));  // swc1
    // Column-1 entries at 0x4 and 0x14 are reloaded for the direction's y. F3 and F5 are
    // overwritten in place because the raw direction is not needed after this.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x4))));  // lwc1
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x14))));  // lwc1
    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);  // mul.s
    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);  // mul.s
    // The transformed y goes to 0x3E0. F4 (x) and F3 (y) stay live for the dot product further
    // down.
    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);  // add.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3E0)), ctx->GetFpuBits(3));  // swc1
    // The matrix entries are read again because F0 and F1 were overwritten. Rows 0, 1 and 3 sit at
    // 0x0, 0x10 and 0x30.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(2))));  // lwc1
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x10))));  // lwc1
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x4))));  // lwc1
    // The point at 0x3C4/0x3C8 is transformed with translation: x' = px*m00 + py*m10 + m30 and y'
    // = px*m01 + py*m11 + m31.
    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);  // mul.s
    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x14))));  // lwc1
    ctx->F[1] = Ps2Float.Mul(ctx->F[9], ctx->F[1]);  // mul.s
    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);  // mul.s
    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x30))));  // lwc1
    ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[7]);  // mul.s
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x34))));  // lwc1
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s
    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);  // add.s
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[10]);  // add.s
    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);  // add.s
    // 0x3E4 receives x'*dirX' + y'*dirY', the transformed point dotted with the transformed
    // direction. For example, point' (2,3) and direction' (0,1) give 3.
    ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);  // mul.s
    // Copies of x' and y' go to the frame's first two words at sp+0 and sp+4.
    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(29)), ctx->GetFpuBits(0));  // swc1
    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);  // mul.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x4)), ctx->GetFpuBits(2));  // swc1
    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[3]);  // add.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3E4)), ctx->GetFpuBits(4));  // swc1
    // The second point, 0x3CC/0x3D0, goes through the same formula into 0x3E8/0x3EC.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(2))));  // lwc1
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x10))));  // lwc1
    ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);  // mul.s
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x30))));  // lwc1
    ctx->F[1] = Ps2Float.Mul(ctx->F[11], ctx->F[1]);  // mul.s
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);  // add.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3E8)), ctx->GetFpuBits(0));  // swc1
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x4))));  // lwc1
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x14))));  // lwc1
    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);  // mul.s
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x34))));  // lwc1
    ctx->F[11] = Ps2Float.Mul(ctx->F[11], ctx->F[0]);  // mul.s
    // A zero word from r0 is written at 0x3F0, right after the second transformed pair. 0x3FC gets
    // the same after the third pair.
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3F0)), ctx->GetU32(0));  // sw
    ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[11]);  // add.s
    ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);  // add.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3EC)), ctx->GetFpuBits(6));  // swc1
    // The third point, 0x3D4/0x3D8, is transformed into 0x3F4/0x3F8.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(2))));  // lwc1
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x10))));  // lwc1
    ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);  // mul.s
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x30))));  // lwc1
    ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);  // mul.s
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);  // add.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3F4)), ctx->GetFpuBits(0));  // swc1
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x4))));  // lwc1
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x14))));  // lwc1
    ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[1]);  // mul.s
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x34))));  // lwc1
    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);  // mul.s
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3FC)), ctx->GetU32(0));  // sw
    ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[12]);  // add.s
    ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[2]);  // add.s
    // ra is set first, as the jal does. The store on the next line occupies the delay slot and
    // must stay ahead of the call, so the callee sees 0x3F8 already written.
    ctx->SetU64(31, (ulong)0x0031AED4);  // jal
    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x3F8)), ctx->GetFpuBits(8));  // swc1
    // a0 and a1 are not modified anywhere in this function, so the callee receives the same object
    // and matrix pointers.
    sub_001940E0(ctx, ram);
    // ra is restored from sp+0x10 and the 32-byte frame is popped before OnReturn receives the
    // return address.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x10))));  // ld
    ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(32)));  // addiu
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Recompiled from PS2 MIPS code at address 0x0031AEE0.
/// </summary>
public static void sub_0031AEE0(CpuContext* ctx, byte* ram)
{
    // This is the same early return as the other routine: a true result skips the frame setup and
    // the whole body.
    if (RuntimeDispatcher.CheckEntry(0x0031AEE0u, ctx, ram)) return;

    // Prologue
    ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-48))));  // addiu
    // A 48-byte frame holds s0 (r16) and s1 (r17) as full 128-bit values at sp+0x20 and sp+0x10,
    // because both are overwritten below. ra goes at sp+0.
    Ps2Memory.Write128(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x20)), ctx->GetVec(16));  // sq
    Ps2Memory.Write128(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x10)), ctx->GetVec(17));  // sq
    Ps2Memory.Write64(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(29)), ctx->GetU64(31));  // sd
    // s1 keeps a0 (object A) and s0 keeps a1 (object B) for the whole body, because a0 and a1 are
    // overwritten to pass arguments to each call.
    ctx->SetU64(17, (ulong)ctx->GetU64(4) + ctx->GetU64(0));  // daddu
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x17C))));  // lw
    // A zero word at A+0x17C sends control straight to the epilogue. The s0 move after the test is
    // the branch delay slot, so it runs on both paths.
    bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);  // beq
    ctx->SetU64(16, (ulong)ctx->GetU64(5) + ctx->GetU64(0));  // daddu
    if (!isEmpty)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x40C))));  // lw
        // A zero word at A+0x40C also ends the routine. r3 = A+0x90 is computed either way.
        bool noLink = ctx->GetU64(2) == ctx->GetU64(0);  // beq
        ctx->SetS32(3, (int)((uint)ctx->GetS32(17) + (uint)(144)));  // addiu
        if (!noLink)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xAC))));  // lw
            // B+0xAC is compared with A+0x90, and the first indirect call runs only when they
            // differ. r5 = A+0x90 is set either way.
            bool sameOwner = ctx->GetU64(2) == ctx->GetU64(3);  // beq
            ctx->SetU64(5, (ulong)ctx->GetU64(3) + ctx->GetU64(0));  // daddu
            if (!sameOwner)
            {
                // B+0xB4 is cleared and A+0x90 is stored in B+0xAC before the call, so a later run
                // with the same A takes the equal path.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xB4)), ctx->GetU32(0));  // sw
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xAC)), ctx->GetU32(3));  // sw
                ctx->SetS32(6, 1);  // addiu
                // The object pointer comes from B+0x98, and its table pointer sits at object+0x60.
                // The table entry at 0xF0 holds a signed halfword added to the object pointer to
                // form a0, and 0xF4 holds the function address. The other arguments are a1 =
                // A+0x90 and a2 = 1.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0x98))));  // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(7) + (ulong)0x60))));  // lw
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0xF0))));  // lh
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0xF4))));  // lw
                ctx->SetU64(31, (ulong)0x0031AF3C);  // jalr
                // This addu is the jalr delay slot and forms a0, so it must run before
                // CallIndirect.
                ctx->SetS32(4, (int)((uint)ctx->GetS32(7) + (uint)(ctx->GetS32(4))));  // addu
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
            // When the halfwords at A+0x3BA and A+0x3B8 are equal, the direction test is skipped.
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x3BA))));  // lh
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x3B8))));  // lh
            bool proceed = true;
            if (ctx->GetU64(3) == ctx->GetU64(2))  // bne
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xB0))));  // lw
            }
            else
            {
                // Otherwise A's direction at 0x3DC/0x3E0 (the offsets sub_0031AD98 writes) is
                // dotted with B's pair at 0x8C/0x90.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x3DC))));  // lwc1
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0x8C))));  // lwc1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x3E0))));  // lwc1
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0x90))));  // lwc1
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);  // mul.s
                // The zero bit pattern from r0 makes F4 equal 0.0f, the comparison bound.
                ctx->SetFpuBits(4, ctx->GetU32(0));  // mtc1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);  // add.s
                // A negative dot product stops here. For example, direction (1,0) and B's pair
                // (-2,5) give -2, which is below 0, so nothing further runs. Zero or positive
                // values continue.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[4]);  // c.lt.s
                if (ctx->Cop1Condition)
                {
                    proceed = false;
                }
                else
                {
                    // B+0xB0 is loaded on both continuing paths, so r2 is defined for the
                    // comparison below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xB0))));  // lw
                }
            }
            if (proceed)
            {
                // r5 = B+0x40, and if B+0xB0 already equals it the second call is skipped. a2 = 0
                // is set in the delay slot on both paths.
                ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + (uint)(64)));  // addiu
                bool sameState = ctx->GetU64(2) == ctx->GetU64(5);  // beq
                ctx->SetU64(6, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                if (!sameState)
                {
                    // B+0x40 is stored into B+0xB0 first. Then the call goes through the same
                    // B+0x98 object, using the table entry at 0x100 (offset halfword) and 0x104
                    // (function), with a1 = B+0x40, a2 = 0 and F12 = 0.0.
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xB0)), ctx->GetU32(5));  // sw
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0x98))));  // lw
                    ctx->SetFpuBits(12, ctx->GetU32(0));  // mtc1
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(7) + (ulong)0x60))));  // lw
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x100))));  // lh
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x104))));  // lw
                    ctx->SetU64(31, (ulong)0x0031AFAC);  // jalr
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(7) + (uint)(ctx->GetS32(4))));  // addu
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                }
                // The signed byte at A+0x3A9 indexes 16-byte entries whose base is at A+0x174, and
                // the word at entry+4 is read. For example, index 3 with base 0x00500000 reads
                // 0x00500034. A negative byte indexes before the base because lb sign-extends.
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x3A9))));  // lb
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x174))));  // lw
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 4));  // sll
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0x98))));  // lw
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)(ctx->GetS32(3))));  // addu
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x4))));  // lw
                // That word, with bit 0 set, is stored at B+0xA8. r2 keeps the unmodified value
                // for the lookups that follow.
                ctx->SetU64(3, ctx->GetU64(2) | 1ul);  // ori
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0xA8)), ctx->GetU32(3));  // sw
                // r6 picks the next call's object. It is the word at r2+0x14 if that is nonzero;
                // otherwise it is the +0x14 word of the pointer at r2+0x18 when that pointer is
                // nonzero, and 0 when it is not.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x14))));  // lw
                bool hasPrimary = !(ctx->GetU64(4) == ctx->GetU64(0));  // bne
                ctx->SetU64(6, (ulong)ctx->GetU64(4) + ctx->GetU64(0));  // daddu
                if (!hasPrimary)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x18))));  // lw
                    bool noSecondary = ctx->GetU64(3) == ctx->GetU64(0);  // beq
                    ctx->SetU64(6, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                    if (!noSecondary)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(3) + (ulong)0x14))));  // lw
                    }
                }
                // The third indirect call uses r6's table at +0x4C, with entry 0x18 as the offset
                // and 0x1C as the function. a0 = r6 + offset and a1 = the B+0x98 word loaded
                // earlier.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(6) + (ulong)0x4C))));  // lw
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x18))));  // lh
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(2) + (ulong)0x1C))));  // lw
                ctx->SetU64(31, (ulong)0x0031AFFC);  // jalr
                ctx->SetS32(4, (int)((uint)ctx->GetS32(6) + (uint)(ctx->GetS32(4))));  // addu
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // The direct call receives a0 = the A+0x40C word and a1 = the B+0x98 word, both
                // loaded before sub_00453D48 runs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(17) + (ulong)0x40C))));  // lw
                ctx->SetU64(31, (ulong)0x0031B008);  // jal
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(16) + (ulong)0x98))));  // lw
                sub_00453D48(ctx, ram);
            }
        }
    }
    // Every path ends here, including both early exits. The epilogue restores s0, s1 and ra and
    // pops the 48-byte frame.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x20))));  // lq
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ulong)ctx->GetU32(29) + (ulong)0x10))));  // lq
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ulong)ctx->GetU32(29))));  // ld
    ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(48)));  // addiu
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
