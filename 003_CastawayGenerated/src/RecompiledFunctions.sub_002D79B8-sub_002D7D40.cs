/*
 * Four routines that each take an address in register 4 and write a fixed set of words at offsets
 * from it, between calls to sub_002BB5E0 and sub_002BB5B8 that both receive that address plus 136.
 * Each passes the word at offset 296 to sub_002BD7E0 and uses the signed result as a selector. A
 * selector of 0 or 1 picks one key and a selector of 2 picks another; the key goes to
 * sub_0034A9E8, and the word its result points to is handed to sub_00261738 for offset 180. Any
 * other selector leaves offset 180 alone. Offsets 188, 192 and 196 are then written through
 * sub_00261738, and four word stores at offsets 136, 140, 148 and 164 finish each routine with
 * values that differ per routine. All state moves through CpuContext registers and the ram buffer,
 * with register 29 as the stack pointer and register 31 as the return address given to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the incoming address in register 16 and 0x510000 in register 18 across the nested
    /// calls; registers 16 to 18 are saved on entry and restored before return. The routine ends
    /// with offset 136 holding 2, offsets 140 and 164 holding 1, and offset 148 holding 0.
    /// </summary>
    public static void sub_002D79B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped entirely, so no frame is built and
        // no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x2D79B8u, ctx, ram)) return;
        // Reserves a 64-byte frame: the three 128-bit saves go to offsets 16, 32 and 48 and the
        // 64-bit return address to offset 0, matching the reloads at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // Adding register 0, which reads as zero, makes this a plain copy; the same pattern is
        // used for every register move below.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // The bracketing call gets the base address plus 136; the same value is rebuilt before
        // sub_002BB5B8 at the end.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 136));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Every call is preceded by loading register 31 with a return address, the same way this
        // routine's caller supplied the one saved at frame offset 0.
        ctx->SetU64(31, 0x2D79DCu);
        ctx->SetS32(18, (int)(0x51 << 16));
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 0x2D79E4u);
        // The selector comes from sub_002BD7E0, called with the word stored at offset 296; its
        // result arrives in register 2 and is copied to register 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // Register 2 is reused as a flag: 1 when the signed selector is below 2, else 0. For
        // example, selector 1 gives flag 1 and takes the 8448 key. Selector 2 gives flag 0, falls
        // into the else branch and takes 8480. Selector 3 or -1 skips both, so offset 180 is not
        // written.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (ctx->GetS64(3) >= 0L)
        {
        ctx->SetS32(5, (int)(0x4D << 16));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // The first argument is 0x510000 + 19760 = 0x514D30 and the second is 0x4D0000 + 8448 =
        // 0x4D2100. Register 17 is set to offset 180 before the call so that the value is still
        // there afterwards.
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 19760));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8448));
        ctx->SetU64(31, 0x2D7A1Cu);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 180));
        sub_0034A9E8(ctx, ram);
        // Register 5 defaults to zero. Only when the lookup returns a nonzero value is it replaced
        // by the word at that address, so a zero result passes zero to sub_00261738.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7A30u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        else
        {
        // Loads the constant 2 to compare against, so only a selector of exactly 2 reaches this
        // branch.
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 2));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 19760));
        // Same call pattern as the branch above, with key 0x4D0000 + 8480 = 0x4D2120 for offset
        // 180.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8480));
        ctx->SetU64(31, 0x2D7A48u);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 180));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7A5Cu);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        }
        }
        // Register 18 becomes 0x514D30 here and serves as the first argument of both lookups
        // below.
        ctx->SetS32(18, (int)(ctx->GetS32(18) + 19760));
        ctx->SetS32(5, (int)(0x4D << 16));
        // The key 0x4D0000 - 584 = 0x4CFDB8 supplies the value for offset 188.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -584));
        ctx->SetU64(31, 0x2D7A70u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0034A9E8(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 188));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7A88u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 192));
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x2D7A9Cu);
        // The key 0x4D0000 - 576 = 0x4CFDC0 supplies the value for offset 192. The argument
        // registers are loaded in a different order than before but end in the same pattern.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -576));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7AB0u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 196));
        ctx->SetU64(31, 0x2D7AC0u);
        // Offset 196 gets 0x4D0000 - 1896 = 0x4CF898, passed straight to sub_00261738 with no
        // lookup.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1896));
        sub_00261738(ctx, ram);
        // Registers 3 and 2 hold the constants 1 and 2, and register 0 supplies zero. These stores
        // come after every sub_00261738 call and before sub_002BB5B8.
        ctx->SetS32(3, (int)(ctx->GetS32(0) + 1));
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(3));
        ctx->SetU64(31, 0x2D7AE0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        // Reloads registers 16, 17 and 18 from their save offsets and the return address from
        // offset 0, then releases the 64-byte frame before control goes back through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_002D79B8, but with keys 8512 and 8552 for offset 180. The final stores
    /// leave offset 136 at 2, offset 164 at 1, and offsets 140 and 148 at 0.
    /// </summary>
    public static void sub_002D7AF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2D7AF8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 136));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2D7B1Cu);
        ctx->SetS32(18, (int)(0x51 << 16));
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 0x2D7B24u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // Selector 0 or 1 uses 0x4D0000 + 8512 = 0x4D2140, and selector 2 uses 0x4D0000 + 8552 =
        // 0x4D2168. Any other value, negatives included, leaves offset 180 unwritten.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (ctx->GetS64(3) >= 0L)
        {
        ctx->SetS32(5, (int)(0x4D << 16));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 19760));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8512));
        ctx->SetU64(31, 0x2D7B5Cu);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 180));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7B70u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        else
        {
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 2));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 19760));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8552));
        ctx->SetU64(31, 0x2D7B88u);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 180));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7B9Cu);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        }
        }
        // Offsets 188 and 192 use the same keys, 0x4CFDB8 and 0x4CFDC0, as sub_002D79B8, and
        // offset 196 gets the same direct value.
        ctx->SetS32(18, (int)(ctx->GetS32(18) + 19760));
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -584));
        ctx->SetU64(31, 0x2D7BB0u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0034A9E8(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 188));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7BC8u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 192));
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x2D7BDCu);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -576));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7BF0u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 196));
        ctx->SetU64(31, 0x2D7C00u);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1896));
        sub_00261738(ctx, ram);
        ctx->SetS32(3, (int)(ctx->GetS32(0) + 1));
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 2));
        // Offset 140 is cleared here, whereas sub_002D79B8 writes 1 to it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
        ctx->SetU64(31, 0x2D7C20u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 48-byte frame that saves only registers 16 and 17, with the incoming address kept in
    /// register 17. Offsets 188, 192 and 196 all receive the direct value 0x4CF898, with no lookup
    /// for them.
    /// </summary>
    public static void sub_002D7C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2D7C38u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2D7C54u);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 136));
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 0x2D7C5Cu);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (ctx->GetS64(3) >= 0L)
        {
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // Builds the first argument 0x514D30 in register 4 at each call site, since no saved
        // register holds it here. The key is 0x4D0000 + 8592 = 0x4D2190.
        ctx->SetS32(4, (int)(0x51 << 16));
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8592));
        ctx->SetU64(31, 0x2D7C94u);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
        sub_0034A9E8(ctx, ram);
        // The address of offset 180 is placed in register 16 after the lookup returns and is used
        // only as the first argument of sub_00261738.
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 180));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7CACu);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        else
        {
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 2));
        var isSecondMode = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(16, (int)(0x4D << 16));
        // Only a selector of exactly 2 enters this branch; it uses key 0x4D0000 + 8624 = 0x4D21B0
        // for offset 180. Values above 2 skip it.
        if (isSecondMode)
        {
        ctx->SetS32(4, (int)(0x51 << 16));
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8624));
        ctx->SetU64(31, 0x2D7CC8u);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
        sub_0034A9E8(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 180));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7CE0u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        }
        }
        // Register 16 is set once to 0x4D0000 - 1896 = 0x4CF898 and copied into register 5 for
        // each of the three calls that target offsets 188, 192 and 196.
        ctx->SetS32(16, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 188));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -1896));
        ctx->SetU64(31, 0x2D7CF4u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 192));
        ctx->SetU64(31, 0x2D7D00u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x2D7D0Cu);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 196));
        sub_00261738(ctx, ram);
        // With register 3 at 1, these stores clear offsets 164, 136 and 140 and set offset 148 to
        // 1, before sub_002BB5B8 receives offset 136.
        ctx->SetS32(3, (int)(ctx->GetS32(0) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136, ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
        ctx->SetU64(31, 0x2D7D28u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        // The frame is 48 bytes here, so registers 16 and 17 are reloaded from offsets 32 and 16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the incoming address in register 18 and 0x510000 in register 17. Offset 188 gets a
    /// lookup with key 0x4CFDE0, while offsets 192 and 196 take the direct value 0x4CF898. The
    /// routine ends with offsets 136 and 164 at 1 and offsets 140 and 148 at 0.
    /// </summary>
    public static void sub_002D7D40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2D7D40u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 136));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2D7D64u);
        ctx->SetS32(17, (int)(0x51 << 16));
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 0x2D7D6Cu);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 296));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        // Selector 0 or 1 uses key 0x4D0000 + 8680 = 0x4D21E8, and selector 2 uses 0x4D0000 + 8704
        // = 0x4D2200 for offset 180. Other values skip it.
        if (ctx->GetS64(3) >= 0L)
        {
        ctx->SetS32(5, (int)(0x4D << 16));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 19760));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8680));
        ctx->SetU64(31, 0x2D7DA4u);
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 180));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7DB8u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        else
        {
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 2));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetS32(5, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 19760));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8704));
        ctx->SetU64(31, 0x2D7DD0u);
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 180));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x2D7DE4u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        }
        }
        }
        ctx->SetS32(5, (int)(0x4D << 16));
        // Register 17 still holds 0x510000, so the first argument is 0x510000 + 19760 = 0x514D30.
        // The key is 0x4D0000 - 544 = 0x4CFDE0, and register 16 carries the address of offset 188
        // across the call.
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 19760));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -544));
        ctx->SetU64(31, 0x2D7DF8u);
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 188));
        sub_0034A9E8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Only the next statement depends on this test: a nonzero lookup result replaces the zero
        // default in register 5.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x2D7E10u);
        // Register 17 is reloaded with 1 for the later stores to offsets 136 and 164. Those stores
        // rely on the intervening sub_00261738 calls leaving register 17 unchanged.
        ctx->SetS32(17, (int)(ctx->GetS32(0) + 1));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, (int)(0x4D << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 192));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -1896));
        ctx->SetU64(31, 0x2D7E24u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Offset 136 is written between the two direct calls, not grouped with the other stores at
        // the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetU32(17));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x2D7E34u);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 196));
        sub_00261738(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 164, ctx->GetU32(17));
        // As in the other routines, sub_002BB5B8 receives offset 136, here after offsets 140 and
        // 148 are cleared.
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140, ctx->GetU32(0));
        ctx->SetU64(31, 0x2D7E48u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 148, ctx->GetU32(0));
        sub_002BB5B8(ctx, ram);
        // The reload offsets match the prologue: register 18 at 16, register 17 at 32 and register
        // 16 at 48.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
