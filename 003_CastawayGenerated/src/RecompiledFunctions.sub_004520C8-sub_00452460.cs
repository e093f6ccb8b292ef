/*
 * Implements eight routines that work on a CpuContext register file and a byte array used as
 * memory, following the MIPS register roles: r4–r7 carry arguments, r2 carries the result, r29 is
 * the stack pointer, r31 holds the return address and r0 supplies zero. Each routine first returns
 * at once if RuntimeDispatcher.CheckEntry reports true, and each ends by passing r31 to
 * RuntimeDispatcher.OnReturn. All except the leaf at 00452410 build a stack frame, save the full
 * 128-bit callee-saved registers they use plus r31, and restore them before leaving. Four routines
 * walk a singly linked list whose head word is at offset 40 of the object in r4 and whose nodes
 * link through offset 3328.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns r2 = 1 if sub_00412BB8 gives a nonzero r2 for any node of the list at r4+40, else 0;
    /// an empty list returns 0. Every node is visited even after a hit. Example: node results 0, 7,
    /// 0 make r18 go 0, 1, 1, so the result is 1.
    /// </summary>
    public static unsafe void sub_004520C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004520C8, ctx, ram)) return;
        // 64-byte frame: r31 at sp+0, and r18, r17, r16 as 128-bit values at sp+16, +32, +48; the
        // epilogue reloads the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // r16 is the current node, starting at the head word at r4+40; a zero head skips the loop
        // and leaves r18 at 0.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40));
        ctx->SetU64(18, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) { {
        do {
        // r17 is this node's flag: it starts at 0 and becomes 1 when the callee returned nonzero
        // or an earlier node already did, so r18 carries a sticky OR across nodes.
        ctx->SetU64(17, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // r31 is overwritten with this call site's return address, which is why the caller's r31
        // was saved at sp+0 and must be reloaded before OnReturn.
        ctx->SetU64(31, 0x004520F4uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00412BB8(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { {
        ctx->SetS32(17, 1);
        } } else if (!(ctx->GetU64(18) == ctx->GetU64(0))) { {
        ctx->SetS32(17, 1);
        } }
        // Advance through the link word at node+3328; a zero link ends the loop.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
        ctx->SetU64(18, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
        } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
        } }
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same list walk and sticky 0/1 result as sub_004520C8, but each node is passed to
    /// sub_00412C08.
    /// </summary>
    public static unsafe void sub_00452130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452130, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40));
        ctx->SetU64(18, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) { {
        do {
        ctx->SetU64(17, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x0045215CuL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00412C08(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { {
        ctx->SetS32(17, 1);
        } } else if (!(ctx->GetU64(18) == ctx->GetU64(0))) { {
        ctx->SetS32(17, 1);
        } }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
        ctx->SetU64(18, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
        } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
        } }
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Adds up the r2 results of sub_00412C30 over every node of the list at r4+40 and returns the
    /// total; an empty list returns 0. The sum is kept as 32 bits, so results 3, -1, 5 give 7 and
    /// very large totals wrap.
    /// </summary>
    public static unsafe void sub_00452198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452198, ctx, ram)) return;
        // 48-byte frame: r31 at sp+0, r17 at sp+16, r16 at sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40));
        ctx->SetU64(17, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) { {
        do {
        ctx->SetU64(31, 0x004521C0uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00412C30(ctx, ram);
        // The next link is loaded before the add, but r2 still holds the callee's result because
        // the load targets r16.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
        } }
        ctx->SetU64(2, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Finds the first node of the list at r4+40 for which sub_0047DE90(word at node+56, second
    /// argument) returns 0, passes it to sub_00412C30 and returns that call's r2, or 0 when no node
    /// matches. The search is bracketed by two indirect calls through the table whose address is
    /// the word at r4+60: entry +16/+20 before it and entry +24/+28 after it.
    /// </summary>
    public static unsafe void sub_004521E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004521E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // r16 keeps the object and r17 the second argument across calls; r18, the result, starts
        // at 0.
        ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(6, ctx->GetS32(16) + 60);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)(ctx->GetU64(31)));
        ctx->SetU64(17, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // a1 for the first indirect call: -65536 ORed with 0xFFFF, so all 32 low bits are set.
        ctx->SetS32(5, -65536);
        ctx->SetU64(18, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535UL));
        // The address r4+60 is parked at sp+0 because r5 and r6 need not survive the calls; it is
        // reloaded before each later use.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU32(6)));
        // A table entry is a signed halfword offset plus a target word; the offset is added to the
        // base r4+60 to form a0, and the target is captured before r2 can change.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint _indirectTarget_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0045222CuL);
        ctx->SetS32(4, ctx->GetS32(6) + (ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_indirectTarget_0, ctx, ram);
        // Walk: r4 = word at node+56 and r5 = original second argument for each test; a zero r2
        // leaves the node in r4, and reaching the end leaves r4 = 0.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) { {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        while (true) {
        ctx->SetU64(31, 0x00452248uL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0047DE90(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { {
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        break;
        } }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
        if (ctx->GetU64(16) == ctx->GetU64(0)) { {
        ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        break;
        } }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        }
        } }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Only a selected node is passed to sub_00412C30, with a1 = the base r4+60; its r2 becomes
        // the result.
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) { {
        ctx->SetU64(31, 0x00452274uL);
        sub_00412C30(ctx, ram);
        ctx->SetU64(18, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        } }
        // The table address is read again from the base because r3 is not preserved across the
        // calls; the entry at +24/+28 is used the same way as the first.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint _indirectTarget_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00452290uL);
        ctx->SetS32(4, ctx->GetS32(5) + (ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_indirectTarget_1, ctx, ram);
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Searches the table words at r4+52 and r4+56 in turn and returns the element after the first
    /// one for which sub_003DE7D8(second argument, element) returns 0, or 0 if neither has one. For
    /// each nonzero table word, sub_00451158 is called with a0 = sp; the code then treats the word
    /// at sp+0 as a pointer to an element count, and the word at sp+4 plus the r2 of
    /// sub_00457EB8(sp, i) as element i.
    /// </summary>
    public static unsafe void sub_004522B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004522B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(4) + 52);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(20, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)(ctx->GetU64(31)));
        // found lets a match leave both loops and stops r2 being reset to 0 at the end.
        bool found = false;
        do {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
        if (!(ctx->GetU64(5) == ctx->GetU64(0))) { {
        ctx->SetU64(31, 0x004522ECuL);
        ctx->SetU64(16, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        sub_00451158(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Only a positive count enters the inner loop; zero or negative skips this table word.
        if (ctx->GetS64(17) > 0L) { {
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        do {
        ctx->SetU64(31, 0x00452308uL);
        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
        sub_00457EB8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetU64(4, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00452318uL);
        ctx->SetS32(5, ctx->GetS32(5) + (ctx->GetS32(2)));
        sub_003DE7D8(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { {
        // Nonzero means no match: i steps by 2, so only even indices are compared and the
        // following odd ones are the returned values.
        ctx->SetS32(16, ctx->GetS32(16) + 2);
        } } else { {
        // Match at index i: element i+1 is fetched the same way and left in r2. Example: count 4,
        // the test at 0 fails and at 2 gives 0, so element 3 is returned.
        ctx->SetS32(5, ctx->GetS32(16) + 1);
        ctx->SetU64(31, 0x0045232CuL);
        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
        sub_00457EB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, ctx->GetS32(3) + (ctx->GetS32(2)));
        found = true;
        break;
        } }
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0)));
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        } }
        } }
        if (found) break;
        // r20 counts table words, 0 then 1, while r18 steps by 4 from r4+52 to r4+56.
        ctx->SetS32(20, ctx->GetS32(20) + 1);
        ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 2L ? 1 : 0)));
        ctx->SetS32(18, ctx->GetS32(18) + 4);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        if (!found) { {
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Repeats a cycle on the object in r4 until sub_0043EB00 gives a nonzero r2 and sub_0043F4A8
    /// then returns 0, so the routine returns r2 = 0. In each cycle the word at +188 is 0 while
    /// sub_0043EB00(r4+84, sp, 1) runs and, when the word at +192 is nonzero, sub_003E1ED0(r4+196,
    /// all low bits set), and it is set to 1 afterwards. The word at sp+0 goes as a1 to
    /// sub_0043F4A8 and to sub_003DF2F0, which is called whenever the cycle repeats.
    /// </summary>
    public static unsafe void sub_00452378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452378, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // r18 holds the constant 1 written to +188 each cycle; r16 keeps the object and r17 the
        // first call's result across the later calls.
        ctx->SetS32(18, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)(ctx->GetU64(31)));
        while (true) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, (uint)(ctx->GetU32(0)));
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004523ACuL);
        ctx->SetS32(6, 1);
        sub_0043EB00(ctx, ram);
        ctx->SetU64(17, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
        ctx->SetS32(4, ctx->GetS32(16) + 196);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { {
        ctx->SetS32(5, -65536);
        ctx->SetU64(31, 0x004523C8uL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535UL));
        sub_003E1ED0(ctx, ram);
        } }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, (uint)(ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) { {
        ctx->SetU64(31, 0x004523DCuL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0043F4A8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        } }
        ctx->SetU64(31, 0x004523ECuL);
        sub_003DF2F0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Initialises the object at r4 without a stack frame and returns r4 in r2: word 0 gets 5242880
    /// + 23560, words +4 and +8 and halfword +14 get 0, halfword +12 gets 1, and word +16 is
    /// rewritten.
    /// </summary>
    public static unsafe void sub_00452410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452410, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        ctx->SetS32(6, -16777216);
        ctx->SetS32(7, 16777216);
        ctx->SetS32(2, 33488896);
        // The word at +16 keeps its top byte, gets bit 24 set, then is ANDed with 0x01FFFFFF
        // (33488896 | 0xFFFF); e.g. 0xA2123456 becomes 0xA2000000, then 0xA3000000, then
        // 0x01000000.
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(6)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 65535UL));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(8, 1);
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 23560);
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 12, (ushort)(ctx->GetU32(8)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 14, (ushort)(ctx->GetU32(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Writes 5242880 + 23560 to word 0 of the object in r4, passes the word at +4 to sub_00412B00
    /// with the object as a1 when it is nonzero, then overwrites word 0 with 4915200 + 14048. If
    /// bit 0 of the second argument is set, sub_003BD250 runs and its r2, together with the object,
    /// goes to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_00452460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452460, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 23560);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // The second argument is kept in r17 because r5 is reused as a1 for sub_00412B00 and need
        // not survive that call.
        ctx->SetU64(17, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) { {
        ctx->SetU64(31, 0x00452494uL);
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        sub_00412B00(ctx, ram);
        } }
        ctx->SetS32(2, 4915200);
        ctx->SetU64(3, (ulong)(ctx->GetU64(17) & 1UL));
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(2)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) { {
        ctx->SetU64(31, 0x004524B0uL);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004524BCuL);
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        sub_003BFF60(ctx, ram);
        } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
