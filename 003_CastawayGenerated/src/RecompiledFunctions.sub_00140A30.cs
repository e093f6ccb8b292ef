/*
 * Tears down the object whose address arrives in register 4. It installs new words at offsets 0
 * and 8 and clears bit 7 of a flag word in an object reached through a global pointer. It then
 * releases each non-zero member at offsets 176, 180, 16, 172 and 68, zeroing each field
 * afterwards. Finally it calls sub_00353140 on that global and, when bit 0 of the register-5
 * argument is set, passes the object to sub_003C0480.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00140A30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled entry at this address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x140A30u, ctx, ram)) { return; }
        // Opens a 64-byte stack frame holding registers 16–18 at offsets 48, 32 and 16 and the
        // return address at 0; the epilogue restores them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(3) + -19888);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 keeps the object address for the whole routine, because register 4 is
        // overwritten below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -19672);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(3));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetS32(6, -129);
        // The large unsigned offset wraps modulo 2^32, so this reads 22876 bytes below the base in
        // register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944420u));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        // Masking with -129 clears only bit 7, so a flag word of 0xFF becomes 0x7F.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 76u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176u));
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 18 saves the global base from register 4 so the same global can be read
            // again before sub_00353140.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            if (!cond) {
                // Each call first sets register 31 to its return point, which the callee hands
                // back to the dispatcher.
                ctx->SetU64(31, 1313424ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_004525B8(ctx, ram);
                // Zeroing the field after release leaves no stale pointer in it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetU32(0));
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!cond) {
                ctx->SetU64(31, 1313452ul);
                // The member at 180 goes to sub_00406470 in register 4, with 3 in register 5.
                ctx->SetS32(5, 3);
                sub_00406470(ctx, ram);
                ctx->SetS32(2, 4915200);
            }
        }
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + -13912);
        ctx->SetS32(3, ctx->GetS32(3) + -13808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            // Both branches load the member at 172, so it is read whether or not the member at 16
            // was released.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
        } else {
            ctx->SetU64(31, 1313500ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
        }
        {
            bool cond = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!cond) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
                // The target object address is the member plus a signed 16-bit adjustment: member
                // 0x1000 with adjustment -8 gives 0xFF8.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint tgt = ctx->GetU32(3);
                ctx->SetU64(31, 1313540ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // The function address comes from offset 12 of the table that the member's offset
                // 156 points to.
                RuntimeDispatcher.CallIndirect(tgt, ctx, ram);
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            // The field at 172 is cleared whether or not it was null.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
            if (!cond) {
                ctx->SetU64(31, 1313560ul);
                sub_00244E60(ctx, ram);
                // The member at 68 is reread after sub_00244E60; if still non-zero it also goes to
                // sub_00244D00, and the field is zeroed either way.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
                } else {
                    ctx->SetU64(31, 1313580ul);
                    ctx->SetS32(5, 3);
                    sub_00244D00(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
                }
            }
        }
        ctx->SetU64(31, 1313592ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944420u));
        sub_00353140(ctx, ram);
        ctx->SetS32(2, 4915200);
        // Register 17 still holds the caller's register-5 argument, and only its low bit decides
        // the final call.
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + -3272);
        {
            bool cond = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            if (!cond) {
                ctx->SetU64(31, 1313620ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
