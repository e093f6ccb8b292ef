/*
 * Implements a run of small guest routines that work on an emulated MIPS register file (ctx) and
 * guest memory (ram): r29 is the stack pointer, r31 the return address, r4 to r7 the arguments, r2
 * the result and r16 to r18 values a routine must preserve. Each routine first asks
 * RuntimeDispatcher.CheckEntry and returns at once when it reports true. Routines that call others
 * reserve a frame, save r31 (and any r16 to r18 they use) there, and set r31 to the guest address
 * after the call before invoking it. They then reload r31 and hand it to
 * RuntimeDispatcher.OnReturn. The first six routines end by writing 1 to the word at 0x0050A708
 * and leaving 1 in r2. The rest are table-pointer setters, field getters, thin forwarders and a
 * binary search over 12-byte records.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00326200 with r4 = 0x00514BB0, then writes 1 to the word at 0x0050A708.
    /// </summary>
    public static unsafe void sub_003512C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003512C0, ctx, ram)) return;
        // Reserves a 16-byte frame; r31 is stored at its base because the call below overwrites
        // r31.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(4, 0x00510000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        // r31 receives the guest address that follows the call, the point the callee returns to.
        ctx->SetU64(31, 0x003512D4UL);
        // r4 becomes 0x00510000 + 19376 = 0x00514BB0.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 19376));
        sub_00326200(ctx, ram);
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        // 0x00510000 + 0xFFFFA708 wraps to 0x0050A708; r2 = 1 is both the stored value and the
        // routine's result.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)ctx->GetS32(3) + unchecked((int)0xFFFFA708)), (uint)ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Gathers four arguments from the block at 0x00514D30 and from nearby globals and passes them
    /// to sub_00205D20.
    /// </summary>
    public static unsafe void sub_003512F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003512F0, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(2, 0x00510000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 19760));
        ctx->SetS32(5, 0x00510000);
        ctx->SetS32(3, 0x00490000);
        // r7 first holds the pointer found at 0x00514D30+376 so that the word at +60 of what it
        // points to can be read into r6. r7 is reloaded with the word at 0x00514D30+512 just
        // before the call.
        ctx->SetS32(7, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(2))) + 376UL))));
        // 0x00510000 + 0xFFFFA6AC wraps to 0x0050A6AC.
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(5))) + unchecked((long)0xFFFFA6ACUL)))));
        ctx->SetS32(6, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(7))) + 60UL))));
        // r3 holds 0x00490000, so r5 comes from 0x00490000 + 9400 = 0x004924B8.
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(3))) + 9400UL))));
        ctx->SetU64(31, 0x00351320UL);
        ctx->SetS32(7, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(2))) + 512UL))));
        sub_00205D20(ctx, ram);
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)ctx->GetS32(3) + unchecked((int)0xFFFFA708)), (uint)ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the word stored at 0x00510000 + 20136 = 0x00514EA8 to sub_003476C0 as r4.
    /// </summary>
    public static unsafe void sub_00351338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351338, ctx, ram)) return;
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(2))) + 20136UL))));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00351350UL);
        sub_003476C0(ctx, ram);
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)ctx->GetS32(3) + unchecked((int)0xFFFFA708)), (uint)ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Makes an indirect call through a table reached from the object whose address is stored at
    /// 0x005A8674 (0x005B0000 + 0xFFFF8674 after wrapping).
    /// </summary>
    public static unsafe void sub_00351368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351368, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(2, 0x005B0000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(2))) + unchecked((long)0xFFFF8674UL)))));
        // r3 = first word of that object, the table address.
        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((long)((long)ctx->GetS32(5))))));
        // The halfword at table+56 is sign-extended, so it may be a negative offset; the word at
        // table+60 is the target address.
        ctx->SetS32(4, (int)((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(3))) + 56UL))));
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(3))) + 60UL))));
        {
            uint funcAddr = (uint)(int)ctx->GetU32(2);
            ctx->SetU64(31, 0x0035138CUL);
            // r4 = object address + offset, so the target gets an adjusted object pointer as its
            // first argument. For example, object 0x1000 with offset -8 gives r4 = 0xFF8.
            ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
            // The target is resolved from its guest address at run time; r31 was set first so it
            // returns to 0x0035138C.
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        }
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)ctx->GetS32(3) + unchecked((int)0xFFFFA708)), (uint)ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Clamps the mode word at 0x00514D30+512 to 3 when it is outside 1..6, then calls sub_0034A300
    /// with the block and its word at +1168.
    /// </summary>
    public static unsafe void sub_003513A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003513A8, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(3, 0x00510000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)((int)(ctx->GetS32(3)) + 19760));
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 512UL))));
        // Subtracting 1 and comparing unsigned against 6 accepts only stored values 1 through 6. A
        // stored 0 becomes -1, which sign-extends to a huge unsigned value and fails. A stored 7
        // gives 6, and 6 < 6 is false.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (-1)));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetS32(2)) < 6UL) ? 1UL : 0UL));
        bool _b334 = !((ulong)(ctx->GetS32(2)) == (ulong)((long)(0)));
        // r2 is loaded with 3 after the test result was captured in _b334, so the branch still
        // sees the comparison.
        ctx->SetS32(2, (int)3);
        // Only out-of-range values are overwritten with 3; values 1 to 6 are left unchanged.
        if (!_b334)
        {
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 512UL), (uint)ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x003513D8UL);
        // r4 still holds 0x00514D30 and is passed on as the first argument.
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 1168UL))));
        sub_0034A300(ctx, ram);
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)ctx->GetS32(3) + unchecked((int)0xFFFFA708)), (uint)ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0027BD20 on 0x004D6FF8 and sub_00326778 on 0x00514BB0. The first call's result
    /// then decides whether one more object is created and stored into that block.
    /// </summary>
    public static unsafe void sub_003513F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003513F0, ctx, ram)) return;
        // Reserves 64 bytes. r16 to r18 are saved as full 128-bit values at +48, +32 and +16 and
        // r31 at +0, because all four change below and are restored at the end.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFC0)));
        ctx->SetS32(4, 0x004D0000);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29)) + 48, ctx->GetVec(16));
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 28664));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29)) + 32, ctx->GetVec(17));
        ctx->SetS32(16, 0x00510000);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetS32(29)) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00351418UL);
        // r18 = 0x00514BB0 is kept in a preserved register so it survives the calls below.
        ctx->SetS32(18, (int)((int)(ctx->GetS32(16)) + 19376));
        sub_0027BD20(ctx, ram);
        // r17 keeps the result of sub_0027BD20 (adding r0 is a plain copy) for the decision after
        // the next call.
        ctx->SetU64(17, (ulong)((long)((ulong)(ctx->GetU64(2))) + (long)((ulong)(ctx->GetU64(0)))));
        ctx->SetU64(4, (ulong)((long)((ulong)(ctx->GetU64(18))) + (long)((ulong)(ctx->GetU64(0)))));
        ctx->SetS32(2, (int)((int)0x00510000));
        ctx->SetU64(31, 0x0035142CUL);
        // r5 = word at 0x00510000 + 20896 = 0x005151A0.
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(2))) + 20896UL))));
        sub_00326778(ctx, ram);
        ctx->SetS32(2, (int)3);
        // The tests below split r17 into cases. 0, 1 and 3 reach the block guarded by resume == 0,
        // and 6 takes the nested branch. 2, 4, 5, values above 6 and negative values create
        // nothing.
        bool _b335 = (long)(ctx->GetS64(17)) == (long)((long)(ctx->GetS32(2)));
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17)) < 4L ? 1UL : 0UL));
        // resume records which shared tail steps still run. 0 runs all of them, 1 skips the r16
        // block, and 2 also skips setting r3. 3 also skips setting r2, because that path has
        // already set it.
        int resume = 0;
        if (!_b335)
        {
        bool _b336 = !((ulong)(ctx->GetS32(2)) == (ulong)((long)(0)));
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17)) < 2L ? 1UL : 0UL));
        if (!_b336)
        {
        ctx->SetS32(2, (int)((int)0x00000006));
        bool _b337 = !((long)(ctx->GetS64(17)) == (long)((long)(ctx->GetS32(2))));
        ctx->SetS32(3, (int)((int)0x00510000));
        if (_b337)
        {
        resume = 2;
        }
        else
        {
        // Case 6 calls sub_003C03B0 with r4 = 0x4C8 and passes its result to sub_00281268 with r5
        // = word at 0x0049A78C. That call's result is stored at 0x00514BB0+76.
        ctx->SetU64(31, 0x00351454UL);
        ctx->SetS32(4, (int)((int)0x000004C8));
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, (int)((int)0x004A0000));
        ctx->SetU64(4, (ulong)((long)((ulong)(ctx->GetU64(2))) + (long)((ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 0x00351464UL);
        // 0x004A0000 + 0xFFFFA78C wraps to 0x0049A78C.
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(3))) + unchecked((long)0xFFFFA78CUL)))));
        sub_00281268(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(18))) + 76UL), (uint)ctx->GetU32(2));
        resume = 1;
        }
        }
        else
        {
        // Here r17 is below 4 and not 3, and r2 holds r17 < 2, so r2 == 0 means r17 == 2.
        bool _b338 = (ulong)(ctx->GetS32(2)) == (ulong)((long)(0));
        ctx->SetS32(3, (int)((int)0x00510000));
        if (_b338)
        {
        resume = 2;
        }
        else
        {
        // Negative r17 ends at resume 3; 0 and 1 fall through with resume still 0.
        bool _b339 = (long)(ctx->GetS64(17)) < 0L;
        ctx->SetS32(2, (int)1);
        if (_b339)
        {
        resume = 3;
        }
        }
        }
        }
        if (resume == 0)
        {
        // r16 still held 0x00510000, so adding 19376 gives 0x00514BB0, the same block r18 points
        // to.
        ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + 19376));
        ctx->SetU64(31, 0x00351488UL);
        // Cases 0, 1 and 3 follow the same pattern as case 6, but with r4 = 0x418 and
        // sub_00285850, and the result is stored at block+72.
        ctx->SetS32(4, (int)((int)0x00000418));
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, (int)((int)0x004A0000));
        ctx->SetU64(4, (ulong)((long)((ulong)(ctx->GetU64(2))) + (long)((ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 0x00351498UL);
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(3))) + unchecked((long)0xFFFFA78CUL)))));
        sub_00285850(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(16))) + 72UL), (uint)ctx->GetU32(2));
        }
        if (resume <= 1)
        {
        ctx->SetS32(3, (int)((int)0x00510000));
        }
        if (resume <= 2)
        {
        ctx->SetS32(2, (int)1);
        }
        // On every path r3 is 0x00510000 and r2 is 1 by this point, so the shared write below
        // stores 1 at 0x0050A708.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29)) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29)) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetS32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)ctx->GetS32(3) + unchecked((int)0xFFFFA708)), (uint)ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Raises r29 by 128 and continues straight into sub_003514C8, whose return through r31 also
    /// ends this routine.
    /// </summary>
    public static unsafe void sub_003514C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003514C0, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 128));
        sub_003514C8(ctx, ram);
    }

    /// <summary>
    /// Writes 0x004DC1A8 into the word at r4+4 and calls sub_003C0480 with r4 unchanged only when
    /// bit 0 of r5 is set. r2 is left holding 0x004DC1A8.
    /// </summary>
    public static unsafe void sub_003514C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003514C8, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(2, 0x004E0000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + unchecked((int)0xFFFFC1A8)));
        // Only bit 0 counts; for example r5 = 2 masks to 0 and skips the call.
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) & 1UL));
        bool _b340 = (ulong)(ctx->GetS32(5)) == (ulong)((long)(0));
        // The store precedes the conditional call, so sub_003C0480 sees the updated field.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 4UL), (uint)ctx->GetU32(2));
        if (!_b340)
        {
        ctx->SetU64(31, 0x003514ECUL);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_003514C8, writing 0x004DC190 into the word at r4+44.
    /// </summary>
    public static unsafe void sub_003514F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003514F8, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(2, 0x004E0000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + unchecked((int)0xFFFFC190)));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) & 1UL));
        bool _b341 = (ulong)(ctx->GetS32(5)) == (ulong)((long)(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 44UL), (uint)ctx->GetU32(2));
        if (!_b341)
        {
        ctx->SetU64(31, 0x0035151CUL);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_003514C8, writing 0x004DC178 into the word at r4+84.
    /// </summary>
    public static unsafe void sub_00351528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351528, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(2, 0x004E0000);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + unchecked((int)0xFFFFC178)));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) & 1UL));
        bool _b342 = (ulong)(ctx->GetS32(5)) == (ulong)((long)(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 84UL), (uint)ctx->GetU32(2));
        if (!_b342)
        {
        ctx->SetU64(31, 0x0035154CUL);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the four words from r4+0 to r4+12; it calls nothing, so it needs no frame.
    /// </summary>
    public static unsafe void sub_00351558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351558, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 12UL), 0);
        Ps2Memory.Write32(ctx, ram, (uint)((long)((long)ctx->GetS32(4))), 0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 4UL), 0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 8UL), 0);
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_003514C8, writing 0x004DC148 into the word at r4+0.
    /// </summary>
    public static unsafe void sub_00351570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351570, ctx, ram)) return;
        ctx->SetS32(2, 0x004E0000);
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + unchecked((int)0xFFFFC148)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) & 1UL));
        bool _b343 = (ulong)(ctx->GetS32(5)) == (ulong)((long)(0));
        Ps2Memory.Write32(ctx, ram, (uint)((long)((long)ctx->GetS32(4))), (uint)ctx->GetU32(2));
        if (!_b343)
        {
        ctx->SetU64(31, 0x00351594UL);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_001DF498 with every argument register untouched; the frame exists only to
    /// keep r31 across the call.
    /// </summary>
    public static unsafe void sub_003515A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003515A0, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003515B0UL);
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Searches 12-byte records from r4 up to r5 (exclusive), expected to be in ascending order of
    /// their signed first word. It returns in r2 the address of the record whose first word equals
    /// r6, or 0. For example, with keys 10, 20, 30 at B, r5 = B+36 and r6 = 30, there are 3 records
    /// and the middle one at B+12 holds 20, so the low bound moves to B+24. One record then
    /// remains, it holds 30, and B+24 is returned.
    /// </summary>
    public static unsafe void sub_003515C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003515C0, ctx, ram)) return;
        // r8 is the low bound and r5 the exclusive high bound; each round moves one of them toward
        // the other.
        ctx->SetU64(8, (ulong)((long)((ulong)(ctx->GetU64(4))) + (long)((ulong)(ctx->GetU64(0)))));
        while (true)
        {
            // r2 becomes 0xAAAAAAAB. Since 3 × 0xAAAAAAAB = 1 modulo 2^32, multiplying a multiple
            // of 3 by it and keeping the low 32 bits divides exactly by 3, and the shift right by
            // 2 completes division by 12. For example, a 36-byte span gives 12, then 3 records.
            ctx->SetS32(2, (int)-1431699456);
            ctx->SetS32(3, (int)((int)(ctx->GetS32(5)) - (int)(ctx->GetS32(8))));
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) | 43691UL));
            long _m689 = (long)((long)(ctx->GetS32(3))) * (long)((long)(ctx->GetS32(2)));
            // LO and HI are filled as the guest multiply would leave them, though only the low
            // half is used.
            ctx->LO = unchecked((ulong)(int)_m689); ctx->HI = unchecked((ulong)(int)(_m689 >> 32));
            ctx->SetS32(3, (int)(_m689));
            ctx->SetS32(7, (int)(ctx->GetS32(3)) >> 2);
            bool _b344 = (long)(ctx->GetS64(7)) > 0L;
            ctx->SetS32(2, (int)1);
            // No records remain, so r2 = 0 is returned.
            if (!_b344)
            {
            ctx->SetU64(2, (ulong)((long)((ulong)(ctx->GetU64(0))) + (long)((ulong)(ctx->GetU64(0)))));
            RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
            return;
            }
            // With exactly one record, its first word is compared with r6 by XOR. r2 is that
            // record's address on a match and 0 otherwise.
            if ((long)(ctx->GetS64(7)) == (long)((long)(ctx->GetS32(2))))
            {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(8))));
            ctx->SetU64(2, (ulong)((long)((ulong)(ctx->GetU64(0))) + (long)((ulong)(ctx->GetU64(0)))));
            ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(3)) ^ (ulong)(ctx->GetU64(6))));
            if ((ulong)(ctx->GetS32(3)) == (ulong)((long)(0)))
            {
            ctx->SetU64(2, (ulong)((long)((ulong)(ctx->GetU64(8))) + (long)((ulong)(ctx->GetU64(0)))));
            }
            RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
            return;
            }
            // r3 holds span/3, which is positive here because the count exceeded 1, so the added
            // sign bit is 0 and r2 becomes count/2 rounded down.
            ctx->SetS32(2, (int)((int)(ctx->GetU32(3))) >>> 31);
            ctx->SetS32(4, (int)12);
            ctx->SetS32(2, (int)((int)(ctx->GetS32(7)) + (int)(ctx->GetS32(2))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) >> 1);
            // Middle record = low + half × 12; for example 5 records from B give half 2 and
            // address B+24.
            long _m690 = (long)((long)(ctx->GetS32(2))) * (long)((long)(ctx->GetS32(4)));
            ctx->LO = unchecked((ulong)(int)_m690); ctx->HI = unchecked((ulong)(int)(_m690 >> 32));
            ctx->SetS32(3, (int)(_m690));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(8))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(2))));
            // r7 = key minus the middle record's first word; zero ends the search with r2 already
            // at the match.
            ctx->SetS32(7, (int)((int)(ctx->GetS32(6)) - (int)(ctx->GetS32(3))));
            if ((ulong)(ctx->GetS32(7)) == (ulong)((long)(0)))
            {
            break;
            }
            // A smaller key makes the middle record the new exclusive end; a larger key resumes
            // from the record after it.
            if (!((long)(ctx->GetS64(7)) > 0L))
            {
            ctx->SetU64(5, (ulong)((long)((ulong)(ctx->GetU64(2))) + (long)((ulong)(ctx->GetU64(0)))));
            }
            else
            {
            ctx->SetS32(8, (int)((int)(ctx->GetS32(2)) + 12));
            }
        }
        // Reached only through the break, with r2 pointing at the matching record.
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    public static unsafe void sub_00351658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351658, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00351668UL);
        // Identical forwarder to sub_001DF498.
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    public static unsafe void sub_00351678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351678, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00351688UL);
        // Identical forwarder to sub_001DF498.
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    public static unsafe void sub_00351698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351698, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003516A8UL);
        // Identical forwarder to sub_001DF498.
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces r4 with the pointer stored in the word at r4+4 and passes it to sub_003395B0; the
    /// other argument registers pass through unchanged.
    /// </summary>
    public static unsafe void sub_003516B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003516B8, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003516C8UL);
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 4UL))));
        sub_003395B0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at r4+8, without a frame.
    /// </summary>
    public static unsafe void sub_003516D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003516D8, ctx, ram)) return;
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 8UL))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces r4 with the pointer stored at r4+4 and passes it to sub_0034B608.
    /// </summary>
    public static unsafe void sub_003516E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003516E0, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003516F0UL);
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 4UL))));
        sub_0034B608(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at r4+8.
    /// </summary>
    public static unsafe void sub_00351700(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351700, ctx, ram)) return;
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 8UL))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces r4 with the pointer stored at r4+4 and passes it to sub_0032D448.
    /// </summary>
    public static unsafe void sub_00351708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351708, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00351718UL);
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 4UL))));
        sub_0032D448(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at r4+8.
    /// </summary>
    public static unsafe void sub_00351728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00351728, ctx, ram)) return;
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((long)((long)ctx->GetS32(4))) + 8UL))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(int)ctx->GetU32(31));
    }
}
