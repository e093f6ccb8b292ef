/*
 * Fills seventeen consecutive 32-bit fields of the object passed in register 4, at offsets 164
 * through 228, with results of sub_004127D8. Each call gets the same base value in register 4, a
 * different 32-bit constant in register 5, and zeros in registers 6 and 7. The word returned in
 * register 2 is stored into the next field in order. The object and the base are kept in
 * callee-saved registers 17 and 16, which are spilled to the 48-byte frame first and restored at
 * the end, so they hold across all seventeen calls.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002912D0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the function returns at once and no field
        // is written.
        if (RuntimeDispatcher.CheckEntry(0x002912D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Each register-5 constant is built in two steps. The first value supplies the high 16
        // bits with a zero low half, and the OR that follows fills in the low 16 bits.
        ctx->SetS32(5, -825360384);
        // Registers 16 and 17 are saved as full 128-bit values, matching the 128-bit reloads at
        // the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 23282UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetS32(16, 5832704);
        // The target object moves to register 17 so that register 4 can carry the argument; being
        // callee-saved, register 17 still holds the object after each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x590000 (5832704) minus 6384 (0x18F0) gives 0x58E710, the first argument of every call
        // below.
        ctx->SetS32(16, ctx->GetS32(16) + -6384);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 4 is reloaded from register 16 before every call, because argument registers
        // are not preserved across calls.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Registers 6 and 7 are zeroed again before each call for the same reason, since the
        // previous call may have changed them.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 31 gets the address just past the call, so that the callee's return resumes at
        // the next step.
        ctx->SetU64(31, 0x00291304UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -1178009600);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The first result goes to offset 164. The next constant's high half was already loaded
        // into register 5, which leaves register 2 intact for this store.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 27236UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291320UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 549453824);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Call k stores to offset 164 + 4 × (k − 1); this second result lands at 168.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 15326UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029133CUL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 1472659456);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 2888UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291358UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -912064512);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 40683UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291374UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -1096548352);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 44669UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291390UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 665649152);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 65479UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002913ACUL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 1353318400);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 53073UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002913C8UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -1072365568);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Offset 192 is the eighth field: (192 − 164) / 4 + 1 = 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 53952UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002913E4UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -1223557120);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 57942UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291400UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -673906688);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 27571UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029141CUL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -1596850176);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 23333UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291438UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 970653696);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Offset 208 receives the twelfth result; the same reload, constant, zero and call
        // sequence repeats unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 2719UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291454UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 1323040768);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 14857UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291470UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -793247744);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 44970UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029148CUL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, -1480654848);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 220U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 40764UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002914A8UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 770703360);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Offset 224 receives the sixteenth result, and one more constant follows for the last
        // call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224U, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 5750UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002914C4UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        // The seventeenth result fills offset 228, which is 164 + 64, closing the range; no call
        // follows, so the restore comes straight after.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228U, ctx->GetU32(2));
        // The prologue is undone in reverse: 128-bit registers 16 and 17, then the return address,
        // then the 48-byte stack adjustment.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
