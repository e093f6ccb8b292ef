/*
 * Eight routines run directly against an emulated MIPS register file (ctx) and guest memory (ram):
 * register 29 is the stack pointer, 31 the return address, 4 to 7 carry arguments, 2 carries a
 * result, and register 0 reads as zero. Each one first asks RuntimeDispatcher.CheckEntry whether
 * to skip its body. Otherwise it saves the registers it must keep in a stack frame and loads
 * register 31 with the following guest address before each direct call. It ends by restoring the
 * frame and passing its saved return address to RuntimeDispatcher.OnReturn. sub_002E73E8 and
 * sub_002E74A0 fill the same group of fields in one object with looked-up values and flags, then
 * hand its field 0x88 to sub_002BB5B8. sub_002E7578 calls through a table reached from a global
 * object and passes the address of sub_002E75C0, which stores a call result in an object and sets
 * the global word that sub_002E7578 clears; the last four read a twelve-byte call record and jump
 * to its stored address or through a table it indexes.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 002e73e8
    public static void sub_002E73E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this guest address the body is skipped entirely, so no
        // frame is set up and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x002e73e8u, ctx, ram))
        {
            return;
        }

        // Opens a 0x30-byte frame: registers 17 and 16 are saved as full 128-bit values at offsets
        // 0x10 and 0x20 and the return address at offset 0, and the same offsets are read back
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // Register 17 keeps the incoming object pointer for the whole method, and every field
        // written later is relative to it.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002e7404ul);
        // The word at offset 0x128 of the object is the only argument to sub_002BD7E0; its result
        // comes back in register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x128u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Only results 0 and 1 take the lookup path: for 3 the test gives 0 and the branch is
        // skipped, and for -1 it gives 1 but the sign check below skips it as well.
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
        bool notBelowTwo = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 gets the upper half of an address so that the later add of -0x768 forms
        // 0x4cf898; the lookup path overwrites register 16 and therefore reloads this same value
        // at its end.
        ctx->SetS32(16, 0x4d0000);
        if (!notBelowTwo)
        {
            bool isNegative = ctx->GetS64(3) < 0L;
            ctx->SetS32(5, 0x4d0000);
            if (!isNegative)
            {
                // sub_0034A9E8 is called with 0x514d30 and 0x4d2078, each built from an upper half
                // and a separate add.
                ctx->SetS32(4, 0x510000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x2078);
                ctx->SetU64(31, 0x002e742cul);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4d30);
                sub_0034A9E8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(17) + 0xb4);
                // A zero result leaves register 5 at zero; otherwise register 5 becomes the word
                // the result points to, and that value goes with the field address obj+0xb4 to
                // sub_00261738.
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!notFound)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 0x002e7444ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
                ctx->SetS32(16, 0x4d0000);
            }
        }
        // Fields 0xbc, 0xc0 and 0xc4 each get sub_00261738 called with the same second argument
        // 0x4cf898, which register 16 carries across the three calls and is copied into register 5
        // before each one.
        ctx->SetS32(4, ctx->GetS32(17) + 0xbc);
        ctx->SetS32(16, ctx->GetS32(16) + -0x768);
        ctx->SetU64(31, 0x002e7458ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 0xc0);
        ctx->SetU64(31, 0x002e7464ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002e7470ul);
        ctx->SetS32(4, ctx->GetS32(17) + 0xc4);
        sub_00261738(ctx, ram);
        // Fields 0xa4, 0x88 and 0x8c are cleared and 0x94 is set to 1, then the address of field
        // 0x88 goes to sub_002BB5B8; the stores are interleaved with argument setup but all finish
        // before the call.
        ctx->SetS32(3, 0x1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xa4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x88u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 0x88);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8cu, ctx->GetU32(0));
        ctx->SetU64(31, 0x002e748cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x94u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        // Restores registers 16, 17 and 31 from the frame and releases it before handing the saved
        // return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e74a0
    public static void sub_002E74A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e74a0u, ctx, ram))
        {
            return;
        }

        // A 0x50-byte frame holds registers 16 to 19 as 128-bit values at offsets 0x40 down to
        // 0x10 and the return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        // Register 17 keeps the object pointer and register 19 the address of its field 0x88,
        // which is passed both before the lookups and at the end.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(19, ctx->GetS32(17) + 0x88);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002e74ccul);
        ctx->SetS32(16, ctx->GetS32(17) + 0xb4);
        // sub_002BB5E0 receives obj+0x88 before any field of the object is changed.
        sub_002BB5E0(ctx, ram);
        ctx->SetS32(2, 0x510000);
        ctx->SetS32(5, 0x4d0000);
        // Register 18 holds 0x514d30 so both lookups pass the same first argument; the second
        // arguments are 0x4d21d0 here and 0x4cfde0 for the next lookup.
        ctx->SetS32(18, ctx->GetS32(2) + 0x4d30);
        ctx->SetS32(5, ctx->GetS32(5) + 0x21d0);
        ctx->SetU64(31, 0x002e74e4ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0034A9E8(ctx, ram);
        // As in sub_002E73E8, a zero lookup result gives 0 and any other result gives the word it
        // points to, and that value goes to sub_00261738 with field 0xb4.
        bool firstNotFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstNotFound)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x002e74f8ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // The second lookup feeds field 0xbc, which sub_002E73E8 instead fills with 0x4cf898.
        ctx->SetS32(16, ctx->GetS32(17) + 0xbc);
        ctx->SetS32(5, 0x4d0000);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002e750cul);
        ctx->SetS32(5, ctx->GetS32(5) + -0x220);
        sub_0034A9E8(ctx, ram);
        bool secondNotFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!secondNotFound)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x002e7520ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Fields 0xc0 and 0xc4 get 0x4cf898, the same value sub_002E73E8 gives them.
        ctx->SetS32(16, 0x4d0000);
        ctx->SetS32(4, ctx->GetS32(17) + 0xc0);
        ctx->SetS32(16, ctx->GetS32(16) + -0x768);
        ctx->SetU64(31, 0x002e7534ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002e7540ul);
        ctx->SetS32(4, ctx->GetS32(17) + 0xc4);
        sub_00261738(ctx, ram);
        // Where the flags differ from sub_002E73E8 they are set the other way: 0x88 and 0xa4
        // become 1 and 0x94 becomes 0, while 0x8c is 0 in both; then obj+0x88 goes to
        // sub_002BB5B8.
        ctx->SetS32(2, 0x1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x94u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8cu, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x88u, ctx->GetU32(2));
        ctx->SetU64(31, 0x002e755cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xa4u, ctx->GetU32(2));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e7578
    public static void sub_002E7578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7578u, ctx, ram))
        {
            return;
        }

        // Only the return address needs saving, so the frame is 0x10 bytes.
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->SetS32(2, 0x580000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The offset is added as an unsigned 32-bit value and wraps: 0x580000 + 0xffffb2d0 gives
        // 0x57b2d0, whose word is the object pointer kept in register 8.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffb2d0u));
        ctx->SetS32(3, 0x510000);
        ctx->SetS32(5, 0x2e0000);
        // Clears the word at 0x50a708 (0x510000 + 0xffffa708 after wrapping) before the call;
        // sub_002E75C0 is the method here that sets it to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xffffa708u, ctx->GetU32(0));
        // The object's first word points to a table: its signed halfword at 0x48 is added to the
        // object pointer to form the first argument, and its word at 0x4c is the call target.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        // Register 5 becomes 0x2e75c0, the entry address of sub_002E75C0, and register 6 keeps the
        // caller's original first argument, so the called function receives both.
        ctx->SetS32(5, ctx->GetS32(5) + 0x75c0);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4cu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x002e75b0ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e75c0
    public static void sub_002E75C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e75c0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero object pointer skips all object work, but the word at 0x50a708 is still set to 1
        // on both paths.
        bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isNull)
        {
            ctx->SetS32(16, 0x4a0000);
            ctx->SetS32(4, ctx->GetS32(17) + 0x12c);
            // The word at 0x4a0708 points to a second object whose field 0xc is held at 0 while
            // sub_0033C7A8 runs with obj+0x12c and 0, and is set to 1 once it returns.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x708u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002e75f0ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xcu, ctx->GetU32(0));
            sub_0033C7A8(ctx, ram);
            // The pointer is read again because register 2 now holds the call's result, which is
            // stored into field 0x144 of the object.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x708u));
            ctx->SetS32(3, 0x1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x144u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xcu, ctx->GetU32(3));
        }
        ctx->SetS32(3, 0x510000);
        ctx->SetS32(2, 0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Sets the word at 0x50a708, the one sub_002E7578 clears, to 1 after the saved registers
        // are restored.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xffffa708u, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e7620
    public static void sub_002E7620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7620u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // The record at register 4, copied to register 6, has a signed halfword adjustment at 0, a
        // signed halfword index at 2, a value at 4 and a base pointer at 8; a negative index makes
        // the word at 4 the call target itself.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        if (!isNegative)
        {
            // For a non-negative index, the signed halfword at 4 is an offset from the base
            // pointer to a word holding a table address, and the 8-byte entry is taken from table
            // + index*8 - 8.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right load pair at address-1 and address-8 reads the eight bytes at
            // address-8 whatever their alignment; index 2 with the table at 0x1000 reads 0x1008 to
            // 0x100f.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
            // The entry is copied to the stack so its parts can be read: the word at sp+4 is the
            // call target and the signed halfword at sp is added to the record's own adjustment.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        }
        // Register 7 has not changed, so this repeats the earlier sign test and picks the
        // adjustment that matches the chosen target: entry halfword plus record halfword, or the
        // record halfword alone.
        bool stillNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!stillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            // The first argument becomes base pointer plus adjustment; register 5 passes through
            // untouched and register 6 still holds the record's address when the target runs.
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x002e7688ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e7698
    public static void sub_002E7698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7698u, ctx, ram))
        {
            return;
        }

        // Same record dispatch as sub_002E7620 shifted up one register: the record stays in
        // register 7, the index in 8 and the base in 9, so registers 5 and 6 reach the target
        // unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x2u));
        bool isNegative = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x8u));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x4u));
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4u));
        }
        bool stillNegative = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!stillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            // Only the return address loaded into register 31 sets this call apart from the
            // matching step in the other copies.
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x002e7700ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e7710
    public static void sub_002E7710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7710u, ctx, ram))
        {
            return;
        }

        // Matches sub_002E7620 register for register, with the record in 6, index in 7, base in 8
        // and register 5 passed through; only its entry address and the return address set before
        // the call differ.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        }
        bool stillNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!stillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x002e7778ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 002e7788
    public static void sub_002E7788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7788u, ctx, ram))
        {
            return;
        }

        // The same dispatch with the record in register 5, the index in 6 and the base in 7, so
        // unlike the other three copies no incoming argument register from 5 to 7 survives to the
        // target.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2u));
        bool isNegative = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4u));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Index 0 reads the eight bytes just before the table start, because the entry address
            // is table + index*8 - 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
        }
        bool stillNegative = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!stillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x002e77f0ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
