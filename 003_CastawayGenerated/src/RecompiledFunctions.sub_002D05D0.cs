/*
 * Runs an eleven-pass loop on an emulated PS2 CPU context and RAM, with all values kept in the
 * context's registers and all memory reached through Ps2Memory. Each pass reads a row index from a
 * fixed address and uses it with the counter in register 18 to pick a 32-bit entry from a table of
 * 48-byte rows. It then calls sub_002E8688, and then either sub_00279D80 when the entry is
 * negative or a lookup in a 12-byte-stride table when it is not. After that it may call
 * sub_0027A1D0, depending on words in the structure passed in register 4. Registers 16 to 23 and
 * 31 are saved in a 144-byte stack frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-recompiled PS2 MIPS functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>sub_002D05D0</summary>
    public static unsafe void sub_002D05D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this entry address, the function returns before
        // touching the stack, so there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x002D05D0, ctx, ram)) return;
        // Frame layout: the return address is at offset 0 and registers 23 down to 16 sit in
        // 16-byte slots at offsets 16 to 128; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetS32(20, ctx->GetS32(2) + 16256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // Register 0 is the MIPS zero register, so adding it copies: register 17 keeps the
        // structure pointer from register 4, and register 18 starts the counter at 0.
        ctx->SetU64(17, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(18, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetS32(19, 12);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetS32(21, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        ctx->SetS32(22, ctx->GetS32(20) + -4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetS32(23, ctx->GetS32(3) + 16408);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Adding 4294941752u to a 32-bit address wraps, so this reads the word 25544 bytes below
        // register 21; it is read again at the end of each pass, after the calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294941752u));
        do {
    ctx->SetS32(4, 48);
    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
    { long m = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32); ctx->SetS32(3, (int)m); }
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    { bool brNegative = ctx->GetS64(16) < 0L;
    ctx->SetS32(4, ctx->GetS32(17) + 156);
    // The structure's word at offset 340 picks the column: if it equals the entry, the base is
    // register 20, otherwise register 22, which is 4 bytes lower.
    if (!brNegative) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340u));
    { bool br = ctx->GetU64(2) != ctx->GetU64(16);
    ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
    if (!br) {
        ctx->SetU64(31, 2950740ul);
        ctx->SetS32(4, ctx->GetS32(17) + 156);
        sub_002E8688(ctx, ram);
        { long m = (long)ctx->GetS32(16) * (long)ctx->GetS32(19); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32); ctx->SetS32(3, (int)m); }
        ctx->SetU64(5, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
        { int _ss = 1;
    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
    // _ss is always 1, so this jump always happens.
    if (_ss != 0) { goto L_2950712; } }
    } }
    ctx->SetU64(31, 2950764ul);
    ctx->SetS32(4, ctx->GetS32(17) + 156);
    sub_002E8688(ctx, ram);
    { long m = (long)ctx->GetS32(16) * (long)ctx->GetS32(19); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32); ctx->SetS32(3, (int)m); }
    ctx->SetU64(5, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(22));
    L_2950712:;
    // The table word is loaded before the zero test; a zero first word in the structure skips
    // every remaining call for this pass.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    { bool br = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    if (br) { goto L_2950744; } }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
    // The counter is incremented here because the jump lands past the shared increment.
    if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        goto L_2950824;
    }
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
    ctx->SetU64(31, 2950812ul);
    ctx->SetU64(8, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
    // Registers 4 to 8 carry the offset-28 word, the sub_002E8688 result, the table word, the
    // offset-124 word and 0.
    sub_0027A1D0(ctx, ram);
    ctx->SetS32(18, ctx->GetS32(18) + 1);
    { bool br = true;
    if (br) { goto L_2950824; } } } }
    ctx->SetU64(31, 2950828ul);
    ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
    sub_002E8688(ctx, ram);
    ctx->SetU64(31, 2950836ul);
    // Register 16 holds sub_002E8688's result across the next call, and sub_00279D80's result
    // becomes the third argument.
    ctx->SetU64(16, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
    sub_00279D80(ctx, ram);
    ctx->SetU64(6, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        goto L_2950824;
    }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
    { bool br = ctx->GetU64(4) != ctx->GetU64(0);
    ctx->SetU64(5, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
    if (br) {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        ctx->SetU64(31, 2950876ul);
        ctx->SetU64(8, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
        sub_0027A1D0(ctx, ram);
    }
    }
    L_2950744:;
    ctx->SetS32(18, ctx->GetS32(18) + 1);
    L_2950824:;
    // Counter values 0 to 10 continue, so the body runs eleven times.
    ctx->SetU64(2, ctx->GetS64(18) < 11L ? (ulong)1 : (ulong)0);
    { bool br = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294941752u)); if (!br) break; }
        } while (true);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // This restore is needed because every call above overwrote register 31 with its own link
        // address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
