/*
 * Runs start, stop and list steps for a record in guest memory, using a CPU context whose numbered
 * registers carry arguments (4 to 8), results (2) and the return address (31), with register 29 as
 * the stack pointer. sub_003E6EC8 and sub_003E6F18 switch a global word at 0x49FE00 on and off.
 * The record's pointer is kept at 0x49FE04 and is created on first use by sub_003E6F58. The start
 * path sets the record's word at +12, and sub_003E7060 and sub_003E7158 need that word set before
 * they do any work. sub_003E7208 wraps objects in nodes for the three-word header at +16,
 * sub_003E71D8 passes an item once to the header at +28, and sub_003E6FE8 walks the +16 header,
 * calling sub_003E72C8 and sub_003E71D8 for each node. Every function first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, and ends through
 * RuntimeDispatcher.OnReturn with the value in register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003E6EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E6EC8u, ctx, ram)) return;
        // 4849664 is 0x4A0000, and adding 4294966784u wraps the 32-bit sum to 0x4A0000 - 512 =
        // 0x49FE00, the flag word read and written below.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4294966784u)));
        // Register 31 is saved in the frame because each call below overwrites it with its own
        // return address, and it is reloaded before OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        // A nonzero flag means setup already ran, so the function returns 0 without repeating it.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Register 0 reads as zero, so adding it only copies a value; here register 2 becomes
            // 0.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetS32(2, 1);
            // Before each call, register 31 is loaded with the guest address that follows the call
            // (0x3E6EC8 + 40 = 0x3E6EF0 = 4091632), and the callee hands that value to OnReturn.
            ctx->SetU64(31, 4091632U);
            // The flag is set to 1 before the setup calls, so a repeated call made during setup
            // takes the early-return path.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4294966784u), ctx->GetU32(2));
            sub_003E93D8(ctx, ram);
            ctx->SetU64(31, 4091640U);
            sub_003E73F8(ctx, ram);
            ctx->SetU64(31, 4091648U);
            sub_003E6F58(ctx, ram);
            ctx->SetU64(31, 4091656U);
            // sub_003E6F58 returns the record pointer in register 2, which is copied into register
            // 4 for sub_003E6FC0. That call's result (1 if it set the record's +12 word, 0 if the
            // word was already set) becomes this function's result.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003E6FC0(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E6F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E6F18u, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4294966784u)));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        // Counterpart of sub_003E6EC8: if the flag is already 0 it returns 0, and otherwise it
        // clears the flag, fetches the record and returns 1.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(31, 4091708U);
            // Stores register 0, that is zero, into the flag at 0x49FE00 before any call.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4294966784u), ctx->GetU32(0));
            sub_003E6F58(ctx, ram);
            ctx->SetU64(31, 4091716U);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // sub_003E6FE0 ignores the record in register 4 and only sets register 2 to 1, and
            // this function then sets 1 again itself.
            sub_003E6FE0(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E6F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E6F58u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // Registers 16 to 18 are preserved for the caller: each function that uses them saves
        // their full 128-bit contents in its frame and reloads them before returning.
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16)), ctx->GetVec(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        // Offset 4294966788u wraps to -508, so the record pointer sits at 0x49FE04, the word just
        // after the flag.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4294966788u)));
        // A zero slot means no record exists yet. A nonzero slot is returned as it is.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4091772U);
            // sub_003C03B0 is called with 40 in register 4, and its register-2 result is used as
            // the record base. Every field written below lies between offsets 12 and 39.
            ctx->SetS32(4, 40);
            sub_003C03B0(ctx, ram);
            // Sets +12 to 0 and fills two three-word headers, at +16 and +28, with the words 0, 0,
            // 1 each. Registers 3 and 4 hold base+16 and base+28 to address their later words.
            // Offsets 0 to 11 are not written here.
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(2) + 12u)), ctx->GetU32(0));
            ctx->SetS32(3, (int)(ctx->GetU32(2) + 16u));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3) + 4u)), ctx->GetU32(0));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(2) + 16u)), ctx->GetU32(0));
            ctx->SetS32(4, (int)(ctx->GetU32(2) + 28u));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3) + 8u)), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4) + 4u)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(2) + 28u)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4) + 8u)), ctx->GetU32(5));
            // The new pointer is stored in the slot and read back into register 2, so both paths
            // return the slot's contents.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4294966788u), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4294966788u)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E6FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E6FC0u, ctx, ram)) return;
        // Leaf test-and-set on the record in register 4. If its +12 word is nonzero it returns 0
        // and leaves the word alone; otherwise it writes 1 there and returns 1. It makes no calls,
        // so it keeps no frame.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4)) + 12u)));
        ctx->SetS32(3, 1);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4) + 12u)), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E6FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E6FE0u, ctx, ram)) return;
        // Returns 1 in register 2 whatever its arguments are.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E6FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E6FE8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 64)), ctx->GetVec(16));
        // Register 18 keeps the record pointer across the calls inside the loop.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16)), ctx->GetU64(31));
        // The first word of the +16 header is the first node. It is kept in the frame word at
        // sp+0, which acts as the cursor and whose address is passed to sub_003E72C8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(18)) + 16u)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU32(2));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            do
            {
                // Each pass reloads the current node from the cursor and reads its +0 word into
                // register 16 and its +8 word into register 17, both before the calls. The next
                // pass therefore uses the successor read before sub_003E72C8 and sub_003E71D8 ran.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29))));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, (ctx->GetS32(18) + 16));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2)) + 0u)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2)) + 8u)));
                ctx->SetU64(31, 4091952U);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Arguments: the record in 4, the node's +0 word in 5, record+16 in 6 and the
                // cursor address in 7. Because register 7 is nonzero, sub_003E72C8 takes the node
                // pointer from the cursor instead of looking it up.
                sub_003E72C8(ctx, ram);
                // Register 5 is reloaded from register 16 because sub_003E72C8 overwrites it.
                // sub_003E71D8 then gets the record and the node's +0 word.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4091964U);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003E71D8(ctx, ram);
                // The loop stops when the +8 word read earlier is zero. An empty header skips the
                // loop entirely, and the function returns 1 either way.
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU32(17));
            }
            while (!(ctx->GetU64(17) == ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 64))));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E7060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7060u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32)), ctx->GetVec(17));
        // Register 16 holds the third argument, 17 the record and 18 the second argument, all kept
        // across the calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16)), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17)) + 12u)));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // If sub_003E6FC0 has not set the record's +12 word, the function returns 0 without
        // creating anything.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // The branches differ only in their last call: a nonzero register-6 argument goes in
            // register 5 to sub_003E7478, and otherwise sub_003E7420 is called without it.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 4092064U);
                sub_003BD250(ctx, ram);
                // sub_003BD250's result goes in register 4 to sub_003BFC60 together with 432, 16
                // and two zeros in registers 5 to 8. The register-2 value sub_003BFC60 leaves is
                // passed on, and the final result replaces register 16.
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 432);
                ctx->SetS32(6, 16);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4092088U);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4092100U);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003E7478(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(31, 4092116U);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 432);
                ctx->SetS32(6, 16);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4092140U);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                ctx->SetU64(31, 4092148U);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003E7420(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4092164U);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_003E7970 gets the new object in 4 and the caller's second argument in 5. A
            // nonzero result sends the record and the object to sub_003E7208, and the object is
            // returned.
            sub_003E7970(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 4092220U);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003E7208(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                // On a zero result the function returns 0. If the object exists, it first makes an
                // indirect call through it: the word at +324 points to a table whose signed
                // halfword at +8 is added to the object to form register 4, and whose word at +12
                // is the target, called with 3 in register 5. For a halfword of -8, register 4 is
                // the object minus 8.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16)) + 324u)));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetS32(2)) + 8u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2)) + 12u)));
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 4092204U);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    // Register 2 is cleared after the call so the callee's result is not returned.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E7158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7158u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32)), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17)) + 12u)));
        // Register 18 is record+16, the address of the first three-word header.
        ctx->SetS32(18, (ctx->GetS32(17) + 16));
        // With the +12 word still zero, the function returns 0 and does nothing else.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // sub_003E7320 gets the record, the caller's register-5 value passed through
            // unchanged, record+16 and the address sp+0. A nonzero result is the entry handed on
            // below.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 4092308U);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E7320(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 4092336U);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                // Because register 7 is sp and so nonzero, sub_003E72C8 reads the word at sp+0
                // instead of calling sub_003DD150. This function never writes that word, so it
                // holds whatever is there after sub_003E7320, which received the same address.
                sub_003E72C8(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 4092348U);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003E71D8(ctx, ram);
            }
            // Returns 1 once +12 is set, even when sub_003E7320 returned zero.
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E71D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E71D8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        // The word at +4 of the item in register 5 acts as a once-only mark.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 4u)));
        // Register 31 is reloaded before the test so the path without a call can return at once.
        // The other path reloads it again because its call overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        // On the first visit it sets the mark to 1 and passes the item and record+28 to
        // sub_003E7298, returning that call's result. On later visits it returns the nonzero mark
        // value itself.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, 1);
            ctx->SetS32(6, (ctx->GetS32(4) + 28));
            ctx->SetU64(31, 4092412U);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 4u), ctx->GetU32(2));
            sub_003E7298(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        }
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E7208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7208u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16)), ctx->GetVec(18));
        // Register 16 holds the record and 18 the object passed by the caller.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32)), ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4092460U);
        // sub_003C03B0 is called with 12 in register 4, and the result, kept in register 17, is
        // filled with three words: 0 at +0, 0 at +4 and the object at +8.
        ctx->SetS32(4, 12);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17)), ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        // Register 4 was just set to the record, so register 6 is record+16. sub_003E7298 hands
        // the node to sub_003DCF30 for the first header and returns 1, or returns 0 when the node
        // pointer is zero.
        ctx->SetS32(6, (ctx->GetS32(4) + 16));
        ctx->SetU64(31, 4092492U);
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 8u)), ctx->GetU32(18));
        sub_003E7298(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        // On a 0 result, a nonzero object gets the same indirect call with 3 in register 5 as in
        // sub_003E7060, the node is passed to sub_003C0480, and 0 is returned. Otherwise 1 is
        // returned.
        if ((ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, 3);
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(18)) + 324u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetS32(2)) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2)) + 12u)));
                uint callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 4092532U);
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            }
            ctx->SetU64(31, 4092540U);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E7298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7298u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // Register 4 takes the header address from register 6 before the test, so sub_003DCF30
        // receives the header in 4 and the item in 5.
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        // A zero item returns 0 without any call. Otherwise the function returns 1, whatever
        // sub_003DCF30 leaves in register 2.
        if ((ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(31, 4092592U);
            sub_003DCF30(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003E72C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E72C8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
        // Register 16 keeps the header address from register 6 across the lookup call.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // hasResult stays false when register 5 is zero, so that case returns 0 without reading
        // memory.
        bool hasResult = false;
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            // With a nonzero register 7, the entry is the word at that address. Otherwise
            // sub_003DD150 finds it, given the header in 4 and the unchanged register-5 value.
            if (!(ctx->GetU64(7) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7))));
            }
            else
            {
                ctx->SetU64(31, 4092660U);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003DD150(ctx, ram);
            }
            hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The entry replaces register 5, so sub_003DCE68 receives the header and the entry,
            // and 1 is returned. A zero entry returns 0 instead.
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        }
        if (hasResult)
        {
            ctx->SetU64(31, 4092684U);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DCE68(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
