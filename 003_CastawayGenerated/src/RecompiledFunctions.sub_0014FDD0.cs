/*
 * Rebuilds the state of the object whose address arrives in r4, following MIPS register
 * conventions: r29 is the stack pointer, r31 the return address, r0 always zero, r4–r7 arguments
 * and r2 the result. It copies 8 bytes from r5 into the object at offset 4 and reads the count N
 * at object+4. If the two words at +4 and +8 pass a check, it tears down the block held at the
 * fixed global slot base+8160 and allocates and initialises a new one of N 32-byte entries. It
 * then replaces the pointer at base+8164, and sizes the three containers at object+28, +44 and +64
 * to N. Finally it stores 1 in the object's first word.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

    /// <summary>
    /// Guest state travels only through ctx registers and ram; the function takes no managed
    /// arguments beyond these and returns nothing.
    /// </summary>
    public static void sub_0014FDD0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, nothing here runs, including the
        // stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x0014FDD0, ctx, ram)) return;
        // Opens a 160-byte frame: the 128-bit slots at 32..144 and the r31 slot at 16 hold saved
        // registers, and bytes 0..15 are scratch for the fill values built further down.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // r18 keeps the object address for the whole body, because r4 is reused as an argument for
        // every call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The left/right load pair reads 8 bytes from r5 with no alignment requirement; the
        // matching store pair writes them to object+4..object+11.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 11);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 4);
        // r3 becomes the signed word at object+4 (N). A negative N skips straight to the register
        // restore, leaving only the 8-byte copy done.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        bool _branchCondition = ctx->GetS64(3) < 0;
        // r16 is reloaded from its save slot on every path before any change, so reloading it
        // here, ahead of the branch, leaves its value the same.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        if (!_branchCondition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            bool _branchCondition2 = ctx->GetS64(2) < 0;
            // Work continues only when the word at +8 is non-negative and not below N. For
            // example, N=10 with +8 equal to 12 proceeds, while +8 equal to 5 returns.
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
            if (!_branchCondition2)
            {
                bool _branchCondition3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                if (!_branchCondition3)
                {
                    // r2 and r23 hold the same fixed base; the globals at base+8160 and base+8164
                    // are addressed from it, and r23 is kept across the calls below.
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(23, 4784128);
                    // r17 is the block currently stored at base+8160; zero means there is nothing
                    // to tear down.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8160));
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    // r19, r21 and r20 point at the three containers inside the object. Each
                    // container's first word is its start and its second word is its end.
                    ctx->SetS32(19, ctx->GetS32(18) + 28);
                    ctx->SetS32(21, ctx->GetS32(18) + 44);
                    bool _branchCondition4 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(20, ctx->GetS32(18) + 64);
                    if (!_branchCondition4)
                    {
                        // The block's first word points at its entry array; a zero array only
                        // needs the field cleared.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                        }
                        else
                        {
                            // The entry count sits 16 bytes before the array (adding 4294967280
                            // wraps to -16), which matches the header written at allocation below.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280));
                            // Each entry is 32 bytes, so r16 = array + count*32 is one past the
                            // last entry. A count of 0 makes r16 equal the array start and skips
                            // the loop.
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 5));
                            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                            if (ctx->GetU64(3) == ctx->GetU64(16))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            }
                            else
                            {
                                // The loop walks entries from last to first. It stops after
                                // handling the entry whose address equals the array start read
                                // back from the block.
                                ctx->SetS32(16, ctx->GetS32(16) + -32);
                                bool _branchCondition5;
                                do
                                {
                                    // r31 is set to the guest address after the call, as a MIPS
                                    // jal would set it, before each call to another routine.
                                    ctx->SetU64(31, 0x0014FE78);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    // sub_00177678 receives each entry's address in r4.
                                    sub_00177678(ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    // When the entry's first word is below its second, r3 steps by
                                    // 12 until it reaches the second. For example, 100 and 136
                                    // give 112, 124, then 136. r4 is then reloaded with the first
                                    // word either way.
                                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                                        while (true)
                                        {
                                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                            ctx->SetS32(3, ctx->GetS32(3) + 12);
                                        }
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    // A non-zero first word of the entry is passed to
                                    // sub_003C0540; a zero one is not.
                                    if (ctx->GetU64(4) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x0014FEBC);
                                        sub_003C0540(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    // The comparison uses r16 before the decrement, so the entry
                                    // at the array start is the last one handled.
                                    _branchCondition5 = !(ctx->GetU64(2) == ctx->GetU64(16));
                                    ctx->SetS32(16, ctx->GetS32(16) + -32);
                                } while (_branchCondition5);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            }
                            ctx->SetU64(31, 0x0014FED4);
                            // The array pointer minus 16 addresses the count header, so
                            // sub_003C0540 receives the start of the whole array allocation.
                            ctx->SetS32(4, ctx->GetS32(4) + -16);
                            sub_003C0540(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                        }
                        // After the array is released and the block's array field is zeroed, the
                        // block itself goes to sub_003C0480.
                        ctx->SetU64(31, 0x0014FEE0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003C0480(ctx, ram);
                    }
                    // Clears the global slot before calling sub_003C03B0 with size 8; the returned
                    // address in r2 becomes the new block.
                    ctx->SetS32(4, 8);
                    ctx->SetU64(31, 0x0014FEEC);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8160, ctx->GetU32(0));
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(22, ctx->GetS32(22) + 8160);
                    // r16 is reloaded because the calls above may have changed every argument
                    // register.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    // Requests N*32 bytes for entries plus a 16-byte header. Since N*32 has its
                    // low five bits clear, OR-ing 16 adds 16; N=3 requests 112 bytes.
                    ctx->SetS32(4, (int)(ctx->GetU32(16) << 5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
                    ctx->SetU64(31, 0x0014FF0C);
                    ctx->SetU64(4, ctx->GetU64(4) | 16UL);
                    sub_003C0418(ctx, ram);
                    // r5 is the entry array, 16 bytes past the allocation start, where the count N
                    // is written as the header that the teardown above reads back.
                    ctx->SetS32(5, ctx->GetS32(2) + 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(3, ctx->GetS32(16) + -1);
                    bool _branchCondition6 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    if (!_branchCondition6)
                    {
                        // r3 counts down from N-1, and the loop ends once it reaches -1, so it
                        // runs exactly N times. For N=3 it initialises entries at +0, +32 and +64.
                        // Each entry gets zeros at 0, 4, 8, 24 and 28, a zero byte at 16, and -1
                        // at 20.
                        ctx->SetS32(4, -1);
                        bool _branchCondition7;
                        do
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 16, (byte)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
                            _branchCondition7 = !(ctx->GetU64(3) == ctx->GetU64(4));
                            ctx->SetS32(2, ctx->GetS32(2) + 32);
                        } while (_branchCondition7);
                    }
                    // The old pointer at base+8164 is read before the new block is published at
                    // base+8160 with its array pointer filled in.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8164));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(17));
                    bool _branchCondition8 = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                    // A non-zero old pointer is passed to sub_001786B0 with r5 = 3.
                    if (!_branchCondition8)
                    {
                        ctx->SetU64(31, 0x0014FF68);
                        ctx->SetS32(5, 3);
                        sub_001786B0(ctx, ram);
                    }
                    // The slot is zeroed, 276 bytes are requested from sub_003C03B0, and the
                    // result goes to sub_00154628.
                    ctx->SetS32(4, 276);
                    ctx->SetU64(31, 0x0014FF74);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8164, ctx->GetU32(0));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x0014FF7C);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00154628(ctx, ram);
                    // The value returned by sub_00154628, not the raw allocation, is what gets
                    // stored at base+8164 and passed to sub_001546B0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8164, ctx->GetU32(2));
                    ctx->SetU64(31, 0x0014FF88);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001546B0(ctx, ram);
                    // A non-zero first word in the object means sub_001507B8 runs first;
                    // sub_00150310 runs in either case.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x0014FF9C);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001507B8(ctx, ram);
                    }
                    ctx->SetU64(31, 0x0014FFA4);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00150310(ctx, ram);
                    // For the container at +28, r6 = end - start. The 8-byte stepping loop only
                    // brings r3 up to end, and writing end - r6 (that is, start) into end leaves
                    // the container empty.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                    bool _branchCondition9 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                    if (!_branchCondition9)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        bool _branchCondition10;
                        do
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                            _branchCondition10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (_branchCondition10);
                    }
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));
                    ctx->SetU64(31, 0x0014FFEC);
                    // sub_00170AC0 receives the container and N.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    sub_00170AC0(ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    // Size in 8-byte elements is (end - start) >> 3. It is compared unsigned with
                    // N to decide whether to grow or shrink.
                    ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(4));
                    ctx->SetS32(5, ctx->GetS32(2) >> 3);
                    ctx->SetU64(3, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1UL : 0UL);
                    bool _branchCondition11 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, -1);
                    // When growing, the 8-byte value {-1, 0} is built at the stack scratch.
                    // sub_00170C00 then receives the container, its current end, N - size and the
                    // address of that value.
                    if (!_branchCondition11)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00150028);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        sub_00170C00(ctx, ram);
                        // The byte at object+60 is cleared on both branches.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 60, (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        // When shrinking, the new end is start + N*8. For example, start 1000, end
                        // 1040 and N=3 give size 5 and a new end of 1024. The loop only steps r6
                        // by 8 up to the old end.
                        ctx->SetS32(2, (int)(ctx->GetU32(6) << 3));
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(3)) ? 1UL : 0UL);
                        bool _branchCondition12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(6));
                        if (!_branchCondition12)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 8);
                            while (true)
                            {
                                ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(3)) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(6, ctx->GetS32(6) + 8);
                            }
                        }
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 60, (byte)ctx->GetU32(0));
                    }
                    // The container at +44 is emptied the same way, by writing its start into its
                    // end.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                    bool _branchCondition13 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                    if (!_branchCondition13)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        bool _branchCondition14;
                        do
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                            _branchCondition14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (_branchCondition14);
                    }
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(2));
                    ctx->SetU64(31, 0x001500C4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    sub_00170F40(ctx, ram);
                    // Unlike the other two containers, this one always gets sub_00171080 with its
                    // start, N and the address of {-1, 0}, with no size comparison.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                    ctx->SetS32(2, -1);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001500E4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                    sub_00171080(ctx, ram);
                    // The container at +64 repeats the +28 logic with 16-byte elements. It is
                    // emptied first, then sub_001713C0 receives N.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                    bool _branchCondition15 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                    if (!_branchCondition15)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                        bool _branchCondition16;
                        do
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                            _branchCondition16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + 16);
                        } while (_branchCondition16);
                    }
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
                    ctx->SetU64(31, 0x0015012C);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    sub_001713C0(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
                    // Size here is (end - start) >> 4, for the 16-byte stride.
                    ctx->SetS32(7, ctx->GetS32(2) >> 4);
                    ctx->SetU64(3, (ctx->GetU64(7) < ctx->GetU64(6)) ? 1UL : 0UL);
                    bool _branchCondition17 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(29) + 8);
                    if (!_branchCondition17)
                    {
                        // Growing uses a 16-byte all-zero value at stack offsets 0..15; r2 was set
                        // to r29+8, so r2+4 is offset 12.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00150170);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        sub_00171510(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // Shrinking sets end to start + N*16; N=2 with start 2000 gives 2032.
                        ctx->SetS32(2, (int)(ctx->GetU32(6) << 4));
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(3)) ? 1UL : 0UL);
                        bool _branchCondition18 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(6));
                        if (!_branchCondition18)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 16);
                            while (true)
                            {
                                ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(3)) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(6, ctx->GetS32(6) + 16);
                            }
                        }
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, 1);
                    }
                    // Both branches leave r2 = 1, so the object's first word always ends as 1 on
                    // this path. On a later call this makes sub_001507B8 run.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                    // These restores sit inside the deepest branch; each shorter exit path reloads
                    // r16/r17 itself.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                }
            }
            else
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            }
        }
        else
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        }

        // Every path arrives here, and r18–r23 and r31 are reloaded from the slots written at
        // entry.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // The frame is released only after all saved values are read back, so r29 matches its
        // value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Control goes back through the dispatcher using the restored return address in r31.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
