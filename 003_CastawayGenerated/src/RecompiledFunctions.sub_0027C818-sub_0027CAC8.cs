/*
 * Each routine works on guest memory through a CpuContext register file and starts with
 * RuntimeDispatcher.CheckEntry, skipping its body when that returns true. Register use follows the
 * MIPS conventions: 29 is the stack pointer, 31 the return address, 4 to 7 the arguments and 2 the
 * result, and 16 to 19 are spilled to the frame around nested calls. Two routines read a 12-byte
 * call record and jump through CallIndirect, either to a fixed target or to an 8-byte table entry.
 * One routine clears a six-word block, and two tear down an object field by field, where bit 0 of
 * the second argument decides whether sub_003C0480 receives the object. The last routine builds a
 * stack buffer and passes it on when a flag word is zero; it is entered directly or through an
 * entry that first raises the stack by 0x90.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

unsafe public static partial class RecompiledFunctions
{
/// <summary>
/// Register 4 points to a record: a signed halfword adjustment at +0, a signed halfword index at
/// +2, and at +4 either a halfword table offset (index &gt;= 0) or a word target (index &lt; 0),
/// with a base word at +8. The target is called with register 4 set to base plus adjustment, using
/// a 0x20 frame that saves register 31 at +0x10.
/// </summary>
public static unsafe void sub_0027C818(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027C818u, ctx, ram)) { return; }
    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    // Sign extension matters here: a halfword of 0xFFFF becomes -1 and selects the direct-target
    // path.
    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2u));
    bool indexNegative = ctx->GetS64(6) < 0L;
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
    if (!indexNegative)
    {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4u));
        // Index times 8, plus the table pointer read at base+offset, gives the byte just past the
        // wanted entry; index 3 with the table at 0x1000 gives 0x1018.
        ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // The left/right pair loads the 8 bytes from r3-8 to r3-1 with no alignment need, so index
        // 3 reads 0x1010 to 0x1017; the index therefore counts from 1.
        Ps2Memory.LoadDoubleLeft(ctx,  ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
        // The entry is spilled to sp+0 so its halves can be read separately: the word at sp+4
        // becomes the target and the signed halfword at sp+0 becomes the adjustment below.
        Ps2Memory.StoreDoubleLeft(ctx,  ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
    }
    else
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
    }
    // Register 6 is unchanged, so this repeats the first sign test; the adjustment comes from the
    // table entry only when the target did.
    bool adjustNegative = ctx->GetS64(6) < 0L;
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
    if (!adjustNegative)
    {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    uint target = ctx->GetU32(3);
    // Register 31 is set to 2607232 (0x27C880) for the call; the caller's own value comes back
    // from sp+0x10 afterwards.
    ctx->SetU64(31, 2607232ul);
    // First argument for the target: the base from +8 plus the chosen adjustment, e.g. base 0x2000
    // with adjustment -8 gives 0x1FF8.
    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Same dispatch as sub_0027C818, but every working register is shifted up by one (record in 6,
/// index in 7, base in 8), so the caller's register 5 reaches the target unchanged; the return
/// address is 0x27C8F8.
/// </summary>
public static unsafe void sub_0027C890(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027C890u, ctx, ram)) { return; }
    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
    bool indexNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
    if (!indexNegative)
    {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx,  ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
        Ps2Memory.StoreDoubleLeft(ctx,  ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
    }
    else
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
    }
    bool adjustNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
    if (!adjustNegative)
    {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 2607352ul);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Takes an object in register 4 and a flag word in register 5, keeping them in 16 and 17 inside a
/// 0x30 frame. It writes 0x4C5528 to +0x84 and, only when the word at +0 is nonzero, runs the
/// teardown chain. It then writes 0x4BF770 to +0x84 and, if flag bit 0 is set, passes the object to
/// sub_003C0480.
/// </summary>
public static unsafe void sub_0027C908(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027C908u, ctx, ram)) { return; }
    ctx->SetS32(29, ctx->GetS32(29) - 0x30);
    ctx->SetS32(2, 0x004C0000);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
    // 0x4C0000 + 0x5528 = 0x4C5528, built in two steps with a spill between them.
    ctx->SetS32(2, ctx->GetS32(2) + 0x5528);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x84u, ctx->GetU32(2));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    if (!isEmpty)
    {
        // The words at +4, +8 and +0xC are each passed, in that order, to their own routine
        // together with a block address spaced 0x10 apart (+0x28, +0x38, +0x48).
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
        ctx->SetU64(31, 2607424ul);
        ctx->SetS32(5, ctx->GetS32(16) + 0x28);
        sub_0027B450(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8u));
        ctx->SetU64(31, 2607436ul);
        ctx->SetS32(5, ctx->GetS32(16) + 0x38);
        sub_0027B820(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xCu));
        ctx->SetU64(31, 2607448ul);
        ctx->SetS32(5, ctx->GetS32(16) + 0x48);
        sub_0027BB08(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(16) + 0x58);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // The block at +0x58 counts as in use when its word at +8 (object +0x60) or its first word
        // is nonzero; the word at +0x60 is checked first, and register 4 becomes 1 if either is
        // set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
        bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!firstSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x58u));
            firstSet = ctx->GetU64(2) != ctx->GetU64(0);
        }
        if (firstSet)
        {
            ctx->SetS32(4, 1);
        }
        bool firstClear = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(16) + 0x68);
        if (!firstClear)
        {
            ctx->SetU64(31, 2607500ul);
            // sub_002807D8 receives the word at +0x10 in register 4, and in register 5 the block
            // address +0x58 that was set before the test.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10u));
            sub_002807D8(ctx, ram);
            // Recomputed because the call may change register 3.
            ctx->SetS32(3, ctx->GetS32(16) + 0x68);
        }
        // Same two-word test for the block at +0x68, using the words at +0x70 and +0x68.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
        bool secondSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!secondSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x68u));
            secondSet = ctx->GetU64(2) != ctx->GetU64(0);
        }
        if (secondSet)
        {
            ctx->SetS32(4, 1);
        }
        // Both paths end with the word at +0x18 in register 4, so the next test works on that
        // field whether or not sub_0027C518 ran.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u));
        }
        else
        {
            ctx->SetU64(31, 2607552ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14u));
            sub_0027C518(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u));
        }
        // The fields +0x18, +0x1C, +0x20 and +0x24 are each passed, when nonzero, with the word at
        // +0x7C as the second argument; a zero field skips only its own call.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        }
        else
        {
            ctx->SetU64(31, 2607572ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7Cu));
            sub_00280B68(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20u));
        }
        else
        {
            ctx->SetU64(31, 2607592ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7Cu));
            sub_0027A488(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24u));
        }
        else
        {
            ctx->SetU64(31, 2607612ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7Cu));
            sub_0027A7C8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24u));
        }
        bool lastClear = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 0x004C0000);
        if (!lastClear)
        {
            ctx->SetU64(31, 2607632ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7Cu));
            sub_0027B058(ctx, ram);
            // Register 2 is reloaded after each call, which may overwrite it, because it must hold
            // 0x4C0000 for the subtraction after the branch.
            ctx->SetS32(2, 0x004C0000);
        }
    }
    else
    {
        ctx->SetS32(2, 0x004C0000);
    }
    ctx->SetU64(3, ctx->GetU64(17) & 0x1ul);
    // 0x4C0000 - 0x890 = 0x4BF770, which replaces the value stored at +0x84 on entry, whether or
    // not the teardown chain ran.
    ctx->SetS32(2, ctx->GetS32(2) - 0x890);
    bool keepMemory = ctx->GetU64(3) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x84u, ctx->GetU32(2));
    // Bit 0 of the original register 5, kept in 17, decides the call: a flag of 3 calls
    // sub_003C0480, a flag of 2 does not.
    if (!keepMemory)
    {
        ctx->SetU64(31, 2607660ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Leaf routine: it zeroes the six words from register 4 through +0x14 and returns the same pointer
/// in register 2. It builds no frame and makes no call, so register 31 still holds the caller's
/// return address.
/// </summary>
public static unsafe void sub_0027CA40(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027CA40u, ctx, ram)) { return; }
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    // Register 0 supplies the zero, as it does in every copy written as x + register 0.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xCu, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x14u, ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Object in register 4, flag in 5, kept in 16 and 17. When the word at +0 is nonzero, sub_003BD250
/// is called with the object still in register 4. Its register 2 result then goes to sub_003BFF60
/// along with the word at +0, and +0 is cleared, so a later call skips this step. Flag bit 0 then
/// decides the sub_003C0480 call, as in sub_0027C908.
/// </summary>
public static unsafe void sub_0027CA60(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027CA60u, ctx, ram)) { return; }
    ctx->SetS32(29, ctx->GetS32(29) - 0x30);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    if (!isEmpty)
    {
        ctx->SetU64(31, 2607752ul);
        sub_003BD250(ctx, ram);
        // The word at +0 is read again here rather than taken from register 2, which now holds the
        // result of sub_003BD250.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 2607764ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
    }
    ctx->SetU64(2, ctx->GetU64(17) & 0x1ul);
    if (ctx->GetU64(2) == ctx->GetU64(0))
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
    }
    else
    {
        ctx->SetU64(31, 2607788ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
    }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Alternate entry that raises register 29 by 0x90 before running sub_0027CAC8, which lowers it by
/// 0x2D0. The frame therefore ends 0x240 below the caller's stack pointer: 0x1000 becomes 0x1090
/// and then 0xDC0.
/// </summary>
public static unsafe void sub_0027CAC0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027CAC0u, ctx, ram)) { return; }
    ctx->SetS32(29, ctx->GetS32(29) + 0x90);
    sub_0027CAC8(ctx, ram);
}

/// <summary>
/// Arguments 5, 6 and 7 are kept in 16, 18 and 19 after 16 to 19 and 31 are spilled into a 0x2D0
/// frame. The frame holds a 0x200-byte area at sp+0, a 0x80-byte area at sp+0x200 and the saves
/// from +0x280 up. The work runs only when the word at register 4 + 4 is zero; otherwise the
/// routine just restores and returns.
/// </summary>
public static unsafe void sub_0027CAC8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0027CAC8u, ctx, ram)) { return; }
    ctx->SetS32(29, ctx->GetS32(29) - 0x2D0);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2C0u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2A0u, ctx->GetVec(18));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x290u, ctx->GetVec(19));
    ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2B0u, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x280u, ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
    bool alreadySet = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
    if (!alreadySet)
    {
        ctx->SetS32(5, 0x004C0000);
        // Each call gets the frame base in register 4 again, and register 5 is rebuilt from
        // 0x4C0000, since the callee may change both; this first call pairs the area with
        // 0x4C0468.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607876ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x468);
        sub_0047C954(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607892ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x470);
        sub_0047C538(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607904ul);
        // The third value is the caller's original register 5, kept in 16 until that register is
        // reused below.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607920ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x478);
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607936ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0xC0);
        sub_0047C538(ctx, ram);
        ctx->SetS32(16, 0x004C0000);
        ctx->SetS32(17, ctx->GetS32(29) + 0x200);
        // Register 16 now holds 0x4C0000 - 0x680 = 0x4BF980 for both sub_003D6990 calls, and
        // register 17 holds the second area at sp+0x200.
        ctx->SetS32(16, ctx->GetS32(16) - 0x680);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2607964ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003D6990 fills the second area from 0x4BF980 and the caller's register 6; that area
        // is then passed to sub_0047C538 as the next value.
        sub_003D6990(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607976ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2607992ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x480);
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2608008ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0xB8);
        sub_0047C538(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2608024ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Repeats the step with the caller's register 7 (held in 19), reusing the second area
        // after its first contents were passed on.
        sub_003D6990(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2608036ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2608052ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x488);
        sub_0047C538(ctx, ram);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2608068ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x490);
        sub_0047C538(ctx, ram);
        ctx->SetS32(3, 0x00520000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(9, 0x004C0000);
        // Final call arguments: register 4 is the word at 0x520000 + 0x570C = 0x52570C, 5 is
        // 0x4C0450, 6 and 7 are zero, 8 is 2, 9 is 0x4C0498 and 10 is the area at sp.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x570Cu));
        ctx->SetS32(5, ctx->GetS32(5) + 0x450);
        ctx->SetS32(9, ctx->GetS32(9) + 0x498);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, 2);
        ctx->SetU64(31, 2608112ul);
        ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00306610(ctx, ram);
    }
    // Registers 16 to 19 and 31 are restored on both paths before the 0x2D0 frame is released.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2C0u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2B0u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2A0u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x290u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x280u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x2D0);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
