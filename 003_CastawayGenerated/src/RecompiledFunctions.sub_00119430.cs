/*
 * Builds a short list of 24-byte entries inside a 548-byte record at register 4 + index*548 +
 * 5616, where the index comes in register 5. It copies a 12-byte vector from the record start to
 * stack scratch and sets the 12 bytes at record+52 either from a shared area at register 6 or to
 * zero. It then appends one pair of 12-byte vectors per 32-byte source item and calls
 * sub_0018BB20. After the call it appends further entries, each built from the difference between
 * the saved vector and a position, scaled by a length-based factor, until the entry count reaches
 * four. Register 29 serves as the stack pointer, register 31 holds the return address and register
 * 0 is read as zero throughout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00119430(CpuContext* ctx, byte* ram)
    {
        // Returns at once, doing nothing else, when RuntimeDispatcher.CheckEntry returns true for
        // this entry address; otherwise the body runs and ends with OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x119430u, ctx, ram)) return;
        ctx->SetS32((int)2, 0x224);
        ctx->SetS32((int)29, (int)(ctx->GetS32((int)29) + (int)(-80)));
        // LO and HI receive the low and high 32 bits of the product, and only the low 32 bits go
        // to register 5; with the stride of 548, index 2 gives 1096.
        long product = (long)ctx->GetS32((int)5) * (long)ctx->GetS32((int)2);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32((int)5, (int)product);
        // Register 16 and the return address are saved in the 80-byte frame because both are
        // overwritten below, since the call to sub_0018BB20 sets register 31; they are restored
        // just before OnReturn.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 64u, ctx->GetVec((int)16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)29) + 48u, ctx->GetU64((int)31));
        ctx->SetS32((int)6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)4) + 8448u));
        // Register 2 here, and register 3 a few lines later, both end up at register 4 + index*548
        // + 5616; for example base 0x1000 and index 2 give 0x1000 + 1096 + 5616.
        ctx->SetS32((int)2, (int)(ctx->GetS32((int)5) + ctx->GetS32((int)4)));
        ctx->SetS32((int)2, (int)(ctx->GetS32((int)2) + 5616));
        ctx->SetS32((int)8, (int)(ctx->GetS32((int)6) + 24628));
        // The three words at the record start are copied through FPU registers to stack offsets 0,
        // 4 and 8; this stack copy is passed to sub_0018BB20 and is subtracted from in the later
        // loop.
        ctx->SetFpuBits((int)1, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)2)));
        ctx->SetS32((int)5, (int)(ctx->GetS32((int)5) + 5616));
        ctx->SetS32((int)3, (int)(ctx->GetS32((int)4) + ctx->GetS32((int)5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29), ctx->GetFpuBits((int)1));
        ctx->SetFpuBits((int)0, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)2) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 4u, ctx->GetFpuBits((int)0));
        ctx->SetFpuBits((int)1, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)2) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 8u, ctx->GetFpuBits((int)1));
        // The word at register 6 + 24656 decides whether the 12 bytes at record+52 come from
        // register 6 + 24644 (nonzero) or are zeroed.
        ctx->SetS32((int)2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)8) + 28u));
        var cond0 = (ctx->GetU64((int)2) == ctx->GetU64((int)0));
        // Register 16 now points at record+52, and everything below is addressed from it: offset
        // 240 holds the entry count and offset 244 a second count that is read after the call.
        ctx->SetS32((int)16, (int)(ctx->GetS32((int)3) + 52));
        if (!cond0)
        {
            // The Left/Right pair reads the eight bytes at +24644..+24651 into register 2 without
            // needing 8-byte alignment; together with the following 32-bit read, 12 bytes are
            // moved.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32((int)6) + 24651u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32((int)6) + 24644u);
            ctx->SetS32((int)5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)6) + 24652u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32((int)3) + 59u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32((int)3) + 52u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)3) + 60u, ctx->GetU32((int)5));
            // The entry count is reset before any entries are appended.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)16) + 240u, ctx->GetU32((int)0));
        }
        else
        {
            // Three zero words are written to stack scratch and copied with the same 12-byte
            // pattern, so record+52..63 become zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 24u, ctx->GetU32((int)0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 20u, ctx->GetU32((int)0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 16u, ctx->GetU32((int)0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32((int)29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32((int)29) + 16u);
            ctx->SetS32((int)2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)29) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32((int)3) + 59u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32((int)3) + 52u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)3) + 60u, ctx->GetU32((int)2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)16) + 240u, ctx->GetU32((int)0));
        }
        // The word at register 8 + 160 is the number of 32-byte source items; a value of zero or
        // less skips the copy loop, while register 7 is cleared as the loop index either way.
        ctx->SetS32((int)2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)8) + 160u));
        var cond1 = (ctx->GetS64((int)2) <= (long)(sbyte)0);
        ctx->SetU64((int)7, ctx->GetU64((int)0) + ctx->GetU64((int)0));
        if (!cond1)
        {
            // Destination entries start at register 16 + 16 with a stride of 24, and source items
            // start at register 8 + 32 with a stride of 32.
            ctx->SetS32((int)6, (int)(ctx->GetS32((int)16) + 16));
            ctx->SetS32((int)5, (int)(ctx->GetS32((int)8) + 32));
            bool cond2;
            do
            {
                // Each item's 12 bytes at +16 go to the first half of the entry and its 12 bytes
                // at +0 go to the second half, so their order is reversed.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32((int)5) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32((int)5) + 16u);
                ctx->SetS32((int)10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)5) + 24u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32((int)6) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32((int)6) + 0u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)6) + 8u, ctx->GetU32((int)10));
                ctx->SetS32((int)7, (int)(ctx->GetS32((int)7) + 1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32((int)5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32((int)5) + 0u);
                ctx->SetS32((int)10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)5) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32((int)6) + 19u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32((int)6) + 12u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)6) + 20u, ctx->GetU32((int)10));
                ctx->SetS32((int)6, (int)(ctx->GetS32((int)6) + 24));
                // The count at offset 240 is incremented in memory on every pass, so after the
                // loop it equals the number of items copied; for example, 2 items fill the entries
                // at +16 and +40 and leave it at 2.
                ctx->SetS32((int)2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)16) + 240u));
                ctx->SetS32((int)2, (int)(ctx->GetS32((int)2) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)16) + 240u, ctx->GetU32((int)2));
                // The item count is reread from memory on each pass, and the signed compare ends
                // the loop once the index reaches it.
                ctx->SetS32((int)3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)8) + 160u));
                ctx->SetU64((int)3, (ulong)((ctx->GetS64((int)7) < ctx->GetS64((int)3)) ? 1U : 0U));
                cond2 = (ctx->GetU64((int)3) != ctx->GetU64((int)0));
                ctx->SetS32((int)5, (int)(ctx->GetS32((int)5) + 32));
            } while (cond2);
        }
        // Arguments for sub_0018BB20 are set here: register 4 gets the word at register 4 + 8448,
        // register 5 the stack vector, register 6 zero and register 7 the record+52 pointer.
        // Register 31 is loaded with 0x119548 as the callee's return address.
        ctx->SetS32((int)4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)4) + 8448u));
        ctx->SetU64((int)5, ctx->GetU64((int)29) + ctx->GetU64((int)0));
        ctx->SetU64((int)6, ctx->GetU64((int)0) + ctx->GetU64((int)0));
        ctx->SetU64((int)31, 0x119548ul);
        ctx->SetU64((int)7, ctx->GetU64((int)16) + ctx->GetU64((int)0));
        sub_0018BB20(ctx, ram);
        // Offsets 244 and 240 are read after the call, so any values it stored there are what this
        // part uses; a count at 244 of zero or less skips straight to the final stores.
        ctx->SetS32((int)2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)16) + 244u));
        ctx->SetU64((int)6, ctx->GetU64((int)0) + ctx->GetU64((int)0));
        var cond3 = (ctx->GetS64((int)2) <= (long)(sbyte)0);
        ctx->SetS32((int)5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)16) + 240u));
        if (!cond3)
        {
            // Entries are appended only while the count at 240 is below 4. Four 24-byte entries
            // starting at offset 16 end at offset 112, which is where this loop's source items
            // begin.
            ctx->SetU64((int)2, (ulong)((ctx->GetS64((int)5) < (long)(sbyte)4) ? 1U : 0U));
            var cond4 = (ctx->GetU64((int)2) == ctx->GetU64((int)0));
            ctx->SetS32((int)2, 24);
            if (!cond4)
            {
                // F8 and F7 receive fixed bit patterns: F8 is the length threshold compared below,
                // and F7 is the numerator of the division and the upper clamp of the scale.
                ctx->SetS32((int)1, unchecked((int)897974272));
                ctx->SetU64((int)1, ctx->GetU64((int)1) | 0x37BDu);
                ctx->SetFpuBits((int)8, ctx->GetU32((int)1));
                long product2 = (long)ctx->GetS32((int)5) * (long)ctx->GetS32((int)2);
                ctx->LO = (ulong)(int)product2;
                ctx->HI = (ulong)(int)(product2 >> 32);
                ctx->SetS32((int)3, (int)product2);
                ctx->SetS32((int)1, 1065353216);
                ctx->SetFpuBits((int)7, ctx->GetU32((int)1));
                // Register 4 points at the next free slot, register 16 + 24*count; with a count of
                // 1 this is register 16 + 24.
                ctx->SetS32((int)4, (int)(ctx->GetS32((int)3) + ctx->GetS32((int)16)));
                // Register 3 walks 32-byte source items starting at register 16 + 112, staying 16
                // bytes past each item's start. Words 0..2 of an item are a position, word 3 is a
                // scalar and words 4..6 are a second vector.
                ctx->SetS32((int)3, (int)(ctx->GetS32((int)16) + 128));
                ctx->SetFpuBits((int)0, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0xFFFFFFF0u));
                while (true)
                {
                    ctx->SetFpuBits((int)1, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0xFFFFFFF4u));
                    ctx->SetFpuBits((int)2, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)29)));
                    ctx->SetFpuBits((int)3, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)29) + 4u));
                    // The difference components are the stack vector minus the item position; they
                    // are stored to stack offsets 16..24 and squared for the length that Sqrt
                    // produces.
                    ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                    ctx->SetFpuBits((int)4, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)29) + 8u));
                    ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits((int)2, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0xFFFFFFF8u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 16u, ctx->GetFpuBits((int)6));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 20u, ctx->GetFpuBits((int)5));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 24u, ctx->GetFpuBits((int)4));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    // Only a length greater than F8 gets the scale F7/length; otherwise F3 keeps
                    // the fixed pattern loaded just below, and no division takes place.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
                    ctx->SetS32((int)1, unchecked((int)1232338944));
                    ctx->SetU64((int)1, ctx->GetU64((int)1) | 9216u);
                    ctx->SetFpuBits((int)3, ctx->GetU32((int)1));
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits((int)0, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0xFFFFFFFCu));
                    }
                    else
                    {
                        ctx->F[3] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                        ctx->SetFpuBits((int)0, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0xFFFFFFFCu));
                    }
                    // The difference and the item's scalar (word 3) are all multiplied by the same
                    // scale, and the scaled difference goes to stack offsets 16..24.
                    ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
                    ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 20u, ctx->GetFpuBits((int)2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 16u, ctx->GetFpuBits((int)1));
                    // The scaled scalar is clamped to F7 when it exceeds it, then squared and used
                    // to scale the item's second vector.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[5]);
                    var cond5 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 24u, ctx->GetFpuBits((int)3));
                    if (!cond5)
                    {
                        ctx->SetS32((int)1, 1065353216);
                        ctx->SetFpuBits((int)5, ctx->GetU32((int)1));
                    }
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32((int)29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32((int)29) + 16u);
                    ctx->SetS32((int)8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)29) + 24u));
                    // The scaled difference lands in the entry's second 12 bytes (offsets 28..39
                    // from register 4). After register 4 advances by 24, the scaled second vector
                    // lands in the entry's first 12 bytes, at offsets -8..+3.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32((int)4) + 35u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32((int)4) + 28u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)4) + 36u, ctx->GetU32((int)8));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                    ctx->SetS32((int)4, (int)(ctx->GetS32((int)4) + 24));
                    // Register 6 counts the items processed, and register 5 counts the total
                    // entries.
                    ctx->SetS32((int)6, (int)(ctx->GetS32((int)6) + 1));
                    ctx->SetFpuBits((int)2, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0u));
                    ctx->SetS32((int)5, (int)(ctx->GetS32((int)5) + 1));
                    ctx->SetFpuBits((int)0, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 4u));
                    ctx->SetFpuBits((int)1, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 8u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 32u, ctx->GetFpuBits((int)2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 36u, ctx->GetFpuBits((int)0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)29) + 40u, ctx->GetFpuBits((int)1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32((int)29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32((int)29) + 32u);
                    ctx->SetS32((int)7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)29) + 40u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32((int)4) + 0xFFFFFFFFu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32((int)4) + 0xFFFFFFF8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)4) + 0u, ctx->GetU32((int)7));
                    // The loop ends when every item counted at offset 244 has been processed or
                    // the entry count reaches 4, whichever comes first.
                    ctx->SetS32((int)2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)16) + 244u));
                    ctx->SetU64((int)2, (ulong)((ctx->GetS64((int)6) < ctx->GetS64((int)2)) ? 1U : 0U));
                    var cond6 = (ctx->GetU64((int)2) == ctx->GetU64((int)0));
                    ctx->SetS32((int)3, (int)(ctx->GetS32((int)3) + 32));
                    if (cond6) break;
                    ctx->SetU64((int)2, (ulong)((ctx->GetS64((int)5) < (long)(sbyte)4) ? 1U : 0U));
                    if (ctx->GetU64((int)2) == ctx->GetU64((int)0)) break;
                    ctx->SetFpuBits((int)0, Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)3) + 0xFFFFFFF0u));
                }
            }
        }
        // Offset 240 gets the final entry count, which is unchanged if nothing was appended, and
        // offset 244 is set to zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)16) + 240u, ctx->GetU32((int)5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)16) + 244u, ctx->GetU32((int)0));
        ctx->SetVec((int)16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 64u));
        ctx->SetU64((int)31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)29) + 48u));
        // The frame is released, and the restored return address is handed to OnReturn.
        ctx->SetS32((int)29, (int)(ctx->GetS32((int)29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)31));
    }
}
