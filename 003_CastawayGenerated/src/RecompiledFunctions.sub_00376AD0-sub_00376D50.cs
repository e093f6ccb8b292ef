/*
 * Three routines that work on emulated CPU state, with registers in CpuContext and memory accessed
 * through Ps2Memory, and each takes one 32-bit argument from a cursor structure passed in register
 * 5. The cursor word is rounded up to a multiple of 4 and advanced by 4, and the word at the
 * rounded address is the argument. sub_00376AD0 (when the argument's first byte is nonzero) and
 * sub_00376C60 pass the argument and the stack frame base to sub_003B5168. They then take the
 * first frame word as a pointer to a 16-bit count, decrement it, and call sub_003AD7F8 when it
 * reaches zero. sub_00376AD0 and sub_00376D50 store a chosen object at cursor+8 and call through
 * that object's table, and sub_00376D50 also pops the last entry of an array held by the structure
 * in register 4. Each routine saves its registers in a stack frame and ends by passing the
 * restored register 31 to RuntimeDispatcher.OnReturn, unless CheckEntry returns true first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // sub_00376AD0 - 0x00376AD0
    public static unsafe void sub_00376AD0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets this routine's own address (3631824 is 0x376AD0); when it returns true
        // the whole body is skipped, with no frame set up.
        if (RuntimeDispatcher.CheckEntry(3631824u, ctx, ram)) return;
        // Register 29 is the stack pointer: the 64-byte frame holds registers 16 and 17 as 128-bit
        // values at +48 and +32 and register 31 at +16, and the epilogue reads the same slots, so
        // the offsets must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 3 ends as 0xFFFF_FFFF_FFFF_FFFC, because -65536 sign-extends to ...FFFF0000 and
        // the OR with 65532 fills the low half, giving a mask that clears the low two bits.
        ctx->SetS32(3, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 65532u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 17 keeps the cursor structure for the whole routine: word 0 is the
        // next-argument position, and words +4, +8 and +12 are used below.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        // Rounds the cursor up to a 4-byte boundary: 0x1001 + 3 = 0x1004, which the mask leaves as
        // 0x1004, and an aligned 0x1004 + 3 = 0x1007 masks back to 0x1004; register 16 keeps that
        // slot address.
        ctx->SetU64(16, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        // The cursor moves past the slot before the argument is read, so the slot is consumed on
        // every path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
        ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Sign-extended first byte at the argument pointer; zero takes the path that only
        // dispatches on and clears cursor+8, and any other value goes through sub_003B5168 and the
        // object selection below.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The word at cursor+8 is an object pointer; when it is zero no call is made and the
            // slot is simply written with zero again.
            ctx->SetS32(8, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool noTarget = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5111808);
            if (!noTarget)
            {
                // Table dispatch: the table pointer is at object+8, the signed 16-bit value at
                // table+16 is added to the object pointer to form register 4, and the target is at
                // table+20, with fixed values in registers 5 to 7.
                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                ctx->SetS32(6, 5111808);
                ctx->SetS32(5, ctx->GetS32(5) + -2920);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(6, ctx->GetS32(6) + -6008);
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                ctx->SetS32(7, 7574);
                {
                    uint __t = ctx->GetU32(2);
                    // Register 31 is loaded with the resume address 3631936 (0x376B40) before the
                    // indirect call, as at each call site in these routines.
                    ctx->SetU64(31, 3631936);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__t, ctx, ram);
                }
            }
            // Cleared whether or not a call was made, so cursor+8 holds no object afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 3631952);
            // Register 4 is the frame base, so sub_003B5168 receives the frame address with the
            // argument pointer still in register 5; the word read back from the frame base later
            // feeds the count decrement.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003B5168(ctx, ram);
            // Re-reads the argument pointer from the aligned slot kept in register 16.
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            // Unsigned range test: byte minus 46 is below 2 only for bytes 46 and 47. Byte 45
            // gives -1, which is huge as an unsigned 64-bit value, so it takes the else branch.
            ctx->SetS32(2, ctx->GetS32(3) + -46);
            ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1u : 0u);
            bool outsideRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Moves the byte to the top of a 32-bit word; the arithmetic shift back by 24 below
            // sign-extends it for the comparison with 46.
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 24));
            if (!outsideRange)
            {
                // The starting object comes from cursor+4; for byte 47, or for byte 46 not
                // followed by another 46, it is used unchanged.
                ctx->SetS32(7, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(3, ctx->GetS32(2) >> 24);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(2, 46);
                bool notDot = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(6, 5111808);
                if (!notDot)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u));
                    bool secondNotDot = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
                    if (!secondNotDot)
                    {
                        // The word at object+72 links to another object, and the walk follows one
                        // link for each pair of 46 bytes.
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 72u));
                        bool noParent = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(8, 46);
                        if (!noParent)
                        {
                            bool hasParent;
                            do
                            {
                                // Each pass steps past a matched pair and moves to the linked
                                // object before checking the next pair. With bytes 46,46,46,46,0
                                // and nonzero links A then B, it ends at B; if A's link is zero it
                                // ends at A even though the second pair matched.
                                ctx->SetS32(4, ctx->GetS32(4) + 2);
                                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                if (ctx->GetU64(3) != ctx->GetU64(8))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u));
                                if (ctx->GetU64(2) != ctx->GetU64(3))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 72u));
                                hasParent = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            while (hasParent);
                        }
                    }
                }
                // Register 8 holds the chosen object for both the byte-46 and byte-47 cases.
                ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(5, 5111808);
                // For any other first byte, sub_003B42C8 gets the frame base and a fixed address.
                // Then sub_003651E0 gets the object from cursor+4, zero and the frame base, and
                // its register 2 result becomes the chosen object.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3632092);
                ctx->SetS32(5, ctx->GetS32(5) + -4912);
                sub_003B42C8(ctx, ram);
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3632108);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003651E0(ctx, ram);
                ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5111808);
            }

            // On both non-empty paths, the chosen object goes to cursor+8 and cursor+12 is zeroed
            // before the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(8));
            ctx->SetS32(5, ctx->GetS32(5) + -2920);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(6) + -6008);
            ctx->SetS32(7, 7605);
            // Same dispatch as the empty path, but the 16-bit adjustment comes from table+8 and
            // the target from table+12.
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            {
                uint __t = ctx->GetU32(3);
                ctx->SetU64(31, 3632160);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            // The frame-base word points to a 16-bit count, which is decremented and written back.
            // The zero test uses the low 16 bits, so 1 becomes 0 and triggers the call, while 0
            // wraps to 0xFFFF and does not.
            ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!stillReferenced)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                // Adding 4294940952u in 32-bit arithmetic wraps to subtracting 26344, so the word
                // is read at 5439488 - 26344 = 5413144. Register 5 still holds the count's
                // address, and register 6 gets the halfword at count+4 plus 9.
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3632204);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
        }

        // Restores registers 16, 17 and 31 from their frame slots, releases the 64 bytes and
        // passes register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00376C60 - 0x00376C60
    public static unsafe void sub_00376C60(CpuContext* ctx, byte* ram)
    {
        // Entry check with 3632224 (0x376C60); this prologue builds the same 64-byte frame, but
        // the alignment mask goes in register 2.
        if (RuntimeDispatcher.CheckEntry(3632224u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(2) | 65532u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Consumes one argument as sub_00376AD0 does and passes it, with the frame base in
        // register 4, to sub_003B5168.
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(5, ctx->GetS32(3) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
        ctx->SetU64(31, 3632284);
        ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_003B5168(ctx, ram);
        // The object at cursor+8 is chosen only when it is nonzero and its first word passes the
        // flag test; otherwise the object at cursor+4 is used.
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // The top 7 bits minus 12, compared below 8 unsigned, accept values 12 to 19. For
            // example, 0x18000010 gives 12 and has bit 4 set, so it is kept. 0x16000010 gives 11,
            // which wraps to a huge value, so register 5 stays zero and cursor+4 is used.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, ctx->GetS32(2) + -12);
            ctx->SetU64(2, ctx->GetU64(2) < 8ul ? 1u : 0u);
            bool outsideRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!outsideRange)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
            }

            bool flagSet = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!flagSet)
            {
                ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            }
        }

        // The word at object+76 is a pointer; the word at its +8, plus 8, goes to sub_003A23E0
        // along with the frame base.
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetU64(31, 3632360);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_003A23E0(ctx, ram);
        // A negative 64-bit result skips the follow-up; zero or positive goes to sub_0038C578 in
        // register 5, with the object in register 4.
        bool negative = ctx->GetS64(2) < 0L;
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (!negative)
        {
            ctx->SetU64(31, 3632376);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0038C578(ctx, ram);
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
            // The mask 0xFFFF_FFFF_FDFF_FFFF (-33619968 is 0xFDFF0000 sign-extended, ORed with
            // 0xFFFF) clears only bit 25 of the word at +28, using the object+76 pointer re-read
            // after the call.
            ctx->SetS32(3, -33619968);
            ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(2));
        }

        // Same 16-bit count release as in sub_00376AD0: it calls sub_003AD7F8 only when the count
        // drops from 1 to 0.
        ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!stillReferenced)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3632444);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00376D50 - 0x00376D50
    public static unsafe void sub_00376D50(CpuContext* ctx, byte* ram)
    {
        // Entry check with 3632464 (0x376D50); the frame is 80 bytes because register 18 is also
        // saved, at +32.
        if (RuntimeDispatcher.CheckEntry(3632464u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 65532u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 16 is the cursor and register 18 is the structure from register 4: its word 0
        // is an entry count and its word +8 is the base of an array of 4-byte entry pointers.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        // Aligns and advances the cursor as the other routines do, but the argument word at the
        // slot in register 17 is read later.
        ctx->SetU64(17, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // Last entry address is count*4 + base - 4, since the added 4294967292u wraps to -4. With
        // count 3 and base 0x1000 this gives 0x1008, entry index 2.
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // Register 2 becomes 1 when bit 4 of the last entry's first word is clear, and 0 when it
        // is set.
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Bit clear: cursor+8 is zeroed and the cursor's word 0 is replaced by the argument
            // word, overwriting the advanced position.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        else
        {
            // Bit set: sub_00367D80 gets the object at cursor+4, zero, the last entry still in
            // register 6, and the frame base. The word then read from the frame base goes to
            // cursor+8 and the argument word to cursor+12, and the call goes through that object's
            // table at +8/+12.
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3632592);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00367D80(ctx, ram);
            ctx->SetS32(8, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(6, 5111808);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(8));
            ctx->SetS32(5, ctx->GetS32(5) + -2792);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            ctx->SetS32(6, ctx->GetS32(6) + -6008);
            ctx->SetS32(7, 7694);
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            {
                uint __t = ctx->GetU32(3);
                ctx->SetU64(31, 3632648);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
        }

        // The count is read again after the calls, and a zero or negative count skips the pop.
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        bool empty = ctx->GetS64(2) <= 0L;
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        if (!empty)
        {
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            // The last entry is looked up again from the re-read count and base, and called
            // through its table at +16/+20 with fixed registers 5 to 7.
            ctx->SetS32(8, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            {
                uint __t = ctx->GetU32(3);
                ctx->SetU64(31, 3632712);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t, ctx, ram);
            }
            // Decrementing the count after the call removes the last entry; the array slot itself
            // is left unchanged.
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        }

        // Restores registers 16, 17, 18 and 31 and releases the 80-byte frame before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
