/*
 * Routines that work on objects in emulated memory through a CpuContext register file. Register 4
 * carries the first argument, 5 and 6 carry further arguments, 2 carries the result, 29 is the
 * stack pointer and 31 holds the return address. Several routines read a table address from an
 * object's first word and call through it: one table slot holds a signed 16-bit adjustment that is
 * added to the object address, and the next slot holds a 32-bit code address. Two routines store
 * one of two fixed values in an object's first word; matching routines store that value again,
 * release nonzero pointer slots and pass the object to sub_001E8468. Others pick a slot by a small
 * code, keep a count at offset 28, or append three new pointers through a pair of bounding words
 * while incrementing a global counter.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores arguments 5 and 6 into the object in register 4 at +8 and +4. It calls a table method
    /// of the object in register 5 and keeps the result at +12. Only when a global range is empty
    /// does it append three new entries. Finally it increments the counter at 4784128 + 9308 and
    /// returns the new value in register 2.
    /// </summary>
    public static unsafe void sub_00246418(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine exits before touching any register or memory;
        // 2384920 is 0x246418, the hex value in the routine's name.
        if (RuntimeDispatcher.CheckEntry(2384920, ctx, ram)) return;
        // Opens an 80-byte frame; registers 16 to 18 (128-bit) and 31 (64-bit) are saved here and
        // restored at the end, so the calls below can reuse them.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Adding register 0 copies register 4, so the object address stays in 16 across the first
        // call; the loop below later reuses 16.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetS32(18, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(6));
        // Table dispatch: the object's first word points at a table whose +56 entry is a signed
        // 16-bit adjustment and whose +60 entry is a code address; the adjusted object address
        // becomes the first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        {
            // The target is captured first, so the later writes to registers 4 and 31 cannot
            // change which code is called.
            uint CallAddr__ = ctx->GetU32(2);
            ctx->SetU64(31, 2384976);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(CallAddr__, ctx, ram);
        }
        // Whatever register 2 holds after the indirect call is stored at +12 of the original
        // object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
        ctx->SetS32(3, 5308416);
        // The words at 5308416 + 1880 and + 1884 bound a range; their difference shifted right by
        // 2 counts 4-byte entries, e.g. 0x1000 and 0x100C give 3.
        ctx->SetS32(5, ctx->GetS32(3) + 1880);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1880));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        {
            // The loop runs only when that count is zero; the counter at 4784128 + 9308 is read on
            // both paths, so the final increment starts from its current value.
            int i_J576 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9308));
            if (i_J576 == 0)
            {
                // Register 16 now points at the two bounding words; the object address is not used
                // again.
                ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
                // Register 17 counts down 2, 1, 0, so the body runs exactly three times.
                ctx->SetS32(17, 2);
                bool b_L1;
                do
                {
                    ctx->SetU64(31, 2385032);
                    // sub_0025C168 is called with 104, and its register-2 result becomes the only
                    // argument of sub_0025C018.
                    ctx->SetS32(4, 104);
                    sub_0025C168(ctx, ram);
                    ctx->SetU64(31, 2385040);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0025C018(ctx, ram);
                    // The pointer from sub_0025C018 is kept at the stack top so it outlives the
                    // table call that follows, which uses its entries at +16 and +20.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    {
                        uint CallAddr__ = ctx->GetU32(5);
                        ctx->SetU64(31, 2385064);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(CallAddr__, ctx, ram);
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    // An unsigned comparison of the word at +4 with the word at +8 chooses between
                    // writing in place and calling sub_0023E430.
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                    {
                        int i_J591 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (i_J591 != 0)
                        {
                            // In-place path: +4 advances by 4 (0x1000 becomes 0x1004), and the
                            // saved pointer is written at the old address still held in register
                            // 5.
                            ctx->SetS32(2, ctx->GetS32(5) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                            {
                                int i_J598 = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                                if (i_J598 != 0) { goto L0; }
                            }
                        }
                        // Otherwise sub_0023E430 receives the address of the bounding words, the
                        // unchanged +4 value still in register 5, and the stack address of the
                        // saved pointer.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2385112);
                        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_0023E430(ctx, ram);
                      L0:;
                        // The signed test stops the loop after the pass in which 17 was 0; the
                        // counter is reread each pass, so register 2 is current when the loop
                        // exits.
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        b_L1 = ((ctx->GetS64(17) >= 0L));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9308));
                    }
                } while (b_L1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // The counter is incremented and stored back between the restores; the new value stays in
        // register 2 as the result.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 9308, ctx->GetU32(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares the object in register 4. Its first word gets 4980736 - 15400 and offsets 16, 20,
    /// 24 and 28 are zeroed. The object address is returned in register 2.
    /// </summary>
    public static unsafe void sub_00246508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385160, ctx, ram)) return;
        ctx->SetS32(3, 4980736);
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, ctx->GetS32(3) + -15400);
        // Offset 28 is the count that sub_00246710 raises and sub_00246720 lowers, so it starts at
        // zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores in the first word the same value sub_00246508 installs. Each nonzero pointer at 16,
    /// 20 and 24 is released through sub_004525B8 and its slot zeroed. Then the object and the
    /// original register 5 go to sub_001E8468.
    /// </summary>
    public static unsafe void sub_00246530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385200, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -15400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Registers 16 and 17 keep the object and the second argument, because registers 4 and 5
        // are rewritten as arguments for each call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        {
            int i_J697 = ((ctx->GetU64(4) != ctx->GetU64(0))) ? 1 : 0;
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (i_J697 != 0)
            {
                ctx->SetU64(31, 2385252);
                sub_004525B8(ctx, ram);
                // Zeroing after the release leaves no old pointer in the slot; a zero slot is
                // skipped on any later pass.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2385276);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2385304);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        }
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2385320);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // The return address saved on entry is reloaded after this call for the routine's own
        // return.
        sub_001E8468(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Picks a slot by the low 16 bits of register 5 and returns the word at +24 of the object that
    /// slot points to, or 0.
    /// </summary>
    public static unsafe void sub_002465C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385344, ctx, ram)) return;
        // A left shift followed by an arithmetic right shift keeps the low 16 bits, sign-extended:
        // 0x1FFFF becomes -1 and 0x10002 becomes 2.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetS32(2, 2);
        {
            // Code 2 reads slot +16, code 1 reads +24 and code 3 reads +20; any other code,
            // including 0 and negatives, leaves register 3 at 0.
            int i_J798 = ((ctx->GetU64(5) == ctx->GetU64(2))) ? 1 : 0;
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (i_J798 == 0)
            {
                ctx->SetU64(2, ((ctx->GetS64(5) < 3L) ? 1UL : 0UL));
                {
                    int i_J802 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
                    ctx->SetS32(2, 1);
                    if (i_J802 != 0)
                    {
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 3);
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
                        }
                    }
                }
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
            }
            // A zero slot yields 0 without being dereferenced.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!((ctx->GetU64(3) == ctx->GetU64(0))))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the pointers at +16, +20 and +24 in turn to sub_004510C8 with the same second
    /// argument and stops at the first nonzero result. That result is returned sign-extended from
    /// 16 bits.
    /// </summary>
    public static unsafe void sub_00246630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385456, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(31, 2385488);
        // For this first query, register 5 still holds the caller's second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        sub_004510C8(ctx, ram);
        {
            int i_J879 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
            if (i_J879 != 0)
            {
                // Shifting left 16 here and right 16 at the end sign-extends the low half, so a
                // result of 0xFFFF returns -1.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            }
            else
            {
                // A zero +20 slot is skipped, which leaves register 2 at 0, so the +24 query still
                // runs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2385516);
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_004510C8(ctx, ram);
                }
                {
                    int i_J897 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    if (i_J897 == 0)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        ctx->SetU64(31, 2385536);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_004510C8(ctx, ram);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Every path reaches this point with register 2 already shifted left 16, so this
        // arithmetic shift completes the sign extension.
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 6 is nonzero and register 5 equals 1 or a fixed 32-bit constant, calls the
    /// object's table entry at +16/+20. It then stores the object address through register 6 and
    /// returns 1; otherwise it returns 0.
    /// </summary>
    public static unsafe void sub_002466A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385568, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        {
            // A zero register 6 returns 0 at once, with no table call and no store.
            int i_J981 = ((ctx->GetU64(17) != ctx->GetU64(0))) ? 1 : 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (i_J981 != 0)
            {
                ctx->SetS32(2, 1);
                if (ctx->GetU64(5) != ctx->GetU64(2))
                {
                    // The constant is formed from a sign-extended upper part ORed with a 16-bit
                    // lower part; any other code clears the result and jumps to the exit.
                    ctx->SetS32(2, (int)-1624571904);
                    ctx->SetU64(2, (ctx->GetU64(2) | 49436UL));
                    if (ctx->GetU64(5) != ctx->GetU64(2))
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        goto L0;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                {
                    uint CallAddr__ = ctx->GetU32(2);
                    ctx->SetU64(31, 2385648);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(CallAddr__, ctx, ram);
                }
                // The store comes after the table call and writes the unadjusted object address
                // from register 16.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                ctx->SetS32(2, 1);
            }
        }
      L0:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Increments the 32-bit count at +28 and leaves the new value in register 2.
    /// </summary>
    public static unsafe void sub_00246710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385680, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrements the count at +28 and stores it. When it reaches zero and the object address is
    /// nonzero, it calls the table entry at +32/+36 with 3 as the second argument. Register 2 ends
    /// as the new count: 2 becomes 1 and is returned, while 1 becomes 0 and triggers the call.
    /// </summary>
    public static unsafe void sub_00246720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385696, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        {
            int i_J1095 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28, ctx->GetU32(2));
            if (i_J1095 == 0)
            {
                // A zero object address skips the table call but the routine still returns 0.
                bool b_L0 = ((ctx->GetU64(6) != ctx->GetU64(0)));
                ctx->SetS32(5, 3);
                if (b_L0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                    {
                        uint CallAddr__ = ctx->GetU32(3);
                        ctx->SetU64(31, 2385752);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(CallAddr__, ctx, ram);
                    }
                }
                // Register 2 is cleared after the call, so the routine returns 0 whatever the
                // table call left there.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object like sub_00246508 but with the other fixed value, 4980736 - 15488. Only
    /// offset 16 is cleared, and the object address is returned.
    /// </summary>
    public static unsafe void sub_00246768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385768, ctx, ram)) return;
        ctx->SetS32(3, 4980736);
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, ctx->GetS32(3) + -15488);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores in the first word the value sub_00246768 installs, then passes registers 4 and 5
    /// unchanged to sub_001E8468; only register 31 needs saving.
    /// </summary>
    public static unsafe void sub_00246780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385792, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, ctx->GetS32(2) + -15488);
        ctx->SetU64(31, 2385820);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        sub_001E8468(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up a value by the sign-extended low 16 bits of register 5, with -1 as the default. If
    /// one is found, it calls sub_0021D8E8 with a global word and that value. It then calls table
    /// entry +120/+124 of the returned object with a fixed constant and returns that call's
    /// register 2; with no match it returns 0.
    /// </summary>
    public static unsafe void sub_002467A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2385832, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        // -65536 ORed with 65535 gives all ones, the -1 that marks no match.
        ctx->SetS32(3, -65536);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetS32(2, 2);
        {
            int i_J1145 = ((ctx->GetU64(5) == ctx->GetU64(2))) ? 1 : 0;
            ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
            // Code 2 reads +4 of the object whose address is at the argument's +4, code 3 reads +8
            // of that object, code 1 reads the global word at 4784128 + 10392, and any other code
            // keeps -1.
            if (i_J1145 == 0)
            {
                ctx->SetU64(2, ((ctx->GetS64(5) < 3L) ? 1UL : 0UL));
                {
                    int i_J1149 = ((ctx->GetU64(2) != ctx->GetU64(0))) ? 1 : 0;
                    ctx->SetS32(2, 1);
                    if (i_J1149 != 0)
                    {
                        bool b_L0 = ((ctx->GetU64(5) == ctx->GetU64(2)));
                        ctx->SetS32(2, 4784128);
                        if (b_L0)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10392));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 3);
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        }
                    }
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            }
        }
        // The no-match value is rebuilt in register 2 for the comparison.
        ctx->SetS32(2, (int)-65536);
        ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
        {
            int i_J1173 = ((ctx->GetU64(3) != ctx->GetU64(2))) ? 1 : 0;
            // 5308416 is loaded before the branch, but only the found path uses it, to form the
            // address 5308416 - 22884.
            ctx->SetS32(2, 5308416);
            if (i_J1173 != 0)
            {
                ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(31, 2385964);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22884u));
                sub_0021D8E8(ctx, ram);
                // The object returned by sub_0021D8E8 in register 2 is dispatched through its
                // table entries at +120 and +124, with the fixed constant passed in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetS32(5, 1112014848);
                ctx->SetU64(5, (ctx->GetU64(5) | 16726UL));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                {
                    uint CallAddr__ = ctx->GetU32(6);
                    ctx->SetU64(31, 2385992);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(CallAddr__, ctx, ram);
                }
                // Each branch reloads register 31 on its own; the found path returns whatever
                // register 2 holds after the table call.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                // A -1 lookup returns 0 without calling anything.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
