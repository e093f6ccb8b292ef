/*
 * Runs one routine of the emulated program against a register context and a flat memory image.
 * After the dispatcher's entry check, it builds a 240-byte stack frame and saves the callee-saved
 * registers. It then works on the object whose pointer arrives in register 4. First come some
 * preliminary calls and slot clears. Then a 32-bit value at offset 10504 of a global state block
 * is compared with its copy at offset 10508; when they differ, a chain of equality tests on the
 * 10504 value picks one handler. Most handlers release objects held in slots, store a replacement
 * built through sub_003C03B0 and another routine, and update flag and history words. Every path
 * that resumes the caller ends at one epilogue that restores the saved registers and reports the
 * return through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Recompiled game functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in registers 4 to 6 and callee results come back in register 2, in the MIPS
    /// manner the body follows throughout; register 31 carries the address handed to OnReturn at
    /// the end. Register 0 is the MIPS zero register, so adding it is a plain register copy and
    /// storing it clears a word. Register 29 is the stack pointer; everything at offsets 0 to 79 of
    /// the frame is scratch for call arguments and a small record, and offsets 80 to 239 hold the
    /// saved registers.
    /// </summary>
    public static unsafe void sub_00265150(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken over this entry address, the whole body is
        // skipped. No frame has been built yet, so nothing needs restoring on this return.
        if (RuntimeDispatcher.CheckEntry(0x265150, ctx, ram))
        {
            return;
        }

        // Reserves a 240-byte frame by lowering register 29; the epilogue at label_L24 adds the
        // same 240 back. Every exit that resumes the caller must pass through label_L24, or the
        // caller would see a moved stack pointer and clobbered callee-saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Registers 3 and 2 both receive the same constant, which serves as a base from which two
        // global addresses are formed below (offsets 19760 and 6360). The register saves are
        // interleaved with this setup; each save reads its register before the register is first
        // overwritten, so the saved values are the caller's.
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        // Register 17 keeps the incoming argument pointer for the rest of the body, and most
        // per-object fields below, such as offsets 120 and 272 to 336, are read through it. It is
        // reassigned inside the branch that appends to the array at offset 44, and in handlers
        // that repoint it at the 19376 block.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        // Register 22 holds constant + 19760, called the 19760 block below. Register 23 keeps the
        // bare constant so handlers can rebuild that address as register 23 + 19760. Register 30
        // keeps the same constant for the block at offset 6360.
        ctx->SetS32(22, ctx->GetS32(3) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + 6360);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        // Register 31 is saved as 64 bits at frame offset 80. Every call below overwrites it with
        // a continuation address, so the epilogue must reload it before OnReturn uses it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Loads the word at offset 460 of the 19760 block. A zero word skips sub_003467F8;
        // otherwise that same word is passed to it in register 4. The load into register 16 sits
        // between the test and the branch, so it happens in both cases.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 460u));
        bool branch1 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 16 gets the pointer at offset 348 of the 6360 block, and the chain below
        // dereferences it with no zero check.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348u));
        if (!branch1)
        {
            // Before each call, register 31 is loaded with a continuation address, the same way it
            // is done throughout the method.
            ctx->SetU64(31, 2511276ul);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            sub_003467F8(ctx, ram);
        }

        // Follows three pointers: the word register 16 points to, the object that word names
        // (register 5), and that object's table at offset 8. The table entry holds a signed 16-bit
        // adjustment at offset 24 and a code address at offset 28. The adjustment is added to the
        // object pointer to form register 4 for the call. Example: object address 4096 with
        // adjustment -8 calls the target with register 4 = 4088.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // The 16-bit read is sign-extended through the short cast, so a stored 0xFFF8 yields -8
        // rather than 65528. Every adjustment read in this method works the same way.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint addr = ctx->GetU32(2);
        ctx->SetU64(31, 2511304ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        // The target address read from the table is resolved by the dispatcher at run time.
        // Caller-saved registers may hold anything after the call, which is why the base constant
        // is reloaded into register 3 on the next line.
        RuntimeDispatcher.CallIndirect(addr, ctx, ram);
        ctx->SetS32(3, 5308416);
        // Register 18 becomes constant + 19376, called the 19376 block below. Register 20 keeps
        // the bare constant so the address can be rebuilt as register 20 + 19376 after calls or
        // handlers that repoint register 16 or 18.
        ctx->SetS32(18, ctx->GetS32(3) + 19376);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
        // A nonzero word at offset 132 of the 19376 block triggers a one-time step. The word is
        // cleared first, then sub_0026EE40 runs with register 4 = the pointer at offset 8 of the
        // argument object and register 5 = 2. Because the clear comes first, a later run skips
        // this step unless something sets the word again.
        bool branch2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
        if (!branch2)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132u, ctx->GetU32(0));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 2511340ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            sub_0026EE40(ctx, ram);
            ctx->SetS32(3, 4849664);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Adding 4294966704 to a 32-bit address wraps modulo 2^32, which is the same as
            // subtracting 592, so the word is read from 4849664 - 592 = 4849072. The same wrap
            // appears later with 4294944384 (minus 22912), 4294944428 (minus 22868), 4294944388
            // (minus 22908) and 4294944436 (minus 22860).
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966704u));
            // This is the same adjusted indirect call as above, with different offsets. The table
            // pointer sits at offset 32 of the object loaded above, and the entry holds the signed
            // adjustment at offset 144 and the target at offset 148.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u));
            uint addr_2 = ctx->GetU32(3);
            ctx->SetU64(31, 2511372ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_2, ctx, ram);
        }

        // Clears offset 112 of the object whose pointer sits at offset 8 of the argument. The
        // store is skipped when the word is already zero, which leaves the same result either way.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 112u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 112u, ctx->GetU32(0));
        }

        // Both registers get the base of the state block. Offset 10504 is read into register 4 as
        // the value to act on, and offset 10508 into register 5 as the value last acted on. Offset
        // 10512 receives the one before that when history is shifted. Registers 16 and 19 keep
        // this base for the handlers.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 4784128);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10504u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10508u));
        // Equal values mean there is nothing new to act on, and control drops to the fallback near
        // the end of the method. Different values select a handler by the value at 10504. Example:
        // with 10504 = 26 and 10508 = 8, the handler for 26 runs.
        bool branch3 = ctx->GetU64(4) == ctx->GetU64(5);
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        if (!branch3)
        {
            ctx->SetS32(2, 10);
            // Each test in this chain compares register 4 with the constant already in register 2,
            // and only after that does the next line load the constant for the following test.
            // Here the test uses 10, and the 8 loaded after it serves the next comparison. Moving
            // a load above its test would shift every handler onto the wrong value.
            bool branch4 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 8);
            if (!branch4)
            {
                // Handler for 10. It shifts the history, then releases and clears a run of slots
                // of the argument object and of the 19376 block. It resets some flags, optionally
                // appends an entry to an array, makes sure offset 80 of the 19376 block holds an
                // object, and exits through label_L23.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                ctx->SetS32(2, 4784128);
                // This history update is shared in shape by many handlers: the old 10508 value
                // moves to 10512, and the current value moves to 10508. On the next call 10504 and
                // 10508 then match, so the handler does not run again until 10504 changes.
                // Example: 10504 = 10 and 10508 = 26 give 10512 = 26 and 10508 = 10.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(5));
                bool branch5 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch5)
                {
                    // The release step repeated throughout works like this. For a nonzero pointer
                    // in register 6, it reads the object's table pointer at offset 132 and takes a
                    // signed adjustment at offset 8 and a target at offset 12. It adds the
                    // adjustment to the object pointer, sets register 5 to 3, and calls the
                    // target. The slot is cleared afterwards whether or not it held an object.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_3 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511472ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_3, ctx, ram);
                }

                // The next slot (offset 284) is read before the store that clears offset 280. That
                // clear sits outside the if, so an empty slot is still written with zero.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
                bool branch6 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(0));
                if (!branch6)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_4 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511508ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_4, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                bool branch7 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
                if (!branch7)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_5 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511544ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_5, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 292u));
                bool branch8 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(0));
                if (!branch8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_6 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511580ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_6, ctx, ram);
                }

                // After offset 292 the next slot read is 300, so this handler leaves offset 296 as
                // it is.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
                bool branch9 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 292u, ctx->GetU32(0));
                if (!branch9)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_7 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511616ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_7, ctx, ram);
                }

                // Offsets 300 and 324 are cleared here with no release call; offset 300 was
                // already released just above.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324u, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 328u));
                // A nonzero word at offset 328 is passed in register 4 to sub_004525B8 and then
                // cleared. Both branches go on to read offset 304 for the next release.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 304u));
                }
                else
                {
                    ctx->SetU64(31, 2511644ul);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328u, ctx->GetU32(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 304u));
                }

                bool branch10 = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 5 is set to 3 outside the if here. The release call still receives 3
                // because nothing between this line and the call changes register 5.
                ctx->SetS32(5, 3);
                if (!branch10)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_8 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511684ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_8, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(0));
                // Register 16 switches from the state block to the 19376 block, and the rest of
                // this handler addresses that block through register 16.
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
                bool branch11 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch11)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_9 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511724ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_9, ctx, ram);
                }

                // Offset 100 of the 19376 block is cleared after its release, as in every other
                // handler that touches it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
                bool branch12 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch12)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_10 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511760ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_10, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
                bool branch13 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(0));
                if (!branch13)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_11 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511796ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_11, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                bool branch14 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(0));
                if (!branch14)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_12 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511832ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_12, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                bool branch15 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(0));
                if (!branch15)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_13 = ctx->GetU32(3);
                    ctx->SetU64(31, 2511868ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_13, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320u, ctx->GetU32(0));
                // Offset 184 of the 19376 block is set to 0 here; many other handlers set it to 1
                // after storing a replacement object.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
                // When offset 332 of the argument object is nonzero it is cleared. If offset 336
                // is also nonzero, sub_002A0268 runs with 1, but only when offset 84 of the 19376
                // block is nonzero. Then sub_002E90C0 runs and offset 336 is cleared.
                bool branch16 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4915200);
                if (!branch16)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u));
                    bool branch17 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332u, ctx->GetU32(0));
                    if (!branch17)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 2511920ul);
                            ctx->SetS32(4, 1);
                            sub_002A0268(ctx, ram);
                        }

                        // The low 16 bits of -516816896 are zero, so the OR drops 30088 into them
                        // and leaves the upper half unchanged; the result is the single register 4
                        // argument of sub_002E90C0.
                        ctx->SetS32(4, -516816896);
                        ctx->SetU64(31, 2511932ul);
                        ctx->SetU64(4, ctx->GetU64(4) | 30088ul);
                        sub_002E90C0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336u, ctx->GetU32(0));
                    }

                    // Register 2 gets the same base constant on both paths (here and before the
                    // if), so register 18 ends up holding it. Offset 5848 from this base is stored
                    // at stack offset 16 and later into a new record.
                    ctx->SetS32(2, 4915200);
                }

                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 5848);
                ctx->SetU64(31, 2511956ul);
                // Stack offset 16 receives base + 5848 before the call. The record-building code
                // below copies this word into the new area and then overwrites it with the same
                // value from register 3.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                // The result of sub_00177FC8 goes as register 4 to sub_00177F18, with register 5 =
                // 0 and register 6 = -1. A zero result from sub_00177F18 enables the
                // record-building branch below; a nonzero one goes straight to label_L0.
                sub_00177FC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2511972ul);
                ctx->SetS32(6, -1);
                sub_00177F18(ctx, ram);
                bool branch18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                if (!branch18)
                {
                    // Builds a 16-byte record at stack offsets 0 to 15. The first word is the
                    // value at offset 120 of the argument object if it is below 3 (compared
                    // unsigned), otherwise 0, and it is followed by three zero words. Example: 2
                    // stays 2, while 5 or any negative value becomes 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u));
                    ctx->SetU64(2, ctx->GetU64(4) < 3ul ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                    }

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                    ctx->SetU64(31, 2512016ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                    // Register 17 is reassigned to sub_00177FC8's result, so from here on in this
                    // branch offsets 44 and 60 refer to that object, not the argument. Register 16
                    // reads back stack offset 4, set to 0 before the call, and passes it with that
                    // object to sub_00178038 as an index.
                    sub_00177FC8(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2512036ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00178038(ctx, ram);
                    // A zero result from sub_00178038 skips the rest. Otherwise the index picks a
                    // bit in the byte at offset 60: 1 shifted left by the index's low 5 bits,
                    // masked to 8 bits. Example: index 2 gives mask 4; if the byte is 5 the bit is
                    // already set and control goes to label_L0, and if the byte is 1 it becomes 5.
                    bool branch19 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!branch19)
                    {
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u));
                        // Indexes 8 to 31 shift the bit past the 8-bit mask, giving 0. The set-bit
                        // test then never fires, and the OR below changes nothing, so the entry is
                        // appended every time.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(16) & 31));
                        ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                        ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, ctx->GetS32(20) + 19376);
                            goto label_L0;
                        }

                        // Sets the bit, then calls sub_003C03B0 with 20 in register 4. The
                        // returned address in register 2 is where the 16-byte record and the word
                        // at offset 16 are written.
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        ctx->SetS32(4, 20);
                        ctx->SetU64(31, 2512084ul);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)ctx->GetU32(2));
                        sub_003C03B0(ctx, ram);
                        ctx->SetS32(3, ctx->GetS32(18) + 5848);
                        // Register 5 becomes the index times 8, the byte offset of an 8-byte entry
                        // in the array at offset 44; index 3 gives 24.
                        ctx->SetS32(5, (int)ctx->GetU32(16) << 3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                        // Each left/right pair moves eight bytes without needing alignment: the
                        // left access at address + 7 and the right access at address together
                        // cover bytes address to address + 7. Two load pairs read stack offsets 0
                        // to 15, and the matching store pairs write them to the first 16 bytes of
                        // the new area.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u);
                        // Offset 16 of the new area is written twice. The second store, from
                        // register 3 (base + 5848), is the value that remains.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                        // Appends an 8-byte entry at index times 8 into the array whose address is
                        // at offset 44 of the object in register 17. The entry holds the first
                        // word of the new area followed by the area's own address. The pair is
                        // staged at stack offsets 48 to 55 (with a copy at 64 and 68) and moved
                        // with an unaligned pair.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(4));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                    }

                    // Register 16 is reset to the 19376 block on every path to label_L0, because
                    // the code there addresses that block through it.
                    ctx->SetS32(16, ctx->GetS32(20) + 19376);
                }

                label_L0:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                bool branch20 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch20)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_14 = ctx->GetU32(3);
                    ctx->SetU64(31, 2512224ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_14, ctx, ram);
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                bool branch21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                // If offset 80 of the 19376 block is empty, a replacement is made: sub_003C03B0
                // runs with 204, then sub_002C5B50 runs on its result, and that result is stored
                // at offset 80. A nonzero slot is kept as it is.
                if (!branch21)
                {
                    ctx->SetU64(31, 2512244ul);
                    ctx->SetS32(4, 204);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2512252ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_002C5B50(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(2));
                }

                ctx->SetS32(4, 4980736);
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 2512272ul);
                ctx->SetS32(4, ctx->GetS32(4) + -7288);
                // sub_0027BD98 runs with register 4 = 4980736 - 7288 and register 5 = 1. The
                // shared exit at label_L20 calls it with the same first argument and 0.
                sub_0027BD98(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                bool branch22 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + 5848);
                // When offset 84 of the 19376 block points to an object whose word at offset 148
                // is nonzero, that word is cleared before sub_002C59F8 is called. Register 2 ends
                // as base + 5848 on every path through here.
                if (!branch22)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
                    bool branch23 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(18) + 5848);
                    if (!branch23)
                    {
                        ctx->SetU64(31, 2512304ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 148u, ctx->GetU32(0));
                        sub_002C59F8(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(18) + 5848);
                    }
                }

                // jump1 is always 1, so the store of base + 5848 to stack offset 16 is always
                // followed by the jump to label_L23. The same always-true flag recurs below
                // wherever a handler ends.
                int jump1 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                if (jump1 != 0)
                {
                    goto label_L23;
                }
            }

            // The test uses the 8 loaded before the previous handler, so this selects the handler
            // for 8. The 26 loaded after it serves the next test.
            bool branch24 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 26);
            if (!branch24)
            {
                // Handler for 8 steps through a sequence, with the word at offset 10448 of the
                // state block as the step counter. While the counter is below 5 (unsigned) it
                // indexes a table of code addresses. Once it reaches 5 or more, control goes to
                // the finishing code after the switch. Register 21 keeps the state block base for
                // counter updates.
                ctx->SetS32(3, 4784128);
                ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10448u));
                ctx->SetU64(2, ctx->GetU64(3) < 5ul ? 1ul : 0ul);
                bool branch25 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!branch25)
                {
                    // Each table entry is 4 bytes, so the counter is shifted left by 2 and added
                    // to the table start at 4980736 - 6944. Example: counter 3 reads the entry at
                    // table start + 12.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -6944);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // Each known entry maps to a label in this method. Any other address is handed
                    // to RuntimeDispatcher.JumpIndirect, and the method returns at once without
                    // running the epilogue here.
                    switch (ctx->GetU32(4))
                    {
                        case 2512500u:
                            goto label_L2;
                        case 2512372u:
                            goto label_L1;
                        case 2512556u:
                            goto label_L3;
                        case 2512672u:
                            goto label_L4;
                        case 2512728u:
                            goto label_L6;
                        default:
                            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                            return;
                    }

                    label_L1:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332u, ctx->GetU32(0));
                    ctx->SetS32(16, ctx->GetS32(20) + 19376);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336u, ctx->GetU32(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
                    bool branch26 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!branch26)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint addr_15 = ctx->GetU32(3);
                        ctx->SetU64(31, 2512416ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(addr_15, ctx, ram);
                    }

                    // Offset 80 is read before offset 100 is cleared. The clear happens whether or
                    // not the release call above ran.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    bool branch27 = ctx->GetU64(6) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0));
                    if (!branch27)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint addr_16 = ctx->GetU32(3);
                        ctx->SetU64(31, 2512452ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(addr_16, ctx, ram);
                    }

                    ctx->SetS32(2, 5308416);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    ctx->SetS32(4, ctx->GetS32(23) + 19760);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10448u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 90u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 152u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    // The 16-bit word is read unsigned, has bit 0 set, and is written back as 16
                    // bits, leaving its other bits unchanged. Example: 6 becomes 7, and 7 stays 7.
                    ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 90u, (ushort)ctx->GetU32(2));
                    ctx->SetU64(31, 2512500ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10448u, ctx->GetU32(3));
                    sub_0034B3E8(ctx, ram);

                    label_L2:
                    ctx->SetS32(16, ctx->GetS32(23) + 19760);
                    ctx->SetU64(31, 2512512ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 492u));
                    sub_002BB4A0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, 4980736);
                        goto label_L20;
                    }

                    ctx->SetU64(31, 2512528ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0026FB30(ctx, ram);
                    ctx->SetU64(31, 2512536ul);
                    ctx->SetS32(4, 3);
                    sub_002704A8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10448u));
                    ctx->SetS32(5, 4980736);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 2 holds the counter and register 5 a data address on the way to
                    // label_L5, which stores the counter plus one and calls sub_0034B3F0 with the
                    // 19760 block.
                    int jump2 = 1;
                    ctx->SetS32(5, ctx->GetS32(5) + -7264);
                    if (jump2 != 0)
                    {
                        goto label_L5;
                    }

                    label_L3:
                    ctx->SetS32(2, 4784128);
                    ctx->SetU64(31, 2512568ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
                    sub_00270428(ctx, ram);
                    bool branch28 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(23) + 19760);
                    if (branch28)
                    {
                        goto label_L19;
                    }

                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(5, ctx->GetS32(5) + -7224);
                    ctx->SetU64(31, 2512592ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0034B3F0(ctx, ram);
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9400u));
                    ctx->SetU64(31, 2512612ul);
                    // sub_002063A8 receives the pointer stored at 5308416 - 22868 in register 4
                    // and the word at offset 9400 of the state block in register 5.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                    sub_002063A8(ctx, ram);
                    ctx->SetS32(5, 4980736);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2512628ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -7184);
                    sub_0034B3F0(ctx, ram);
                    ctx->SetU64(31, 2512636ul);
                    ctx->SetS32(4, 2);
                    sub_00270900(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10448u));
                    ctx->SetS32(5, 4980736);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -7144);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetU64(31, 2512664ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10448u, ctx->GetU32(3));
                    sub_0034B3F0(ctx, ram);
                    int jump3 = 1;
                    ctx->SetS32(4, 4980736);
                    if (jump3 != 0)
                    {
                        goto label_L20;
                    }

                    label_L4:
                    ctx->SetU64(31, 2512680ul);
                    ctx->SetS32(4, 2);
                    sub_00270940(ctx, ram);
                    ctx->SetS32(3, 1);
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(4, 4980736);
                        goto label_L20;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10448u));
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(4, ctx->GetS32(23) + 19760);
                    ctx->SetS32(5, ctx->GetS32(5) + -7104);

                    label_L5:
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetU64(31, 2512720ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10448u, ctx->GetU32(2));
                    sub_0034B3F0(ctx, ram);
                    int jump4 = 1;
                    ctx->SetS32(4, 4980736);
                    if (jump4 != 0)
                    {
                        goto label_L20;
                    }

                    label_L6:
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(18, ctx->GetS32(23) + 19760);
                    ctx->SetU64(31, 2512744ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                    sub_002224E0(ctx, ram);
                    ctx->SetS32(5, 4980736);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 2512760ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -7064);
                    sub_0034B3F0(ctx, ram);
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -7024);
                    ctx->SetU64(31, 2512788ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
                    sub_0034B3F0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(30) + 6360);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    bool branch29 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!branch29)
                    {
                        // Register 5 points at stack offset 0, where 2 is stored just before the
                        // call, so sub_00264FE0 receives the address of that word along with the
                        // pointer in register 4.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2512820ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        sub_00264FE0(ctx, ram);
                    }

                    ctx->SetS32(5, 4980736);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 2512836ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -6984);
                    sub_0034B3F0(ctx, ram);
                }

                // Finishing step for the handler for 8, reached when the counter is 5 or more or
                // after label_L6. It shifts the history (10512 = old 10508, 10508 = 10504), resets
                // the counter at 10448 to 0, and calls sub_0026EE10 with the pointer at offset 8
                // of the argument object and 14. Example: counter 7 skips the table and lands here
                // directly.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(3, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(5, 14);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(6));
                ctx->SetU64(31, 2512872ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10448u, ctx->GetU32(0));
                sub_0026EE10(ctx, ram);
                int jump5 = 1;
                ctx->SetS32(4, 4980736);
                if (jump5 != 0)
                {
                    goto label_L20;
                }
            }

            // Register 21 is set to 1 after this compare with 26 is made. Handlers below store
            // register 21 into flags, and the next compare tests register 4 against register 21
            // itself, so it matches the value 1.
            bool branch30 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(21, 1);
            if (!branch30)
            {
                // Handler for 26 releases and clears offset 100 of the 19376 block, then lets
                // sub_002E6C60 decide whether to go on; a zero result exits through label_L23. The
                // previous value at 10508 is loaded into register 3 on both outcomes.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                bool branch31 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch31)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_17 = ctx->GetU32(3);
                    ctx->SetU64(31, 2512920ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_17, ctx, ram);
                }

                ctx->SetU64(31, 2512928ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                sub_002E6C60(ctx, ram);
                bool branch32 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                if (branch32)
                {
                    goto label_L23;
                }

                // Uses the previous value minus 14 as an index into a 34-entry table at 4980736 -
                // 6912. Values 14 to 47 give indexes 0 to 33. Smaller values go negative and,
                // compared unsigned, are not below 34, so the table is skipped and register 18
                // stays 1. Example: previous value 20 gives index 6 and the entry at offset 24.
                ctx->SetS32(3, ctx->GetS32(3) + -14);
                ctx->SetU64(2, ctx->GetU64(3) < 34ul ? 1ul : 0ul);
                bool branch33 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, 1);
                if (!branch33)
                {
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -6912);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // The table can lead to only two continuations: one keeps register 18 at 1,
                    // and the other sets it to 0 before label_L8. Any other entry goes to
                    // RuntimeDispatcher.JumpIndirect and returns. Register 18 later becomes
                    // register 5 for sub_002D34F8.
                    uint tgt = ctx->GetU32(4);
                    if (tgt == 2512984)
                    {
                        goto label_L8;
                    }
                    if (tgt != 2512980)
                    {
                        RuntimeDispatcher.JumpIndirect(tgt, ctx, ram);
                        return;
                    }
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                }

                label_L8:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(4, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 10512u, ctx->GetU32(3));
                ctx->SetU64(31, 2513008ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(2));
                sub_00177FC8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2513024ul);
                ctx->SetS32(6, -1);
                sub_00177F18(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool branch34 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                if (!branch34)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
                    uint addr_18 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513056ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_18, ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(20) + 19376);
                }

                // The releases that follow cover offset 88 of the 19376 block, offsets 272, 276
                // and 288 of the argument object, offset 104 of the 19376 block, and offsets 296,
                // 308, 312, 316 and 320. Each slot is cleared whether or not it held an object.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                bool branch35 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch35)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_19 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513092ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_19, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272u));
                bool branch36 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch36)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_20 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513128ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_20, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u));
                bool branch37 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 272u, ctx->GetU32(0));
                if (!branch37)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_21 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513164ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_21, ctx, ram);
                }

                // After offset 276 the next slot read is 288, so this handler leaves offsets 280
                // and 284 as they are.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                bool branch38 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 276u, ctx->GetU32(0));
                if (!branch38)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_22 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513200ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_22, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                bool branch39 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch39)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_23 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513236ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_23, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
                bool branch40 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch40)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_24 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513272ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_24, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
                bool branch41 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 296u, ctx->GetU32(0));
                if (!branch41)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_25 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513308ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_25, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
                bool branch42 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(0));
                if (!branch42)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_26 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513344ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_26, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                bool branch43 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(0));
                if (!branch43)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_27 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513380ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_27, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                bool branch44 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(0));
                if (!branch44)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_28 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513416ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_28, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
                // If offset 100 of the 19376 block is empty, sub_003C03B0 runs with 156 and its
                // result goes to sub_002D34F8 with register 5 = register 18 (0 or 1 from the table
                // above). That result is stored at offset 100, and offset 184 is set to 1. Both
                // branches then read offset 332 of the argument object.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
                }
                else
                {
                    ctx->SetU64(31, 2513440ul);
                    ctx->SetS32(4, 156);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2513452ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_002D34F8(ctx, ram);
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
                }

                // A nonzero offset 332 jumps to label_L20. Otherwise offset 332 is set to 1. When
                // offset 336 is zero, it too becomes 1, sub_002E90C0 runs with 38587 placed in the
                // zero low half of 1567162368, and sub_002BB960 runs with 1 if offset 84 of the
                // 19376 block is nonzero.
                bool branch45 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (branch45)
                {
                    goto label_L20;
                }

                ctx->SetS32(3, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u));
                bool branch46 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332u, ctx->GetU32(3));
                if (!branch46)
                {
                    ctx->SetS32(4, 1567162368);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336u, ctx->GetU32(3));
                    ctx->SetU64(31, 2513508ul);
                    ctx->SetU64(4, ctx->GetU64(4) | 38587ul);
                    sub_002E90C0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 2513528ul);
                        ctx->SetS32(4, 1);
                        sub_002BB960(ctx, ram);
                    }
                }

                ctx->SetU64(31, 2513536ul);
                sub_00177FC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2513548ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00177EC8(ctx, ram);
                int jump6 = 1;
                // The result of sub_00177EC8 on sub_00177FC8's result and 0 is stored at offset
                // 120 of the argument object. This is the word the handler for 10 later clamps to
                // below 3 for its record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(2));
                if (jump6 != 0)
                {
                    goto label_L19;
                }
            }

            // Handler for 1 (register 21) writes 1 to 10508 and the old 10508 to 10512, and clears
            // offset 1208 of the 19760 block; the handler for 42 sets that word to 1. It then
            // reaches label_L18, which calls sub_00266778 with the argument object before the
            // shared exit.
            bool branch47 = !(ctx->GetU64(4) == ctx->GetU64(21));
            ctx->SetS32(2, 33);
            if (!branch47)
            {
                ctx->SetS32(2, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(5));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                int jump7 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 1208u, ctx->GetU32(0));
                if (jump7 != 0)
                {
                    goto label_L18;
                }
            }

            // Handler for 33 updates the history. If offset 88 of the 19376 block is occupied it
            // exits at once. Otherwise it stores there the result of sub_002A6230 on
            // sub_003C03B0(460) and sets offset 184 to register 21, which is 1.
            bool branch48 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 27);
            if (!branch48)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
                ctx->SetS32(2, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(5));
                bool branch49 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (branch49)
                {
                    goto label_L23;
                }

                ctx->SetU64(31, 2513624ul);
                ctx->SetS32(4, 460);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2513632ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002A6230(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, ctx->GetU32(21));
                int jump8 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88u, ctx->GetU32(2));
                if (jump8 != 0)
                {
                    goto label_L23;
                }
            }

            // Handler for 27 runs sub_0026FA70 on the argument object, then releases and clears
            // offset 280. It stores at offset 280 the result of sub_002A11E8 on sub_003C03B0(7388)
            // and finishes at label_L9. The handlers for 27 and 18 to 23 leave offsets 10508 and
            // 10512 as they are.
            bool branch50 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 18);
            if (!branch50)
            {
                ctx->SetU64(31, 2513660ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                bool branch51 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch51)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_29 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513692ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_29, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(0));
                ctx->SetU64(31, 2513704ul);
                ctx->SetS32(4, 7388);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2513712ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002A11E8(ctx, ram);
                int jump9 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(2));
                if (jump9 != 0)
                {
                    goto label_L9;
                }
            }

            // Handlers for 18 to 22 share one shape. Each runs sub_0026FA70 on the argument
            // object, releases offset 284, and stores there a routine's result on
            // sub_003C03B0(404). The routines are, in value order, sub_002E2F70, sub_002E30A0,
            // sub_002E31D0, sub_002E3308 and sub_002E3440.
            bool branch52 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 19);
            if (!branch52)
            {
                ctx->SetU64(31, 2513736ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
                bool branch53 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch53)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_30 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513768ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_30, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
                ctx->SetU64(31, 2513780ul);
                ctx->SetS32(4, 404);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2513788ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002E2F70(ctx, ram);
                int jump10 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(2));
                if (jump10 != 0)
                {
                    goto label_L9;
                }
            }

            // Handler for 19: the same as 18, with sub_002E30A0.
            bool branch54 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 20);
            if (!branch54)
            {
                ctx->SetU64(31, 2513812ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
                bool branch55 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch55)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_31 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513844ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_31, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
                ctx->SetU64(31, 2513856ul);
                ctx->SetS32(4, 404);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2513864ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002E30A0(ctx, ram);
                int jump11 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(2));
                if (jump11 != 0)
                {
                    goto label_L9;
                }
            }

            // Handler for 20: the same as 18, with sub_002E31D0.
            bool branch56 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 21);
            if (!branch56)
            {
                ctx->SetU64(31, 2513888ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
                bool branch57 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch57)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_32 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513920ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_32, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
                ctx->SetU64(31, 2513932ul);
                ctx->SetS32(4, 404);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2513940ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002E31D0(ctx, ram);
                int jump12 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(2));
                if (jump12 != 0)
                {
                    goto label_L9;
                }
            }

            // Handler for 21: the same as 18, with sub_002E3308.
            bool branch58 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 22);
            if (!branch58)
            {
                ctx->SetU64(31, 2513964ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
                bool branch59 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch59)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_33 = ctx->GetU32(3);
                    ctx->SetU64(31, 2513996ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_33, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
                ctx->SetU64(31, 2514008ul);
                ctx->SetS32(4, 404);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2514016ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002E3308(ctx, ram);
                int jump13 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(2));
                if (jump13 != 0)
                {
                    goto label_L9;
                }
            }

            // When register 4 is not 22, control skips to label_L10 to continue the chain. This
            // keeps the handler for 22 directly in front of label_L9, which it reaches by falling
            // through.
            bool branch60 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 23);
            if (branch60)
            {
                goto label_L10;
            }

            ctx->SetU64(31, 2514040ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0026FA70(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
            bool branch61 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch61)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_34 = ctx->GetU32(3);
                ctx->SetU64(31, 2514072ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_34, ctx, ram);
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
            ctx->SetU64(31, 2514084ul);
            ctx->SetS32(4, 404);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2514092ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002E3440(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(2));

            label_L9:
            ctx->SetS32(2, ctx->GetS32(20) + 19376);
            int jump14 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 184u, ctx->GetU32(21));
            if (jump14 != 0)
            {
                goto label_L23;
            }

            label_L10:
            bool branch62 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 11);
            if (!branch62)
            {
                ctx->SetU64(31, 2514124ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
                bool branch63 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch63)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_35 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514156ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_35, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(0));
                ctx->SetU64(31, 2514168ul);
                ctx->SetS32(4, 404);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2514176ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002E3578(ctx, ram);
                int jump15 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284u, ctx->GetU32(2));
                if (jump15 != 0)
                {
                    goto label_L11;
                }
            }

            // Handlers for 11, 12 and 13 first call sub_002E5140. A zero result restores register
            // 16 and leaves through label_L24 with nothing changed. Otherwise they run
            // sub_0026FA70, release offset 288, and store there the result of sub_002CDCF8 on
            // sub_003C03B0(1088), with register 5 = 1, 2 or 3 respectively.
            bool branch64 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 12);
            if (!branch64)
            {
                ctx->SetU64(31, 2514200ul);
                sub_002E5140(ctx, ram);
                bool branch65 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 is reloaded here because label_L24, unlike label_L23, does not
                // restore it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (branch65)
                {
                    goto label_L24;
                }

                ctx->SetU64(31, 2514216ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                bool branch66 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch66)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_36 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514248ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_36, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(0));
                ctx->SetU64(31, 2514260ul);
                ctx->SetS32(4, 1088);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2514272ul);
                ctx->SetS32(5, 1);
                sub_002CDCF8(ctx, ram);
                int jump16 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                if (jump16 != 0)
                {
                    goto label_L11;
                }
            }

            bool branch67 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 13);
            if (!branch67)
            {
                ctx->SetU64(31, 2514296ul);
                sub_002E5140(ctx, ram);
                bool branch68 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (branch68)
                {
                    goto label_L24;
                }

                ctx->SetU64(31, 2514312ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                bool branch69 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch69)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_37 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514344ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_37, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(0));
                ctx->SetU64(31, 2514356ul);
                ctx->SetS32(4, 1088);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2514368ul);
                ctx->SetS32(5, 2);
                sub_002CDCF8(ctx, ram);
                int jump17 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                if (jump17 != 0)
                {
                    goto label_L11;
                }
            }

            bool branch70 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 15);
            if (!branch70)
            {
                ctx->SetU64(31, 2514392ul);
                sub_002E5140(ctx, ram);
                bool branch71 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (branch71)
                {
                    goto label_L24;
                }

                ctx->SetU64(31, 2514408ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                bool branch72 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch72)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_38 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514440ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_38, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(0));
                ctx->SetU64(31, 2514452ul);
                ctx->SetS32(4, 1088);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2514464ul);
                ctx->SetS32(5, 3);
                sub_002CDCF8(ctx, ram);
                int jump18 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                if (jump18 != 0)
                {
                    goto label_L11;
                }
            }

            // Handlers for 15, 16 and 25 use the same release-and-replace shape. Offset 292 gets
            // sub_002D11E8 on sub_003C03B0(196), offset 300 gets sub_002D2360 on
            // sub_003C03B0(200), and offset 304 gets sub_002DE1B8 on sub_003C03B0(428). Each ends
            // at label_L11.
            bool branch73 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 16);
            if (!branch73)
            {
                ctx->SetU64(31, 2514488ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 292u));
                bool branch74 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch74)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_39 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514520ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_39, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 292u, ctx->GetU32(0));
                ctx->SetU64(31, 2514532ul);
                ctx->SetS32(4, 196);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2514540ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002D11E8(ctx, ram);
                int jump19 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 292u, ctx->GetU32(2));
                if (jump19 != 0)
                {
                    goto label_L11;
                }
            }

            bool branch75 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 25);
            if (!branch75)
            {
                ctx->SetU64(31, 2514564ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0026FA70(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
                bool branch76 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch76)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_40 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514596ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_40, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(0));
                ctx->SetU64(31, 2514608ul);
                ctx->SetS32(4, 200);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2514616ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002D2360(ctx, ram);
                int jump20 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(2));
                if (jump20 != 0)
                {
                    goto label_L11;
                }
            }

            bool branch77 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 32);
            if (branch77)
            {
                goto label_L12;
            }

            ctx->SetU64(31, 2514640ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0026FA70(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 304u));
            bool branch78 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch78)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_41 = ctx->GetU32(3);
                ctx->SetU64(31, 2514672ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_41, ctx, ram);
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(0));
            ctx->SetU64(31, 2514684ul);
            ctx->SetS32(4, 428);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2514692ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002DE1B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(2));

            label_L11:
            ctx->SetS32(3, ctx->GetS32(20) + 19376);
            ctx->SetS32(2, 1);
            int jump21 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 184u, ctx->GetU32(2));
            if (jump21 != 0)
            {
                goto label_L23;
            }

            label_L12:
            bool branch79 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 28);
            if (!branch79)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(17, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(3, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                bool branch80 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch80)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_42 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514776ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_42, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                bool branch81 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));
                if (!branch81)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_43 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514812ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_43, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                bool branch82 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(0));
                if (!branch82)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_44 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514848ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_44, ctx, ram);
                }

                ctx->SetS32(2, 26);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
                int jump22 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10504u, ctx->GetU32(2));
                if (jump22 != 0)
                {
                    goto label_L23;
                }
            }

            // Handlers for 28 and 43 go on only if sub_002C0290 returns nonzero. They update the
            // history and release offset 100 of the 19376 block. They store the result of
            // sub_002AE6E8 on sub_003C03B0(844), with register 5 = 0 or 1, at offset 104 through
            // label_L15, which also sets offset 184 to 1.
            bool branch83 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 43);
            if (!branch83)
            {
                ctx->SetU64(31, 2514880ul);
                sub_002C0290(ctx, ram);
                bool branch84 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                if (branch84)
                {
                    goto label_L23;
                }

                // Register 17 now points at the 19376 block, so label_L15's stores at offsets 104
                // and 184 land in that block, not in the argument object.
                ctx->SetS32(17, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                bool branch85 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch85)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_45 = ctx->GetU32(3);
                    ctx->SetU64(31, 2514940ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_45, ctx, ram);
                }

                ctx->SetS32(4, 844);
                ctx->SetU64(31, 2514952ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2514964ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002AE6E8(ctx, ram);
                int jump23 = 1;
                ctx->SetS32(3, 1);
                if (jump23 != 0)
                {
                    goto label_L15;
                }
            }

            bool branch86 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 14);
            if (!branch86)
            {
                ctx->SetU64(31, 2514988ul);
                sub_002C0290(ctx, ram);
                bool branch87 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                if (branch87)
                {
                    goto label_L23;
                }

                ctx->SetS32(17, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                bool branch88 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch88)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_46 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515048ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_46, ctx, ram);
                }

                ctx->SetS32(4, 844);
                ctx->SetU64(31, 2515060ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2515072ul);
                ctx->SetS32(5, 1);
                sub_002AE6E8(ctx, ram);
                int jump24 = 1;
                ctx->SetS32(3, 1);
                if (jump24 != 0)
                {
                    goto label_L15;
                }
            }

            // Handler for 14 is gated by sub_002E5140 like 11 to 13, but a zero result exits
            // through label_L23. It also updates the history and releases offsets 104 and 100 of
            // the 19376 block before replacing offset 288 with register 5 = 0. It ends at
            // label_L22.
            bool branch89 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 29);
            if (!branch89)
            {
                ctx->SetU64(31, 2515096ul);
                sub_002E5140(ctx, ram);
                bool branch90 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                if (branch90)
                {
                    goto label_L23;
                }

                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                bool branch91 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch91)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_47 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515156ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_47, ctx, ram);
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                bool branch92 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104u, ctx->GetU32(0));
                if (!branch92)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_48 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515192ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_48, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                bool branch93 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch93)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_49 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515228ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_49, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(0));
                ctx->SetU64(31, 2515240ul);
                ctx->SetS32(4, 1088);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2515252ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002CDCF8(ctx, ram);
                int jump25 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                if (jump25 != 0)
                {
                    goto label_L22;
                }
            }

            // Handler for 29 updates the history and releases offsets 104 and 100 of the 19376
            // block. If offsets 276 and 296 of the argument object are both empty, offset 276
            // receives the result of sub_002AC000 on sub_003C03B0(648) with 29, and control goes
            // to label_L22. Otherwise sub_0027BD20's result decides how the existing objects are
            // handled.
            bool branch94 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 31);
            if (!branch94)
            {
                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104u));
                bool branch95 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch95)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_50 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515304ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_50, ctx, ram);
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(3, 4784128);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                bool branch96 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104u, ctx->GetU32(0));
                if (!branch96)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_51 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515360ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_51, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u));
                bool branch97 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!branch97)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2515396ul);
                        ctx->SetS32(4, 648);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2515408ul);
                        ctx->SetS32(5, 29);
                        sub_002AC000(ctx, ram);
                        int jump26 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 276u, ctx->GetU32(2));
                        if (jump26 != 0)
                        {
                            goto label_L22;
                        }
                    }
                }

                ctx->SetU64(31, 2515424ul);
                ctx->SetS32(4, ctx->GetS32(4) + -7488);
                sub_0027BD20(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // Results 0 and 1 both pick the object at 276 if present, else the one at 296, and
                // pass register 5 = 0 or 1. Any other nonzero result goes to label_L13, which
                // calls sub_002BF3B8 on the word at 276 with 0, even when that word is zero.
                // Example: result 1 with 276 empty and 296 set calls sub_002E8358 with 1.
                bool branch98 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!branch98)
                {
                    bool branch99 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    // Register 4 is loaded from offset 276 before the branch to label_L13 is
                    // taken, so label_L13 uses that word.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u));
                    if (branch99)
                    {
                        goto label_L13;
                    }

                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
                    }
                    else
                    {
                        ctx->SetU64(31, 2515460ul);
                        ctx->SetS32(5, 1);
                        sub_002BF3B8(ctx, ram);
                        int jump27 = 1;
                        ctx->SetS32(16, ctx->GetS32(20) + 19376);
                        if (jump27 != 0)
                        {
                            goto label_L14;
                        }
                    }

                    bool branch100 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(20) + 19376);
                    if (branch100)
                    {
                        goto label_L14;
                    }

                    ctx->SetU64(31, 2515484ul);
                    ctx->SetS32(5, 1);
                    sub_002E8358(ctx, ram);
                    int jump28 = 1;
                    ctx->SetS32(16, ctx->GetS32(20) + 19376);
                    if (jump28 != 0)
                    {
                        goto label_L14;
                    }
                }

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
                }
                else
                {
                    ctx->SetU64(31, 2515512ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002BF3B8(ctx, ram);
                    int jump29 = 1;
                    ctx->SetS32(16, ctx->GetS32(20) + 19376);
                    if (jump29 != 0)
                    {
                        goto label_L14;
                    }
                }

                bool branch101 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                if (branch101)
                {
                    goto label_L14;
                }

                ctx->SetU64(31, 2515536ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002E8358(ctx, ram);
                int jump30 = 1;
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                if (jump30 != 0)
                {
                    goto label_L14;
                }

                label_L13:
                ctx->SetU64(31, 2515552ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002BF3B8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(20) + 19376);

                label_L14:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                bool branch102 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch102)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_52 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515588ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_52, ctx, ram);
                }

                int jump31 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                if (jump31 != 0)
                {
                    goto label_L23;
                }
            }

            // Handler for 31 updates the history, releases offset 100 of the 19376 block, and
            // writes 33 to 10504. The next call then runs the handler for 33, since 10508 now
            // holds 31.
            bool branch103 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 38);
            if (!branch103)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(17, ctx->GetS32(20) + 19376);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                ctx->SetS32(3, 33);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(5));
                bool branch104 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10504u, ctx->GetU32(3));
                if (!branch104)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_53 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515668ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_53, ctx, ram);
                }

                int jump32 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
                if (jump32 != 0)
                {
                    goto label_L23;
                }
            }

            // Handler for 38 is gated by sub_002E57E8. It then updates the history, releases
            // offset 100, and stores the result of sub_002D0718 on sub_003C03B0(156) at offset 104
            // of the 19376 block through label_L15.
            bool branch105 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 40);
            if (branch105)
            {
                goto label_L16;
            }

            ctx->SetU64(31, 2515692ul);
            sub_002E57E8(ctx, ram);
            bool branch106 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
            if (branch106)
            {
                goto label_L23;
            }

            ctx->SetS32(17, ctx->GetS32(20) + 19376);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
            bool branch107 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
            if (!branch107)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_54 = ctx->GetU32(3);
                ctx->SetU64(31, 2515752ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_54, ctx, ram);
            }

            ctx->SetS32(4, 156);
            ctx->SetU64(31, 2515764ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2515772ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002D0718(ctx, ram);
            ctx->SetS32(3, 1);

            label_L15:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(2));
            int jump33 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(3));
            if (jump33 != 0)
            {
                goto label_L23;
            }

            label_L16:
            bool branch108 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 41);
            if (!branch108)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                bool branch109 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch109)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_55 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515852ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_55, ctx, ram);
                }

                ctx->SetS32(4, 304);
                ctx->SetU64(31, 2515864ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2515876ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002DA520(ctx, ram);
                int jump34 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 296u, ctx->GetU32(2));
                if (jump34 != 0)
                {
                    goto label_L22;
                }
            }

            bool branch110 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 39);
            if (!branch110)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                bool branch111 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch111)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_56 = ctx->GetU32(3);
                    ctx->SetU64(31, 2515948ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_56, ctx, ram);
                }

                ctx->SetS32(4, 304);
                ctx->SetU64(31, 2515960ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2515972ul);
                ctx->SetS32(5, 1);
                sub_002DA520(ctx, ram);
                int jump35 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 296u, ctx->GetU32(2));
                if (jump35 != 0)
                {
                    goto label_L22;
                }
            }

            // Handler for 39 is gated by sub_002BF3F8. Otherwise it works like 40, but it replaces
            // offset 276 using sub_002AC000 on sub_003C03B0(648) with register 5 = 39.
            bool branch112 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 42);
            if (!branch112)
            {
                ctx->SetU64(31, 2515996ul);
                sub_002BF3F8(ctx, ram);
                bool branch113 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                if (branch113)
                {
                    goto label_L23;
                }

                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                bool branch114 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(4));
                if (!branch114)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_57 = ctx->GetU32(3);
                    ctx->SetU64(31, 2516056ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_57, ctx, ram);
                }

                ctx->SetS32(4, 648);
                ctx->SetU64(31, 2516068ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2516080ul);
                ctx->SetS32(5, 39);
                sub_002AC000(ctx, ram);
                int jump36 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 276u, ctx->GetU32(2));
                if (jump36 != 0)
                {
                    goto label_L22;
                }
            }

            // Handler for 42 releases offset 276 and offset 100 of the 19376 block and updates the
            // history. When both pointers are nonzero, it copies offset 204 of the object at
            // 5308416 - 22912 to offset 8680 of the object at 5308416 - 22860. It sets offset 1208
            // of the 19760 block to 1, calls sub_002063A8 and sub_0020CC00, and ends through
            // sub_00266778.
            bool branch115 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 44);
            if (branch115)
            {
                goto label_L21;
            }

            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u));
            bool branch116 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch116)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_58 = ctx->GetU32(3);
                ctx->SetU64(31, 2516128ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_58, ctx, ram);
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 276u, ctx->GetU32(0));
            ctx->SetS32(18, ctx->GetS32(20) + 19376);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
            bool branch117 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch117)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_59 = ctx->GetU32(3);
                ctx->SetU64(31, 2516168ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_59, ctx, ram);
            }

            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
            ctx->SetS32(3, 5308416);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            // Register 7 keeps the base 5308416 so the pointer at 5308416 - 22868 can be read
            // again at label_L17 after the stores in between.
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(5));
            bool branch118 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
            if (!branch118)
            {
                bool branch119 = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 16 is set to the state block base on both paths (here and after the
                // if), because label_L17 reads offset 9400 through it.
                ctx->SetS32(16, 4784128);
                if (branch119)
                {
                    goto label_L17;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 204u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8680u, ctx->GetU32(2));
            }

            ctx->SetS32(16, 4784128);

            label_L17:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294944428u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u));
            ctx->SetS32(3, ctx->GetS32(23) + 19760);
            ctx->SetS32(2, 1);
            ctx->SetU64(31, 2516260ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1208u, ctx->GetU32(2));
            sub_002063A8(ctx, ram);
            ctx->SetU64(31, 2516268ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u));
            sub_0020CC00(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            label_L18:
            ctx->SetU64(31, 2516280ul);
            sub_00266778(ctx, ram);

            label_L19:
            ctx->SetS32(4, 4980736);

            label_L20:
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2516296ul);
            ctx->SetS32(4, ctx->GetS32(4) + -7288);
            sub_0027BD98(ctx, ram);
            int jump37 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (jump37 != 0)
            {
                goto label_L24;
            }

            // Handlers for 44, 46, 47 and 45 release offset 100 of the 19376 block and update the
            // history. They store a new object from sub_002F6308, sub_002EC128, sub_002ECF70 or
            // sub_002EB368 at offsets 308, 316, 320 or 312 respectively. Handlers 44 and 45 also
            // release offset 312 or 308, and they are gated by sub_002F9608 or sub_002FB8E0.
            label_L21:
            bool branch120 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 46);
            if (!branch120)
            {
                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                bool branch121 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch121)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_60 = ctx->GetU32(3);
                    ctx->SetU64(31, 2516348ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_60, ctx, ram);
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
                bool branch122 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch122)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_61 = ctx->GetU32(3);
                    ctx->SetU64(31, 2516384ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_61, ctx, ram);
                }

                ctx->SetU64(31, 2516392ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(0));
                sub_002F9608(ctx, ram);
                bool branch123 = ctx->GetU64(2) == ctx->GetU64(0);
                // The current value is loaded into register 3 before the gate result is checked.
                // On success it becomes the new 10508 value, and the old 10508 goes to 10512.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                if (branch123)
                {
                    goto label_L23;
                }

                ctx->SetS32(5, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(4, 152);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(3));
                ctx->SetU64(31, 2516424ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10512u, ctx->GetU32(2));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2516432ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002F6308(ctx, ram);
                int jump38 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                if (jump38 != 0)
                {
                    goto label_L22;
                }
            }

            bool branch124 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 47);
            if (!branch124)
            {
                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                bool branch125 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch125)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_62 = ctx->GetU32(3);
                    ctx->SetU64(31, 2516484ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_62, ctx, ram);
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(5, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                ctx->SetS32(4, 152);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10512u, ctx->GetU32(2));
                ctx->SetU64(31, 2516516ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2516524ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002EC128(ctx, ram);
                int jump39 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(2));
                if (jump39 != 0)
                {
                    goto label_L22;
                }
            }

            bool branch126 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 45);
            if (!branch126)
            {
                ctx->SetS32(18, ctx->GetS32(20) + 19376);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
                bool branch127 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!branch127)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint addr_63 = ctx->GetU32(3);
                    ctx->SetU64(31, 2516576ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_63, ctx, ram);
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
                ctx->SetS32(5, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
                // This handler passes 192 to sub_003C03B0, where the handlers for 44, 46 and 45
                // pass 152.
                ctx->SetS32(4, 192);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10512u, ctx->GetU32(2));
                ctx->SetU64(31, 2516608ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2516616ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002ECF70(ctx, ram);
                int jump40 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320u, ctx->GetU32(2));
                if (jump40 != 0)
                {
                    goto label_L22;
                }
            }

            // No handler matched. Register 16 is restored and control leaves through label_L24,
            // with this method leaving offsets 10504, 10508 and 10512 as they were.
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                goto label_L24;
            }

            ctx->SetS32(18, ctx->GetS32(20) + 19376);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u));
            bool branch128 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch128)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_64 = ctx->GetU32(3);
                ctx->SetU64(31, 2516668ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_64, ctx, ram);
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
            bool branch129 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!branch129)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint addr_65 = ctx->GetU32(3);
                ctx->SetU64(31, 2516704ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_65, ctx, ram);
            }

            ctx->SetU64(31, 2516712ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(0));
            sub_002FB8E0(ctx, ram);
            bool branch130 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10504u));
            if (branch130)
            {
                goto label_L23;
            }

            ctx->SetS32(5, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10508u));
            ctx->SetS32(4, 152);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10508u, ctx->GetU32(3));
            ctx->SetU64(31, 2516744ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10512u, ctx->GetU32(2));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2516752ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002EB368(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(2));

            label_L22:
            ctx->SetS32(2, 1);
            int jump41 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, ctx->GetU32(2));
            if (jump41 != 0)
            {
                goto label_L23;
            }
        }

        // Fallback when 10504 equals 10508. If the word at offset 1220 of the 19760 block is
        // nonzero and the shared value in register 5 is 26 or 13, 10504 is set to 10 through the
        // state base still in register 3. The values then differ, and the handler for 10 runs on
        // the next call. Example: both words 26 with the flag set gives 10504 = 10.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 1220u));
        bool branch131 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 26);
        if (!branch131)
        {
            // This compare uses the 26 loaded before it, and the 13 loaded after it serves the
            // second compare; a value matching neither leaves through label_L24.
            bool branch132 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 13);
            if (!branch132)
            {
                bool branch133 = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (branch133)
                {
                    goto label_L24;
                }
            }

            ctx->SetS32(2, 10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10504u, ctx->GetU32(2));
        }

        label_L23:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));

        label_L24:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
