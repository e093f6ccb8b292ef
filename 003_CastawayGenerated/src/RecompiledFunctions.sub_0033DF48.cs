/*
 * Initializes an object whose base address arrives in register 4, keeping that base in register 16
 * for the whole body. It sets a fixed group of word fields to 1, zero or a computed constant, then
 * zeroes three 12-byte fields by copying a zeroed stack block from one field to the next. Two
 * calls to sub_003BD250 each feed sub_003BFC60, and those results end up at offset 36 and, through
 * sub_0017E4B8, at offset 28. The object base is returned in register 2 after register 16,
 * register 31 and the stack pointer are restored.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        public static unsafe void sub_0033DF48(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports it has handled this entry address, the body is skipped
            // entirely.
            if (RuntimeDispatcher.CheckEntry(0x0033DF48u, ctx, ram)) return;
            // Reserves a 48-byte frame: register 16 is saved at offset 32, register 31 at offset
            // 16, and offsets 0 to 11 become a zeroed scratch block.
            ctx->SetS32(29, (int)((ctx)->GetS32(29) + -48));
            ctx->SetS32(2, (int)5111808);
            Ps2Memory.Write128(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 32), (ctx)->GetVec(16));
            ctx->SetS32(3, (int)1);
            Ps2Memory.Write64(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 16), (ctx)->GetU64(31));
            // Adding register 0, the MIPS zero register, copies the object base so it survives the
            // calls below.
            ctx->SetU64(16, (ulong)(ctx)->GetU64(4) + (ulong)(ctx)->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 8), (ctx)->GetU32(0));
            // Finishes the constant for offset 132: 5111808 + -23880 = 5087928. The block load
            // further down overwrites register 2, so this value must be stored before that load.
            ctx->SetS32(2, (int)((ctx)->GetS32(2) + -23880));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 4), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)(ctx)->GetU32(29), (ctx)->GetU32(0));
            // Register 3 still holds 1, so offsets 56, 4 and 128 become 1.
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 56), (ctx)->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 4), (ctx)->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 128), (ctx)->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 132), (ctx)->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 8), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 12), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 120), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 116), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 124), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 16), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)(ctx)->GetU32(16), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 20), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 32), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 48), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 44), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 52), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 108), (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 112), (ctx)->GetU32(0));
            // The left/right pair reads the eight zero bytes at frame offset 0 into register 2 at
            // any alignment, and the following word completes a 12-byte zero value.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ulong)(uint)(ctx)->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 8)));
            // Writes the 12 bytes to offsets 84 to 95, then reads them back as the source for the
            // next copy, so each field is filled from the one before it.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 91));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 84));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 92), (ctx)->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 91));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 84));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 92)));
            // Same copy into offsets 72 to 83, then into offsets 60 to 71.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 79));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 72));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 80), (ctx)->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 79));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 72));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 80)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 67));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ulong)(uint)((ctx)->GetU32(16) + 60));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 68), (ctx)->GetU32(3));
            // Register 31 receives a fixed value before each call; the entry value saved in the
            // frame is restored at the end.
            ctx->SetU64(31, (ulong)3399688u);
            sub_003BD250(ctx, ram);
            // Arguments for sub_003BFC60: register 4 is the result of sub_003BD250, then 64, 16
            // and two zeros.
            ctx->SetS32(5, (int)64);
            ctx->SetS32(6, (int)16);
            ctx->SetU64(7, (ulong)(ctx)->GetU64(0) + (ulong)(ctx)->GetU64(0));
            ctx->SetU64(8, (ulong)(ctx)->GetU64(0) + (ulong)(ctx)->GetU64(0));
            ctx->SetU64(31, (ulong)3399712u);
            ctx->SetU64(4, (ulong)(ctx)->GetU64(2) + (ulong)(ctx)->GetU64(0));
            sub_003BFC60(ctx, ram);
            // The result of sub_003BFC60 is both stored at offset 36 and passed to sub_003DB680.
            ctx->SetU64(4, (ulong)(ctx)->GetU64(2) + (ulong)(ctx)->GetU64(0));
            ctx->SetU64(31, (ulong)3399724u);
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 36), (ctx)->GetU32(2));
            sub_003DB680(ctx, ram);
            ctx->SetU64(31, (ulong)3399732u);
            // Offset 40 is cleared before the second sub_003BD250 call.
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 40), (ctx)->GetU32(0));
            sub_003BD250(ctx, ram);
            // The second pair uses 896 instead of 64; its other arguments match the first pair.
            ctx->SetS32(5, (int)896);
            ctx->SetS32(6, (int)16);
            ctx->SetU64(7, (ulong)(ctx)->GetU64(0) + (ulong)(ctx)->GetU64(0));
            ctx->SetU64(8, (ulong)(ctx)->GetU64(0) + (ulong)(ctx)->GetU64(0));
            ctx->SetU64(31, (ulong)3399756u);
            ctx->SetU64(4, (ulong)(ctx)->GetU64(2) + (ulong)(ctx)->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(31, (ulong)3399764u);
            // The second sub_003BFC60 result goes to sub_0017E4B8, whose own result lands at
            // offset 28.
            ctx->SetU64(4, (ulong)(ctx)->GetU64(2) + (ulong)(ctx)->GetU64(0));
            sub_0017E4B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 28), (ctx)->GetU32(2));
            // Offset 24 receives -1.
            ctx->SetS32(2, (int)-1);
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 16)));
            Ps2Memory.Write32(ctx, ram, (ulong)(uint)((ctx)->GetU32(16) + 24), (ctx)->GetU32(2));
            // Returns the object base in register 2.
            ctx->SetU64(2, (ulong)(ctx)->GetU64(16) + (ulong)(ctx)->GetU64(0));
            // Restores register 16 and pops the 48-byte frame before the restored register 31
            // value is handed to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)(uint)((ctx)->GetU32(29) + 32)));
            ctx->SetS32(29, (int)((ctx)->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }
}
