/*
 * Two routines that run on a CPU register context (`ctx`) and a guest memory image (`ram`) and
 * read structures through chains of pointer fields. Each one checks `RuntimeDispatcher.CheckEntry`
 * first. It then lowers register 29 by 112 to make a stack frame and saves the high registers and
 * register 31 in it. Next it follows the structures, choosing branches on fields that are zero or
 * nonzero, and calls targets fetched from function tables through `CallIndirect`. Finally it
 * restores the saved registers from the same frame offsets and returns through `OnReturn` using
 * register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using Vec128 = System.Runtime.Intrinsics.Vector128<float>;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers 4, 5 and 6 come in as arguments and are copied into 18, 19 and 20 so they survive
    /// the calls. The float in FPU register 12 is kept in FPU 20. If the word at `r18+72` is zero,
    /// only the prologue and epilogue run.
    /// </summary>
    public static unsafe void sub_00182E08(CpuContext* ctx, byte* ram) {
        // When `CheckEntry` returns true, the body is skipped before the frame is built, so
        // neither register 29 nor the stack changes.
        if (RuntimeDispatcher.CheckEntry(1584648u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Vector registers 16–20 and FPU 20 are saved at fixed frame offsets (16, 32, 48, 64, 80
        // and 96). The epilogue must read them back from exactly these offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Adding register 0, the zero register, turns this into a plain copy of the first argument
        // into register 18.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at `r18+72` gates the whole body. When it is zero, control goes straight to the
        // epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u));
        bool bcond202 = ctx->GetU64(2) == ctx->GetU64(0);
        // The incoming float in FPU 12 is parked in FPU 20, because the calls below can overwrite
        // FPU 12. It is put back just before `sub_00409B30`.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!bcond202) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 880u));
            // The word at offset 36 of the object at `r18+880` picks one of two ways to make the
            // first table call. The same test appears in `sub_00182FB8`.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
                // For the zero case, the call gets `r18+576` in register 5 and the constant 1 in
                // register 6.
                ctx->SetS32(5, ctx->GetS32(18) + 576);
                ctx->SetS32(6, 1);
                // Table call pattern: the object's word at +96 points to a table. At the slot
                // offset N, the table holds a signed 16-bit adjustment, and at N+4 it holds the
                // target. The adjustment is added to the object pointer, and the sum is passed in
                // register 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
                // The target is taken out of register 3 before registers 31 and 4 are rewritten
                // for the call.
                uint tmp225 = ctx->GetU32(3);
                // Register 31 is set to a fixed constant before each call. Routines here pass
                // register 31 to `OnReturn` when they finish.
                ctx->SetU64(31, 1584828ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp225, ctx, ram);
                // Register 6 is reloaded from `r19+152` after the call, because the call may have
                // overwritten the argument registers. The code after the if/else needs this object
                // pointer.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
            } else {
                // Register 6 becomes the word at offset 24 of the object at `r18+748`, or 0 when
                // that pointer is null. Register 5 carries the word at `r18+728`.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 748u));
                bool bcond208 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 728u));
                if (!bcond208) {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                } else {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // A nonzero word at `r18+896` selects table slot 224/228. Otherwise slot 240/244
                // is used, the same slot as the other branch.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 896u));
                bool bcond213 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
                if (!bcond213) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
                }
                uint tmp220 = ctx->GetU32(3);
                ctx->SetU64(31, 1584792ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp220, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
            }
            // Both branches meet here. The object at `r19+152` gets a call through slot 368/372,
            // with `r18+80` as the second argument.
            ctx->SetS32(5, ctx->GetS32(18) + 80);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
            uint tmp229 = ctx->GetU32(3);
            ctx->SetU64(31, 1584856ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp229, ctx, ram);
            ctx->SetU64(31, 1584864ul);
            // FPU 12 gets the float saved at entry back, so `sub_00409B30` receives it as its
            // argument.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00409B30(ctx, ram);
            ctx->SetU64(31, 1584872ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
            sub_00437BE0(ctx, ram);
            // A constant base is loaded into register 2. The object pointer at base+1832 is then
            // called through its own table slot 88/92. That table is the word at offset 0 of the
            // object, not offset 96.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 296u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
            // Register 16 now points at slot 296 of the `r19+152` object's table, and register 17
            // holds that object adjusted by the slot's offset. Both registers are saved by these
            // routines, so they keep their values across the next call.
            ctx->SetS32(16, ctx->GetS32(16) + 296);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u));
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(5));
            uint tmp239 = ctx->GetU32(2);
            ctx->SetU64(31, 1584920ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp239, ctx, ram);
            // The word after slot 296 is the target. The previous call's result in register 2
            // becomes the second argument, and the third argument is zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            uint tmp242 = ctx->GetU32(3);
            ctx->SetU64(31, 1584940ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(tmp242, ctx, ram);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
            // The slot 288/292 call passes the third entry argument (register 20) as the second
            // argument. Registers 6 through 9 are all cleared.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 96u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292u));
            uint tmp248 = ctx->GetU32(2);
            ctx->SetU64(31, 1584984ul);
            ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp248, ctx, ram);
            // The loop runs over an array of 16-byte entries. The count is the word at `r18+68`
            // and the start is the word at `r18+64`. If the count is zero, the loop is skipped.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68u));
            bool bcond250 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
            if (!bcond250) {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
                while (true) {
                    // Each pass lowers the count, passes the entry's word at +12 to slot 192/196
                    // of the `r19+152` object, and moves 16 bytes forward. Example: with count 2
                    // and start S, the words at S+12 and S+28 are passed, and the loop then stops
                    // at count 0.
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
                    ctx->SetS32(17, ctx->GetS32(17) + 16);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
                    uint tmp258 = ctx->GetU32(3);
                    ctx->SetU64(31, 1585032ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp258, ctx, ram);
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    // The object pointer is reloaded on each pass because the call may overwrite
                    // register 6.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
                }
            }
        }
        // Restores happen only after every call, so values the callees left in these registers are
        // discarded. Adding 112 to register 29 undoes the prologue's subtraction.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is kept in register 18 and register 5 in register 16. Register 17 is the object
    /// found at `r16+32`, and most of the work reads that object's fields.
    /// </summary>
    public static unsafe void sub_00182FB8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1585080u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // The word at `r16+48` is an index into a table of 16-byte entries whose start is at
        // `r17+64`. Shifting left by 4 turns the index into a byte offset: index 3 gives start+48.
        // Register 20 keeps the entry's address.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(20, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        // Only bit 512 of the entry's word at +8 matters. When it is clear, the block that writes
        // `r16+20`, `r16+24` and `r16+28` is skipped.
        ctx->SetU64(3, ctx->GetU64(3) & 512ul);
        bool bcond281 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!bcond281) {
            // The pointer at base+1800 is read. If its word at +32 is zero, nothing is written to
            // the fields of register 16.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
            bool bcond284 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (!bcond284) {
                // The upper-half constant loaded just before is ORed with a lower half, and the
                // word from +32 is added to it. The sum is stored at `r16+28`.
                ctx->SetU64(2, ctx->GetU64(2) | 44056ul);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u));
                // The table call on the `r18+152` object (slot 368/372) is made only when the sum
                // differs from the value stored at `r18+184`. That field is updated first, so an
                // equal value later causes no call.
                bool bcond288 = ctx->GetU64(2) == ctx->GetU64(5);
                // Register 2 is set before the branch so that the store at `r16+20` still has its
                // base when the call is skipped. It is set again after the call, because the call
                // may overwrite it.
                ctx->SetS32(2, 5308416);
                if (!bcond288) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, ctx->GetU32(5));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
                    uint tmp299 = ctx->GetU32(3);
                    ctx->SetU64(31, 1585224ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp299, ctx, ram);
                    ctx->SetS32(2, 5308416);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(18));
                ctx->SetS32(2, ctx->GetS32(2) + -17960);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 880u));
        // `r17+28` is kept in both register 19 and register 21. Register 21 becomes the fourth
        // argument in the list loop, and register 19 plus 52 gives `r17+80`.
        ctx->SetS32(19, ctx->GetS32(17) + 28);
        ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0));
        // The branch chooses the table call exactly as in `sub_00182E08`, but here the target
        // object is the one at `r18+152`.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        bool bcond307 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
        if (!bcond307) {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 748u));
            bool bcond309 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 728u));
            if (!bcond309) {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            } else {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 896u));
            bool bcond314 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            if (!bcond314) {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
            } else {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
            }
            uint tmp318 = ctx->GetU32(3);
            ctx->SetU64(31, 1585328ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp318, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            ctx->SetS32(5, ctx->GetS32(17) + 576);
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
            uint tmp323 = ctx->GetU32(3);
            ctx->SetU64(31, 1585364ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp323, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        }
        // `r19+52` equals `r17+28+52`, which is `r17+80`. This is the same second argument that
        // `sub_00182E08` passes to slot 368/372.
        ctx->SetS32(5, ctx->GetS32(19) + 52);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
        uint tmp326 = ctx->GetU32(3);
        ctx->SetU64(31, 1585388ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp326, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        // The float at offset 0 of register 17 goes into FPU 12 before the slot 616/620 call.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 616u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 620u));
        uint tmp331 = ctx->GetU32(3);
        ctx->SetU64(31, 1585412ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp331, ctx, ram);
        // The word at `r17+20` serves as the table for register 17 itself: slot 136/140, with the
        // `r18+152` object and the indexed entry as the next two arguments.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 136u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 140u));
        uint tmp334 = ctx->GetU32(2);
        ctx->SetU64(31, 1585440ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp334, ctx, ram);
        // The value 1065353216 is the IEEE-754 bit pattern of 1.0. It is compared with the float
        // at offset 0 of register 17.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
        bool bcond339 = ctx->Cop1Condition;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
        // Only when that float is not 1.0 is slot 616/620 called on the `r18+152` object. FPU 12
        // still holds 1.0 at this call.
        if (!bcond339) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 616u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 620u));
            uint tmp341 = ctx->GetU32(3);
            ctx->SetU64(31, 1585488ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp341, ctx, ram);
        }
        // The code walks a singly linked list that starts at `r17+936`. Each node's word at +0 is
        // passed to `sub_00115E60`, and the next node is the word at +8. A null head or a null
        // next pointer ends the walk.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 936u));
        bool bcond342 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!bcond342) {
            if (ctx->GetU64(16) != ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true) {
                    ctx->SetS32(5, ctx->GetS32(17) + 704);
                    // FPU 12 gets all-zero bits, which is 0.0, and FPU 13 gets 1.0. Registers 5, 6
                    // and 7 carry `r17+704`, `r17+640` and `r17+28`. All of these are set again on
                    // every pass, because the callee may overwrite them.
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetS32(6, ctx->GetS32(17) + 640);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetU64(31, 1585540ul);
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00115E60(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
        }
        // Vector registers 16–21 and register 31 are reloaded from the offsets where the prologue
        // saved them. After that, the frame is released and control returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
