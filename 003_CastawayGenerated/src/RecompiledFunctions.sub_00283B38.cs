/*
 * Runs one step of a state machine kept in the object passed in register 4. It reads a state
 * number at offset 1208, fetches a handler address for it from an eight-entry word table, and runs
 * the matching case; the cases can write a new state back to offset 1208. Every case works on the
 * same object, held in register 18. Several share building blocks: a virtual call on the object at
 * offset 944, a range test on two of its floats, a six-word record at the stack pointer sent to
 * sub_00142DD8 and then sub_00141A48, and a loop over the pointer array at offset 200. Registers
 * 16 to 21 and the return address are saved in a 144-byte frame and restored before OnReturn, and
 * state values of 8 or more, viewed unsigned, only build and release that frame.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries the object whose state is advanced, register 29 serves as the stack
    /// pointer and register 31 as the return address; ram is passed unchanged to every Ps2Memory
    /// access and every callee.
    /// </summary>
    public static unsafe void sub_00283B38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before touching the stack, so no frame
        // is built and nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x283B38u, ctx, ram)) return;
        // Reserves 144 bytes: 128-bit slots at offsets 48 to 128 hold registers 21 down to 16,
        // offset 32 holds the return address, and offsets 0 to 23 are used for the argument record
        // built in several cases.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // Register 18 takes the object pointer from register 4 for the rest of the method; its old
        // value was already stored at sp+96 on the previous line, so overwriting it here loses
        // nothing.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        // Only 64 bits of the return address are saved, and Read64 brings them back in the
        // epilogue.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1208u));
        // Unsigned test: a negative state sign-extends to a huge 64-bit value and fails, so only
        // states 0 to 7 reach the table; anything else skips every case and goes straight to the
        // epilogue.
        ctx->SetU64(2, ctx->GetU64(3) < 8UL ? 1UL : 0UL);
        bool stateInRange = ctx->GetU64(2) != ctx->GetU64(0);
        // High part of the table base; the 23952 added inside the branch completes it.
        ctx->SetS32(2, 4980736);
        // Set by cases that reload register 16 from its stack slot themselves, so the epilogue
        // does not reload it a second time.
        bool r16Restored = false;
        if (stateInRange)
        {
            // Table entries are 4 bytes, so the state is scaled by 4: state 3 reads the word at
            // 4980736 + 23952 + 12.
            ctx->SetS32(3, (Int32)(ctx->GetU32(3)) << 2);
            ctx->SetS32(2, (Int32)(ctx->GetS32(2)) + 23952);
            ctx->SetS32(3, (Int32)(ctx->GetS32(3)) + (Int32)(ctx->GetS32(2)));
            // The word read is a handler address, and the switch below matches that address rather
            // than the state number.
            ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            switch (target)
            {
                // Clears bit 8192 at offset 256, makes the virtual call on the object at offset
                // 944, runs record-based follow-ups chosen by the flag at offset 1212, then calls
                // sub_002934A8 and sets state 1.
                case 0x283B84u:
                {
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 256u));
                    // -8193 has every bit set except bit 13 (value 8192), so the AND below clears
                    // just that bit; the last case sets it again with an OR of 8192.
                    ctx->SetS32(3, -8193);
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    bool hasOwner = ctx->GetU64(5) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 256u, ctx->GetU32(2));
                    if (hasOwner)
                    {
                        // Virtual call: the first word of the object at offset 944 points to a
                        // table whose entry at offset 32 is a signed 16-bit adjustment and at
                        // offset 36 a function address; register 4 becomes the object pointer plus
                        // that adjustment.
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, 4849664);
                        // Register 2 holds 4849664, so this uint sum wraps modulo 2^32 to 4849664
                        // - 572; the raw word there is loaded into float register 12 before the
                        // call.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x283BB8UL);
                        ctx->SetS32(4, (Int32)(ctx->GetS32(5)) + (Int32)(ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    // The flag at offset 1212 picks the follow-up: 0 runs the lookup and record
                    // path, 1 runs only a record send with word 12 set to 2, and any other value
                    // runs neither.
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1212u));
                    bool flagSet = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!flagSet)
                    {
                        // Register 16 gets 5832704 - 30144, the first argument of sub_004113E0,
                        // and provides it again for sub_004114C8.
                        ctx->SetS32(2, 5832704);
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(16, (Int32)(ctx->GetS32(2)) + -30144);
                        ctx->SetS32(5, (Int32)(ctx->GetS32(5)) + 23928);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x283BE4UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // Called with registers 6 and 7 zeroed; a non-zero result in register 2
                        // becomes the second argument of sub_004114C8.
                        sub_004113E0(ctx, ram);
                        bool found = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (found)
                        {
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x283BF8UL);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_004114C8(ctx, ram);
                        }
                        // Builds a six-word record at the stack pointer: sp+0 = 2, sp+4 = 4980736
                        // + 32488, sp+8 = 49, sp+12 = 1, and sp+16 and sp+20 copied from the
                        // object's offsets 208 and 212.
                        ctx->SetS32(7, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 212u));
                        ctx->SetS32(16, 4980736);
                        ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 32488);
                        ctx->SetS32(3, 49);
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(5));
                        // First argument is the address of the object's field at offset 144,
                        // second is the record's address.
                        ctx->SetS32(4, (Int32)(ctx->GetS32(18)) + 144);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
                        ctx->SetU64(31, 0x283C38UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                        sub_00142DD8(ctx, ram);
                        // Word 4 of the record is written again from register 16 before the second
                        // call, so sub_00141A48 sees that value even if sub_00142DD8 changed it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x283C48UL);
                        ctx->SetS32(5, 2);
                        // Called with the record's address and 2 in register 5.
                        sub_00141A48(ctx, ram);
                    }
                    else
                    {
                        // Register 2 was set to 1 before the branch, so this tests the flag at
                        // offset 1212 for exactly 1.
                        bool matches = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(16, 4980736);
                        if (matches)
                        {
                            ctx->SetS32(7, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
                            ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 212u));
                            ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 32488);
                            // Same record as the flag-zero path except word 12 is 2 instead of 1,
                            // with no lookup calls beforehand.
                            ctx->SetS32(3, 2);
                            ctx->SetS32(2, 49);
                            ctx->SetS32(4, (Int32)(ctx->GetS32(18)) + 144);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            ctx->SetU64(31, 0x283C90UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                            sub_00142DD8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x283CA0UL);
                            ctx->SetS32(5, 2);
                            sub_00141A48(ctx, ram);
                        }
                    }
                    // Every path through this handler ends here: sub_002934A8 runs on the object
                    // and the state becomes 1.
                    ctx->SetU64(31, 0x283CA8UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_002934A8(ctx, ram);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(2));
                    break;
                }
                // Makes the same virtual call and tests two floats of the object at offset 944;
                // while they are in range nothing changes, otherwise state 2 is set and the flag
                // at offset 1212 chooses between sub_00284248 and sub_002843E0.
                case 0x283CB4u:
                {
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    bool hasOwner = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (hasOwner)
                    {
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x283CD8UL);
                        ctx->SetS32(4, (Int32)(ctx->GetS32(5)) + (Int32)(ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    // Offset 944 is read again after the call and used as the base for the floats
                    // at offsets 44 and 48.
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0, moved into
                    // float register 1 for the comparison.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    // True when the float at offset 44 is less than 1.0.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                    bool below = ctx->Cop1Condition;
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (below)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                        // Register 0 is zero, so float register 0 becomes +0.0 and this tests the
                        // float at offset 48 for being at most 0.
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[1], ref ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(3, 1);
                        }
                    }
                    // Register 3 is 1 only when both tests passed: 0.5 at offset 44 with -2.0 at
                    // offset 48 passes, while 1.5 at offset 44 or 0.25 at offset 48 leaves it 0.
                    bool inside = ctx->GetU64(3) != ctx->GetU64(0);
                    // Register 16 is reloaded and the flag set here, so the epilogue skips it;
                    // later exits reload it again from the same slot, which still holds the saved
                    // value.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    r16Restored = true;
                    if (inside) break;
                    ctx->SetS32(4, 2);
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1212u));
                    bool flagSet = ctx->GetU64(3) != ctx->GetU64(0);
                    // State 2 is stored before the flag is examined, so it holds on every path
                    // past this point.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(4));
                    if (!flagSet)
                    {
                        ctx->SetS32(2, 1);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x283D3CUL);
                        // Flag zero: offset 1220 gets 1 and sub_00284248 runs on the object.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1220u, ctx->GetU32(2));
                        sub_00284248(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                        break;
                    }
                    ctx->SetS32(2, 1);
                    // Flag values other than 0 and 1 end the handler with only the state change.
                    bool differs = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    if (differs) break;
                    // Flag 1: offset 1220 gets 2, still held in register 4, and sub_002843E0 runs
                    // on the object.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1220u, ctx->GetU32(4));
                    ctx->SetU64(31, 0x283D5CUL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_002843E0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    break;
                }
                // Works on the pointer at offset 936: it queries sub_001249A0 with that pointer
                // plus 196 and the codes 13 and then 12, and only when the first answer is
                // non-zero and the second zero does it call sub_0027BD98, set state 4 and call
                // sub_00294BD8.
                case 0x283D64u:
                {
                    ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                    // A zero pointer ends the handler with the state unchanged.
                    bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    if (noTarget)
                    {
                        r16Restored = true;
                        break;
                    }
                    // Both queries pass the address 196 bytes into the pointed-to object, with the
                    // code in register 5.
                    ctx->SetS32(4, (Int32)(ctx->GetS32(4)) + 196);
                    ctx->SetU64(31, 0x283D7CUL);
                    ctx->SetS32(5, 13);
                    sub_001249A0(ctx, ram);
                    // A zero answer for 13 ends the handler; register 16 is not marked as reloaded
                    // on this path, so the epilogue does it.
                    bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 12);
                    if (noMatch) break;
                    // Offset 936 is read again to rebuild the same first argument for the second
                    // query, this time with code 12.
                    ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                    ctx->SetU64(31, 0x283D90UL);
                    ctx->SetS32(4, (Int32)(ctx->GetS32(4)) + 196);
                    sub_001249A0(ctx, ram);
                    bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    if (matched)
                    {
                        r16Restored = true;
                        break;
                    }
                    // sub_0027BD98 gets 4980736 + 23448 and 6; state 4 is then written before
                    // sub_00294BD8 is called with the pointer freshly read from offset 936.
                    ctx->SetS32(4, 4980736);
                    ctx->SetS32(5, 6);
                    ctx->SetU64(31, 0x283DA8UL);
                    ctx->SetS32(4, (Int32)(ctx->GetS32(4)) + 23448);
                    sub_0027BD98(ctx, ram);
                    ctx->SetS32(2, 4);
                    ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                    ctx->SetU64(31, 0x283DB8UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(2));
                    sub_00294BD8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    r16Restored = true;
                    break;
                }
                // Sends one record and moves to state 5 unconditionally; the record has sp+0 = 2,
                // sp+4 = 4980736 + 32488, sp+8 = 49, sp+12 = 0, sp+16 = 1 and sp+20 from offset
                // 212.
                case 0x283DC0u:
                {
                    ctx->SetS32(7, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 212u));
                    ctx->SetS32(16, 4980736);
                    ctx->SetS32(2, 2);
                    ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 32488);
                    ctx->SetS32(3, 49);
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                    ctx->SetS32(4, (Int32)(ctx->GetS32(18)) + 144);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    ctx->SetU64(31, 0x283DFCUL);
                    // Register 0 supplies the zero stored in word 12 of the record.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                    sub_00142DD8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x283E0CUL);
                    ctx->SetS32(5, 2);
                    sub_00141A48(ctx, ram);
                    ctx->SetS32(2, 5);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(2));
                    break;
                }
                // Same virtual call and float range test as the handler at 0x283CB4; out of range
                // sets state 3, in range changes nothing, and register 16 is reloaded on both
                // paths.
                case 0x283E18u:
                {
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    bool hasOwner = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (hasOwner)
                    {
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x283E3CUL);
                        ctx->SetS32(4, (Int32)(ctx->GetS32(5)) + (Int32)(ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                    bool below = ctx->Cop1Condition;
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (below)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[1], ref ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(3, 1);
                        }
                    }
                    bool inside = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    r16Restored = true;
                    if (inside) break;
                    ctx->SetS32(2, 3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(2));
                    break;
                }
                // Makes the virtual call on offset 944, then a table call on the object at offset
                // 936; a zero answer ends the handler. Otherwise it may look up related objects
                // and send records, releases the object at offset 936, clears that field, calls
                // sub_00293288, runs sub_0012F458 over the array at offset 200 and sets state 6.
                case 0x283E8Cu:
                {
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    bool hasOwner = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (hasOwner)
                    {
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x283EB0UL);
                        ctx->SetS32(4, (Int32)(ctx->GetS32(5)) + (Int32)(ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    // Table call on the object at offset 936: its table pointer sits at offset 132
                    // of that object, with the adjustment at 64 and the function at 68; register 5
                    // still holds the unadjusted pointer when the call is made.
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 132u));
                    ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                    uint checkTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x283EC8UL);
                    ctx->SetS32(4, (Int32)(ctx->GetS32(5)) + (Int32)(ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
                    // A zero result ends the handler with no state change.
                    bool declined = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 14);
                    if (declined) break;
                    ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                    ctx->SetU64(31, 0x283EDCUL);
                    ctx->SetS32(4, (Int32)(ctx->GetS32(4)) + 196);
                    sub_001249A0(ctx, ram);
                    // A zero answer for code 14 skips the lookups and goes straight to the release
                    // step with register 6 loaded from offset 936.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                    }
                    else
                    {
                        // Otherwise the word at offset 188 of the object at 936 points to a word
                        // that is passed to sub_00145410; the result, kept in register 16, must be
                        // non-zero to go on.
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
                        ctx->SetU64(31, 0x283EF4UL);
                        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_00145410(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // A zero lookup ends the handler before the release step, leaving the
                        // state and offset 936 unchanged.
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                            r16Restored = true;
                            break;
                        }
                        // Registers 19 and 20 take the flag at offset 1212 and the index at offset
                        // 1216; both reappear in the index-based record below.
                        ctx->SetS32(19, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1212u));
                        bool flagSet = ctx->GetU64(19) != ctx->GetU64(0);
                        ctx->SetS32(20, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1216u));
                        if (!flagSet)
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(7, 1);
                            ctx->SetU64(31, 0x283F20UL);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            // Flag zero: sub_00282B38 gets the object, the lookup result, the
                            // index and 1, then a record with sp+0 = 2, sp+8 = 49, sp+12 = 0 and
                            // sp+16, sp+20 from offsets 208 and 212 is sent.
                            sub_00282B38(ctx, ram);
                            ctx->SetS32(7, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
                            ctx->SetS32(16, 4980736);
                            ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 212u));
                            ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 32488);
                            ctx->SetS32(3, 49);
                            ctx->SetS32(2, 2);
                            ctx->SetS32(4, (Int32)(ctx->GetS32(18)) + 144);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            ctx->SetU64(31, 0x283F5CUL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                            sub_00142DD8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x283F6CUL);
                            ctx->SetS32(5, 2);
                            sub_00141A48(ctx, ram);
                            ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                        }
                        else
                        {
                            ctx->SetS32(2, 1);
                            // A flag other than 0 or 1 goes straight to the release step.
                            if (ctx->GetU64(19) != ctx->GetU64(2))
                            {
                                ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                            }
                            else
                            {
                                // Indexes the pointer array at offset 196 with the value from
                                // offset 1216 scaled by 4: index 3 reads the word 12 bytes past
                                // the array start, which is then looked up through sub_00145410.
                                ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                                ctx->SetS32(2, (Int32)(ctx->GetU32(20)) << 2);
                                ctx->SetS32(2, (Int32)(ctx->GetS32(2)) + (Int32)(ctx->GetS32(3)));
                                ctx->SetU64(31, 0x283F94UL);
                                ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                sub_00145410(ctx, ram);
                                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                // When the lookup finds nothing the table call is skipped, but
                                // both records below are still sent.
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(16, 4915200);
                                }
                                else
                                {
                                    // Table call on the found object: table pointer at offset 816,
                                    // adjustment at 72, function at 76, with the earlier lookup
                                    // result as the second argument.
                                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
                                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                                    uint t_addr = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x283FB8UL);
                                    ctx->SetS32(4, (Int32)(ctx->GetS32(6)) + (Int32)(ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(t_addr, ctx, ram);
                                    // Register 16 is set only after the call, on both paths,
                                    // because it carried the second argument until then.
                                    ctx->SetS32(16, 4915200);
                                }
                                // Record here: sp+0 = 6, sp+4 = 4915200 - 19392, sp+8 = 0, sp+12 =
                                // the flag (1 on this path), sp+16 = 0 and sp+20 = the index from
                                // offset 1216.
                                ctx->SetS32(2, 6);
                                ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + -19392);
                                // Register 17 holds the object's offset-144 address so both record
                                // sends reuse it as the first argument.
                                ctx->SetS32(17, (Int32)(ctx->GetS32(18)) + 144);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(19));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(20));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                                ctx->SetU64(31, 0x283FECUL);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                                sub_00142DD8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x283FFCUL);
                                ctx->SetS32(5, 2);
                                sub_00141A48(ctx, ram);
                                // A second record, in the same form as on the flag-zero path,
                                // follows the index-based one.
                                ctx->SetS32(7, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
                                ctx->SetS32(16, 4980736);
                                ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 212u));
                                ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 32488);
                                ctx->SetS32(3, 49);
                                ctx->SetS32(2, 2);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                                ctx->SetU64(31, 0x284038UL);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                                sub_00142DD8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x284048UL);
                                ctx->SetS32(5, 2);
                                sub_00141A48(ctx, ram);
                                ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                            }
                        }
                    }
                    // Every path reaching here loads register 6 from offset 936; when non-zero it
                    // is released through its table at 132 (adjustment 8, function 12) with 3 as
                    // the second argument.
                    bool hasTarget = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (hasTarget)
                    {
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint releaseTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 0x284068UL);
                        ctx->SetS32(4, (Int32)(ctx->GetS32(6)) + (Int32)(ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    }
                    // The field is cleared after the release call, before sub_00293288 runs on the
                    // object.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 936u, ctx->GetU32(0));
                    ctx->SetU64(31, 0x284074UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00293288(ctx, ram);
                    // The array walk runs only when offset 944 is non-zero, and its length is the
                    // word at 4784128 + 10180 rather than a field of the object.
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    bool ownerPresent = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 4784128);
                    if (ownerPresent)
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        // A count of zero skips the loop; otherwise it runs at least once, since
                        // the bound is checked at the end of each pass.
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180u));
                        bool hasItems = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        if (hasItems)
                        {
                            ctx->SetS32(17, 4849664);
                            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                            while (true)
                            {
                                // Entry address is the array base plus the index times 4; index 2
                                // reads the word 8 bytes in.
                                ctx->SetS32(2, (Int32)(ctx->GetU32(16)) << 2);
                                ctx->SetS32(2, (Int32)(ctx->GetS32(2)) + (Int32)(ctx->GetS32(3)));
                                ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                bool present = ctx->GetU64(4) != ctx->GetU64(0);
                                // The count is read again on every pass, and again after
                                // sub_0012F458, so a change to it during the walk moves the end of
                                // the loop.
                                ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10180u));
                                if (present)
                                {
                                    ctx->SetU64(31, 0x2840B4UL);
                                    // Float register 12 gets the word at 4849664 - 572 before each
                                    // call, while register 4 still holds the entry.
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294966724u));
                                    sub_0012F458(ctx, ram);
                                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10180u));
                                }
                                ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 1);
                                // Unsigned compare of the incremented index with the count: with a
                                // count of 3 the loop visits indices 0, 1 and 2 and stops when the
                                // index reaches 3.
                                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                // The array base at offset 200 is read again for the next pass.
                                ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                            }
                        }
                    }
                    ctx->SetS32(2, 6);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(2));
                    break;
                }
                // Makes the virtual call and, in the same branch, the same sub_0012F458 walk; then
                // scans the array at offset 200 again and sets state 7 only if no non-zero entry
                // gets a non-zero answer from sub_001249A0 for code 14, 13 or 11 at offset 280.
                case 0x2840D4u:
                {
                    ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    bool hasOwner = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (hasOwner)
                    {
                        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                        // Register 17 keeps 4849664 for the float load inside the loop.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 32u));
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u));
                        uint callTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 0x2840FCUL);
                        ctx->SetS32(4, (Int32)(ctx->GetS32(6)) + (Int32)(ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // This walk runs only when offset 944 was non-zero before the call and is
                        // still non-zero after it.
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                        bool ownerPresent = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 4784128);
                        if (ownerPresent)
                        {
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180u));
                            bool hasItems = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                            if (hasItems)
                            {
                                ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                                while (true)
                                {
                                    ctx->SetS32(2, (Int32)(ctx->GetU32(16)) << 2);
                                    ctx->SetS32(2, (Int32)(ctx->GetS32(2)) + (Int32)(ctx->GetS32(3)));
                                    ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    bool present = ctx->GetU64(4) != ctx->GetU64(0);
                                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10180u));
                                    if (present)
                                    {
                                        ctx->SetU64(31, 0x28413CUL);
                                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294966724u));
                                        sub_0012F458(ctx, ram);
                                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10180u));
                                    }
                                    ctx->SetS32(16, (Int32)(ctx->GetS32(16)) + 1);
                                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                                }
                            }
                        }
                    }
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 944u));
                    bool ownerLeft = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 20 starts at 1 and drops to 0 when any entry matches; it stays 1
                    // when offset 944 is zero, which lets the state advance.
                    ctx->SetS32(20, 1);
                    if (ownerLeft)
                    {
                        ctx->SetS32(2, 4784128);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180u));
                        bool hasItems = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        if (hasItems)
                        {
                            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                            while (true)
                            {
                                ctx->SetS32(2, (Int32)(ctx->GetU32(17)) << 2);
                                ctx->SetS32(2, (Int32)(ctx->GetS32(2)) + (Int32)(ctx->GetS32(3)));
                                ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                bool present = ctx->GetU64(2) != ctx->GetU64(0);
                                // Register 16 is the entry plus 280, the first argument of each
                                // query; it is computed even for a zero entry but used only when
                                // the entry is non-zero.
                                ctx->SetS32(16, (Int32)(ctx->GetS32(2)) + 280);
                                if (present)
                                {
                                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x28419CUL);
                                    ctx->SetS32(5, 14);
                                    // Queries run in the order 14, 13, 11 and stop at the first
                                    // non-zero answer, setting register 19 to 1.
                                    sub_001249A0(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(19, 1);
                                    }
                                    else
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x2841B0UL);
                                        ctx->SetS32(5, 13);
                                        sub_001249A0(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(19, 1);
                                        }
                                        else
                                        {
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x2841C4UL);
                                            ctx->SetS32(5, 11);
                                            sub_001249A0(ctx, ram);
                                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                            {
                                                ctx->SetS32(19, 1);
                                            }
                                        }
                                    }
                                    // A match clears register 20; the scan still visits every
                                    // remaining entry.
                                    if (ctx->GetU64(19) != 0UL)
                                    {
                                        ctx->SetU64(20, ctx->GetU64(0));
                                    }
                                }
                                ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10180u));
                                ctx->SetS32(17, (Int32)(ctx->GetS32(17)) + 1);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                            }
                        }
                    }
                    // When any entry matched the state stays as it was; otherwise state 7 is
                    // written.
                    bool noneBusy = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(2, 7);
                    if (noneBusy) break;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1208u, ctx->GetU32(2));
                    break;
                }
                // Calls sub_00293560 with the object and 0, then sub_00282750 and sub_00293508
                // with the object, and sets bit 8192 at offset 256, the bit the 0x283B84 handler
                // clears; it writes no state.
                case 0x2841F8u:
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x284204UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00293560(ctx, ram);
                    ctx->SetU64(31, 0x28420CUL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00282750(ctx, ram);
                    ctx->SetU64(31, 0x284214UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00293508(ctx, ram);
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 256u));
                    ctx->SetU64(2, ctx->GetU64(2) | 8192UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 256u, ctx->GetU32(2));
                    break;
                }
                // An address matched by no case goes to JumpIndirect and the method returns at
                // once, without the epilogue below.
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }
        // Epilogue: register 16 is reloaded from its slot unless a case already did so.
        if (!r16Restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // Registers 17 to 21 come back from the slots written on entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // The frame is released only after the return address has been read from it.
        ctx->SetS32(29, (Int32)(ctx->GetS32(29)) + 144);
        // Control leaves through OnReturn with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
