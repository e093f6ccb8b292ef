/*
 * Nine routines that work on an emulated CPU state (`ctx`) and its memory image (`ram`). Register
 * 29 serves as the stack pointer, register 31 holds the return address, arguments arrive in
 * registers 4, 5 and f12, and results come back in register 2. Every routine first gives
 * `RuntimeDispatcher.CheckEntry` the chance to take over. Most of them save registers 16–18 and 31
 * into a stack frame and leave through `OnReturn`. sub_00197780 is the exception: it ends by
 * running straight into sub_00197788, which then returns on its behalf.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks a pointer array whose 16-bit count is at arg+4 and whose base is at arg+8. For each
    /// non-null element it calls the function pointer at +84 of the record that element+20 points
    /// to. The element pointer, plus the signed 16-bit value at +80 of that record, is passed in
    /// register 4. After each call the slot is zeroed.
    /// </summary>
    public static void sub_00197440(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is built and no
        // OnReturn happens here.
        if (RuntimeDispatcher.CheckEntry(0x197440, ctx, ram))
            return;

        // The 64-byte frame holds r31 at sp+0 and the 128-bit r18, r17 and r16 at sp+16, +32 and
        // +48; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 0 reads as zero, so `x + r0` is a plain copy; the container pointer moves to
        // r17 because r4 is reused as the call argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero count skips the loop entirely; otherwise r16 starts as index 0.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            while (true)
            {
                // r18 keeps the byte offset i*4 across the indirect call, so the same slot can be
                // addressed again afterwards.
                ctx->SetS32(18, (int)(ctx->GetU32(16) << 2));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                    // Worked example: element 0x1000 with a halfword of -8 at +80 passes 0xFF8 in
                    // r4; the halfword is sign-extended, so negative adjustments work.
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x197490u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // The base and the count are re-read from the container after the call rather
                    // than kept in registers, so changes the callee makes to them take effect.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                }
                else
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // The count is zero-extended from 16 bits, so this signed test compares index
                // 0..65535 against it; the base is reloaded only when another iteration follows.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control resumes at the address restored into r31, which belongs to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same walk as sub_00197440, with two differences. It uses the adjustment at +88 and the
    /// function pointer at +92, and it leaves the slots in place instead of zeroing them. Only r16
    /// and r17 need saving, because the slot offset is not reused after the call.
    /// </summary>
    public static void sub_001974C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1974C8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            // r3 holds the array base for the current iteration and is re-read at the bottom of
            // the loop, after any call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            while (true)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x197518u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                }
                else
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies two 12-byte blocks from the object in r4 (at +904 and +916) onto the stack. It then
    /// adds one float, taken from a table, to the third word of each copy. If the word at r4+900 is
    /// not 1, it passes the caller's r5 and a pointer to the copies to sub_003EBC80. Otherwise it
    /// returns 1 in r2.
    /// </summary>
    public static void sub_00197540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x197540, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The left/right doubleword pair together with the following word copies bytes 904..915
        // even when the source is not 8-byte aligned; the matching store pair writes them to
        // sp+0..11.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 911u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 904u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 912u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
        ctx->SetS32(3, 4784128);
        // The second block, bytes 916..927, lands at sp+12..23, so its third word is at sp+20.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 923u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 916u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 924u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 19u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 12u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + 8176);
        // r7 keeps the caller's second argument, because r5 is overwritten below by the word at
        // r4+900.
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 60u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // Worked example: a value of 3 at [r6+60] gives index 2, byte offset 8, so the float is
        // read from table base + 8; the table base is the fixed value in r3 plus 8176.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 900u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, 1);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Only the stack copies change; the object's own words at +912 and +924 are not written.
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        // r4 was just set to 1, so this tests whether the word at +900 equals 1.
        bool branch = ctx->GetU64(5) == ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        if (!branch)
        {
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1975D0u);
            // r5 points at the 24 bytes of copies at sp+0, which sub_003EBC80 receives as its
            // second argument.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003EBC80(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(2, 1);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a pointer cached in a fixed global word (base+8864), creating it on first use. If
    /// the word is zero, it calls sub_003C03B0 with 1208, passes that result to sub_0018E018, and
    /// stores what sub_0018E018 leaves in r2. A stored zero causes creation to be repeated on the
    /// next call.
    /// </summary>
    public static void sub_001975E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1975E8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8864u));
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        if (!branch)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(31, 0x19760Cu);
            ctx->SetS32(4, 1208);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x197614u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0018E018(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8864u, ctx->GetU32(2));
            // The value returned is re-read from the global, so both paths return whatever is
            // stored there.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8864u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object in r4 only when its first word is zero. Along the way it may create the
    /// handle at +1196 and runs a series of calls on the object and on its sub-object at +32. At
    /// the end it writes the caller's r5 into word 0 and zeroes words 4..12. A zero passed in r5
    /// therefore leaves the guard open for the next call.
    /// </summary>
    public static void sub_00197630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x197630, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branch)
        {
            // An existing handle at +1196 skips creation; r4 is still set to 1 for the common path
            // below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1196u));
            bool branch1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 1);
            if (!branch1)
            {
                ctx->SetS32(2, 5308416);
                // sub_00277070 runs with 75 in r5 only when this global word is non-zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
                bool branch2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!branch2)
                {
                    ctx->SetU64(31, 0x197678u);
                    ctx->SetS32(5, 75);
                    sub_00277070(ctx, ram);
                    ctx->SetS32(2, 4849664);
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x197688u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664u));
                sub_00411190(ctx, ram);
                ctx->SetS32(6, 4915200);
                // -65536 sign-extends to upper bits all ones and 0xFFFF0000 below; OR-ing 65535
                // fills the low half, so r5 becomes -1.
                ctx->SetS32(5, -65536);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 8104);
                ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                ctx->SetU64(31, 0x1976A4u);
                ctx->SetS32(7, 100);
                sub_00462CF0(ctx, ram);
                // The result of sub_00462CF0 becomes the handle at +1196, which the check above
                // tests on later calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1196u, ctx->GetU32(2));
                ctx->SetS32(2, 5308416);
                // Each of the three outcomes of this chain ends with r4 = 1, so sub_002BB960
                // receives the same argument whether or not the handle was created.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
                bool branch3 = ctx->GetU64(4) == ctx->GetU64(0);
                if (branch3)
                {
                    ctx->SetS32(4, 1);
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                    bool branch4 = ctx->GetU64(4) == ctx->GetU64(0);
                    if (branch4)
                    {
                        ctx->SetS32(4, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x1976CCu);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002DFCA0(ctx, ram);
                        ctx->SetS32(4, 1);
                    }
                }
            }
            ctx->SetU64(31, 0x1976D8u);
            // r17 keeps the address of the sub-object at +32, which sub_003501F0 and sub_003502A8
            // take as their argument.
            ctx->SetS32(17, ctx->GetS32(16) + 32);
            sub_002BB960(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x1976E4u);
            // The 32-bit offset wraps around, so this reads 22868 bytes below the fixed base
            // rather than above it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            sub_00251AE8(ctx, ram);
            ctx->SetU64(31, 0x1976ECu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0033F5C0(ctx, ram);
            ctx->SetU64(31, 0x1976F4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00198008(ctx, ram);
            ctx->SetU64(31, 0x1976FCu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003501F0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The header writes come after sub_00198008 and sub_003501F0, so those calls still see
            // word 0 as zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetU64(31, 0x197718u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            sub_0018F440(ctx, ram);
            ctx->SetS32(3, 16);
            // Word 0 is re-read after sub_0018F440 because that call can change it; the value 2
            // triggers an extra call to sub_0018F930, while +28 is set to 16 in either case.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, 2);
            bool branch5 = ctx->GetU64(4) != ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
            if (!branch5)
            {
                ctx->SetU64(31, 0x197734u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0018F930(ctx, ram);
            }
            ctx->SetU64(31, 0x19773Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00198638(ctx, ram);
            ctx->SetU64(31, 0x197744u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003502A8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in r2 when the sign-extended word at [r4] equals r5 and 0 otherwise; example: 7
    /// XOR 7 = 0, and 0 &lt; 1 gives 1.
    /// </summary>
    public static void sub_00197760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x197760, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
        // The comparison covers all 64 bits, so r5 matches only when its upper half is the sign
        // extension of its low word.
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Inverse of sub_00197760: the XOR is non-zero exactly when the values differ, giving 1 in
    /// that case.
    /// </summary>
    public static void sub_00197770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x197770, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores r2 at r4+1200 and then runs sub_00197788 with the same registers; sub_00197788's
    /// OnReturn serves as this routine's return.
    /// </summary>
    public static void sub_00197780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x197780, ctx, ram))
            return;

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1200u, ctx->GetU32(2));
        sub_00197788(ctx, ram);
    }

    /// <summary>
    /// Adds f12 to the float at r4+4 and stores it back, then calls sub_00197998 twice, reading its
    /// result in f0. Before the first call returns, it re-reads the stored float. If the first f0
    /// is at most that float, it calls sub_00197818. If the second f0, scaled by a constant, is at
    /// most the float, it calls sub_0018F440 with the parity of (word at +532) + 1.
    /// </summary>
    public static void sub_00197788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x197788, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        ctx->SetU64(31, 0x1977B0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        sub_00197998(ctx, ram);
        // The float is reloaded after the call, because sub_00197998 receives the object and may
        // change it.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool branch = !ctx->Cop1Condition;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetU64(31, 0x1977CCu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00197818(ctx, ram);
        }
        ctx->SetU64(31, 0x1977D4u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00197998(ctx, ram);
        // The constant's bit pattern goes through r1 into f1, because the value is built in an
        // integer register and moved across as raw bits.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
        bool branch1 = !ctx->Cop1Condition;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!branch1)
        {
            // Worked example: a word of 0 at +532 gives 1, and a word of 5 gives 6 & 1 = 0, so r5
            // is always the opposite parity of the stored word.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetU64(31, 0x197804u);
            ctx->SetU64(5, ctx->GetU64(5) & 1ul);
            sub_0018F440(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
