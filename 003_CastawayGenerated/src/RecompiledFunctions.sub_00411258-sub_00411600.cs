/*
 * Each method stands for a guest routine at the address in its name and works only through the
 * register file in CpuContext and guest memory reached via Ps2Memory. Register 29 is the stack
 * pointer, 31 the return address, 4 to 9 carry arguments, 2 the result, and 0 reads as zero. Every
 * method first lets RuntimeDispatcher claim its entry address, keeps its stack frame in guest
 * memory, and most set register 31 to the resume address before calling out and end by passing the
 * saved address to OnReturn. Routines share a pointer table at 0x0050A758, a word at 0x0049FE5C
 * whose zero value makes four wrappers return 1, and an object whose word at offset 3380
 * sub_004112E8 fills and sub_00411458 later calls through. Indirect calls read a signed 16-bit
 * offset and a target from a table, add the offset to the object pointer to form register 4, and
 * go through CallIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls one table-driven method on each of two objects whose pointers sit in consecutive words
    /// from 0x0050A758 (0x00510000 - 22696).
    /// </summary>
    public static unsafe void sub_00411258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411258u, ctx, ram))
            return;
        // The 48-byte frame saves registers 16 and 17 in full 128 bits at +32 and +16, and the
        // return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 0x00510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(2) + -22696);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 17 counts down: 1 becomes 0 in the first pass and -1 in the second, and the
        // break after the call fires only then, so exactly two objects are visited; register 16 is
        // advanced before the call so the next word at 0x0050A75C is ready.
        ctx->SetS32(17, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true)
        {
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            // The object's word at +520 points to a table whose entry at +168 holds a signed
            // 16-bit adjustment and at +172 the target; register 4 becomes object plus adjustment.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 520u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 168u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
            uint b = ctx->GetU32(3);
            // 0x00411294 is where the guest resumes after the indirect call.
            ctx->SetU64(31, 0x00411294ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(b, ctx, ram);
            if (ctx->GetS64(17) < 0)
                break;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// This alternate entry raises the stack pointer by 192 and continues straight into
    /// sub_004112B8, which lowers it by 32, so the frame it builds sits 160 bytes above the
    /// caller's stack pointer.
    /// </summary>
    public static unsafe void sub_004112B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004112B0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        sub_004112B8(ctx, ram);
    }
    /// <summary>
    /// Keeps the incoming register 4 in register 16 and passes the word at 0x0050A758 (0x00510000
    /// plus the wrapped 0xFFFFA758, the same table start sub_00411258 walks) to sub_00462310. It
    /// then clears the word at offset 4 of the incoming pointer.
    /// </summary>
    public static unsafe void sub_004112B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004112B8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 0x00510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x004112D4ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA758u));
        sub_00462310(ctx, ram);
        // Register 16 still holds the incoming pointer here because it is restored from the frame
        // only afterwards.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 4u)), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and a flag in register 5 and installs the table address
    /// 0x00501E98 at offset 3380. It runs sub_00412288 only if the word at offset 68 is non-zero,
    /// then hands a series of member blocks to helper routines and stores 0x004FE4C0 into the first
    /// word. Finally it calls sub_003C0480 on the object when bit 0 of the flag is set.
    /// </summary>
    public static unsafe void sub_004112E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004112E8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 0x00500000);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 7832);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Offset 3380 is the table from which sub_00411458 later reads its +40/+44 entry.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 3380u)), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        // The zero test on offset 68 is taken before register 17 is loaded; register 17 then keeps
        // the flag across all later calls.
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetU64(31, 0x0041131Cul);
            sub_00412288(ctx, ram);
        }
        // The block at 3352 is passed along with its own word at +12, that is, object offset 3364.
        ctx->SetS32(4, ctx->GetS32(16) + 3352);
        ctx->SetU64(31, 0x00411328ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 3332);
        ctx->SetU64(31, 0x00411334ul);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(31, 0x00411340ul);
        ctx->SetS32(5, 2);
        // The blocks at 3332 and 84 each get 2 as second argument, and so do offset 24 and the
        // object base below.
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x0041134Cul);
        ctx->SetS32(4, ctx->GetS32(16) + 64);
        // The block at 64 is passed together with the word it currently holds.
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(2, 0x00500000);
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        // 0x00500000 - 6976 = 0x004FE4C0. It is written to offset 0 before the last two
        // sub_003DC908 calls, so those calls see the new first word.
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x00411364ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00411370ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // For example, a flag of 3 has bit 0 set and runs sub_003C0480, while a flag of 2 skips
        // it; both paths restore register 16 from +32.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        else
        {
            ctx->SetU64(31, 0x00411384ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 and changes nothing else.
    /// </summary>
    public static unsafe void sub_00411398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411398u, ctx, ram))
            return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// This alternate entry lifts the stack pointer by 16, which sub_004113A8 lowers again at once,
    /// so its saved return address lands at the caller's own stack pointer.
    /// </summary>
    public static unsafe void sub_004113A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004113A0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_004113A8(ctx, ram);
    }
    /// <summary>
    /// Wraps sub_004128A0 in a 16-byte frame holding register 31; the arguments and the result in
    /// register 2 pass through untouched.
    /// </summary>
    public static unsafe void sub_004113A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004113A8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x004113B8ul);
        sub_004128A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads the word at 0x0049FE5C (0x004A0000 plus the wrapped 0xFFFFFE5C). When it is zero the
    /// routine returns 1 without a call; otherwise it clears registers 6 and 7 and returns whatever
    /// sub_004127F8 leaves in register 2.
    /// </summary>
    public static unsafe void sub_004113E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004113E0u, ctx, ram))
            return;
        ctx->SetS32(2, 0x004A0000);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFE5Cu));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (!b)
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00411400ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127F8(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same gate on the word at 0x0049FE5C as sub_004113E0, but forwards registers 4 to 7
    /// unchanged to sub_00412858.
    /// </summary>
    public static unsafe void sub_00411420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411420u, ctx, ram))
            return;
        ctx->SetS32(2, 0x004A0000);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFE5Cu));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (!b)
        {
            ctx->SetU64(31, 0x0041143Cul);
            sub_00412858(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and a value in register 5, kept in 16 and 17, and asks
    /// sub_004115C8 first; a non-zero answer is returned as it is.
    /// </summary>
    public static unsafe void sub_00411458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411458u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x00411474ul);
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_004115C8(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        else
        {
            // When that answer is zero, the word at 0x005A8674 names an object whose table entry
            // at +192/+196 is called with the adjusted pointer in 4, while register 5 still holds
            // the object itself.
            ctx->SetS32(2, 0x005B0000);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF8674u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
            uint b = ctx->GetU32(2);
            ctx->SetU64(31, 0x00411494ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(b, ctx, ram);
            // Next, the table at offset 3380 of the incoming object, set by sub_004112E8, supplies
            // the adjustment at +40 and the target at +44. Register 5 gets the saved value, and
            // the target's register 2 becomes this routine's result.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3380u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint c = ctx->GetU32(2);
            ctx->SetU64(31, 0x004114ACul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// With register 5 zero no call is made. With any non-zero value register 2 is set to 1 first,
    /// and only a value other than 1 goes on to sub_0040DFA0 with the arguments unchanged; that
    /// routine's register 2 is returned.
    /// </summary>
    public static unsafe void sub_004114C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004114C8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (!b)
        {
            ctx->SetS32(2, 1);
            if (ctx->GetU64(5) != ctx->GetU64(2))
            {
                ctx->SetU64(31, 0x004114E8ul);
                sub_0040DFA0(ctx, ram);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Builds and returns an object: sub_003BD250 runs on the incoming arguments, its result goes
    /// with 36 and 0 to sub_003BFB58, and that result goes to sub_00450CC8, whose return value is
    /// kept in register 16.
    /// </summary>
    public static unsafe void sub_004114F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004114F8u, ctx, ram))
            return;
        // The 96-byte frame saves registers 16 to 20 in full 128 bits, because the four argument
        // registers are parked in 17 to 20 across the three calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48u)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32u)), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80u)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x00411528ul);
        ctx->SetU64(20, (ctx->GetU64(7) + ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 36);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00411538ul);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x00411540ul);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00450CC8(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        // The fourth original argument is stored at offset 8 of the new object.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 8u)), ctx->GetU32(20));
        ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Registers 7, 8 and 9 get the words at offsets 3384, 3388 and 3392 of the first argument,
        // with the second and third original arguments in 5 and 6.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3392u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3384u));
        ctx->SetU64(31, 0x00411564ul);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3388u));
        sub_0043E0B8(ctx, ram);
        // The routine returns the object pointer, not sub_0043E0B8's result.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores the raw bits of floating-point register 12 into the word at offset 3396 of the object
    /// in register 4, without building a frame.
    /// </summary>
    public static unsafe void sub_00411588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411588u, ctx, ram))
            return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 3396u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same gate on the word at 0x0049FE5C as sub_004113E0, forwarding to sub_004125D8.
    /// </summary>
    public static unsafe void sub_00411590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411590u, ctx, ram))
            return;
        ctx->SetS32(2, 0x004A0000);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFE5Cu));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (!b)
        {
            ctx->SetU64(31, 0x004115ACul);
            sub_004125D8(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00412B08 with the second argument and 1, then calls sub_00411600 with the original
    /// first argument and that result, and returns what sub_00411600 leaves in register 2.
    /// </summary>
    public static unsafe void sub_004115C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004115C8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x004115E4ul);
        ctx->SetS32(5, 1);
        sub_00412B08(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x004115F0ul);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00411600(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same gate on the word at 0x0049FE5C: a zero word returns 1 whatever the arguments.
    /// Otherwise sub_0040D9C0 runs with registers 4 and 5 as given, which sub_004115C8 sets to its
    /// object and the sub_00412B08 result.
    /// </summary>
    public static unsafe void sub_00411600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411600u, ctx, ram))
            return;
        ctx->SetS32(2, 0x004A0000);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFE5Cu));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (!b)
        {
            ctx->SetU64(31, 0x0041161Cul);
            sub_0040D9C0(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
