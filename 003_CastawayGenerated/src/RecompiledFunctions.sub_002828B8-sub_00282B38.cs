/*
 * Two routines work on a shared CPU context and a byte array of guest memory, using ctx for
 * registers and Ps2Memory for memory. The first takes an object pointer and two more values. It
 * compares the second and third against a series of fixed addresses through sub_0047C808, and on a
 * zero result it sets flag bits, stores a small code at object offset 1220 or calls one helper
 * before leaving. The second fills an indexed slot in two word tables reached from the object and
 * makes an indirect call through each new entry. It then sets a bit in the mask at offset 256,
 * records its fourth argument in a 64-byte record, and passes a stack-built record to further
 * helpers. Both methods first ask RuntimeDispatcher.CheckEntry whether to skip the body, save
 * callee-saved registers in a new stack frame, and restore them before handing the return address
 * to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The arguments arrive in registers 4, 5 and 6 and are kept in 16, 17 and 18 across the calls.
    /// Register 19 holds 0x4C0000 + 23144, and most addresses passed below are built from that same
    /// 0x4C0000 base plus an offset.
    /// </summary>
    public static unsafe void sub_002828B8(CpuContext* ctx, byte* ram)
    {
        // 2631864 is 0x2828B8, the address in this method's name. When CheckEntry returns true,
        // the method returns before the prologue, so no registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(2631864, ctx, ram)) { return; }
        // 0x002828b8: addiu $sp,$sp,-80
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        // 0x002828bc: li $v0,$04C0000
        ctx->SetS32(2, 4980736);
        // 0x002828c0: sq $s0,64($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        // 0x002828c4: sq $s1,48($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        // 0x002828c8: or $s0,$a0,$zero
        ctx->SetU64(16, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        // 0x002828cc: sq $s3,16($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
        // 0x002828d0: or $s1,$a1,$zero
        ctx->SetU64(17, ((ulong)((ctx->GetU64(5) + ctx->GetU64(0)))));
        // 0x002828d4: sq $s2,32($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        // 0x002828d8: addiu $s3,$v0,23144
        ctx->SetS32(19, (ctx->GetS32(2) + 23144));
        // 0x002828dc: sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 0x002828e0: or $s2,$a2,$zero
        ctx->SetU64(18, ((ulong)((ctx->GetU64(6) + ctx->GetU64(0)))));
        // Before each call, register 31 is set to the address just past the call and its delay
        // slot, here 0x2828EC. The caller's value was already saved at sp+0 and is reloaded in the
        // epilogue.
        ctx->SetU64(31, 2631916);
        // Adding register 0, which always reads zero, simply copies a value. The first comparison
        // passes the address in register 19, with the caller's second argument still in register
        // 5.
        ctx->SetU64(4, ((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
        sub_0047C808(ctx, ram);
        // The do/while(false) block lets every outcome break to the shared epilogue. Most tests
        // move on to the next one when the comparison call returns nonzero in register 2.
        do
        {
            // A nonzero result skips to the test at base + 23200, with register 4 preloaded with
            // the 0x4C0000 base; the offset is added in the next step.
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, 4980736);
            }
            else
            {
                // When the first comparison returns zero, the word at object offset 260 is
                // compared with 2.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 260))))); // Delay Slot
                ctx->SetS32(2, 2);
                if ((ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // The word is reloaded from the same address that was just read as 2, so the
                    // zero test below does not set the flag at offset 256.
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 260)))));
                }
                else
                {
                    // Otherwise sub_00293560 is called with the object and 0, then sub_00282750
                    // with the object. The word at offset 260 is read again only after both calls.
                    ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0))))); // Delay Slot
                    ctx->SetU64(31, 2631952);
                    ctx->SetU64(5, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                    sub_00293560(ctx, ram);
                    ctx->SetU64(31, 2631960);
                    ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                    sub_00282750(ctx, ram);
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 260)))));
                }
                // Only a zero word at offset 260 sets bit 0x4000 (16384) in the word at offset
                // 256; the OR keeps all other bits.
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 256))))); // Delay Slot
                    ctx->SetU64(2, ((ulong)((ctx->GetU64(2) | 16384))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 256), ctx->GetU32(2));
                }
                break;
            }
            // The second test compares the second argument with base + 23200. A zero result sets
            // bit 0x2000 (8192) at offset 256 and ends the method.
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2632000);
            ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23200)))); // Delay Slot
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 256))))); // Delay Slot
                ctx->SetU64(2, ((ulong)((ctx->GetU64(2) | 8192))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 256), ctx->GetU32(2));
                break;
            }
            // A nonzero word at object offset 260 ends the method here, without any further
            // comparisons.
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 260)))));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                break;
            }
            // The base is loaded into register 4 first, and the delay-slot line adds the offset,
            // so the pair forms base + 23080.
            ctx->SetS32(4, 4980736); // Delay Slot
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2632048);
            ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23080)))); // Delay Slot
            sub_0047C808(ctx, ram);
            bool found = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, 4980736); // Delay Slot
            // On a zero result, sub_0034A810 receives 0x510000 + 19760, 0x4C0000 + 23464 and 0.
            // Register 6 becomes the word that a nonzero result points at, or stays 0 when the
            // call returns 0.
            if (!found)
            {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetU64(6, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 19760))));
                ctx->SetU64(31, 2632080);
                ctx->SetS32(5, ((int)((ctx->GetS32(5) + 23464)))); // Delay Slot
                sub_0034A810(ctx, ram);
                bool isNull = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0))))); // Delay Slot
                if (!isNull)
                {
                    ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
                }
                // sub_00284E40 then receives the object, 1, that word, 0x4C0000 + 22904, and 1 in
                // register 8.
                ctx->SetS32(7, 4980736);
                ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                ctx->SetS32(7, ((int)((ctx->GetS32(7) + 22904))));
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 2632116);
                ctx->SetS32(8, 1); // Delay Slot
                sub_00284E40(ctx, ram);
                break;
            }
            // A nonzero result for base + 23096 continues with the test at base + 23112. A zero
            // result switches to checking the third argument, held in register 18.
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2632136);
            ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23096)))); // Delay Slot
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, 4980736);
            }
            else
            {
                // The third argument is compared with base + 23480, 23488, 23496 and 23504 in
                // turn. The first zero result stores 1, 2, 3 or 4 respectively in the word at
                // object offset 1220.
                ctx->SetS32(4, 4980736); // Delay Slot
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2632160);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23480)))); // Delay Slot
                sub_0047C808(ctx, ram);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(2));
                    break;
                }
                ctx->SetS32(4, 4980736);
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2632192);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23488)))); // Delay Slot
                sub_0047C808(ctx, ram);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(2));
                    break;
                }
                ctx->SetS32(4, 4980736);
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2632224);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23496)))); // Delay Slot
                sub_0047C808(ctx, ram);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 3);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(2));
                    break;
                }
                ctx->SetS32(4, 4980736);
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2632256);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23504)))); // Delay Slot
                sub_0047C808(ctx, ram);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 4); // Delay Slot
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(2));
                    break;
                }
                ctx->SetS32(4, 4980736);
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2632288);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23512)))); // Delay Slot
                sub_0047C808(ctx, ram);
                // A zero result for base + 23512 stores 7 at offset 1220 before sub_00284CF0 is
                // called with the object.
                bool matched = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(4, 4980736); // Delay Slot
                if (!matched)
                {
                    ctx->SetS32(2, 7);
                    ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                    ctx->SetU64(31, 2632312);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(2)); // Delay Slot
                    sub_00284CF0(ctx, ram);
                    break;
                }
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2632332);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23520)))); // Delay Slot
                sub_0047C808(ctx, ram);
                // For base + 23520, a nonzero result stores register 0, that is 0, and a zero
                // result stores 5. Offset 1220 therefore holds 0 when none of the six comparisons
                // on the third argument returned zero.
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(0));
                    break;
                }
                ctx->SetS32(2, 5);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(2)); // Delay Slot
                break;
            }
            // Back on the second argument, a zero result for base + 23112 hands the object to
            // sub_00283A08.
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2632364);
            ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23112)))); // Delay Slot
            sub_0047C808(ctx, ram);
            bool hasOption = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, 4980736); // Delay Slot
            if (!hasOption)
            {
                ctx->SetU64(31, 2632380);
                ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0))))); // Delay Slot
                sub_00283A08(ctx, ram);
                break;
            }
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2632400);
            ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23128)))); // Delay Slot
            sub_0047C808(ctx, ram);
            // For base + 23128, sub_00293560 is called with the object and 1 unless offset 1220
            // already holds 6; in either case the method then returns.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1220))))); // Delay Slot
                ctx->SetS32(2, 6);
                if ((ctx->GetU64(3) != ctx->GetU64(2)))
                {
                    ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0))))); // Delay Slot
                    ctx->SetU64(31, 2632436);
                    ctx->SetS32(5, 1);
                    sub_00293560(ctx, ram);
                }
                break;
            }
            // This step repeats the first comparison, passing the address in register 19 with the
            // second argument. Only when that call returns nonzero is the second argument also
            // compared with base + 23168.
            ctx->SetU64(4, ((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2632452);
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            sub_0047C808(ctx, ram);
            var notFound = (ctx->GetU64(2) == ctx->GetU64(0)); // Delay Slot
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            if (!(notFound))
            {
                ctx->SetS32(4, 4980736);
                ctx->SetU64(31, 2632472);
                ctx->SetS32(4, ((int)((ctx->GetS32(4) + 23168))));
                sub_0047C808(ctx, ram);
            }
        } while (false);
        // Registers 16 to 19 are restored as full 128-bit values from the offsets used at entry,
        // then register 31; the 80-byte frame is released before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    } // sub_002828B8

    /// <summary>
    /// The object arrives in register 4 (kept in 17), two values in 5 and 6 (kept in 19 and 20),
    /// and a word in 7 (kept in 22). Register 18 is the register-6 argument times 4, the byte
    /// offset of its slot in the word tables whose bases sit at object offsets 196 and 200. For
    /// example, index 3 gives offset 12.
    /// </summary>
    public static unsafe void sub_00282B38(CpuContext* ctx, byte* ram)
    {
        // 2632504 is 0x282B38, this method's address. A true result skips everything, including
        // the 160-byte frame.
        if (RuntimeDispatcher.CheckEntry(2632504, ctx, ram)) { return; }
        ctx->SetS32(29, (ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(18));
        ctx->SetU64(17, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(19));
        ctx->SetS32(4, 20);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(20));
        ctx->SetU64(19, ((ulong)((ctx->GetU64(5) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(21));
        ctx->SetU64(20, ((ulong)((ctx->GetU64(6) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(22));
        ctx->SetS32(18, ((int)((ctx->GetU32(20) << 2))));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetU64(22, ((ulong)((ctx->GetU64(7) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(16));
        // Register 21 holds object + 144 for later calls. Register 16 holds the slot address: the
        // base word at offset 196 plus the scaled index.
        ctx->SetS32(21, ((int)((ctx->GetS32(17) + 144))));
        ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196)))));
        ctx->SetU64(31, 2632580);
        ctx->SetS32(16, ((int)((ctx->GetS32(18) + ctx->GetS32(16)))));
        // sub_003C03B0 receives 20. Its result becomes the first argument to sub_00145248, along
        // with the second and third arguments, and that call's result is stored in the slot.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(6, ((ulong)((ctx->GetU64(20) + ctx->GetU64(0)))));
        ctx->SetU64(4, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
        ctx->SetU64(31, 2632596);
        ctx->SetU64(5, ((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
        sub_00145248(ctx, ram);
        // Register 19 is overwritten with 1 after its copy of the second argument was last used.
        // It later serves as the bit to shift.
        ctx->SetS32(19, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(5, ((ulong)((ctx->GetU64(21) + ctx->GetU64(0)))));
        // The slot is reloaded and the word at offset 4 of the object it points to is read. In the
        // structure that word points to, the signed 16-bit value at +24 adjusts the object pointer
        // passed in register 4, and the word at +28 is the call target.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196)))));
        ctx->SetS32(2, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4)))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24))))));
        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)))));
        uint target = ctx->GetU32(6);
        ctx->SetU64(31, 2632640);
        ctx->SetS32(4, ((int)((ctx->GetS32(7) + ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // After the indirect call, the slot value is copied to object offset 144 + 16 and then
        // passed, together with object + 144, to sub_00142C80.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196)))));
        ctx->SetU64(4, ((ulong)((ctx->GetU64(21) + ctx->GetU64(0)))));
        ctx->SetS32(2, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 16), ctx->GetU32(3));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196)))));
        ctx->SetS32(2, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetU64(31, 2632676);
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
        sub_00142C80(ctx, ram);
        // The same steps fill the slot in the table at offset 200: sub_003C03B0 with 296, then
        // sub_0012F138 with its result, the index value and 1.
        ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200)))));
        ctx->SetS32(4, 296);
        ctx->SetU64(31, 2632692);
        ctx->SetS32(16, ((int)((ctx->GetS32(18) + ctx->GetS32(16)))));
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 1);
        ctx->SetU64(5, ((ulong)((ctx->GetU64(20) + ctx->GetU64(0)))));
        ctx->SetU64(31, 2632708);
        ctx->SetU64(4, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
        sub_0012F138(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // sub_002936D0 receives the object and the new slot value, and its result is passed along
        // with the slot value to sub_00144EA8.
        ctx->SetU64(4, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
        ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200)))));
        ctx->SetS32(16, ((int)((ctx->GetS32(18) + ctx->GetS32(16)))));
        ctx->SetU64(31, 2632732);
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        sub_002936D0(ctx, ram);
        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        ctx->SetU64(31, 2632744);
        ctx->SetU64(5, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
        sub_00144EA8(ctx, ram);
        // This repeats the indirect dispatch through the table at offset 200. The slot value is
        // stored at object offset 144 + 20 before sub_00142C80 is called.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200)))));
        ctx->SetU64(5, ((ulong)((ctx->GetU64(21) + ctx->GetU64(0)))));
        ctx->SetS32(2, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4)))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24))))));
        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)))));
        target = ctx->GetU32(6);
        ctx->SetU64(31, 2632780);
        ctx->SetS32(4, ((int)((ctx->GetS32(7) + ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200)))));
        ctx->SetU64(4, ((ulong)((ctx->GetU64(21) + ctx->GetU64(0)))));
        ctx->SetS32(2, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 20), ctx->GetU32(3));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200)))));
        ctx->SetS32(2, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetU64(31, 2632816);
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
        sub_00142C80(ctx, ram);
        // The index is divided, unsigned, by the word at 0x490000 + 10180, leaving the remainder
        // in HI. A zero divisor sets LO to all ones and HI to the index, and
        // RuntimeDispatcher.Break is called with 7.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(6, 5308416);
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 10180)))));
        // Register 5 is the index times 64, used below as a byte offset into 64-byte records.
        ctx->SetS32(5, ((int)ctx->GetU32(20)) << 6);
        uint dividend = ctx->GetU32(20);
        uint divisor = ctx->GetU32(2);
        if (divisor == 0)
        {
            ctx->LO = ulong.MaxValue;
            ctx->HI = (ulong)(int)dividend;
        }
        else
        {
            ctx->LO = (ulong)(int)(dividend / divisor);
            ctx->HI = (ulong)(int)(dividend % divisor);
        }
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        // The remainder selects a bit: 1 shifted left by the remainder masked to 0..31, ORed into
        // the word at object offset 256. For example, index 9 with divisor 4 leaves remainder 1
        // and sets the bit with value 2.
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 256)))));
        ctx->SetU64(4, ctx->HI);
        ctx->SetS32(4, ((int)ctx->GetU32(19)) << (((int)ctx->GetU32(4)) & 31));
        ctx->SetU64(3, ((ulong)((ctx->GetU64(3) | ctx->GetU64(4)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 256), ctx->GetU32(3));
        // The fourth argument is stored at offset 56 of record number index in the array whose
        // base is the word at 0x510000 + 19484. For index 3 that address is base + 248.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 19484)))));
        ctx->SetS32(5, ((int)((ctx->GetS32(5) + ctx->GetS32(2)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 56), ctx->GetU32(22));
        // Register 18 becomes the slot address in the table at offset 196. The slot's value goes
        // to sub_00145410, and the result is kept in register 17.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196)))));
        ctx->SetS32(18, ((int)((ctx->GetS32(18) + ctx->GetS32(2)))));
        ctx->SetU64(31, 2632892);
        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))));
        sub_00145410(ctx, ram);
        // A 24-byte record is built at sp+0: 0 at +0, 0x4B0000 - 13944 at +4, 0 at +8, 1 at +12,
        // the index at +16 and 0 at +20.
        ctx->SetS32(16, 4915200);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(19));
        ctx->SetS32(16, ((int)((ctx->GetS32(16) + -13944))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(16));
        ctx->SetU64(17, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(0));
        ctx->SetS32(4, 820);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(0));
        ctx->SetU64(31, 2632936);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(0));
        // sub_003C03B0 with 820 is followed by sub_0012A998, which receives that result and
        // sub_00145410's result. Its own result replaces the 0 at sp+8 before the record is passed
        // on.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
        ctx->SetU64(31, 2632948);
        ctx->SetU64(4, ((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
        sub_0012A998(ctx, ram);
        ctx->SetU64(4, ((ulong)((ctx->GetU64(21) + ctx->GetU64(0)))));
        ctx->SetU64(5, ((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
        ctx->SetU64(31, 2632964);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(2));
        // sub_00142DD8 receives object + 144 and the record. Offset +4 is then written again with
        // the same value before sub_00141A48 receives the record and 2.
        sub_00142DD8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(16));
        ctx->SetU64(4, ((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
        ctx->SetU64(31, 2632980);
        ctx->SetS32(5, 2);
        sub_00141A48(ctx, ram);
        // The seven saved vector registers and register 31 are restored from their entry offsets,
        // and the 160-byte frame is released before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // sub_00282B38
} // RecompiledFunctions
