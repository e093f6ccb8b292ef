/*
 * Maintains reference-counted records and a singly linked list of nodes in emulated memory, using
 * a CpuContext register file and a flat RAM buffer. Arguments arrive in registers 4 to 6 and
 * results return in register 2. The four small routines add or subtract 1 from the count at a
 * record's first word and return the new value. sub_00399C48 finds a list node by key, unlinks it,
 * drops a count on its payload and releases the node. When a count reaches 0, sub_00399E48 and
 * sub_00399DA8 release the payload and what it points to. Each routine starts with CheckEntry and
 * ends with OnReturn on register 31, so callers load register 31 before each direct call.
 */
namespace Castaway.Generated
{
    using Castaway.Core;

    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Searches the list whose head word is at the address in register 4 for the first node
        /// whose payload has a word at +8 equal to register 5. A node holds its payload pointer at
        /// +0 and its next pointer at +4, and a zero next pointer ends the list. The matching node
        /// is unlinked, one count is dropped on its payload, and the node is handed with 8 to
        /// sub_003AD7F8. If no node matches, nothing changes.
        /// </summary>
        public static void sub_00399C48(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped before any frame is opened, so
            // there is nothing to restore.
            if (RuntimeDispatcher.CheckEntry(0x399C48u, ctx, ram))
            {
                return;
            }
            // Opens a 112-byte frame and saves registers 16, 17, 18 and 31 in it, because the body
            // overwrites them and makes calls; the epilogue restores them from the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            // Register 17 keeps the address of the head word for the whole routine, because
            // removing the head writes to it at the end.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Stack slot +16 holds the current node and slot +0 receives the result: the matching
            // node, or 0 once a zero next pointer is reached. For example, with A→B→0 and the key
            // at B's payload +8, the loop misses on A, follows A+4 to B, matches and stores B at
            // slot +0.
            for (; ; )
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                bool cLoop1 = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                if (!cLoop1)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                // Register 5 is the caller's key and is compared unchanged on every pass.
                if (ctx->GetU64(3) == ctx->GetU64(5))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A zero result means no match, and the routine goes straight to the epilogue.
            bool c = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            if (!c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                bool d = ctx->GetU64(16) != ctx->GetU64(2);
                // Register 5 points at stack slot +0 so the predecessor search below can reread
                // the found node from memory.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // The matching node is the head, so its next pointer becomes the new head.
                if (!d)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    bool e = ctx->GetU64(4) == ctx->GetU64(0);
                    // The next pointer is kept in register 18 before the node goes to
                    // sub_003AD7F8, so the head update at the end reads no field of the node after
                    // that call.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    if (!e)
                    {
                        // sub_00399E38 drops one count on the payload and returns the new count in
                        // register 2. Only a result of 0 passes the payload to sub_00399E48, and a
                        // null payload skips both calls.
                        ctx->SetU64(31, 0x399CBC);
                        RecompiledFunctions.sub_00399E38(ctx, ram);
                        bool f = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 0x530000);
                        if (!f)
                        {
                            ctx->SetU64(31, 0x399CCC);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            RecompiledFunctions.sub_00399E48(ctx, ram);
                        }
                    }
                    // Register 2 is reloaded because the calls above leave their results in it,
                    // and the global word is read relative to it.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x66E8u));
                    ctx->SetU64(31, 0x399CE0);
                    ctx->SetS32(6, 8);
                    RecompiledFunctions.sub_003AD7F8(ctx, ram);
                    // The head is written only after the node has been released.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
                }
                else
                {
                    // The node is not the head, so the code walks from the head to the node whose
                    // next pointer is the match. If the head's next is already the match, the head
                    // is the predecessor and the loop is skipped.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        if (ctx->GetU64(2) != ctx->GetU64(16))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                            while (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                // Compares the candidate's next pointer with the found node,
                                // reread from stack slot +0 through register 5.
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    break;
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                            }
                        }
                    }
                    // Register 16 is reloaded from the predecessor's next pointer, which is the
                    // matching node once the search has stopped on it.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        bool h = ctx->GetU64(16) == ctx->GetU64(0);
                        // Copies the node's next pointer into the predecessor's next, unlinking
                        // the node before its payload is released.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
                        if (!h)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            bool i = ctx->GetU64(4) == ctx->GetU64(0);
                            // Register 2 is set here and again after each call, so it holds the
                            // base on every path to the global read at the sub_003AD7F8 call;
                            // sub_00399E38 and sub_00399E48 both overwrite it.
                            ctx->SetS32(2, 0x530000);
                            if (!i)
                            {
                                ctx->SetU64(31, 0x399D4C);
                                RecompiledFunctions.sub_00399E38(ctx, ram);
                                bool j = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, 0x530000);
                                if (!j)
                                {
                                    ctx->SetU64(31, 0x399D5C);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    RecompiledFunctions.sub_00399E48(ctx, ram);
                                    ctx->SetS32(2, 0x530000);
                                }
                            }
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x66E8u));
                            ctx->SetU64(31, 0x399D70);
                            ctx->SetS32(6, 8);
                            // Hands the unlinked node with 8 to sub_003AD7F8, as in the head case.
                            RecompiledFunctions.sub_003AD7F8(ctx, ram);
                        }
                    }
                }
            }
            // Restores the saved registers and the frame, then returns through the address in
            // register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Adds 1 to the 32-bit count at the address in register 4, stores it back and returns the
        /// new count in register 2. The sum wraps like any 32-bit addition.
        /// </summary>
        public static void sub_00399D88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x399D88u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Subtracts 1 from the count at register 4 and returns the new value in register 2;
        /// sub_00399E48 treats a result of 0 as the signal to release the object.
        /// </summary>
        public static void sub_00399D98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x399D98u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// If register 4 is non-zero, passes the record to sub_00397760 together with a word from a
        /// fixed global address. It runs extra steps when the type word at +8 is 3 to 5, calls
        /// sub_003642D0 on record+4 with 2, and finally hands the record with 24 to sub_0039A580.
        /// </summary>
        public static void sub_00399DA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x399DA8u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // Register 16 holds the record for the whole routine, because register 4 is reused as
            // the first argument of every call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            bool b = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                ctx->SetS32(2, 0x530000);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x399DCC);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x66C0u));
                RecompiledFunctions.sub_00397760(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                // An unsigned test that is true only for 3, 4 and 5. For example, 4 becomes 1,
                // which is below 3; 2 becomes -1, which is huge as an unsigned value; 6 becomes 3,
                // which is not below 3.
                ctx->SetS32(2, ctx->GetS32(2) - 3);
                ctx->SetU64(2, (ctx->GetU64(2) < 3ul) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(16) + 4);
                }
                else
                {
                    // For those types, calls sub_0037BB68 with the word at +16 plus 8 and the word
                    // at +12, then calls through a function pointer with the word at +20.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    ctx->SetU64(31, 0x399DF0);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    RecompiledFunctions.sub_0037BB68(ctx, ram);
                    ctx->SetS32(3, 0x530000);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 0x67BCu));
                    uint c = ctx->GetU32(2);
                    ctx->SetU64(31, 0x399E00);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                    // The target is read from a global slot at call time, so whatever that slot
                    // holds decides the callee.
                    RuntimeDispatcher.CallIndirect(c, ctx, ram);
                    // Recomputed from register 16 because the calls overwrote register 4; both
                    // branches reach the shared calls with record+4 in register 4.
                    ctx->SetS32(4, ctx->GetS32(16) + 4);
                }
                ctx->SetU64(31, 0x399E0C);
                ctx->SetS32(5, 2);
                RecompiledFunctions.sub_003642D0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x399E18);
                ctx->SetS32(5, 24);
                RecompiledFunctions.sub_0039A580(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static void sub_00399E28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x399E28u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static void sub_00399E38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x399E38u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// If register 4 is non-zero, drops one count on the object at +4 through sub_00399D98 and
        /// passes that object to sub_00399DA8 when the count reaches 0. It then hands the record
        /// with 16 to sub_003AD7F8, and a zero word at +4 skips the count step.
        /// </summary>
        public static void sub_00399E48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x399E48u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            bool b = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                bool c = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is loaded before the branch so it holds the base even when the count
                // step is skipped.
                ctx->SetS32(2, 0x530000);
                if (!c)
                {
                    ctx->SetU64(31, 0x399E70);
                    RecompiledFunctions.sub_00399D98(ctx, ram);
                    bool d = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 0x530000);
                    if (!d)
                    {
                        ctx->SetU64(31, 0x399E80);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        RecompiledFunctions.sub_00399DA8(ctx, ram);
                        // sub_00399DA8 changes register 2, so the base is set again before the
                        // global read below.
                        ctx->SetS32(2, 0x530000);
                    }
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x66E8u));
                ctx->SetU64(31, 0x399E94);
                ctx->SetS32(6, 16);
                RecompiledFunctions.sub_003AD7F8(ctx, ram);
            }
            // Restores register 16, the return address and the 32-byte frame before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
