/*
 * Runs a fixed sequence of lookups on guest memory, each feeding a dispatched call whose result is
 * stored back. It opens a 32-byte stack frame that saves registers 16 and 31. For thirteen
 * addresses built in register 16, it passes the address in register 4 to sub_0040D378. When the
 * value returned in register 2 is non-zero, it reads a table through the word at offset 0x28 of
 * that value, forms an adjusted first argument, calls the table's target through
 * RuntimeDispatcher.CallIndirect, and writes the result to offset 3320 of the address in register
 * 16. One extra step takes its object from the word at 0x00596FF0 and calls through offset 3380
 * without the lookup. Steps run strictly in order, and the frame is undone only at the end.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the guest register file and guest RAM by pointer; arguments and results travel only
    /// through registers in ctx (4 and 5 in, 2 out), and nothing is returned to the C# caller.
    /// </summary>
    public static unsafe void sub_002FDA58(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the whole body is
        // skipped, including the frame setup, so no OnReturn is issued from here.
        if (RuntimeDispatcher.CheckEntry(0x002FDA58, ctx, ram))
        {
            return;
        }
        // Reserves 32 bytes of guest stack in register 29; the matching +32 at the end must stay
        // paired with this or the caller sees a shifted stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Upper half of the first address: 0x00510000 plus the sign-extended 0xffffaca0 (that is
        // −0x5360) added two lines below gives 0x0050ACA0.
        ctx->SetS32(2, unchecked((int)(0x00510000)));
        // Saves all 128 bits of register 16 at sp+16 because every step below overwrites it; both
        // exit paths reload it from this slot.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)(0xffffaca0)));
        // Saves the return address at sp+0 before register 31 is overwritten for the first call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, the guest address just after it is put in register 31 so the callee's
        // return through the dispatcher has a target.
        ctx->SetU64(31, 0x002fda74);
        // Adding register 0 makes this a plain 64-bit copy: the lookup address in register 16
        // becomes the first argument in register 4.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The lookup's result is read from register 2 right after this call.
        sub_0040D378(ctx, ram);
        // The result is moved to register 5 and compared with register 0; zero means nothing was
        // found, and the dispatched call and store are skipped.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r0 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 2 gets the next step's upper half before the branch so the skip path has it
        // ready; the taken path reloads it at the end because the indirect call leaves its result
        // in register 2.
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r0)
        {
            // The word at offset 0x28 of the found object points to a table, from which the
            // halfword at 0x50 and the word at 0x54 are read.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            // The halfword is sign-extended, so a stored 0xFFF8 becomes −8 and the first argument
            // ends up eight bytes below the object.
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            // The target is captured into a local before the call, since the call itself rewrites
            // register 2.
            uint r1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fda94);
            // First argument is the object address plus the signed offset read above.
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            // The dispatcher resolves the guest address in the local at run time.
            RuntimeDispatcher.CallIndirect(r1, ctx, ram);
            // Stores the call's result at offset 3320 from the same address that was passed to the
            // lookup.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // Next address: 0x00580000 + 18472 (0x4828) = 0x00584828; the same lookup, call and store
        // follow.
        ctx->SetS32(16, ctx->GetS32(2) + 18472);
        ctx->SetU64(31, 0x002fdaa8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r2 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00590000)));
        if (!r2)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdac8);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r3, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00590000)));
        }
        // 0x00590000 plus the sign-extended 0xffffd9b8 (−0x2648) gives 0x0058D9B8.
        ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)(0xffffd9b8)));
        ctx->SetU64(31, 0x002fdadc);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r4 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00590000)));
        if (!r4)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdafc);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r5, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00590000)));
        }
        // Register 2 holds 0x00590000 on both paths here, so adding 0xffff8a40 (−0x75C0) gives
        // 0x00588A40.
        ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)(0xffff8a40)));
        ctx->SetU64(31, 0x002fdb10);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r6 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r6)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdb30);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r7, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // 0x00580000 + 21856 (0x5560) = 0x00585560.
        ctx->SetS32(16, ctx->GetS32(2) + 21856);
        ctx->SetU64(31, 0x002fdb44);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r8 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00590000)));
        if (!r8)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r9 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdb64);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00590000)));
        }
        // 0x00590000 + 384 = 0x00590180.
        ctx->SetS32(16, ctx->GetS32(2) + 384);
        ctx->SetU64(31, 0x002fdb78);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // Unlike earlier steps, both branches set register 16 to 0x00590000, which serves as the
        // base for the read below rather than as a lookup address.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(16, unchecked((int)(0x00590000)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r10 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdb98);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r10, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(16, unchecked((int)(0x00590000)));
        }
        // The word at 0x00590000 + 28656 = 0x00596FF0 is taken directly as the object pointer,
        // with no lookup call.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656U))));
        // This step reads its table from offset 3380 of the object and uses the halfword at 48 and
        // the word at 52, not the 0x28/0x50/0x54 layout used elsewhere.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 3380U))));
        ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48U))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52U))));
        uint r11 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002fdbb8);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r11, ctx, ram);
        // The returned value is then handled like a lookup result: when non-zero it gets the same
        // dispatched call as the other steps.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r12 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r12)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r13 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdbd8);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r13, ctx, ram);
            // The object pointer is read again from 0x00596FF0 because register 3 was reused for
            // the table; the result goes to offset 3320 of that object, not of register 16.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656U))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // 0x00580000 + 32008 (0x7D08) = 0x00587D08; this ends the use of register 16 as the
        // 0x00590000 base.
        ctx->SetS32(16, ctx->GetS32(2) + 32008);
        ctx->SetU64(31, 0x002fdbf0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r14 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r14)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r15 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdc10);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r15, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // 0x00580000 + 28624 (0x6FD0) = 0x00586FD0.
        ctx->SetS32(16, ctx->GetS32(2) + 28624);
        ctx->SetU64(31, 0x002fdc24);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r16 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00590000)));
        if (!r16)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r17 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdc44);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r17, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00590000)));
        }
        // 0x00590000 plus the sign-extended 0xffff9788 (−0x6878) gives 0x00589788.
        ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)(0xffff9788)));
        ctx->SetU64(31, 0x002fdc58);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r18 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r18)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r19 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdc78);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r19, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // 0x00580000 + 8320 (0x2080) = 0x00582080.
        ctx->SetS32(16, ctx->GetS32(2) + 8320);
        ctx->SetU64(31, 0x002fdc8c);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r20 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r20)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r21 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdcac);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r21, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // 0x00580000 + 11704 (0x2DB8) = 0x00582DB8.
        ctx->SetS32(16, ctx->GetS32(2) + 11704);
        ctx->SetU64(31, 0x002fdcc0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r22 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00580000)));
        if (!r22)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r23 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdce0);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r23, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00580000)));
        }
        // 0x00580000 + 15088 (0x3AF0) = 0x00583AF0.
        ctx->SetS32(16, ctx->GetS32(2) + 15088);
        ctx->SetU64(31, 0x002fdcf4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool r24 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(0x00590000)));
        if (!r24)
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint r25 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdd14);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r25, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(0x00590000)));
        }
        // Last step: 0x00590000 plus the sign-extended 0xffffa4d0 (−0x5B30) gives 0x0058A4D0.
        ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)(0xffffa4d0)));
        ctx->SetU64(31, 0x002fdd28);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D378(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool moveResult = ctx->GetU64(5) == ctx->GetU64(0);
        // No next upper half is loaded here; both branches restore register 16 from sp+16, and the
        // taken one does so only after its store, which still needs the lookup address.
        if (moveResult)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x28U))));
            ctx->SetS32(4, unchecked((int)((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50U))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54U))));
            uint cachedTarget184 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002fdd48);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cachedTarget184, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3320U, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        }
        // The return address and stack pointer are restored in reverse order of setup, then the
        // dispatcher continues at the saved address now in register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
