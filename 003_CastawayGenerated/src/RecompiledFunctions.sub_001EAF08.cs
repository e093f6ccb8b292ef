/*
 * Builds two stack positions at sp+16 and sp+32 from the structure at offset 8 of the object in
 * register 4 and the key from register 5. It then steps a third position at sp+48 from the first
 * toward the second, stopping early when the element sub_00256220 returns has register 6's value
 * at offset 4. The word at sp+0 is set from that match or by sub_002561C0, and only when it equals
 * the refilled word at sp+16 is the pair (register 5, register 6) passed to sub_0023E5B8.
 * Registers 16-20 and 31 live in a 192-byte frame.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // sub_001EAF08 @ 0x1EAF08..0x1EB850
    public static void sub_001EAF08(CpuContext* ctx, byte* ram)
    {
        // Same entry check as the other routines, using this function's start address in decimal.
        if (RuntimeDispatcher.CheckEntry(2010888u, ctx, ram)) return;
        // 192-byte frame: five 16-byte register saves at 112-176, the return address at 96, the
        // key word at 80, and scratch slots at 0, 16, 32, 48 and 64.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 144u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 176u), ctx->GetVec(16));
        // Register 18 keeps the object, register 19 the value from register 6 and register 20 the
        // key from register 5 across all the calls below.
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 160u), ctx->GetVec(17));
        ctx->SetS32(16, (int)ctx->GetS32(18) + 8);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 128u), ctx->GetVec(19));
        ctx->SetS32(17, (int)ctx->GetS32(29) + 80);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 112u), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(4, (int)ctx->GetU32(29) + 16);
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 96u), ctx->GetU64(31));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        // The key is stored in the frame so sub_001E5508 and sub_001E5548 can receive it by
        // address, with register 6 = sp+80.
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u), (uint)(ctx->GetU32(20)));
        ctx->SetU64(31, 2010956ul);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_001E5508(ctx, ram);
        ctx->SetS32(4, (int)ctx->GetU32(29) + 32);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 2010972ul);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_001E5548(ctx, ram);
        ctx->SetS32(4, (int)ctx->GetU32(29) + 48);
        ctx->SetU64(31, 2010984ul);
        ctx->SetS32(5, (int)ctx->GetU32(29) + 16);
        sub_001E54F8(ctx, ram);
        // The flag is always 1: the first position word is loaded and the test at L2446 runs
        // before any loop pass, so when the two positions start equal sub_00256220 is never
        // called.
        int b = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        if (b != 0) goto L2446;
        L2444: ;
        ctx->SetU64(31, 2011000ul);
        ctx->SetS32(4, (int)ctx->GetU32(29) + 48);
        sub_00256220(ctx, ram);
        // The element for the current position comes back in register 2; its word at +4 is
        // compared with register 19.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4u)));
        bool c = ((ulong)((ulong)ctx->GetU64(3) - (ulong)ctx->GetU64(19)) != 0ul);
        ctx->SetS32(4, (int)ctx->GetU32(29) + 64);
        if (c) goto L2450;
        // Match: the position is copied to sp+0 and the sub_002561C0 call for sp+0 is skipped,
        // leaving register 5 at object + 12 for the call at L2458.
        ctx->SetS32(5, (int)ctx->GetU32(29) + 48);
        ctx->SetU64(31, 2011024ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        sub_001E54F8(ctx, ram);
        int d = 1;
        ctx->SetS32(5, (int)ctx->GetS32(18) + 12);
        if (d != 0) goto L2458;
        L2450: ;
        // No match: sub_002561D0 is given the scratch slot at sp+64, the position at sp+48 and
        // zero, and the position word is reloaded for the test.
        ctx->SetS32(5, (int)ctx->GetU32(29) + 48);
        ctx->SetU64(31, 2011044ul);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        sub_002561D0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        L2446: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        // The scan repeats while the position word differs from the word at sp+32.
        bool e = ((ulong)((ulong)ctx->GetU64(3) - (ulong)ctx->GetU64(2)) != 0ul);
        ctx->SetS32(16, (int)ctx->GetS32(18) + 12);
        if (e) goto L2444;
        // Scan exhausted with no match: sp+0 is filled by sub_002561C0 from object + 12.
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 2011072ul);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        sub_002561C0(ctx, ram);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        L2458: ;
        ctx->SetS32(4, (int)ctx->GetU32(29) + 16);
        ctx->SetU64(31, 2011088ul);
        // Register 16 goes back to object + 8 for the final call, while sp+16 is refilled from
        // object + 12.
        ctx->SetS32(16, (int)ctx->GetS32(18) + 8);
        sub_002561C0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        // Only equal words at sp+0 and sp+16 lead to the sub_0023E5B8 call; otherwise the function
        // returns.
        bool f = ((ulong)((ulong)ctx->GetU64(3) - (ulong)ctx->GetU64(2)) != 0ul);
        if (f) goto L2473;
        // The key/value pair is written at sp+64, which becomes sub_0023E5B8's third argument, and
        // again at sp+32; register 4 points at sp+48 and register 7 is zero.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), (uint)(ctx->GetU32(20)));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 68u), (uint)(ctx->GetU32(19)));
        ctx->SetS32(4, (int)ctx->GetU32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), (uint)(ctx->GetU32(20)));
        ctx->SetS32(6, (int)ctx->GetU32(29) + 64);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 36u), (uint)(ctx->GetU32(19)));
        ctx->SetU64(31, 2011140ul);
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        sub_0023E5B8(ctx, ram);
        L2473: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 176u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 160u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 144u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 128u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 112u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 192);
        // Returns through register 31, reloaded from sp+96.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
