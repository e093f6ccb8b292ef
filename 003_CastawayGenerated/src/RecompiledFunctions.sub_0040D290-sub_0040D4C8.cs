/*
 * Three functions run on an emulated MIPS CPU state (ctx) and a RAM byte buffer, using the MIPS
 * calling convention: arguments in registers 4–7 (and 8–10 where more are needed), the result in
 * register 2, the stack pointer in 29 and the return address in 31. Each function opens a stack
 * frame, saves the callee-saved registers it uses as full 128-bit values, restores them at the end
 * and passes the restored return address to RuntimeDispatcher.OnReturn. sub_0040D290 builds and
 * releases stack temporaries through the sub_003DE* helpers around a member at object+64.
 * sub_0040D378 returns the word at object+76 and loops to fill it in when it is zero. sub_0040D4C8
 * binary-searches a sorted key table reached from object+72 and copies out two words for the
 * matching key.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and works on the member at object+64, held in register
    /// 16 (s0). Three 16-byte stack slots at sp+0, sp+16 and sp+32 act as temporaries; each is
    /// filled by a helper and later passed, together with its own first word, to sub_003DE4A8.
    /// </summary>
    public static unsafe void sub_0040D290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040D290u, ctx, ram)) return;
        // The 96-byte frame keeps s0 at +80, s1 at +64 and the return address at +48, leaving
        // sp+0..47 for the temporaries; the epilogue must read back the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Register 0 reads as zero, so adding it is a plain move; s1 keeps the object pointer
        // because register 4 is overwritten for every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(17) + 64);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
        // Register 31 is set before each direct call, since the callee's epilogue reads its return
        // address back from that register.
        ctx->SetU64(31, 0x0040D2B4u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE5E0(ctx, ram);
        ctx->SetU64(31, 0x0040D2BCu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE6A8(ctx, ram);
        // This is a signed test: a result of 12 gives 0 and enters the block below, while 5 or -3
        // gives 1 and skips it.
        ctx->SetU64(2, ctx->GetS64(2) < 9L ? 1UL : 0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The block fills sp+0 via sub_003DE8B0(sp, s0, 8), passes that slot's first word to
            // sub_003DE5E0 on s0, then releases the slot through sub_003DE4A8 so sp+0 can be
            // prepared again below.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0040D2D8u);
            ctx->SetS32(6, 8);
            sub_003DE8B0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetU64(31, 0x0040D2E4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE5E0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetU64(31, 0x0040D2F0u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
        }
        ctx->SetU64(31, 0x0040D2F8u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_003DE498 prepares sp+0; the following sub_003DE5E0 call works on that slot (a0 = sp,
        // not s0) with a constant base address plus 5456.
        sub_003DE498(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0040D308u);
        ctx->SetS32(5, ctx->GetS32(5) + 5456);
        sub_003DE5E0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        // sp+32 is built from the first word of sp+0 and the word at object+64, then sp+16 from
        // the first word of sp+32 and another constant address; this order matters because each
        // build reads the previous slot.
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x0040D318u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(6, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x0040D32Cu);
        ctx->SetS32(6, ctx->GetS32(6) + 5464);
        sub_003DE3C8(ctx, ram);
        // The result held in sp+16 goes to sub_003DE5E0 on s0, the same helper that received the
        // word at object+56 at the start.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, 0x0040D338u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE5E0(ctx, ram);
        // Slots are released in reverse order of building: sp+16, then sp+32, then sp+0 last,
        // after sub_003DE6C8 has run on s0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, 0x0040D344u);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, 0x0040D350u);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        sub_003DE4A8(ctx, ram);
        ctx->SetU64(31, 0x0040D358u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE6C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetU64(31, 0x0040D364u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        // The saved registers come back from the prologue's offsets before the frame is popped by
        // 96.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns in register 2 the word at object+76, with the object passed in register 4. When that
    /// word is zero, the function runs a loop of calls until it becomes nonzero.
    /// </summary>
    public static unsafe void sub_0040D378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040D378u, ctx, ram)) return;
        // The 144-byte frame stores s0–s6 as 128-bit values from +128 down to +32 in 16-byte
        // steps, the return address at +16, and the object pointer at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        // Fast path: register 2 already holds the nonzero field as the result, so only s0 is
        // restored here and the shared epilogue below restores the rest.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        else
        {
            // These stay fixed across iterations: s2 (= s4 + 4528) is the first argument to
            // sub_003DA158, sub_003DA170 and sub_003C6858; s3 and s5 are bases for other constant
            // addresses; s6 is 1.
            ctx->SetS32(20, 5439488);
            ctx->SetS32(19, 5242880);
            ctx->SetS32(18, ctx->GetS32(20) + 4528);
            ctx->SetS32(22, 1);
            ctx->SetS32(21, 5963776);
            // The object pointer is kept at sp+0 and read back for the second indirect call; it is
            // stored again at the bottom before each further pass.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
            while (true)
            {
                // -65536 is sign-extended to all ones in the upper bits, and OR 65535 fills the
                // low bits, so the second argument is -1.
                ctx->SetS32(5, -65536);
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                // The object's first word points to a table: the signed halfword at +16 is added
                // to the object pointer to form the first argument, and the word at +20 is the
                // call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                 uint _t0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0040D3E8u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
                // s1 starts each pass at 1 and drops to 0 when the word at object+80 is zero; it
                // is passed in register 9 to sub_003C6858.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0040D3F8u);
                if (ctx->GetU64(3) == 0UL)
                {
                    ctx->SetU64(17, ctx->GetU64(0));
                }
                sub_003DA158(ctx, ram);
                // The call with register 8 = 0 happens only when sub_003DA158 and sub_003DA170
                // both return nonzero, the word at object+80 is zero, and sub_00456368 returns
                // nonzero. Every other path reaches the call below with register 8 = int.MinValue.
                bool handled = false;
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                }
                else
                {
                    ctx->SetU64(31, 0x0040D408u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DA170(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                            ctx->SetU64(31, 0x0040D428u);
                            ctx->SetS32(4, ctx->GetS32(21) + -31936);
                            // sub_00456368 receives a constant address (s5 - 31936) and the word
                            // at object+64.
                            sub_00456368(ctx, ram);
                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                            if (!notFound)
                            {
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // The address of object+76 is passed as the second argument. This
                                // is the field whose becoming nonzero ends the loop.
                                ctx->SetS32(5, ctx->GetS32(16) + 76);
                                ctx->SetS32(7, ctx->GetS32(19) + 5472);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0040D44Cu);
                                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003C6858(ctx, ram);
                                handled = true;
                            }
                        }
                    }
                }
                if (!handled)
                {
                    // The other arguments match the call above: register 6 was loaded with the
                    // word at object+64 on every branch, and s4 + 4528 equals s2.
                    ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(20) + 4528);
                    ctx->SetS32(5, ctx->GetS32(16) + 76);
                    ctx->SetS32(7, ctx->GetS32(19) + 5472);
                    ctx->SetS32(8, int.MinValue);
                    ctx->SetU64(31, 0x0040D474u);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C6858(ctx, ram);
                }
                // The second table call uses the halfword at +24 and the target at +28, with the
                // object reloaded from sp+0 also left in register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                 uint _t1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0040D48Cu);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                // The loop exits only when object+76 is nonzero; that word is read again as the
                // return value just after the loop.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    break;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // This epilogue is shared by both paths and restores s1–s6 and the return address before
        // popping 144 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Looks up the key in register 5 in a sorted table reached from the object in register 4. On a
    /// match it writes two words to the addresses in registers 6 and 7 and returns 1; otherwise it
    /// returns 0 and leaves the outputs alone.
    /// </summary>
    public static unsafe void sub_0040D4C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040D4C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // The object and key move to registers 10 and 9, and the output pointers to s2 and s3,
        // which survive the later call to sub_00412350.
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 72u));
        // A zero table pointer returns 0 at once.
        bool tableMissing = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        if (!tableMissing)
        {
            // Header rule: if the first word is nonzero it is the count and keys start at table+4.
            // If it is zero, the count is read from table+4 and keys start at table+20. Register 7
            // gets the start of the key array.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(2, 4);
            ctx->SetS32(5, 20);
            // The unsigned test "below 1" is true only when the first word is 0.
            ctx->SetU64(4, ctx->GetU64(3) < 1UL ? 1UL : 0);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(5));
            }
            ctx->SetS32(7, ctx->GetS32(8) + ctx->GetS32(2));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
            }
            // hi = count - 1 and lo = 0. A count of 0 yields -1 directly; a count of 1 skips the
            // loop and checks key[0].
            ctx->SetS32(5, ctx->GetS32(3) + -1);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(ctx->GetS64(5) <= 0L))
                {
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                    bool more;
                    do
                    {
                        // This is a lower-bound search: mid = (lo + hi) >> 1, and key[mid] is at
                        // start + mid*4. Keys compare unsigned; if key[mid] < target then lo = mid
                        // + 1, else hi = mid. The loop repeats while lo < hi, compared signed.
                        // Example: keys [2,4,6,8,10] with target 8 give mid 2 → lo 3, then mid 3 →
                        // hi 3, so the search stops at index 3.
                        ctx->SetS32(4, ctx->GetS32(2) >> 1);
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(9) ? 1UL : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(6, ctx->GetS32(4) + 1);
                        }
                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(5) ? 1UL : 0);
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                    } while (more);
                }
                ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
                ctx->SetS32(17, -1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // XOR is zero only on equality, so s1 becomes the found index or stays -1.
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(9));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(17, ctx->GetU64(6));
                }
            }
            else
            {
                ctx->SetS32(17, -1);
            }
            ctx->SetS32(2, -1);
            // An index of -1 gives the result 0.
            if (ctx->GetU64(17) == ctx->GetU64(2))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The table pointer and key-array start are recomputed into s0 by the same header
                // rule, so they remain available after the call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 72u));
                bool tableGone = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 20);
                if (!tableGone)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(16, 4);
                    ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(2));
                    }
                    ctx->SetU64(31, 0x0040D5ACu);
                    ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(16));
                    // sub_00412350 receives the object; its result times 4, plus index times 8, is
                    // added to the key-array start. For example, a result of 5 and index 3 give 20
                    // + 24 = 44 bytes past the start.
                    sub_00412350(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(3, (int)(ctx->GetU32(17) << 3));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    // The two consecutive words at that address, the pair for the matched index,
                    // are copied to the output pointers.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                }
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The saved registers are restored and the 80-byte frame is popped, with register 2
        // holding 0 or 1.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
