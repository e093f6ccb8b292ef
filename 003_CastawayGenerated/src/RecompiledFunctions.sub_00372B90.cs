/*
 * Examines the top element of a stack owned by the object passed in register 4 (element count at
 * offset 0, pointer array at offset 8) and may replace it. The element's first word picks the
 * route: its top seven bits act as a tag and its bit value 16 as a flag. Tags 6 and 7 with the
 * flag return at once. Tags 1 and 42 with the flag go through sub_003A8AC8 into a text object,
 * which is scanned for a number-like shape. All other elements are judged from the flag and tag 3,
 * or by sub_003636D0. A rejected element is replaced by a global object held in register 18; an
 * accepted one is converted and replaced by the node or new object built from the result.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: 0x00372B90
    // External helpers: sub_003A8AC8, sub_003AD7F8, sub_00480E50, sub_003636D0, sub_003B4950, sub_003A8808, sub_003AD6B8, sub_003ACB48, sub_003A8700
    public static void sub_00372B90(CpuContext* ctx, byte* ram)
    {
        // A true result from RuntimeDispatcher.CheckEntry ends the call before any frame is built,
        // so nothing below runs in that case, including the register saves and the OnReturn call
        // at the end.
        if (RuntimeDispatcher.CheckEntry(0x00372B90, ctx, ram)) return;
        // Register 29 is the stack pointer; 160 bytes are reserved here and released just before
        // OnReturn. Offset 0 holds the slot for the text object and offset 16 receives the end
        // pointer from sub_00480E50. Offset 32 keeps register 31, offsets 48 to 128 keep registers
        // 21 down to 16 at 128-bit width, and offset 144 keeps the bits of FPU register 20.
        ctx->SetS32(29, (int)(((int)ctx->GetS32(29) + -160)));
        // Register 7 holds 6 only as the comparison value for the first tag test below; it is
        // reused for other values later.
        ctx->SetS32(7, 6);
        // Registers 16 to 21 are saved at full 128-bit width before any of them is written,
        // because each is overwritten below and L17 restores them from these slots; register 16 is
        // reloaded separately before L17.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(16));
        // Register 0 reads as zero, so adding it copies: register 17 keeps the incoming object
        // across every helper call, since registers 4 to 7 are reused for arguments.
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(21));
        // Register 31 must be saved because each helper call below first loads its own constant
        // into it, while the final OnReturn needs the caller's value.
        Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32)), (ulong)(ctx->GetU64(31)));
        // Only the low 32 bits of FPU register 20 are kept, matching the 32-bit copy from FPU
        // register 0 that this function makes after sub_003A8808.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144)), (uint)(ctx->GetFpuBits(20)));
        // Register 2 gets the element count from offset 0 and register 3 the array pointer from
        // offset 8 of the object in register 17.
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0))));
        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 8)))));
        // The top element's address is count times 4 plus the array pointer, read 4 bytes back
        // (4294967292 wraps to -4); with a count of 3 and the array at A, the element pointer
        // comes from A+8, the third entry.
        ctx->SetS32(2, (int)((int)((uint)(ctx->GetU32(2) << 2))));
        ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(3)))));
        // Register 16 holds the element being examined until the conversion code replaces it with
        // a list node or a newly obtained object.
        ctx->SetS32(16, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294967292u)) + 0))));
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0))));
        // Shifting the first word right by 25 as unsigned leaves its top seven bits as a tag; a
        // word of 0x0E000010 gives tag 7, and its bit value 16 is what the later arithmetic shift
        // by 4 and mask with 1 extract.
        ctx->SetS32(3, (int)((int)(((uint)ctx->GetU32(5)) >> 25)));
        // Register 4 is cleared so that, for any tag other than 6, the flag test below sees zero.
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        // Tag 6 with bit value 16 set counts as already settled: the function restores register 16
        // and falls through to L17 without touching the stack.
        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(7))
        {
            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(5)) >> 4)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
        }
        if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(0))
        {
            // L17 restores registers 17 to 21 but not 16, so register 16 is reloaded from offset
            // 128 here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128))));
        }
        else
        {
            // The same test is made for tag 7, with register 6 as the comparison value; a set flag
            // again returns with the stack unchanged.
            ctx->SetS32(6, 7);
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(6))
            {
                ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(5)) >> 4)));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
            }
            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128))));
            }
            else
            {
                // Register 18 is loaded from a fixed global (5439488 minus 21524, the unsigned
                // constant wrapping) before any further test. This is the object pushed when the
                // element is rejected; only the conversion path from L12 replaces it.
                ctx->SetS32(2, 5439488);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(18, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945772u))));
                if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(6))
                {
                    ctx->SetS32(2, (int)(((int)ctx->GetS32(5)) >> 4));
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
                }
                bool hasFlag4 = (ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!hasFlag4)
                {
                    if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(7))
                    {
                        ctx->SetS32(2, (int)(((int)ctx->GetS32(5)) >> 4));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
                    }
                    bool hasFlag = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!hasFlag)
                    {
                        // Only tags 1 and 42 can lead to the text scan; for any other tag register
                        // 4 stays zero and the jump to L0 sends the element to the code that reads
                        // its first word again after the text branch.
                        ctx->SetS32(6, 1);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(6))
                        {
                            ctx->SetS32(2, 42);
                            if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(2))
                            {
                                goto L0;
                            }
                        }
                        // For tag 1 or 42, register 4 becomes 1, copied from register 6, only when
                        // bit value 16 of the first word is set; otherwise it stays zero.
                        ctx->SetS32(2, (int)(((int)ctx->GetS32(5)) >> 4));
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
                        if ((ulong)ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(6)));
                        }
                        L0:
                        ctx->SetS32(6, 4849664);
                        if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(0))
                        {
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                            // Before sub_003A8AC8 runs, the slot at offset 0 is seeded with the
                            // shared object's address and that object's 16-bit count at offset 0
                            // is raised by one. After the call, whatever object the slot holds
                            // gets the matching decrement on every way out of this branch.
                            ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 4294964776u)) + 0))));
                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(6)) + -2520)));
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(3)) + 1)));
                            ctx->SetU64(31, (ulong)(3615892u));
                            Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 4294964776u)) + 0), (ushort)(ctx->GetU32(3)));
                            // sub_003A8AC8 receives the element in register 4 and the slot address
                            // in register 5; the result is read back from the slot, not from
                            // register 2.
                            sub_003A8AC8(ctx, ram);
                            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)))));
                            // As this function uses the text object, offset 0 is a 16-bit count,
                            // offset 2 the 16-bit character count, offset 4 a halfword passed on
                            // release, and characters start at offset 8.
                            ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 2)))));
                            if ((ulong)ctx->GetU64(6) != (ulong)ctx->GetU64(0))
                            {
                                // A non-empty text loads its first character, sign-extended, for
                                // the '0' test below.
                                ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                            }
                            else
                            {
                                // Empty text is rejected. The count at offset 0 is decremented and
                                // masked with 65535, so a count of 1 gives 0 and triggers release,
                                // while 0 would wrap to 65535 and skip it. Release calls
                                // sub_003AD7F8 with register 4 read from a global and register 6
                                // set to the halfword at offset 4 plus 9.
                                ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                                Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                                if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                                {
                                    // A count still above zero jumps to L9, which yields the same
                                    // reject result 1 without the release call.
                                    goto L9;
                                }
                                ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                                ctx->SetS32(2, 5439488);
                                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                                ctx->SetU64(31, (ulong)(3615948u));
                                ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                                sub_003AD7F8(ctx, ram);
                                ctx->SetS32(2, 1);
                                goto L10;
                            }
                            // 48 is ASCII '0'. Register 4 is set to the first character at offset
                            // 8 ahead of the branch, as the first argument for sub_00480E50.
                            ctx->SetS32(2, 48);
                            bool isZero = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                            ctx->SetS32(4, (int)((int)(((int)ctx->GetS32(5)) + 8)));
                            if (isZero)
                            {
                                // Texts shorter than 3 characters skip the hex-prefix route even
                                // when they start with '0' and go to the general scan at L1;
                                // register 2 is reloaded with the text pointer first because L1
                                // reads the object through it.
                                ctx->SetU64(2, (ulong)((((long)ctx->GetS64(6)) < 3L) ? 1 : 0));
                                bool tooShort = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
                                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)))));
                                if (tooShort)
                                {
                                    goto L1;
                                }
                                // 120 is ASCII 'x'; a second character other than that also falls
                                // back to the general scan.
                                ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 9))));
                                ctx->SetS32(2, 120);
                                bool notHexMarker = (ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(2);
                                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)))));
                                if (notHexMarker)
                                {
                                    goto L1;
                                }
                                // sub_00480E50 receives the characters in register 4, the address
                                // of frame offset 16 in register 5 and 16 in register 6; only the
                                // pointer it leaves at offset 16 is used afterwards, not its
                                // return value.
                                ctx->SetS32(5, (int)(((int)ctx->GetS32(29)) + 16));
                                ctx->SetU64(31, (ulong)(3616008u));
                                ctx->SetS32(6, 16);
                                sub_00480E50(ctx, ram);
                                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16)))));
                                // The text counts as fully consumed when the byte at that end
                                // pointer is zero; any other byte sends the text to the general
                                // scan.
                                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                                bool hasRest = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
                                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)))));
                                if (hasRest)
                                {
                                    goto L1;
                                }
                                // A fully consumed hex form is accepted: the text is released with
                                // the usual masked decrement, and register 2 is cleared, which L11
                                // reads as accepted.
                                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)))));
                                ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                                Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                                if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                                {
                                    ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                                    ctx->SetS32(2, 5439488);
                                    ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                                    ctx->SetU64(31, (ulong)(3616068u));
                                    ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                                    sub_003AD7F8(ctx, ram);
                                }
                                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                goto L10;
                            }
                            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
                            L1:
                            ctx->SetU64(13, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(4, 45);
                            // The last character is read at the text address plus the length plus
                            // 7, which is offset 8 plus length minus 1; for a length of 4 that is
                            // offset 11, the fourth character.
                            ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 2)) + 0))));
                            ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2)))));
                            ctx->SetS32(3, (int)(((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(3) + 7)) + 0))))));
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                            // A last character of '-' (45), '+' (43), 'e' (101) or '.' (46) passes
                            // straight on to the first-character test.
                            if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(4))
                            {
                                ctx->SetS32(2, 43);
                                bool isPlus = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                                ctx->SetS32(2, 101);
                                if (!isPlus)
                                {
                                    bool isExponent = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                                    ctx->SetS32(2, 46);
                                    if (!isExponent)
                                    {
                                        bool isDot = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                                        // Any other last character is looked up in a byte table at
                                        // 5308416 minus 27607, indexed by the sign-extended
                                        // character. It passes only if bit value 4 of that byte is
                                        // set; otherwise the text is released and rejected.
                                        ctx->SetS32(2, 5308416);
                                        if (!isDot)
                                        {
                                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -27607)));
                                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2)))));
                                            ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 0)) + 0))));
                                            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)4u));
                                            if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                                            {
                                                // On success the first character is loaded here, and
                                                // L2 skips the load that the other accepted last
                                                // characters go through.
                                                ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                                                goto L2;
                                            }
                                            ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                                            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                                            Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                                            if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                                            {
                                                goto L9;
                                            }
                                            ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                                            ctx->SetS32(2, 5439488);
                                            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                                            ctx->SetU64(31, (ulong)(3616200u));
                                            ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                                            sub_003AD7F8(ctx, ram);
                                            ctx->SetS32(2, 1);
                                            goto L10;
                                        }
                                    }
                                }
                            }
                            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                            L2:
                            ctx->SetS32(2, 46);
                            bool firstIsDot = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                            ctx->SetS32(2, 45);
                            if (!firstIsDot)
                            {
                                bool firstIsMinus = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                                ctx->SetS32(2, 43);
                                if (!firstIsMinus)
                                {
                                    bool firstIsPlus = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
                                    ctx->SetS32(2, 5308416);
                                    if (!firstIsPlus)
                                    {
                                        ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -27607)));
                                        ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2)))));
                                        ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 0)) + 0))));
                                        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)4u));
                                        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                                        {
                                            ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                            goto L3;
                                        }
                                    }
                                }
                            }
                            // First and last characters have both passed; the scan index in
                            // register 7 starts at 1 because index 0 is already checked.
                            ctx->SetS32(7, 1);
                            goto L4;
                            L3:
                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                            Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                            if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                            {
                                goto L9;
                            }
                            ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                            ctx->SetS32(2, 5439488);
                            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                            ctx->SetU64(31, (ulong)(3616308u));
                            ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                            sub_003AD7F8(ctx, ram);
                            ctx->SetS32(2, 1);
                            goto L10;
                            L4:
                            ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 2)) + 0))));
                            // Registers 21 and 20 get the base that the code after L11 uses for
                            // indirect-call arguments; every path into L11 sets them first, here,
                            // around the call to sub_003636D0, or at L10.
                            ctx->SetS32(21, 5111808);
                            ctx->SetU64(2, (ulong)((((long)ctx->GetS64(7)) < ((long)ctx->GetS64(2))) ? 1 : 0));
                            ctx->SetS32(20, 5111808);
                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                            {
                                // Loop registers: 6 points at the current character (offset 8 plus
                                // index), 12 at the first character, 10 at the table base, 9 and 8
                                // hold '+' and '-', and 11 holds the base for the release global.
                                ctx->SetS32(2, 5308416);
                                ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(7)) + 8)));
                                ctx->SetS32(10, (int)(((int)ctx->GetS32(2)) + -27607));
                                ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(5)))));
                                ctx->SetS32(12, (int)(((int)ctx->GetS32(5)) + 8));
                                ctx->SetS32(9, 43);
                                ctx->SetS32(8, 45);
                                ctx->SetS32(11, 5439488);
                                do
                                {
                                    // A '.' is accepted once: the first sets register 13 and moves
                                    // on, while a later one is treated like any other character
                                    // and must pass the table test.
                                    ctx->SetS32(3, (int)(((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 0)) + 0))))));
                                    ctx->SetS32(2, 46);
                                    bool notDot = (ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(2);
                                    ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(12)) + ((int)ctx->GetS32(7)))));
                                    if (!notDot)
                                    {
                                        ctx->SetS32(4, 101);
                                        if ((ulong)ctx->GetU64(13) != (ulong)ctx->GetU64(0))
                                        {
                                            goto L5;
                                        }
                                        ctx->SetS32(13, 1);
                                        goto L7;
                                    }
                                    // Register 2 was set to the first-character address plus the
                                    // index, the same character as register 6, because the two
                                    // advance by the same steps.
                                    ctx->SetS32(4, 101);
                                    L5:
                                    ctx->SetS32(3, (int)(((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 0)) + 0))))));
                                    // Characters other than 'e' go to the table test, which
                                    // continues on bit value 4 and otherwise releases and rejects.
                                    if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(4))
                                    {
                                        ctx->SetS32(2, (int)(((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 0)) + 0))))));
                                    }
                                    else
                                    {
                                        // An 'e' at index 1 is treated as an ordinary character
                                        // and goes to the table test. At index 2 it is rejected
                                        // when the first character was '+' or '-'; otherwise, and
                                        // at any higher index, the length is loaded for the check
                                        // that follows.
                                        ctx->SetS32(2, 1);
                                        bool isSecond = (ulong)ctx->GetU64(7) == (ulong)ctx->GetU64(2);
                                        ctx->SetS32(2, 2);
                                        if (!isSecond)
                                        {
                                            if ((ulong)ctx->GetU64(7) != (ulong)ctx->GetU64(2))
                                            {
                                                ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 2)) + 0))));
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                                                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(9))
                                                {
                                                    ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                                    goto L6;
                                                }
                                                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(8))
                                                {
                                                    ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                                    goto L6;
                                                }
                                                ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 2)) + 0))));
                                            }
                                            // When 'e' is the last character, register 2 gets the
                                            // length and L8 ends the loop, so the text is accepted
                                            // with the trailing 'e'.
                                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(7)) + 1)));
                                            ctx->SetU64(2, (ulong)((((long)ctx->GetS64(2)) < ((long)ctx->GetS64(3))) ? 1 : 0));
                                            if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                                            {
                                                ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 2)) + 0))));
                                                goto L8;
                                            }
                                            // The character after 'e' may be '-', '+', or one with
                                            // bit value 4 in the table; in each case registers 6
                                            // and 7 are both advanced past it. Anything else
                                            // releases and rejects.
                                            ctx->SetS32(3, (int)(((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 1)) + 0))))));
                                            if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(8))
                                            {
                                                ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 1)));
                                            }
                                            else
                                            {
                                                bool nextIsPlus = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(9);
                                                ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(10)))));
                                                if (!nextIsPlus)
                                                {
                                                    ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                                                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)4u));
                                                    if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                                                    {
                                                        ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                                        goto L6;
                                                    }
                                                }
                                                ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 1)));
                                            }
                                            // For "12e5" (length 4) the 'e' is at index 2, the '5'
                                            // is skipped by this step and L8's, and index 4 ends
                                            // the loop with the text accepted, given table bit 4
                                            // for '1', '2' and '5'.
                                            ctx->SetS32(7, (int)((int)(((int)ctx->GetS32(7)) + 1)));
                                            goto L7;
                                        }
                                        ctx->SetS32(2, (int)(((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 0)) + 0))))));
                                    }
                                    // Table test for the current character: bit value 4 set
                                    // continues the loop with the length reloaded as bound, and a
                                    // clear bit falls into the reject at L6.
                                    ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(10)))));
                                    ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 0)) + 0))));
                                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)4u));
                                    if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                                    {
                                        ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 2)) + 0))));
                                        goto L8;
                                    }
                                    ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                    // L6 releases the text as elsewhere and leaves 1 in register
                                    // 2, then jumps straight to L11 because registers 20 and 21
                                    // were set before the loop.
                                    L6:
                                    ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                                    Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                                    if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                                    {
                                        ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                                        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(11) + 4294940952u)) + 0))));
                                        ctx->SetU64(31, (ulong)(3616584u));
                                        ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                                        sub_003AD7F8(ctx, ram);
                                    }
                                    ctx->SetS32(2, 1);
                                    goto L11;
                                    L7:
                                    ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 2)) + 0))));
                                    L8:
                                    ctx->SetS32(7, (int)((int)(((int)ctx->GetS32(7)) + 1)));
                                    ctx->SetU64(2, (ulong)((((long)ctx->GetS64(7)) < ((long)ctx->GetS64(2))) ? 1 : 0));
                                    ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 1)));
                                } while ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0));
                            }
                            // Every character passed: the text is released and register 2 is
                            // cleared, which L11 reads as accepted.
                            ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                            Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                            if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                            {
                                ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                                ctx->SetS32(2, 5439488);
                                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                                ctx->SetU64(31, (ulong)(3616652u));
                                ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                                sub_003AD7F8(ctx, ram);
                            }
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                            goto L11;
                        }
                        // Elements that did not enter the text branch are judged from their first
                        // word, read again. With bit value 16 set and a tag other than 3, the
                        // result is 1 straight away.
                        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(2, (int)(((int)ctx->GetS32(3)) >> 4));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) ^ (ulong)1u));
                        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(((uint)ctx->GetU32(3)) >> 25));
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) ^ (ulong)3u));
                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                                goto L10;
                            }
                        }
                        // Otherwise sub_003636D0 decides: the xor with 7 and the unsigned compare
                        // with 1 give 1 exactly when it returned 7, which L11 treats like a
                        // rejection.
                        ctx->SetU64(31, (ulong)(3616708u));
                        ctx->SetS32(21, 5111808);
                        sub_003636D0(ctx, ram);
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) ^ (ulong)7u));
                        ctx->SetS32(20, 5111808);
                        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < 1ul) ? 1 : 0));
                        goto L11;
                        // Reject paths whose count stayed above zero land here with result 1.
                        L9:
                        ctx->SetS32(2, 1);
                    }
                }
                // L10 gives registers 21 and 20 the call-argument base for the paths that arrive
                // without having set them.
                L10:
                ctx->SetS32(21, 5111808);
                ctx->SetS32(20, 5111808);
                L11:
                if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                }
                else
                {
                    // With register 2 zero, sub_003636D0 is called again. A result of 7 with bit
                    // value 16 clear in the element's first word also pushes register 18, through
                    // the copy of the pop-and-push code in this branch. A result of 7 with the bit
                    // set, or any other result, goes to the conversion at L12.
                    ctx->SetU64(31, (ulong)(3616752u));
                    sub_003636D0(ctx, ram);
                    ctx->SetS32(3, 7);
                    ctx->SetS32(6, 4849664);
                    if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(2, (int)(((int)ctx->GetS32(2)) >> 4));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1u));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) ^ (ulong)1u));
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                        {
                            goto L12;
                        }
                        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        // Pop, only when the count is above zero. The top element's pointer at
                        // offset 8 gives a signed halfword at 16, added to the element address as
                        // register 4, and a call target at 20. Registers 5, 6 and 7 carry two
                        // global-based addresses and 160. The count is reloaded and decremented
                        // after the call returns.
                        bool noPending = (long)ctx->GetS64(2) <= 0L;
                        ctx->SetS32(2, (int)((int)(((uint)ctx->GetU32(2)) << 2)));
                        if (!noPending)
                        {
                            ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                            ctx->SetS32(5, 5111808);
                            ctx->SetS32(6, (int)(((int)ctx->GetS32(21)) + -6424));
                            ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(3)))));
                            ctx->SetS32(5, (int)(((int)ctx->GetS32(5)) + -6264));
                            ctx->SetS32(8, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294967292u)) + 0))));
                            ctx->SetS32(7, 160);
                            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                            ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 16)) + 0))))));
                            ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 20)) + 0))));
                            var t1 = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)(3616848u));
                            ctx->SetS32(4, (int)((int)(((int)ctx->GetS32(8)) + ((int)ctx->GetS32(4)))));
                            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            ctx->SetS32(2, (int)(((int)ctx->GetS32(2)) + -1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(2)));
                        }
                        // Push: register 18 is stored at array index count and the count raised
                        // before the call. The object's pointer at offset 8 then supplies a signed
                        // halfword at 8, added to the object address, and a call target at 12,
                        // called with 138 in register 7.
                        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        ctx->SetS32(5, (int)(((int)ctx->GetS32(20)) + -6480));
                        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                        ctx->SetS32(6, (int)(((int)ctx->GetS32(21)) + -6424));
                        ctx->SetS32(2, (int)((int)(((uint)ctx->GetU32(3)) << 2)));
                        ctx->SetS32(7, 138);
                        ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(4)))));
                        ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) + 1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(18)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(3)));
                        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                        ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 8)) + 0))))));
                        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 12)) + 0))));
                        var t2 = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)(3616920u));
                        ctx->SetS32(4, (int)((int)(((int)ctx->GetS32(18)) + ((int)ctx->GetS32(4)))));
                        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                        // Register 16 is restored before jumping to L17, which restores the rest.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128))));
                        goto L17;
                    }
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                    // L12 converts the element: the slot is seeded and the shared object's count
                    // raised as in the text branch, then sub_003A8AC8 fills the slot from the
                    // element in register 4.
                    L12:
                    ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 4294964776u)) + 0))));
                    ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(6)) + -2520)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 0)), (uint)(ctx->GetU32(2)));
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(3)) + 1)));
                    ctx->SetU64(31, (ulong)(3616960u));
                    Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(6) + 4294964776u)) + 0), (ushort)(ctx->GetU32(3)));
                    sub_003A8AC8(ctx, ram);
                    // sub_003B4950 then gets the slot address in register 4, a fixed address in
                    // register 5 and 0 in register 6.
                    ctx->SetS32(5, 5111808);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                    ctx->SetS32(5, (int)(((int)ctx->GetS32(5)) + -4904));
                    ctx->SetU64(31, (ulong)(3616980u));
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    sub_003B4950(ctx, ram);
                    // A result of -1, or one equal to the text length at offset 2, selects
                    // sub_003A8700 below; any other value selects sub_003A8808.
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                    ctx->SetS32(2, -1);
                    bool notFound = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(2);
                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    if (!notFound)
                    {
                        ctx->SetZ32(3, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 2)) + 0))));
                        if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(3))
                        {
                            // sub_003A8808 takes the element in register 4. Its result is taken
                            // from FPU register 0 and held in FPU register 20 while the node is
                            // obtained, then stored as bits at offset 12.
                            ctx->SetU64(31, (ulong)(3617016u));
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                            sub_003A8808(ctx, ram);
                            ctx->SetS32(7, 4849664);
                            // A node is taken from the list whose head sits at offset -2528 from
                            // 4849664 when that head is non-null; the node's word at offset 12
                            // becomes the new head before offset 12 is overwritten with the value.
                            ctx->SetS32(16, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(7) + 4294964768u)) + 0))));
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            if ((ulong)ctx->GetU64(16) != (ulong)ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(16) + 0)) + 0))));
                                ctx->SetS32(3, 4849664);
                                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(16) + 12)) + 0))));
                                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(3) + 4294958964u)) + 0))));
                                // The node's first word gets bit value 4 set. If the array
                                // described at the global near offset -8332 has room (its count at
                                // offset 4 is below the word at offset 0), the node is appended at
                                // array index count and the count raised. Otherwise the mask -5
                                // clears bit value 4 again.
                                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(2) | (ulong)4u));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(7) + 4294964768u)) + 0), (uint)(ctx->GetU32(4)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(6)));
                                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                                ctx->SetU64(2, (ulong)((((long)ctx->GetS64(4)) < ((long)ctx->GetS64(2))) ? 1 : 0));
                                if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                                }
                                else
                                {
                                    ctx->SetS32(2, -5);
                                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(6) & (ulong)ctx->GetU64(2)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(2)));
                                    goto L13;
                                }
                                ctx->SetS32(3, (int)(((uint)ctx->GetU32(4)) << 2));
                                ctx->SetS32(4, (int)(((int)ctx->GetS32(4)) + 1));
                                ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2)))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(16)));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (uint)(ctx->GetU32(4)));
                                L13:
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)(ctx->GetFpuBits(20)));
                                // Register 18 takes the node, so the push after L16 places the
                                // converted value instead of the global loaded at entry.
                                ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                                goto L16;
                            }
                            // With the list empty, sub_003AD6B8 gets a global in register 4 and 16
                            // in register 5. Its result goes to sub_003ACB48 with 6, the same
                            // number as the first tag tested at entry, then receives the value at
                            // offset 12 and, at L15, a fixed address at offset 8, where the push
                            // reads its call target.
                            ctx->SetS32(2, 5439488);
                            ctx->SetS32(5, 16);
                            ctx->SetU64(31, (ulong)(3617144u));
                            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                            sub_003AD6B8(ctx, ram);
                            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(5, 6);
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)(3617164u));
                            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                            sub_003ACB48(ctx, ram);
                            ctx->SetS32(3, 5242880);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)(ctx->GetFpuBits(20)));
                            ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) + -29800));
                            goto L15;
                        }
                    }
                    // sub_003A8700 takes the element in register 4; its result in register 2 is
                    // kept in register 19 until it is stored at offset 12.
                    ctx->SetU64(31, (ulong)(3617188u));
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    sub_003A8700(ctx, ram);
                    ctx->SetS32(7, 4849664);
                    // Same node handling as the branch above, with the list head at offset -2524
                    // instead of -2528.
                    ctx->SetS32(16, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(7) + 4294964772u)) + 0))));
                    ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                    if ((ulong)ctx->GetU64(16) != (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(16) + 0)) + 0))));
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(16) + 12)) + 0))));
                        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(3) + 4294958964u)) + 0))));
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(2) | (ulong)4u));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(7) + 4294964772u)) + 0), (uint)(ctx->GetU32(4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(6)));
                        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                        ctx->SetU64(2, (ulong)((((long)ctx->GetS64(4)) < ((long)ctx->GetS64(2))) ? 1 : 0));
                        if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                        }
                        else
                        {
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(6) & (ulong)ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(2)));
                            goto L14;
                        }
                        ctx->SetS32(3, (int)(((uint)ctx->GetU32(4)) << 2));
                        ctx->SetS32(4, (int)(((int)ctx->GetS32(4)) + 1));
                        ctx->SetS32(3, (int)((int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2)))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(16)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (uint)(ctx->GetU32(4)));
                        L14:
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)(ctx->GetU32(19)));
                        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        goto L16;
                    }
                    // With this list empty, a new object is obtained the same way, but
                    // sub_003ACB48 receives 7 and offset 8 gets a different fixed address.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, (ulong)(3617316u));
                    ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3617336u));
                    ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)(ctx->GetU32(19)));
                    ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) + -27280));
                    L15:
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(3)));
                    L16:
                    ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetZ32(2, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0))));
                    ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + -1)));
                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) & (ulong)65535u));
                    Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 0)) + 0), (ushort)(ctx->GetU32(2)));
                    if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)((uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(5) + 4)) + 0))));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294940952u)) + 0))));
                        ctx->SetU64(31, (ulong)(3617396u));
                        ctx->SetS32(6, (int)((int)(((int)ctx->GetS32(6)) + 9)));
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                }
                // Same pop as in the branch above: it runs only when the count is above zero and
                // removes the examined element after calling through its offset-8 pointer.
                bool nothingPending = (long)ctx->GetS64(2) <= 0L;
                ctx->SetS32(2, (int)((int)(((uint)ctx->GetU32(2)) << 2)));
                if (!nothingPending)
                {
                    ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, (int)(((int)ctx->GetS32(21)) + -6424));
                    ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(3)))));
                    ctx->SetS32(5, (int)(((int)ctx->GetS32(5)) + -6264));
                    ctx->SetS32(8, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 4294967292u)) + 0))));
                    ctx->SetS32(7, 160);
                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 16)) + 0))))));
                    ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 20)) + 0))));
                    var t3 = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)(3617456u));
                    ctx->SetS32(4, (int)((int)(((int)ctx->GetS32(8)) + ((int)ctx->GetS32(4)))));
                    RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetS32(2, (int)(((int)ctx->GetS32(2)) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(2)));
                }
                // Same push: register 18 holds either the global loaded at entry, for rejected
                // elements and those settled by sub_003636D0, or the converted object from L12.
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(5, (int)(((int)ctx->GetS32(20)) + -6480));
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                ctx->SetS32(6, (int)(((int)ctx->GetS32(21)) + -6424));
                ctx->SetS32(2, (int)((int)(((uint)ctx->GetU32(3)) << 2)));
                ctx->SetS32(7, 138);
                ctx->SetS32(2, (int)((int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(4)))));
                ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(18)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(3)));
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                ctx->SetS32(4, (int)(((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 8)) + 0))))));
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)(ctx->GetU32(2) + 12)) + 0))));
                var t4 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)(3617528u));
                ctx->SetS32(4, (int)((int)(((int)ctx->GetS32(18)) + ((int)ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128))));
            }
        }
        // L17 restores registers 17 to 21, the return address and FPU register 20 from the frame;
        // every path reloaded register 16 before arriving.
        L17:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32)))));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144)))));
        // Releasing the 160 bytes must follow the reloads above, which address the frame through
        // register 29; OnReturn then receives the restored return address.
        ctx->SetS32(29, (int)((int)(((int)ctx->GetS32(29)) + 160)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
