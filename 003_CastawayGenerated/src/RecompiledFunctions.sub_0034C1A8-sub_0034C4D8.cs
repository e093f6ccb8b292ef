/*
 * Eight routines work on guest RAM through a CpuContext. Each takes its arguments in registers 4
 * to 8 and FPU register 12, returns a result in register 2, uses register 29 as the stack pointer
 * into ram, and hands register 31 to RuntimeDispatcher.OnReturn as the return address. Every
 * routine first calls RuntimeDispatcher.CheckEntry and returns at once when it reports true. Three
 * routines walk a singly linked list: its head is the word at offset 1392 of the object in
 * register 4, and each node links to the next at offset 8. Three others update words of a record
 * at offset 1344 of that object. The first routine runs up to two searches into stack buffers,
 * copies a 20-byte result into the caller's record when the result's float is smaller, and returns
 * whether any copy happened.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions from PS2 MIPS assembly.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0034C1A8 - 0x0034C1A8
    /// </summary>
    public static void sub_0034C1A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns before any frame is allocated, so
        // nothing below runs and no register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0034C1A8, ctx, ram)) return;
        // Reserves a 208-byte frame. Two 20-byte result buffers are read from sp+0 and sp+32, and
        // the zeroed words sit at sp+64 and sp+68. The return address is kept at 80, six 128-bit
        // registers at 96 to 191, and FPU register 20 at 192.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        // The fifth argument (register 8) is kept in register 17 as the destination record. The
        // following lines keep registers 4 to 7 in registers 18 to 21, because the calls below
        // reuse the argument registers.
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetU64(31, 3457512);
        // FPU register 12 is parked in FPU register 20 so that both later searches can be given
        // the same float.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // This call receives every incoming argument unchanged, and its result in register 2
        // decides whether the searches run.
        sub_0032F878(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        var isNonZero = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // A non-zero result is returned as it is, because register 2 already holds it and the
        // whole search block is skipped.
        if (!isNonZero)
        {
            ctx->SetU64(31, 3457532);
            // sub_00346970 is called on each stack buffer, first sp and then sp+32, before either
            // buffer is filled by a search.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00346970(ctx, ram);
            ctx->SetU64(31, 3457540);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_00346970(ctx, ram);
            // The words at sp+64 and sp+68 are zeroed. The word at sp+68 is then read into FPU
            // register 13, giving an all-zero bit pattern, and sp+64 is passed by address in
            // register 7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 3457580);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            // The first search gets the original first, second and third arguments in registers 4
            // to 6, the saved float in FPU register 12, and the buffer at sp in register 8.
            sub_0032F538(ctx, ram);
            var firstMissed = ctx->GetU64(2) == ctx->GetU64(0);
            // The float at sp+16 is loaded before the hit test, so it is read even when the search
            // found nothing. Its value is used only on a hit.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!firstMissed)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                // The comparison is strictly less-than. The buffer replaces the destination only
                // when its float at offset 16 is smaller than the destination's, so an equal value
                // leaves the destination as it was.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                ctx->SetS32(3, 1);
                if (ctx->Cop1Condition)
                {
                    // Each unaligned left/right pair moves 8 bytes, covering bytes 0-7 and 8-15 of
                    // the buffer through registers 2 and 4. With the word at offset 16, the loads
                    // and the matching stores copy 20 bytes into the destination.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(5));
                }
                else
                {
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Register 16 is still zero on this path, so register 2 becomes 0. Register 16
                // therefore ends as 1 after a copy and 0 otherwise.
                ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(16)) ? 1UL : 0UL);
                ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(3));
            }
            // The second search repeats the setup with two differences: register 6 carries the
            // original fourth argument (register 21) instead of the third, and register 8 points
            // at the buffer at sp+32.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 3457704);
            ctx->SetS32(8, ctx->GetS32(29) + 32);
            sub_0032F538(ctx, ram);
            var secondMissed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            if (!secondMissed)
            {
                // This compares against the destination's current float, which the first copy may
                // already have lowered. The destination therefore ends with the smallest offset-16
                // value among itself and both hits. Example: destination 8.0, first hit 5.0 and
                // second hit 6.0 give one copy, of the first hit.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                ctx->SetS32(3, 1);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 40);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(5));
                    ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(16)) ? 1UL : 0UL);
                }
                else
                {
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(16)) ? 1UL : 0UL);
                }
                // Register 2 turns the first outcome in register 16 into 0 or 1, and the OR with
                // register 3 adds the second outcome. In the example above this gives 1 OR 0, so
                // the routine returns 1.
                ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(3));
            }
            // On this path the routine returns 1 if either copy happened and 0 if neither did.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // The epilogue restores registers 16 to 21, the return address and FPU register 20 from
        // the frame, then releases the 208 bytes before calling OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C340 - 0x0034C340
    /// </summary>
    public static void sub_0034C340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C340, ctx, ram)) return;
        // Uses a 48-byte frame: the return address is at 0, register 17 at 16 and register 16 at
        // 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // The word at offset 1392 of the first argument is the list head, and a zero head skips
        // the loop entirely.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1392));
        var isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // The second argument is kept in register 17 so that it can be passed as the first
        // argument on every call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // Each node's first word becomes the second argument of sub_001961F8, and the third
            // argument is set to zero on every pass.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3457900);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001961F8(ctx, ram);
                // The walk advances through the link at node offset 8 after the current node is
                // handled, and a zero link ends it.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C390 - 0x0034C390
    /// </summary>
    public static void sub_0034C390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C390, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first argument is kept in register 17 because register 4 is reloaded with each
        // node's object pointer before the call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1392));
        // On an empty list only register 16 is restored here, and registers 17 and 31 are restored
        // on the shared path below.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // The word at offset 916 of the saved first argument is read again on every pass
                // and passed as the second argument, so a change made by one call is seen by the
                // next.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 916));
                // This is an indirect call through a table whose pointer is the word at object
                // offset 896. The signed halfword at table offset 24 is added to object+896 to
                // form the first argument, and the word at table offset 28 is the target. Example:
                // object 4096 with halfword -896 passes 4096.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 896));
                ctx->SetS32(4, ctx->GetS32(4) + 896);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                var target = ctx->GetU32(6);
                ctx->SetU64(31, 3458004);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C3F8 - 0x0034C3F8
    /// </summary>
    public static void sub_0034C3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C3F8, ctx, ram)) return;
        // This leaf routine uses no frame. Register 3 points at the record at offset 1344 of the
        // first argument, and a zero second argument returns at once.
        var isNull = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(4) + 1344);
        if (!isNull)
        {
            // The word at offset 20 of the second argument is compared with the record's word at
            // offset 20, and an equal value writes nothing.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            var isSame = ctx->GetU64(2) == ctx->GetU64(5);
            // Register 2 is set to the new value XOR 1, and on the equal-value path this is what
            // the routine leaves in register 2.
            ctx->SetU64(2, ctx->GetU64(5) ^ 1UL);
            if (!isSame)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(5));
                // The unsigned less-than-one test makes the XOR a flag that is 1 only when the new
                // value is exactly 1. Value 1 gives 0 and then 1, while value 3 gives 2 and then
                // 0.
                ctx->SetU64(2, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
                // The flag goes to offset 140 of the object whose pointer is the word at offset
                // 1408 of the first argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1408));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140, ctx->GetU32(2));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C428 - 0x0034C428
    /// </summary>
    public static void sub_0034C428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C428, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The second argument is a pointer, and the word it points to is the candidate for the
        // word at offset 1344 of the first argument.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1344));
        var isSame = ctx->GetU64(2) == ctx->GetU64(5);
        // The return address is restored before the branch because the unchanged and zero cases
        // make no call. When the call runs, the return address is reloaded after it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!isSame)
        {
            var isNull = ctx->GetU64(5) == ctx->GetU64(0);
            // The new value is stored even when it is zero. sub_00331CD8 is called only for a
            // non-zero value, with the first argument in register 4 and the new value in register
            // 5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1344, ctx->GetU32(5));
            if (!isNull)
            {
                ctx->SetU64(31, 3458128);
                sub_00331CD8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C460 - 0x0034C460
    /// </summary>
    public static void sub_0034C460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C460, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 addresses the record at offset 1344, whose words at offsets 12 and 16 are
        // updated from the same offsets of the source record in register 5.
        ctx->SetS32(6, ctx->GetS32(4) + 1344);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));
        var isSame = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Nothing is copied or called when the source word at offset 16 equals the stored one or
        // is zero.
        if (!isSame && !(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(2));
            // Register 6 is read from the source before register 5 is overwritten, because
            // register 5 is the source pointer itself. The call gets the source's words at 12 and
            // 16 as its second and third arguments, and the first argument unchanged.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetU64(31, 3458204);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            sub_0034C598(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C4B8 - 0x0034C4B8
    /// </summary>
    public static void sub_0034C4B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C4B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3458248);
        // The first two arguments go unchanged to sub_00331F90, the third is set to zero, and
        // register 2 is left as that call returns it.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00331F90(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0034C4D8 - 0x0034C4D8
    /// </summary>
    public static void sub_0034C4D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C4D8, ctx, ram)) return;
        // Uses a 64-byte frame: the return address is at 0, and registers 18, 17 and 16 are at 16,
        // 32 and 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // The list head comes from offset 1392 of the first argument. The node pointer lives in
        // register 17, and each node's first word, the object, lives in register 16.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1392));
        var isEmpty = ctx->GetU64(17) == ctx->GetU64(0);
        // The second argument stays in register 18 and is passed first to every sub_00186B70 and
        // sub_00196380 call.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3458316);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00186B70(ctx, ram);
                // This indirect call goes through the table whose pointer is the object's first
                // word. The signed halfword at table offset 408 is added to the object pointer,
                // and the word at offset 412 is the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
                var target = ctx->GetU32(2);
                ctx->SetU64(31, 3458336);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // A zero result skips to the field checks. Otherwise the table is read again and
                // the same call is repeated, and that second result, not the first, goes to
                // sub_00186B70.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1108));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
                    var target2 = ctx->GetU32(2);
                    ctx->SetU64(31, 3458364);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3458376);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00186B70(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1108));
                }
                // The object's words at offsets 1108 and 1112 are each passed to sub_00196380 only
                // when non-zero. Each is read after the preceding calls, so its current value is
                // used.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1112));
                }
                else
                {
                    ctx->SetU64(31, 3458396);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00196380(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1112));
                }
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                }
                else
                {
                    ctx->SetU64(31, 3458416);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00196380(ctx, ram);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                }
                // After the object is handled, the walk follows the link at node offset 8 and
                // stops on zero.
                if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
        }
        // Registers 16 to 18 and the return address are restored before the 64-byte frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
