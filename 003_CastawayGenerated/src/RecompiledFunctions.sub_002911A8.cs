/*
 * Translates the code at offset 156 of the object in register 4 into a second code, using a
 * 31-entry jump table at 0x4C78C0, and keeps that code in a stack slot. It then calls a target
 * taken from a pointer table at offset 816 of the object in register 5. When a code was found, the
 * entry at offsets 536 and 540 is called with that code. When none was found and the stored code
 * is exactly 33, the entry at offsets 168 and 172 is called with code 3; otherwise 0 is returned.
 * Each call passes register 5's object plus a signed 16-bit adjustment read just before the target
 * address.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002911A8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the function returns before building its
        // frame.
        if (RuntimeDispatcher.CheckEntry(0x002911A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Both arguments move out of registers 4 and 5, because those registers are later reloaded
        // with the table entry and the call arguments.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 156U));
        ctx->SetS32(3, ctx->GetS32(3) + -12);
        // This is the same unsigned window as in the neighbouring mapper: stored values 12 to 42
        // become indices 0 to 30, while 10 becomes -2 and fails.
        ctx->SetU64(2, ctx->GetU64(3) < 31UL ? 1UL : 0UL);
        var t4 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 points at the 4-byte scratch slot at the bottom of the 32-byte frame, where
        // every case writes its code; the return address sits at offset 16.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!t4)
        {
            // 0x4C0000 + 30912 (0x78C0) gives the table at 0x4C78C0; stored value 20 gives index
            // 8, offset 32, entry 0x4C78E0.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(2 & 31)));
            ctx->SetS32(2, ctx->GetS32(2) + 30912);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 0x002911E8U: goto L1;
                case 0x002911F4U: goto L2;
                case 0x00291200U: goto L3;
                case 0x0029120CU: goto L4;
                case 0x00291218U: goto L5;
                case 0x00291224U: goto L6;
                case 0x00291230U: goto L7;
                case 0x0029123CU: goto L8;
                case 0x00291248U: goto L9;
                case 0x00291254U: goto L10;
                // This table target maps to no code and goes to L16, just like an out-of-range
                // value.
                case 0x00291260U: goto L16;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            L1:
            ctx->SetS32(2, 28);
            var b7 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b7) goto L11;
            L2:
            ctx->SetS32(2, 27);
            var b8 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b8) goto L11;
            L3:
            ctx->SetS32(2, 33);
            var b9 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b9) goto L11;
            L4:
            ctx->SetS32(2, 29);
            var b10 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b10) goto L11;
            L5:
            ctx->SetS32(2, 30);
            var b11 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b11) goto L11;
            L6:
            ctx->SetS32(2, 31);
            var b12 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b12) goto L11;
            L7:
            ctx->SetS32(2, 32);
            var b13 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b13) goto L11;
            L8:
            ctx->SetS32(2, 35);
            var b14 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b14) goto L11;
            L9:
            ctx->SetS32(2, 36);
            var b15 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b15) goto L11;
            L10:
            ctx->SetS32(2, 34);
            var b16 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (b16) goto L11;
        }
        L16:
        var b18 = true;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (b18) goto L12;
        L11:
        ctx->SetS32(2, 1);
        L12:
        var t5 = ctx->GetU64(2) == ctx->GetU64(0);
        // The scratch slot is read into register 5 on both paths; the fallback path below
        // overwrites it with 3.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!t5)
        {
            // On the found path, register 3 holds the pointer table. The halfword at 536 is
            // sign-extended, so 0xFFF8 becomes -8, and the word at 540 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 536U));
            var b12 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 540U));
            if (b12) goto L13;
        }
        // On the fallback path, the raw stored code is reread and compared with 33. Register 2
        // becomes 1 only on equality, so any other code returns 0 through L14.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 156U));
        ctx->SetS32(2, 33);
        var t6 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t6)
        {
            ctx->SetS32(2, 1);
        }
        var t7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (t7) goto L14;
        // The same pointer table is used, but the adjustment and target come from offsets 168 and
        // 172.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172U));
        L13:
        ctx->SetU64(31, 0x002912B4UL);
        // Register 4 becomes the second object's address plus the adjustment: an object at
        // 0x100000 with adjustment -8 gives 0x0FFFF8.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        var b19 = true;
        // The return address is reloaded because the call overwrote register 31. Register 2 is not
        // touched afterwards, so whatever the call left there is returned.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        if (b19) goto L15;
        L14:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        L15:
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
