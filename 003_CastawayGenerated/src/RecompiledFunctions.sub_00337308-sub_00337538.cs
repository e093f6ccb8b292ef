/*
 * Two routines operate on a CpuContext register file and emulated RAM following MIPS conventions:
 * register 29 is the stack pointer, 31 the return address, 4–6 carry arguments, 2 the result, and
 * saved registers are spilled to a stack frame and restored before RuntimeDispatcher.OnReturn.
 * sub_00337308 walks one node list to gather 8-byte keys into an array held on its stack. It then
 * walks a second list from its first argument, calling sub_003DCF30 for each entry that passes a
 * mask test unless a key reached through that entry is already in the array. Finally it passes the
 * array buffer to sub_003C0540. sub_00337538 gets an object from sub_003377E0, bumps a counter,
 * configures the object through direct and table-dispatched calls, and returns the object pointer.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

/// <summary>
/// Recompiled MIPS functions.
/// Each function has been translated from PS2 MIPS assembly to C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from address 0x00337308
    /// </summary>
    public static void sub_00337308(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped entirely, so none of
        // the stack or register changes below take place.
        if (RuntimeDispatcher.CheckEntry(0x00337308u, ctx, ram)) return;
        // Reserves a 0x90-byte frame: registers 16–21 go to 0x30–0x80 as 128-bit values, the
        // return address to 0x20, the key array header to 0x00–0x08 and a key scratch slot to
        // 0x10.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x90));
        ctx->SetS32(2, 0x00510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0070, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040, ctx->GetVec(20));
        // Register 17 keeps the first argument, 20 the third argument and 21 (below) the second
        // argument, used as a bit mask, so they survive the calls that follow.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0060, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0020, ctx->GetU64(31));
        // The words at sp+0, sp+4 and sp+8 act as begin, end and capacity of an array of 8-byte
        // entries; all start at zero, so the first append always takes the sub_001D11A8 path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000, ctx->GetU32(0));
        // The list holder pointer is read from 0x00510000 - 0x597C = 0x0050A684, and its field at
        // +0x28 gives the first node.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x0000597C));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0004, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0008, ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0080, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0028));
        // The zero test is captured before register 21 is written so that the write happens
        // whether or not the list is empty.
        bool cond0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond0)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 0x84);
            // Walks nodes linked through +0xB8 until a null link; each iteration first calls
            // sub_00215868 with a0 = node + 0x84 and a1 = 13.
            while (true)
            {
                ctx->SetU64(31, 0x00337360UL);
                ctx->SetS32(5, 13);
                sub_00215868(ctx, ram);
                // The value returned in register 2 is used as an address, and a zero halfword
                // there skips the node.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00B8));
                }
                else
                {
                    ctx->SetU64(31, 0x00337374UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Nodes whose sub_00245708 result equals 5 are skipped, because the XOR leaves
                    // zero only for that value.
                    sub_00245708(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 0x00000005);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00B8));
                    }
                    else
                    {
                        // The left/right pair loads eight possibly unaligned bytes from
                        // node+0xC4..0xCB and stores them to the scratch slot at sp+0x10.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0x00CB);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0x00C4);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x0017);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0010);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0008));
                        // Unsigned comparison of end against capacity: while end is below capacity
                        // the key is written in place, otherwise the sub_001D11A8 path is taken.
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? (ulong)1 : (ulong)0);
                        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(29) + 0x0010);
                        if (!cond1)
                        {
                            // Advances end by 8 first, then copies the scratch key into the slot
                            // at the old end address still held in register 5.
                            ctx->SetS32(2, ctx->GetS32(5) + 0x0008);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0004, ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x0017);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x0010);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 0x0007);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00B8));
                        }
                        else
                        {
                            // Full array: sub_001D11A8 receives a0 = the array header at sp and a2
                            // = sp+0x10, set before the branch, which holds the key.
                            ctx->SetU64(31, 0x003373CCUL);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_001D11A8(ctx, ram);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00B8));
                        }
                    }
                }
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(4, ctx->GetS32(16) + 0x84);
            }
        }
        // The second list starts at the first argument's +4 field and continues through +0x10
        // links; each entry's +0x1C field points to the record tested below.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0004));
        bool cond2 = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 3 holds the array begin from here on and is reloaded after the loop, so the
        // tail code sees it even when the second list is empty.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!cond2)
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x001C));
            while (true)
            {
                // A record passes only when its word at +0x394 shares a bit with the mask; for
                // example 0x6 & 0x4 passes, 0x6 & 0x1 does not. The object at +0x390 becomes
                // register 16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0394));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(21));
                bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0390));
                if (!cond3)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00337404UL);
                    // Register 19 is cleared before the call and becomes 1 only on a key match, so
                    // a result other than 5 or a null object from the indirect call still leads to
                    // sub_003DCF30.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00245708(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 0x00000005);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Table dispatch: the pointer at object+0x50 supplies a signed adjustment
                        // halfword at +0x18, added to a0, and the target address at +0x1C.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0050));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0018));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x001C));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00337424UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            // The chain starts at the returned object's +0x140 field when
                            // non-zero, otherwise at the returned object itself, and follows
                            // +0x13C links.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0140));
                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            if (ctx->GetU64(2) != 0UL)
                            {
                                ctx->SetU64(5, ctx->GetU64(2));
                            }
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(9, 1);
                                bool more;
                                do
                                {
                                    // Copies the chain node's 8-byte key to sp+0x10 and splits it
                                    // into its low word (register 7) and high word (register 6)
                                    // for comparison.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 0x00CB);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 0x00C4);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x0017);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x0010);
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004));
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0010));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0014));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    // Linear scan from begin to end in 8-byte steps; a slot
                                    // matches only when both words equal the key, which sets
                                    // register 4 to 1 and stops with register 3 on that slot.
                                    while (true)
                                    {
                                        bool atEnd = ctx->GetU64(3) == ctx->GetU64(8);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004));
                                        if (atEnd)
                                        {
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        bool cond4 = ctx->GetU64(2) != ctx->GetU64(7);
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!cond4)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0004));
                                            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(6));
                                            if (ctx->GetU64(2) == 0UL)
                                            {
                                                ctx->SetU64(4, ctx->GetU64(9));
                                            }
                                        }
                                        bool cond5 = ctx->GetU64(4) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004));
                                        if (!cond5)
                                        {
                                            break;
                                        }
                                        ctx->SetS32(3, ctx->GetS32(3) + 0x0008);
                                    }
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x013C));
                                    // Register 3 differs from end only when the scan stopped on a
                                    // match, which sets register 19; the chain is still walked to
                                    // its end after a match.
                                    ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(2));
                                    more = ctx->GetU64(5) != ctx->GetU64(0);
                                    if (ctx->GetU64(2) != 0UL)
                                    {
                                        ctx->SetU64(19, ctx->GetU64(9));
                                    }
                                } while (more);
                            }
                        }
                    }
                    // No match was found: sub_003DCF30 is called with a0 = the third argument and
                    // a1 = the record from +0x1C.
                    if (ctx->GetU64(19) == ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003374C0UL);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_003DCF30(ctx, ram);
                    }
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0010));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x001C));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? (ulong)1 : (ulong)0);
        bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!cond6)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 0x0008);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? (ulong)1 : (ulong)0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 0x0008);
            }
        }
        // Reads the array begin; a non-null buffer is passed to sub_003C0540 in a0, while an array
        // that never received an entry skips the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool cond7 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is restored before the branch and read again after sub_003C0540, so the
        // caller's value is in place on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0080));
        if (!cond7)
        {
            ctx->SetU64(31, 0x00337514UL);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0080));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0070));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030));
        // Restores the return address, pops the 0x90-byte frame and hands control to
        // RuntimeDispatcher.OnReturn with that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0020));
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from address 0x00337538
    /// </summary>
    public static void sub_00337538(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped and no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x00337538u, ctx, ram)) return;
        // Builds a 0x60-byte frame with registers 16–20 at 0x10–0x50 and the return address at
        // 0x00; the first, second and third arguments are kept in registers 17, 19 and 20.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0020, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0010, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0000, ctx->GetU64(31));
        ctx->SetU64(31, 0x00337564UL);
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        // sub_003377E0 receives the caller's three arguments unchanged. Its result becomes
        // register 16 and is what this function returns, and a null result skips all other work.
        sub_003377E0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond0)
        {
            // Increments the word at the first argument in place, then calls sub_003DD740 with a0
            // = first argument + 4, a1 = the value before the increment, a2 = the object and a3 =
            // 0; for example, a counter of 7 is stored as 8 and 7 is passed.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, ctx->GetS32(17) + 0x0004);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(5) + 0x0001);
            ctx->SetU64(31, 0x00337588UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            sub_003DD740(ctx, ram);
            // A zero result from sub_003DD740 ends processing after one call through the object's
            // table (adjustment halfword at +0x30, target at +0x34) with a1 = 3.
            bool cond1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!cond1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0030));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0034));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x003375A4UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The configuration below runs only when the third argument is non-null.
                bool cond2 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond2)
                {
                    // Register 2 becomes 1 only when the object has a non-null pointer at +0x174
                    // whose word at +8 has bit 0x200 set; that choice picks sub_001862C8 over
                    // sub_001961F8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0174));
                    bool noFlags = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noFlags)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0008));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000200);
                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? (ulong)1 : (ulong)0);
                    }
                    bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!flagSet)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003375E0UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001961F8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x003375F0UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001862C8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // Next, the object's own table entry is called, with the adjustment at +0x180
                    // and the target at +0x184, passing the third argument in a1.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0180));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0184));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00337608UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(31, 0x00337610UL);
                    // sub_00254078 is given the object's +0x390 pointer, and only a zero result
                    // stores the setup words at +0x34 to +0x40.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0390));
                    sub_00254078(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0390));
                    }
                    else
                    {
                        // Builds 0x00350000 - 0x3968 = 0x0034C698 and 0x00350000 - 0x39E0 =
                        // 0x0034C620 for +0x34 and +0x38; +0x3C receives the object itself and
                        // +0x40 the second argument.
                        ctx->SetS32(2, 0x00350000);
                        ctx->SetS32(3, 0x00350000);
                        ctx->SetS32(2, ctx->GetS32(2) + (-0x3968));
                        ctx->SetS32(3, ctx->GetS32(3) + (-0x39E0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0034, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0038, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0040, ctx->GetU32(19));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x003C, ctx->GetU32(16));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0390));
                    }
                    // On every path with a third argument, +0x44 receives the second argument and
                    // +0x48 receives 0x00350000 - 0x38E8 = 0x0034C718.
                    ctx->SetS32(2, 0x00350000);
                    ctx->SetS32(2, ctx->GetS32(2) + (-0x38E8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0044, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0048, ctx->GetU32(2));
                    ctx->SetU64(31, 0x00337654UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00245708(ctx, ram);
                    // Register 17 is reused as a flag that stays 0 unless sub_00245708 on the
                    // +0x390 object returns exactly 8.
                    ctx->SetS32(3, 0x00000008);
                    bool cond3 = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond3)
                    {
                        ctx->SetU64(31, 0x00337668UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00EC));
                        // sub_0019ECD0, given the +0x390 object's +0xEC field, returns an object
                        // whose table entry at +0x70/+0x74 is called with a1 = 15.
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, 15);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0070));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0074));
                        uint handler = ctx->GetU32(6);
                        ctx->SetU64(31, 0x00337680UL);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                        // Shifting left by 16 keeps only the low halfword, so the flag is 1
                        // exactly when that halfword is zero; 0x00010000 gives 0 and a flag of 1,
                        // while 0x00000001 gives 0x10000 and a flag of 0.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        ctx->SetU64(17, ctx->GetU64(2) < 1UL ? (ulong)1 : (ulong)0);
                    }
                    bool cond4 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!cond4)
                    {
                        // Word +0x2C is set to 1 only if it is currently zero, and non-zero values
                        // are left alone.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x002C));
                        bool cond5 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!cond5)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x002C, ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 0x003376A8UL);
                        // Two matching rounds follow. In each, sub_003C03B0 is called with 220,
                        // its result goes to sub_0017D8F8, and that result is stored at +0x454
                        // (then +0x458) and passed to sub_001938E0 with the object and a2 = 0
                        // (then 1). It is then reloaded from the field and passed to sub_00196308
                        // with the third argument.
                        ctx->SetS32(4, 220);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x003376B0UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_0017D8F8(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0454, ctx->GetU32(2));
                        ctx->SetU64(31, 0x003376C4UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001938E0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0454));
                        ctx->SetU64(31, 0x003376D0UL);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00196308(ctx, ram);
                        ctx->SetU64(31, 0x003376D8UL);
                        ctx->SetS32(4, 220);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x003376E0UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_0017D8F8(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0458, ctx->GetU32(2));
                        ctx->SetU64(31, 0x003376F4UL);
                        ctx->SetS32(6, 1);
                        sub_001938E0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0458));
                        ctx->SetU64(31, 0x00337700UL);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00196308(ctx, ram);
                    }
                }
                // Register 2 is set to the object here, so every non-null path returns it whatever
                // the branches above left in register 2.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Restores registers 16–20 and the return address from the frame, then pops 0x60 bytes
        // before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0020));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0010));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0000));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
