/*
 * Emulates machine routines on a register file (CpuContext) and a RAM buffer accessed through
 * Ps2Memory, following the MIPS register convention the code keeps: register 29 is the stack
 * pointer, 31 holds the return address set before each call, 4 and 5 carry arguments, 2 carries
 * results, 16 to 18 are saved on the stack and restored before returning, and 0 reads as zero.
 * Each method first lets RuntimeDispatcher.CheckEntry claim its address and ends by passing
 * register 31 to RuntimeDispatcher.OnReturn. Several routines call functions indirectly through
 * tables whose entries pair a signed 16-bit pointer adjustment with a function address. The last
 * five routines fill a record at the address in register 5 with a tag byte, a base address and
 * values divided by 1024.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00432FE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this routine's address, the whole body is skipped and
        // nothing is restored, since nothing has been saved yet.
        if (RuntimeDispatcher.CheckEntry(0x432FE8u, ctx, ram)) {
            return;
        }

        // Opens a 64-byte frame: registers 18, 16 and 17 go to offsets 16, 48 and 32 as 128-bit
        // values and the return address goes to offset 0. Register 18 then keeps the object
        // pointer from register 4 across every call below.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at object+100 decides all the work: when it is zero the routine only unwinds
        // its frame.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
        bool isZero = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is reloaded from its slot before branching, so the zero path returns with it
        // unchanged; the other path overwrites it and reloads it again at the end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!isZero)
        {
            // Before every call, register 31 is set to the address just past the call site, so the
            // callee returns to the right point through OnReturn.
            ctx->SetU64(31, 4403220ul);
            sub_004190D0(ctx, ram);
            // Field +100 is read again after sub_004190D0 because register 2 held its value only
            // until the call; the first word it points to is taken as the head of a linked list.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                // Walks the list. For each node, the word at +24 becomes the second argument to
                // sub_003BFF60, whose first argument is the result of sub_003BD250, and the word
                // at +16 gives the next node; a zero link ends the walk. Example: head A with A+16
                // pointing to B and B+16 zero visits A, then B.
                do
                {
                    ctx->SetU64(31, 4403248ul);
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 4403260ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u)));
                }
                while (!((ctx->GetU64(17) == ctx->GetU64(0))));
            }
            ctx->SetU64(31, 4403280ul);
            // After the walk, the current field +100 is passed to sub_003DF038, then read once
            // more because that call may have changed it.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
            sub_003DF038(ctx, ram);
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
            // Field +100 ends as zero on both branches; only a non-zero value first gets a second
            // sub_003DF038 call and a sub_003C0480 call.
            if ((ctx->GetU64(16) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 4403300ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF038(ctx, ram);
                ctx->SetU64(31, 4403308ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
            }
            // Register 16 was overwritten on this path, so it is restored here; the shared tail
            // then restores 17, 18 and the return address and releases the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_00433098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433098u, ctx, ram))
        {
            return;
        }

        // A 16-byte frame only keeps register 31 across the call. Registers 4 onward reach
        // sub_00427470 unchanged, so this routine forwards its arguments and its result.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4403368ul);
        sub_00427470(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_004330B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004330B8u, ctx, ram))
        {
            return;
        }

        // Saves register 16 and the return address in a 32-byte frame, then runs sub_003E4368
        // before the table calls.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4403404ul);
        sub_003E4368(ctx, ram);
        ctx->SetS32(2, 4849664);
        // Reads an object pointer from 4849664+1832 and takes the object's first word as a table.
        // The table entry at +64 holds a signed halfword that is added to the object pointer to
        // form argument 4, and the word at +68 is the function called indirectly.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u)));
        uint jalr_target = ctx->GetU32(2);
        ctx->SetU64(31, 4403432ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
        // Only when the word at 4849664+16176 is non-zero is the object at 5832704+14560 called
        // through entry +72/+76 of the table in its own first word; afterwards the word at that
        // object+1912 is set to 1. Register 16 keeps the object address across the indirect call.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(4, 5832704);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16176u)));
        bool isZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(4) + 14560);
        if (!isZero)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 14560u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u)));
            uint jalr_target2 = ctx->GetU32(3);
            ctx->SetU64(31, 4403472ul);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
            RuntimeDispatcher.CallIndirect(jalr_target2, ctx, ram);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1912u, ctx->GetU32(2));
        }
        // Finishes by calling sub_00433A88 with address 5832704+20432 and 1 in register 5;
        // sub_00433138 makes the same call with 0.
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4403496ul);
        ctx->SetS32(4, ctx->GetS32(4) + 20432);
        sub_00433A88(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_00433138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433138u, ctx, ram))
        {
            return;
        }

        // Opens a 48-byte frame: register 16 goes to offset 32 and the return address to offset
        // 16, leaving offset 0 free for a pointer that must survive an indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4403532ul);
        // Register 16 is loaded before sub_003E4398 runs, relying on the callee to preserve it as
        // a saved register.
        ctx->SetS32(16, 5832704);
        sub_003E4398(ctx, ram);
        // Makes the same indirect call as sub_004330B8: the object comes from 4849664+1832, the
        // adjustment from table+64 and the function from table+68.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u)));
        uint jalr_target = ctx->GetU32(2);
        ctx->SetU64(31, 4403560ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
        // Register 5 becomes all ones. -65536 is sign-extended to 0xFFFFFFFFFFFF0000, and the OR
        // with 65535 fills the low half, giving -1 as the second argument of the next indirect
        // call.
        ctx->SetS32(5, unchecked((int)-65536));
        ctx->SetS32(16, ctx->GetS32(16) + 14560);
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // The address of the embedded object at 5832704+14560+136 is stored at stack offset 0,
        // because register 6 is not preserved across the indirect call and the third call needs it
        // again.
        ctx->SetS32(6, ctx->GetS32(16) + 136);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint jalr_target2 = ctx->GetU32(2);
        ctx->SetU64(31, 4403600ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(jalr_target2, ctx, ram);
        // Clears the word at 5832704+14560+1912, the same field sub_004330B8 sets to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1912u, ctx->GetU32(0));
        // Reloads the saved object address and calls the function at table+28, using the
        // adjustment from table+24.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint jalr_target3 = ctx->GetU32(2);
        ctx->SetU64(31, 4403628ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target3, ctx, ram);
        ctx->SetS32(4, 5832704);
        // Register 5 is zeroed by adding register 0 to itself, so sub_00433A88 receives 0 here
        // where sub_004330B8 passes 1.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4403644ul);
        ctx->SetS32(4, ctx->GetS32(4) + 20432);
        sub_00433A88(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_004331D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004331D0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object pointer so its word at +64 can be read again after the
        // middle calls. That word is passed first to sub_004825A0 and last to sub_00482570.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 4403688ul);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)));
        sub_004825A0(ctx, ram);
        // Between those two calls, sub_004363D8 runs on address 5832704+27984 and sub_00433A08
        // runs on 5832704+20432, the same address sub_00433A88 receives in the routines above.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 4403700ul);
        ctx->SetS32(4, ctx->GetS32(4) + 27984);
        sub_004363D8(ctx, ram);
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 4403712ul);
        ctx->SetS32(4, ctx->GetS32(4) + 20432);
        sub_00433A08(ctx, ram);
        ctx->SetU64(31, 4403720ul);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)));
        sub_00482570(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_00433218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433218u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4403752ul);
        // Replaces argument 4 with the word at its +64 offset, the same field sub_004331D0 uses,
        // and passes it to sub_00482580; the 16-byte frame only holds the return address.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u)));
        sub_00482580(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_00433238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433238u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 17 keeps the record pointer from register 5 across all the calls. The record
        // gets tag byte 23 at +32 and address 5242880+9968 at +0, the same address sub_004332D8
        // writes at +0.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(3, 23);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 9968);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 32u, (byte)ctx->GetU32(3));
        ctx->SetU64(31, 4403812ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_00488960(ctx, ram);
        // Each result of sub_00488960 is shifted right by 10 without sign, which divides it by
        // 1024: a result of 8192 stores 8 at +4.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 10);
        ctx->SetU64(31, 4403824ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU32(2));
        sub_00488960(ctx, ram);
        ctx->SetU64(31, 4403832ul);
        // sub_00488960 is called a second time and its result is kept in register 16, so +8
        // becomes (that result minus the result of sub_00488A40) divided by 1024; for example,
        // 10240 and 2048 give 8.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00488A40(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
        ctx->SetS32(16, (int)ctx->GetU32(16) >>> 10);
        ctx->SetU64(31, 4403848ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU32(16));
        sub_004889D0(ctx, ram);
        // Compares the value stored at +8 with the result of sub_004889D0 as signed 64-bit values.
        // Register 5 gets the +8 value shifted right another 10 bits arithmetically; only when +8
        // is not smaller is sub_004889D0 called again and its result shifted instead.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
        bool isLess = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, (int)ctx->GetS32(3) >> 10);
        if (!isLess)
        {
            ctx->SetU64(31, 4403872ul);
            sub_004889D0(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(2) >> 10);
        }
        // +12 receives the chosen value and +16 the difference of +4 and +8; +20 is set to 1 and
        // +24 is cleared. Example: +4 of 8 and +8 of 3 give +16 of 5.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetS32(4, 1);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, (uint)ctx->GetU32(5));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, (uint)ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_004332D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004332D8u, ctx, ram))
        {
            return;
        }

        // Leaf routine without a frame: in the record at register 5 it writes tag byte 23 at +37
        // and address 5242880+9968 at +0, and clears the byte at +36. Register 4 is not used.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(3, 23);
        ctx->SetS32(2, ctx->GetS32(2) + 9968);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 37u, (byte)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 36u, (byte)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_004332F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004332F8u, ctx, ram))
        {
            return;
        }

        // Fills the record in register 5 from four words: A at 5242880+11000, and B, C and D at
        // 4849664+6988, +6992 and +6996. Tag byte 20 goes to +32 and address 5242880+9984 goes to
        // +0.
        ctx->SetS32(2, 20);
        ctx->SetS32(4, 5242880);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 32u, (byte)ctx->GetU32(2));
        ctx->SetS32(7, 4849664);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 11000u));
        ctx->SetS32(6, 5242880);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6988u));
        ctx->SetS32(6, ctx->GetS32(6) + 9984);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 6992u));
        // Each value is a logical shift right by 10: +4 = A/1024, +8 = (A-B)/1024, +12 = A/1024 -
        // C/1024, and +16 rounds C up because 1023 is added first. Example: A=32768, B=8192 and
        // C=5000 give +4=32, +8=24, +12=28 and +16=5.
        ctx->SetS32(9, (int)ctx->GetU32(3) >>> 10);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 6996u));
        ctx->SetS32(4, ctx->GetS32(2) + 1023);
        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 10);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 10);
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> 10);
        ctx->SetS32(2, ctx->GetS32(9) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, (uint)ctx->GetU32(4));
        // D is stored unscaled at +20, and +24 is cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, (uint)ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24u, (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(9));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_00433368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433368u, ctx, ram))
        {
            return;
        }

        // Marks the record in register 5 with byte 1 at +36, byte 20 at +37 and address
        // 5242880+9984 at +0, the same address sub_004332F8 stores.
        ctx->SetS32(2, 1);
        ctx->SetS32(3, 5242880);
        ctx->SetS32(7, 20);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 36u, (byte)ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + 9984);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 37u, (byte)ctx->GetU32(7));
        ctx->SetS32(6, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(3));
        // +4 takes the word at register 4 +68 unscaled, and +8 adds to it the word at
        // 5242880+11000 divided by 1024: a field of 100 and a word of 4096 give 100 and 104.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 11000u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68u));
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 10);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, (uint)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_004333A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004333A8u, ctx, ram))
        {
            return;
        }

        // Uses the same layout and arithmetic as sub_004332F8, but with tag byte 21, address
        // 5242880+10000 at +0, A from 5242880+11360, and B, C and D from 4849664+16232, +16236 and
        // +16240.
        ctx->SetS32(2, 21);
        ctx->SetS32(4, 5242880);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 32u, (byte)ctx->GetU32(2));
        ctx->SetS32(7, 4849664);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 11360u));
        ctx->SetS32(6, 5242880);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16232u));
        ctx->SetS32(6, ctx->GetS32(6) + 10000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16236u));
        ctx->SetS32(9, (int)ctx->GetU32(3) >>> 10);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16240u));
        // +16 again rounds up: C=1024 gives 1 and C=1025 gives 2, while +12 subtracts the
        // truncated C/1024 from A/1024.
        ctx->SetS32(4, ctx->GetS32(2) + 1023);
        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 10);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 10);
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> 10);
        ctx->SetS32(2, ctx->GetS32(9) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, (uint)ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, (uint)ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24u, (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(9));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
