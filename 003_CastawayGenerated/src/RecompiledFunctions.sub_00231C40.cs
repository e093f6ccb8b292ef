/*
 * Runs one guest routine over a CPU register context and guest RAM, following MIPS conventions:
 * register 29 is the stack pointer, 31 the return address, 4–10 carry arguments, 2 carries the
 * result and 0 always reads zero. It copies an 8-byte record from the third argument onto its
 * stack, and bits and fields of that copy choose the path. It first settles a working pointer,
 * then makes indirect calls through addresses read from guest memory and calls several sub_
 * routines, passing values along in registers 16–21. Failure paths store fixed codes and leave -1
 * in register 2. The success path rewrites a 16-bit value through paired calls and ends in one of
 * two calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 (first argument) is kept in register 17 and register 5 (second argument) in
    /// register 21 for the whole body. Register 6 points at the 8-byte record, which need not be
    /// aligned.
    /// </summary>
    public static unsafe void sub_00231C40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the body is skipped before the stack
        // pointer moves, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x00231C40, ctx, ram)) return;
        // Opens a 160-byte frame. The record copy sits at 0x00–0x07, scratch halfwords at 0x10 and
        // 0x20–0x24, the return address at 0x30, and 128-bit copies of registers 16–21 at
        // 0x40–0x90. The matching add at the end pops the same amount.
        ctx->SetS32(29, ctx->GetS32(29) + -0xA0);
        // F128 STORE
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(17));
        // F128 STORE
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(21));
        // Adding register 0, which is always zero, is a plain register move. The idiom recurs
        // throughout, and "0 + GetU64(0)" simply loads zero.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // F128 STORE
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(16));
        // F128 STORE
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(18));
        // F128 STORE
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(19));
        // F128 STORE
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(20));
        // SD64 STORE
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        // The left/right pairs on offsets +7 and +0 move all 8 bytes whatever the alignment of
        // register 6. Dropping either half of a pair loses bytes whenever the address is not
        // 8-aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // Byte 0 of the copy holds flag bits, and this tests bit 0. For example, byte 0x11 gives
        // 1, so the lookup path runs. Later code rereads this byte from the stack because calls
        // overwrite the registers.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(2) & 1u);
        bool flag0Set = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        // Becomes false only when the lookup below returns zero.
        bool haveOwner = true;
        if (flag0Set)
        {
            // The lookup receives the word at first argument + 0xB4 and the signed halfword at
            // second argument + 4. Register 5 is set after the return address, mirroring the MIPS
            // delay slot, but still before the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xb4u));
            // JAL call [target 0x00255750]
            ctx->SetU64(31, 0x00231C90); // return address
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 0x4u));
            sub_00255750(ctx, ram);
            // The lookup result becomes the working pointer in register 18. Zero means no pointer,
            // and control goes straight to the failure block.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                // Register 3 receives the pointer stored at working + 0x50. Its fields at 0xB0 and
                // 0xB4 drive the indirect call below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x50u));
            }
            else
            {
                // Loads 0x510000 so that the failure block's write at register 4 + 0xFFFFA900
                // lands at 0x50A900 after 32-bit wraparound. The other way into that block sets
                // the same value, so both ways agree.
                ctx->SetS32(4, 0x510000);
                haveOwner = false;
            }
        }
        else
        {
            // Without bit 0, the first argument itself becomes the working pointer.
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x50u));
        }
        // Starts true, so a missing working pointer falls straight into the failure block.
        bool failed = true;
        if (haveOwner)
        {
            // The callee address comes from offset 0xB4, and the first argument is the working
            // pointer plus the signed halfword at 0xB0. For example, working 0x1000 and halfword
            // -8 give 0x0FF8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xb0u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xb4u));
            uint jalr_target = ctx->GetU32(2);
            // JALR call
            ctx->SetU64(31, 0x00231CC0); // return address
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
            // The second argument is built in two steps: 0x5C0000 + (-0x7358) = 0x5B8CA8. The
            // indirect call's result becomes the first argument.
            ctx->SetS32(5, 0x5C0000);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // JAL call [target 0x003DE060]
            ctx->SetU64(31, 0x00231CD0); // return address
            ctx->SetS32(5, ctx->GetS32(5) + -0x7358);
            sub_003DE060(ctx, ram);
            // A nonzero result is kept in register 20 for the final calls. Zero marks failure.
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            failed = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4, 0x510000);
        }
        if (failed)
        {
            // Stores 1 at word 0x50A900.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
            // Code 0x15 is stored as a halfword at first argument + 0x48 and passed as the second
            // argument. The indirect call follows the same pattern: pointer at +0x50, adjusting
            // halfword at +0x38, target at +0x3C.
            ctx->SetS32(3, 0x15);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50u));
            ctx->SetS32(5, 0x15);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x48u, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x38u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3cu));
            uint jalr_target0 = ctx->GetU32(3);
            // JALR call
            ctx->SetU64(31, 0x00231D08); // return address
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_target0, ctx, ram);
            // Set after the call, so this path returns -1 whatever the indirect call left in
            // register 2.
            ctx->SetS32(2, -1);
        }
        else
        {
            // Bit 4 of the flag byte picks how the value later passed with key 0x23 is produced.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1u);
            bool flag4Set = ctx->GetU64(2) != ctx->GetU64(0);
            // Working + 0x84 is the first argument of every later sub_00215868/sub_00215D90 pair,
            // and register 19 holds it from here on.
            ctx->SetS32(2, ctx->GetS32(18) + 0x84);
            bool proceed = true;
            if (flag4Set)
            {
                // JAL call [target 0x00215868]
                ctx->SetU64(5, 0 + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00231D34); // return address
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                // The signed halfword read through the returned pointer is stashed at sp+0x10.
                // That slot supplies the second argument of the final call.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                // Halfword 4 of the record. Zero sends control through sub_00334348 with the
                // halfword at first argument + 0x72.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x4u));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x10u, (ushort)ctx->GetU32(3));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x72u));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // The same halfword, zero-extended, goes into register 16. That register
                    // survives the call under MIPS convention and later becomes the third
                    // argument.
                    ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x72u));
                    // JAL call [target 0x00334348]
                    ctx->SetU64(31, 0x00231D5C); // return address
                    ctx->SetU64(6, 0 + ctx->GetU64(0));
                    sub_00334348(ctx, ram);
                    // A zero result from sub_00334348 is a failure.
                    proceed = ctx->GetU64(2) != ctx->GetU64(0);
                    // Shifting left 16 here and arithmetically right 16 before the call
                    // sign-extends the low 16 bits. For example, 0xFFFF becomes 0xFFFF0000 and
                    // then -1, while 0x0012 stays 18.
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(16) << 16));
                    if (!proceed)
                    {
                        // This failure uses code 0x42 with the same store and indirect-call
                        // pattern as code 0x15, but without the write to 0x50A900.
                        ctx->SetS32(2, 0x42);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x48u, (ushort)ctx->GetU32(2));
                        ctx->SetS32(5, 0x42);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3cu));
                        uint jalr_target1 = ctx->GetU32(2);
                        // JALR call
                        ctx->SetU64(31, 0x00231D84); // return address
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(jalr_target1, ctx, ram);
                        ctx->SetS32(2, -1);
                    }
                }
                else
                {
                    // Here register 16 still holds the nonzero halfword from sp+4.
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(16) << 16));
                }
                if (proceed)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    // JAL call [target 0x00215D90]
                    ctx->SetU64(31, 0x00231DA0); // return address
                    ctx->SetS32(5, 0x23);
                    sub_00215D90(ctx, ram);
                    // Register 16 is reloaded with the flag byte for the bit tests that follow.
                    ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                }
            }
            else
            {
                // The shift pairs turn the halfwords at sp+2 and sp+4 into signed second and third
                // arguments. Registers 7, 8 and 10 are zero, and register 9 carries the address
                // sp+0x10.
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x2u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x4u));
                ctx->SetU64(7, 0 + ctx->GetU64(0));
                ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 16));
                ctx->SetU64(8, 0 + ctx->GetU64(0));
                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) << 16));
                ctx->SetS32(5, ctx->GetS32(5) >> 16);
                ctx->SetS32(6, ctx->GetS32(6) >> 16);
                ctx->SetS32(9, ctx->GetS32(29) + 0x10);
                // JAL call [target 0x00235968]
                ctx->SetU64(31, 0x00231DD8); // return address
                ctx->SetU64(10, 0 + ctx->GetU64(0));
                sub_00235968(ctx, ram);
                ctx->SetS32(3, -1);
                // A result of exactly -1 fails. Any other value continues.
                proceed = ctx->GetU64(2) != ctx->GetU64(3);
                // Set before the call and copied to register 19 after it, which relies on register
                // 16 being preserved across calls.
                ctx->SetS32(16, ctx->GetS32(18) + 0x84);
                if (!proceed)
                {
                    ctx->SetS32(2, -1);
                }
                else
                {
                    ctx->SetS32(5, 0x23);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // JAL call [target 0x00215D90]
                    ctx->SetU64(31, 0x00231DFC); // return address
                    // The third argument is zero here, unlike the bit-4 path.
                    ctx->SetU64(6, 0 + ctx->GetU64(0));
                    sub_00215D90(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                }
            }
            if (proceed)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(5, 0x38);
                // Bit 5 of the flag byte; the mask runs in the delay slot.
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) >> 5));
                // JAL call [target 0x00215868]
                ctx->SetU64(31, 0x00231E18); // return address
                ctx->SetU64(16, ctx->GetU64(16) & 1u);
                sub_00215868(ctx, ram);
                // Reads the current value through the pointer sub_00215868 returns. It is written
                // back through sub_00215D90 with the same two leading arguments.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // Bit 5 set: value bit 1 is set.
                    ctx->SetU64(6, ctx->GetU64(6) | 2u);
                }
                else
                {
                    // Bit 5 clear: -3 is all ones except bit 1, so the AND clears bit 1, and the
                    // shifts sign-extend the result. For example, 0x0007 becomes 0x0005.
                    ctx->SetS32(2, -3);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                    ctx->SetS32(6, ctx->GetS32(2) >> 16);
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // JAL call [target 0x00215D90]
                ctx->SetU64(31, 0x00231E44); // return address
                ctx->SetS32(5, 0x38);
                sub_00215D90(ctx, ram);
                ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(5, 0x38);
                // Second round: flag bit 4 controls value bit 0, and -2 clears that bit.
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) >> 4));
                // JAL call [target 0x00215868]
                ctx->SetU64(31, 0x00231E5C); // return address
                ctx->SetU64(16, ctx->GetU64(16) & 1u);
                sub_00215868(ctx, ram);
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetU64(6, ctx->GetU64(6) | 1u);
                }
                else
                {
                    ctx->SetS32(2, -2);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                    ctx->SetS32(6, ctx->GetS32(2) >> 16);
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // JAL call [target 0x00215D90]
                ctx->SetU64(31, 0x00231E88); // return address
                ctx->SetS32(5, 0x38);
                sub_00215D90(ctx, ram);
                // Bit 5 is tested again, then register 3 is reloaded with the whole byte. Every
                // path reaching the bit-2 test leaves the flag byte in register 3.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) >> 5));
                ctx->SetU64(3, ctx->GetU64(3) & 1u);
                bool flag5Set = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                if (!flag5Set)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // JAL call [target 0x00245680]
                    ctx->SetU64(31, 0x00231EA8); // return address
                    ctx->SetS32(5, 0x38);
                    // Called only when bit 5 is clear, with the working pointer and 0x38. Bit 3 of
                    // its result decides whether value bits 2 and 3 are set.
                    sub_00245680(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) & 8u);
                    bool flag8Set = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    if (!flag8Set)
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // JAL call [target 0x00215868]
                        ctx->SetU64(31, 0x00231EC0); // return address
                        ctx->SetS32(5, 0x38);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(5, 0x38);
                        // JAL call [target 0x00215D90]
                        ctx->SetU64(31, 0x00231ED4); // return address
                        // Value bit 2 (|4) is set in the delay slot before the write. The next
                        // round sets bit 3 (|8) the same way.
                        ctx->SetU64(6, ctx->GetU64(6) | 4u);
                        sub_00215D90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // JAL call [target 0x00215868]
                        ctx->SetU64(31, 0x00231EE0); // return address
                        ctx->SetS32(5, 0x38);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(5, 0x38);
                        // JAL call [target 0x00215D90]
                        ctx->SetU64(31, 0x00231EF4); // return address
                        ctx->SetU64(6, ctx->GetU64(6) | 8u);
                        sub_00215D90(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    }
                }
                // Flag bit 2 selects the sub_00332B30 ending. Bit 3 is shifted into register 2
                // before the branch.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 2));
                ctx->SetU64(2, ctx->GetU64(2) & 1u);
                bool flag2Set = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 3));
                if (flag2Set)
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 1u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Bit 3 clear: the word at first argument + 0x124 is cleared.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x124u, ctx->GetU32(0));
                    }
                    else
                    {
                        bool haveTarget = ctx->GetU64(18) != ctx->GetU64(0);
                        // Byte 6 of the record is read even when the working pointer is zero.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x6u));
                        if (haveTarget)
                        {
                            ctx->SetS32(6, ctx->GetS32(29) + 0x20);
                            ctx->SetS32(7, ctx->GetS32(29) + 0x22);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            // The halfword at sp+0x24 is zeroed before the calls that receive its
                            // address.
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x24u, (ushort)ctx->GetU32(0));
                            // JAL call [target 0x00255E60]
                            ctx->SetU64(31, 0x00231F34); // return address
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            // sub_00255E60 receives the working pointer, byte 6, and the addresses
                            // sp+0x20 and sp+0x22.
                            sub_00255E60(ctx, ram);
                            // The halfwords at 0x20 and 0x22 feed sub_00235968, with sp+0x24
                            // passed by address, matching the earlier call's layout.
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x20u));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x22u));
                            ctx->SetU64(7, 0 + ctx->GetU64(0));
                            ctx->SetU64(8, 0 + ctx->GetU64(0));
                            ctx->SetS32(9, ctx->GetS32(29) + 0x24);
                            // JAL call [target 0x00235968]
                            ctx->SetU64(31, 0x00231F54); // return address
                            ctx->SetU64(10, 0 + ctx->GetU64(0));
                            sub_00235968(ctx, ram);
                            ctx->SetS32(3, 0x510000);
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x24u));
                            // JAL call [target 0x00255750]
                            ctx->SetU64(31, 0x00231F64); // return address
                            // The first argument is the word at 0x510000 + 0xFFFFA684, which wraps
                            // to 0x50A684. The second is the halfword at sp+0x24.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffa684u));
                            sub_00255750(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // The result is recorded only when it is nonzero and differs from the
                            // working pointer. Otherwise the words at 0x124, 0x128 and 0x12C are
                            // all zeroed.
                            if (ctx->GetU64(3) != ctx->GetU64(0) && ctx->GetU64(3) != ctx->GetU64(18))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x124u));
                                bool sameTarget = ctx->GetU64(2) == ctx->GetU64(3);
                                ctx->SetS32(2, 1);
                                // An unchanged entry at 0x124 leaves all three words untouched. A
                                // new one stores the pointer, sets 0x12C to 1 and clears 0x128.
                                if (!sameTarget)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x124u, ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x12cu, ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x128u, ctx->GetU32(0));
                                }
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x12cu, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x124u, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x128u, ctx->GetU32(0));
                            }
                        }
                    }
                    // Final call: the sub_003DE060 result, plus the signed halfword at sp+0x10.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x10u));
                    // JAL call [target 0x00332B30]
                    ctx->SetU64(31, 0x00231FA8); // return address
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00332B30(ctx, ram);
                }
                else
                {
                    // JAL call [target 0x001E38D0]
                    ctx->SetU64(31, 0x00231FB8); // return address
                    // The other ending starts with sub_001E38D0 on the second argument.
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_001E38D0(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x1u));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 1));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> 1));
                    ctx->SetU64(4, ctx->GetU64(4) & 1u);
                    bool flag1Set = ctx->GetU64(4) != ctx->GetU64(0);
                    // Register 6 is the result plus twice byte 1. For example, a result of 10 with
                    // byte 1 = 3 gives 16. Flag bit 1 replaces this with zero.
                    ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
                    if (flag1Set)
                    {
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x10u));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(6, 0 + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x10u));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                    // JAL call [target 0x00332840]
                    ctx->SetU64(31, 0x00231FF4); // return address
                    // Both branches pass the sub_003DE060 result and the sp+0x10 halfword. Only
                    // the third argument differs.
                    sub_00332840(ctx, ram);
                }
            }
        }
        // F128 LOAD
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        // F128 LOAD
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        // F128 LOAD
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        // F128 LOAD
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // F128 LOAD
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // F128 LOAD
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // LD64 LOAD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        // The return address was reloaded from sp+0x30 because the nested calls overwrote register
        // 31.
        ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
        {
            uint target0 = ctx->GetU32(31);
            // Hands the restored address to the dispatcher. Register 2 keeps whatever the chosen
            // path left there.
            RuntimeDispatcher.OnReturn(ctx, target0);
            return;
        }
    }
}
