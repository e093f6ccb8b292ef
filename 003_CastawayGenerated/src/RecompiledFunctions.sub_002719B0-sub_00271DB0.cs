/*
 * Works on an object passed in register 4 and on a shared block at 5327792 (5308416 + 19376). The
 * functions fill or clear pointer slots at offsets 28, 32, 36 and 96, set two flag words at
 * 4792612 and 4792616 to 1, and call helpers such as sub_0026EDC8 with a code in register 5. All
 * of them run on emulated MIPS state: register 0 reads as zero, so adding it acts as a copy;
 * register 29 is the stack pointer; register 31 holds the return address; called functions leave
 * their result in register 2. Functions that make calls first lower register 29 and save register
 * 31 plus any of registers 16 and 17 they use, then restore them before passing register 31 to
 * RuntimeDispatcher.OnReturn. Several functions hand an object held in a slot to a routine found
 * through it, then zero the slot: they read a table pointer at the object's offset 132, add a
 * signed halfword from that table to the object address, and call the table's word at offset 12
 * with 3 in register 5.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_002719B0 @ 0x002719B0
    // leaf=False, prologue=Standard, frame=48
    public static unsafe void sub_002719B0(CpuContext* ctx, byte* ram)
    {
        // 2562480 is 0x002719B0, the @ address above. When CheckEntry returns true, the body is
        // skipped before any stack or register change.
        if (RuntimeDispatcher.CheckEntry(2562480u, ctx, ram)) return;

        // Opens a 48-byte frame, with register 31 at offset 0, register 17 at 16 and register 16
        // at 32. All three are restored from those offsets at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Keeps the incoming object in register 16, which was saved above so the object survives
        // the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Reads the pointer stored at 4849664 + 1648 = 4851312. Its first word is a table whose
        // halfword at 112 and word at 116 drive the indirect call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648));
        // The constant reaches FPU register 12 through register 1 as raw bits; no integer-to-float
        // conversion takes place.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116));
        // The target is captured in t7 before register 31 is set to 2562536, which is 56 bytes
        // past this function's entry.
        uint t7 = ctx->GetU32(3);
        ctx->SetU64(31, 2562536);
        // The first argument is the object pointer plus the sign-extended halfword, so a halfword
        // of -8 would pass an address 8 bytes lower.
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        // The word at 5308416 + 19760 + 1108 = 5329284 picks the path. If it is nonzero, control
        // goes straight to sub_0026EDC8 with code 5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1108));

        bool resetPath = false;
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        }
        else
        {
            // When the first word is zero, the word at 5329292 decides: zero takes the reset path,
            // and nonzero takes the same sub_0026EDC8 call as above.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1116));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 5 is set to 1 before the branch. Only the reset path keeps it, storing it
            // into both flag words; the other path overwrites it with 5.
            ctx->SetS32(5, 1);
            if (flagClear)
            {
                resetPath = true;
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            }
        }

        if (!resetPath)
        {
            ctx->SetS32(5, 5);
            // For this call, FPU register 12 gets the all-zero bits of register 0, unlike the
            // indirect call above.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(31, 2562588);
            // Register 17 holds 5308416 on both paths: it is set here, and on the reset path it is
            // copied from register 4. Either way, the final call receives 5327792.
            ctx->SetS32(17, 5308416);
            sub_0026EDC8(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 4784128);
            // Sets the flag words at 4792616 and 4792612 to 1, the same pair written by several
            // functions below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8488, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8484, ctx->GetU32(5));
            ctx->SetS32(4, 5308416);
            // Clears offset 28 of the incoming object before register 16 is reused for the shared
            // block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
            // Register 16 now points at the shared block at 5327792, whose slot at offset 96 is
            // filled only when it is zero.
            ctx->SetS32(16, ctx->GetS32(4) + 19376);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            bool hasObject = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!hasObject)
            {
                ctx->SetU64(31, 2562644);
                // sub_003C03B0 is called with 156, and its register-2 result is handed to
                // sub_002DCC30. Whatever sub_002DCC30 leaves in register 2 is stored into the
                // slot.
                ctx->SetS32(4, 156);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2562652);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002DCC30(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(2));
            }
        }

        ctx->SetU64(31, 2562664);
        ctx->SetS32(4, ctx->GetS32(17) + 19376);
        sub_00349E38(ctx, ram);
        // Restores registers 16 and 17 and the return address from the frame before releasing it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);

        // Hands the restored return address to the dispatcher; the C# method then returns
        // normally.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271A80 @ 0x00271A80
    // leaf=False, prologue=Standard, frame=32
    public static unsafe void sub_00271A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562688u, ctx, ram)) return;

        // A 32-byte frame holds the return address at offset 0 and register 16 at offset 16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2562716);
        // Passes the word at 5308416 + 19472 = 5327888 to sub_002EAC78, then branches on its
        // register-2 result.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19472));
        sub_002EAC78(ctx, ram);
        // A zero result skips the call. Register 16 is restored on both branches, so the epilogue
        // is the same either way.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            // A nonzero result sends offset 8 of the incoming object to sub_0026EDC8, with code 5
            // and zero bits in FPU register 12. This matches the non-reset path of sub_002719B0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(31, 2562740);
            ctx->SetS32(5, 5);
            sub_0026EDC8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271AC8 @ 0x00271AC8
    // leaf=True, prologue=LeafNoStack, frame=0
    public static unsafe void sub_00271AC8(CpuContext* ctx, byte* ram)
    {
        // Nothing happens beyond the entry check: there is no frame, registers stay untouched, and
        // control returns straight to register 31.
        if (RuntimeDispatcher.CheckEntry(2562760u, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271AD0 @ 0x00271AD0
    // leaf=False, prologue=Standard, frame=32
    public static unsafe void sub_00271AD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562768u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Keeps the object in register 5 rather than a saved register, since it is needed only
        // before the first call.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero word at offset 28 sets both flag words to 1 and clears the field. A zero word
        // leaves all three untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28));
        bool fieldClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is overwritten with 1 only after the test value has been taken, so the test
        // still sees the field.
        ctx->SetS32(2, 1);
        if (!fieldClear)
        {
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8484, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28, ctx->GetU32(0));
        }
        ctx->SetS32(2, 5308416);
        // Register 16 points at the shared block at 5327792 and survives the indirect call, so the
        // slot at offset 96 can be cleared afterwards.
        ctx->SetS32(16, ctx->GetS32(2) + 19376);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        bool noObject = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 5 = 3 is the second argument of the indirect call. It is set even when the slot
        // is empty, in which case it goes unused.
        ctx->SetS32(5, 3);
        if (!noObject)
        {
            // Reads the table pointer at offset 132 of the slot's object, then the signed halfword
            // at 8 and the call target at 12 of that table.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint t5 = ctx->GetU32(3);
            ctx->SetU64(31, 2562856);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2562868);
        // The slot is cleared whether or not it held an object; then sub_00349E80 receives 5327792
        // in register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(0));
        sub_00349E80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271B50 @ 0x00271B50
    // leaf=False, prologue=Standard, frame=16
    public static unsafe void sub_00271B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562896u, ctx, ram)) return;

        ctx->SetS32(2, 4849664);
        // Only the return address is saved, in a 16-byte frame, because no saved registers are
        // used.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Calls sub_00411170 with the word at 4849664 + 1664 = 4851328 and zero in register 5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2562920);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00411170(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 1);
        // Loads the argument for sub_00345080 from 5308416 + 20124 = 5328540, then sets both flag
        // words to 1, so both writes land before that call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8484, ctx->GetU32(5));
        ctx->SetU64(31, 2562952);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8488, ctx->GetU32(5));
        sub_00345080(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271B98 @ 0x00271B98
    // leaf=False, prologue=Standard, frame=32
    public static unsafe void sub_00271B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562968u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Does the same hand-off as the offset-96 slot in sub_00271AD0, but for offset 28 of the
        // incoming object. If the field is nonzero, its table routine is called with 3; then the
        // field is zeroed.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        bool noObject = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!noObject)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint t7 = ctx->GetU32(3);
            ctx->SetU64(31, 2563016);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        }
        // The field is zeroed even when it was already zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271BE0 @ 0x00271BE0
    // leaf=False, prologue=Standard, frame=32
    public static unsafe void sub_00271BE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563040u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Branches on offset 28 of the incoming object: an empty slot may be filled, and a filled
        // slot is checked with sub_002E0958.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        bool hasObject = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!hasObject)
        {
            // Adding 4294940632 wraps modulo 2^32 to 4849664 - 26664 = 4823000. The slot is filled
            // only if the word there and the word at 5308416 + 20252 = 5328668 are both nonzero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940632));
            bool firstClear = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!firstClear)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2563100);
                    // Calls sub_003C03B0 with 308 and passes its result to sub_002C3250. The
                    // register-2 value left by sub_002C3250 is stored into offset 28.
                    ctx->SetS32(4, 308);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2563108);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_002C3250(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
                }
            }
        }
        else
        {
            ctx->SetU64(31, 2563124);
            // Register 4 still holds the slot's object from the load above and serves as the
            // argument to sub_002E0958.
            sub_002E0958(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // A nonzero result sends offset 8 of the incoming object to sub_0026EDC8 with code
                // 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(31, 2563148);
                ctx->SetS32(5, 4);
                sub_0026EDC8(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271C60 @ 0x00271C60
    // leaf=False, prologue=LeafNoStack, frame=0
    public static unsafe void sub_00271C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563168u, ctx, ram)) return;

        // Zeroes offset 8 of the object in register 5 and continues into sub_00271C68 with
        // registers unchanged. That function returns through register 31, so control goes back to
        // this function's caller.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
        sub_00271C68(ctx, ram);
    }
    // Function: sub_00271C68 @ 0x00271C68
    // leaf=False, prologue=Standard, frame=32
    public static unsafe void sub_00271C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563176u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 2563200);
        // Passes the slot at offset 28 to sub_0019A590, then reads the slot again so the check
        // below sees any value that call stored there.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        sub_0019A590(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        bool noObject = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!noObject)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint t7 = ctx->GetU32(3);
            ctx->SetU64(31, 2563232);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        }
        // Offsets 32 and 28 are both zeroed whether or not the slot held an object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271CB8 @ 0x00271CB8
    // leaf=False, prologue=LeafNoStack, frame=0
    public static unsafe void sub_00271CB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563256u, ctx, ram)) return;

        // Zeroes offset 36 of the object in register 4 and continues into sub_00271CC0, which
        // receives the same register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        sub_00271CC0(ctx, ram);
    }
    // Function: sub_00271CC0 @ 0x00271CC0
    // leaf=False, prologue=Standard, frame=32
    public static unsafe void sub_00271CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563264u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // FPU register 12 and register 5 = 7 are set before the frame is complete; neither is
        // touched again before the call to sub_0026EDC8.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(5, 7);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 2563296);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        sub_0026EDC8(ctx, ram);
        // Offset 32 is cleared after sub_0026EDC8 returns. Then sub_00349E38 receives 5327792, the
        // same call that ends sub_002719B0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 2563312);
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        sub_00349E38(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271D00 @ 0x00271D00
    // leaf=False, prologue=Standard, frame=16
    public static unsafe void sub_00271D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563328u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Handles offset 36 the way sub_00271AD0 handles offset 28: a nonzero word sets both flag
        // words to 1 and is then zeroed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36));
        bool fieldClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!fieldClear)
        {
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8484, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36, ctx->GetU32(0));
        }
        // Always ends with sub_00349E80 on 5327792, whatever the field held.
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 2563384);
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        sub_00349E80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271D48 @ 0x00271D48
    // leaf=False, prologue=Standard, frame=48
    public static unsafe void sub_00271D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563400u, ctx, ram)) return;

        // Saves register 17 at offset 16 and register 16 at offset 32; the incoming object goes
        // into register 17.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // A nonzero word at 5308416 + 20216 = 5328632 is passed to sub_00463AF0; a zero word skips
        // the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20216));
        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!noHandle)
        {
            ctx->SetU64(31, 2563440);
            sub_00463AF0(ctx, ram);
        }
        ctx->SetS32(16, 5308416);
        // Clears offset 12 of the incoming object, then calls sub_00328A40 with 5327792, 0 and 7
        // in registers 4, 5 and 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(16) + 19376);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2563468);
        ctx->SetS32(6, 7);
        sub_00328A40(ctx, ram);
        // Register 16 survives that call, so offsets 116 and 192 of the shared block can be zeroed
        // afterwards.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271DA8 @ 0x00271DA8
    // leaf=True, prologue=LeafNoStack, frame=0
    public static unsafe void sub_00271DA8(CpuContext* ctx, byte* ram)
    {
        // Same empty body as sub_00271AC8.
        if (RuntimeDispatcher.CheckEntry(2563496u, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00271DB0 @ 0x00271DB0
    // leaf=False, prologue=Standard, frame=16
    public static unsafe void sub_00271DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2563504u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2563524);
        // Calls sub_00329890 with 5308416 + 19760 = 5328176, the base whose words at 1108 and 1116
        // sub_002719B0 tests.
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_00329890(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, 1);
        // The return address is reloaded before the final store; no call follows, so this order
        // has no effect.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Adding 4294944520 wraps to 5308416 - 22776 = 5285640, where 1 is stored after the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944520, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
