/*
 * Translated guest routines that keep a state word at offset 0x11c of an object whose address
 * arrives in register 4, plus three helpers that resolve and make an indirect call from a 12-byte
 * call record, and one routine that fills fields 0x88 to 0xc4 of such an object. Registers follow
 * MIPS numbering: 29 is the stack pointer, 31 the return address, 4 to 8 carry arguments, 2 and 3
 * carry results, and register 0 reads as zero. Every routine first asks
 * RuntimeDispatcher.CheckEntry whether to run and ends by handing register 31 to OnReturn. Before
 * each call the guest return address is written into register 31, and the saved value is reloaded
 * from the frame afterwards. The state routines move the 0x11c word between values such as 4, 5,
 * 8, 9, 10 and 11. The initialiser and the state-4 handler both pass the object's +0x88 address to
 * a callee.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a 12-byte call record at register 4: a signed 16-bit adjustment at +0, a signed 16-bit
    /// index at +2, a value at +4 and an object address at +8. A negative index means +4 already
    /// holds the function address, and the +0 adjustment is used alone. Otherwise the function
    /// address and an extra adjustment come from an 8-byte table entry. Registers 2 and 3 are left
    /// as the callee set them.
    /// </summary>
    public static void sub_002E06A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E06A0u, ctx, ram)) return;
        // Reserves a 32-byte frame; the return address goes at +0x10, and +0 to +7 hold the copied
        // table entry.
        ctx->SetS32(29, (*ctx).GetS32(29) + -32);
        // Keeps the record address in register 5, because register 4 is reused for the table
        // pointer and then for the adjusted object address.
        ctx->SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0x2u));
        // Index below zero selects the direct form; the same test is repeated below, which is
        // valid because register 6 does not change in between.
        bool b_00aaaa1c = (*ctx).GetS64(6) < (*ctx).GetS64(0);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x8u)));
        if (!b_00aaaa1c)
        {
            // Here the 16-bit value at +4 is an offset inside the object where the table pointer
            // is stored.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0x4u));
            // Index times eight: entries are 8 bytes and indexing starts at 1, so the entry sits
            // at table + index*8 - 8. For index 2 and a table at T, the entry spans T+8 to T+15.
            ctx->SetS32(3, unchecked((int)((*ctx).GetU32(6) << 3)));
            ctx->SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            ctx->SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            // The left/right load pair reads the 8 bytes starting at register 3 minus 8 without
            // needing alignment. The store pair writes them to the frame at +0 so their halves can
            // be read separately.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0xfffffff8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            // On this little-endian target the word at +4 of the copy is the entry's upper half,
            // the function address; for the T+8 example it is the word at T+12.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x4u)));
        }
        else
        {
            // Direct form: the record's +4 word is the function address.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x4u)));
        }
        bool b_001cb117 = (*ctx).GetS64(6) < (*ctx).GetS64(0);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        if (!b_001cb117)
        {
            // The entry's low 16 bits, at the copy's +0, are added to the record's own adjustment.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
            ctx->SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
        }
        else
        {
            // Direct form uses only the record's +0 adjustment, already loaded into register 4.
            ctx->SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        uint funcPtr_00004993 = (*ctx).GetU32(3);
        ctx->SetU64(31, 0x002E0708ul);
        // Register 4 becomes the object address plus the combined adjustment; for example, object
        // 0x1000 with adjustments 4 and 8 gives 0x100C.
        ctx->SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(2));
        RuntimeDispatcher.CallIndirect(funcPtr_00004993, ctx, ram);
        // Only the return address and stack pointer are restored, so the callee's results pass
        // straight through.
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x10u)));
        ctx->SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same resolution and indirect call as sub_002E06A0. The record is in register 6, the index in
    /// 7 and the object address in 8, and a different guest return address is written before the
    /// call.
    /// </summary>
    public static void sub_002E0718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0718u, ctx, ram)) return;
        ctx->SetS32(29, (*ctx).GetS32(29) + -32);
        ctx->SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 0x2u));
        bool b_00aaaa1f = (*ctx).GetS64(7) < (*ctx).GetS64(0);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x8u)));
        if (!b_00aaaa1f)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 0x4u));
            ctx->SetS32(3, unchecked((int)((*ctx).GetU32(7) << 3)));
            ctx->SetS32(2, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            ctx->SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0xfffffff8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x4u)));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x4u)));
        }
        bool b_001cb11b = (*ctx).GetS64(7) < (*ctx).GetS64(0);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6)));
        if (!b_001cb11b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
            ctx->SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
        }
        else
        {
            ctx->SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        uint funcPtr_00004993 = (*ctx).GetU32(3);
        // Each of the three copies writes its own return address here; when editing one, keep this
        // constant tied to that routine.
        ctx->SetU64(31, 0x002E0780ul);
        ctx->SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(2));
        RuntimeDispatcher.CallIndirect(funcPtr_00004993, ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x10u)));
        ctx->SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Third copy of the resolver, matching sub_002E0718 register for register apart from its entry
    /// address and the return address set before the call.
    /// </summary>
    public static void sub_002E0790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0790u, ctx, ram)) return;
        ctx->SetS32(29, (*ctx).GetS32(29) + -32);
        ctx->SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 0x2u));
        bool b_00aaaa22 = (*ctx).GetS64(7) < (*ctx).GetS64(0);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x8u)));
        if (!b_00aaaa22)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 0x4u));
            ctx->SetS32(3, unchecked((int)((*ctx).GetU32(7) << 3)));
            ctx->SetS32(2, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            ctx->SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0xfffffff8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x4u)));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x4u)));
        }
        bool b_001cb11e = (*ctx).GetS64(7) < (*ctx).GetS64(0);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6)));
        if (!b_001cb11e)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
            ctx->SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
        }
        else
        {
            ctx->SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        uint funcPtr_00004993 = (*ctx).GetU32(3);
        ctx->SetU64(31, 0x002E07F8ul);
        ctx->SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(2));
        RuntimeDispatcher.CallIndirect(funcPtr_00004993, ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x10u)));
        ctx->SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Advances the state word at +0x11c of the object in register 4, using the current state and
    /// an event code in register 5. States 0 to 3 hand off to sub_002E0E08 with registers 4 and 5
    /// unchanged. States 6 and 7 are the only ones that react to register 5, and all other states,
    /// including negative ones, return untouched.
    /// </summary>
    public static void sub_002E0808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0808u, ctx, ram)) return;
        ctx->SetS32(29, (*ctx).GetS32(29) + -16);
        ctx->SetS32(2, 6);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x11cu)));
        // State 6 goes straight to handling with target state 5; the less-than-7 test is prepared
        // alongside it for the other branch.
        bool handleRequest = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        int matchState = 5;
        ctx->SetU64(2, (*ctx).GetS64(3) < 7L ? 1UL : 0UL);
        if (!handleRequest)
        {
            // A zero result from the less-than-7 test means the state is 7 or more.
            bool atLeastSeven = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            ctx->SetU64(2, (*ctx).GetS64(3) < 4L ? 1UL : 0UL);
            if (!atLeastSeven)
            {
                bool atLeastFour = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                // Runs for states 0 to 3, e.g. state 2. States 4 and 5 do nothing here and skip
                // the handling below, because handleRequest stays false.
                if (!atLeastFour && (*ctx).GetS64(3) >= (*ctx).GetS64(0))
                {
                    ctx->SetU64(31, 0x002E08C8u);
                    sub_002E0E08(ctx, ram);
                    // The saved return address is reloaded because the call overwrote register 31.
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                }
            }
            else
            {
                // Among states of 7 and up, only exactly 7 is handled, and its target is 8 rather
                // than 5.
                ctx->SetS32(2, 7);
                handleRequest = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                matchState = 8;
            }
        }

        if (handleRequest)
        {
            ctx->SetS32(2, 1);
            // Event 1 commits the target chosen above: state 6 becomes 5 and state 7 becomes 8.
            bool isOne = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            ctx->SetU64(2, (*ctx).GetS64(5) < 2L ? 1UL : 0UL);
            if (isOne)
            {
                ctx->SetS32(2, matchState);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x11cu, (*ctx).GetU32(2));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            }
            else
            {
                bool belowTwo = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                ctx->SetS32(2, 3);
                // Events below 2 match only 0, and the rest match only 3, so events 0 and 3 set
                // state 9. Event 2, events above 3 and negative events change nothing; for
                // example, state 7 with event 3 becomes 9.
                bool isMatch = belowTwo
                    ? (*ctx).GetU64(5) == (*ctx).GetU64(0)
                    : (*ctx).GetU64(5) == (*ctx).GetU64(2);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                if (isMatch)
                {
                    ctx->SetS32(2, 9);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x11cu, (*ctx).GetU32(2));
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                }
            }
        }

        ctx->SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Sets the state word at +0x11c of the object in register 4. State 4 becomes 11. Any other
    /// state becomes 9 or 5, depending on whether sub_002C40B8 returns nonzero, after sub_002BB5E0
    /// is called with the object's +0x88 address in both cases.
    /// </summary>
    public static void sub_002E08D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E08D8u, ctx, ram)) return;
        ctx->SetS32(29, (*ctx).GetS32(29) + -32);
        ctx->SetS32(3, 4);
        // Register 16 is saved because it carries the object address across the calls; under the
        // MIPS convention callees preserve it, unlike register 4.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x11cu)));
        bool isState4 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        // 11 is preloaded as the value to store for state 4; the other branch replaces it after
        // its calls, discarding sub_002BB5E0's own result in register 2.
        ctx->SetS32(2, 11);
        if (!isState4)
        {
            ctx->SetU64(31, 0x002E0900u);
            ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_002C40B8(ctx, ram);
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                ctx->SetU64(31, 0x002E0910u);
                ctx->SetS32(4, (*ctx).GetS32(16) + 0x88);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(2, 9);
            }
            else
            {
                ctx->SetU64(31, 0x002E0920u);
                ctx->SetS32(4, (*ctx).GetS32(16) + 0x88);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(2, 5);
            }
        }

        // One store serves all three outcomes.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x11cu, (*ctx).GetU32(2));
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x10u)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
        ctx->SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame: state 9 at +0x11c becomes 10, and any other state is left alone.
    /// Register 2 holds 10 on return either way, so it does not show whether the write happened.
    /// </summary>
    public static void sub_002E0938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0938u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x11cu)));
        ctx->SetS32(3, 9);
        bool isState9 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        ctx->SetS32(2, 10);
        if (isState9)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x11cu, (*ctx).GetU32(2));
        }

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 only when the state at +0x11c is 10 and sub_0027EDB8 returns zero;
    /// every other case returns 0.
    /// </summary>
    public static void sub_002E0958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0958u, ctx, ram)) return;
        ctx->SetS32(29, (*ctx).GetS32(29) + -16);
        ctx->SetS32(3, 0x510000);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x11cu)));
        // Register 4 is replaced by the word stored at 0x510000 + 0x4f20, so the callee receives
        // that word and 0x36, not the object address.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x4f20u)));
        ctx->SetS32(3, 10);
        bool b_00aaaa39 = (*ctx).GetU64(2) != (*ctx).GetU64(3);
        // Default result 0 for any state other than 10.
        ctx->SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!b_00aaaa39)
        {
            ctx->SetU64(31, 0x002E0980u);
            ctx->SetS32(5, 0x36);
            sub_0027EDB8(ctx, ram);
            // Unsigned result < 1 holds only for 0, so a callee result of 0 yields 1 and a result
            // of 5 yields 0.
            ctx->SetU64(5, (*ctx).GetU64(2) < (*ctx).GetU64(0) + 1UL ? 1UL : 0UL);
        }

        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
        ctx->SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        ctx->SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Initialises the object at register 4. Values from two sub_0034A9E8 lookups and two fixed
    /// addresses are passed to sub_00261738 along with the addresses of fields +0xb4, +0xbc, +0xc0
    /// and +0xc4. Fields 0x88 to 0xa8 then get fixed values, and sub_002BB5B8 runs on the +0x88
    /// address.
    /// </summary>
    public static void sub_002E0998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0998u, ctx, ram)) return;
        // The 64-byte frame holds registers 16, 17 and 18 at +0x30, +0x20 and +0x10 and the return
        // address at +0. These callee-saved registers carry the object address, the lookup
        // argument and field addresses across the calls.
        ctx->SetS32(29, (*ctx).GetS32(29) + -64);
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x20u, (*ctx).GetVec(17));
        ctx->SetS32(5, 0x4d0000);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetVec(18));
        ctx->SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 18 = 0x510000 + 0x4d30 = 0x514D30, the first argument to both lookups.
        ctx->SetS32(18, (*ctx).GetS32(2) + 0x4d30);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x30u, (*ctx).GetVec(16));
        // 0x4d0000 - 568 gives 0x4CFDC8 as the first lookup's second argument; the second lookup
        // uses 0x4d0000 - 544 = 0x4CFDE0.
        ctx->SetS32(5, (*ctx).GetS32(5) + -568);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        ctx->SetU64(31, 0x002E09CCu);
        ctx->SetS32(16, (*ctx).GetS32(17) + 0xb4);
        sub_0034A9E8(ctx, ram);
        // A zero lookup result leaves register 5 as 0; otherwise the word it points to is passed
        // on, so the result is dereferenced only when nonzero.
        bool b_00aaaa3a = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        ctx->SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!b_00aaaa3a)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
        }

        ctx->SetU64(31, 0x002E09E0u);
        ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, (*ctx).GetS32(17) + 0xbc);
        ctx->SetS32(5, 0x4d0000);
        ctx->SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        ctx->SetU64(31, 0x002E09F4u);
        ctx->SetS32(5, (*ctx).GetS32(5) + -544);
        sub_0034A9E8(ctx, ram);
        bool b_00aaaa50 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        ctx->SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!b_00aaaa50)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
        }

        ctx->SetU64(31, 0x002E0A08u);
        ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, 0x4d0000);
        ctx->SetS32(4, (*ctx).GetS32(17) + 0xc0);
        // 0x4d0000 - 1896 = 0x4CF898, kept in register 16 so it can be passed again, because
        // sub_00261738 may change register 5.
        ctx->SetS32(16, (*ctx).GetS32(16) + -1896);
        ctx->SetU64(31, 0x002E0A1Cu);
        ctx->SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        ctx->SetU64(31, 0x002E0A28u);
        ctx->SetS32(4, (*ctx).GetS32(17) + 0xc4);
        sub_00261738(ctx, ram);
        // Fields 0x8c, 0x94, 0x98, 0x9c and 0xa4 are cleared, 0x88 and 0xa8 are set to 1, and 0x90
        // to 3. Then sub_002BB5B8 receives the +0x88 address prepared in register 4.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x9cu, (*ctx).GetU32(0));
        ctx->SetS32(4, (*ctx).GetS32(17) + 0x88);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0xa4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x8cu, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x98u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x94u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0xa8u, (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x90u, (*ctx).GetU32(2));
        ctx->SetU64(31, 0x002E0A58u);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x88u, (*ctx).GetU32(3));
        sub_002BB5B8(ctx, ram);
        // Restores the saved registers from the same slots they were written to before releasing
        // the frame.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x30u)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20u)));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x10u)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
        ctx->SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
