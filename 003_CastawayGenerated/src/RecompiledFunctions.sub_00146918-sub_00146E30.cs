/*
 * Implements a set of PS2 MIPS routines as C# methods that work on a shared CpuContext register
 * file and the emulated RAM buffer. Arguments come in registers 4 to 7, and results go back in
 * register 2 or FPU register 0. Each method first asks RuntimeDispatcher.CheckEntry whether to go
 * on, and all but sub_00146E28 leave by handing register 31 to RuntimeDispatcher.OnReturn. Several
 * are guarded float getters that follow a pointer from a0 and give 0.0 when an index is out of
 * range, and two translate small integer codes through compare chains. The rest build a stack
 * frame in register 29, save s0, s1 and ra, and set register 31 before their calls so each callee
 * returns to the right continuation.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

/// <summary>Recompiled PS2 MIPS functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2: 0x00146918</summary>
    public static unsafe void sub_00146918(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before any register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x00146918, ctx, ram)) return;
        // The a1 index passes only when 0 <= a1 < 2. The signed compare also yields 1 for
        // negatives, so the second test rejects them. Example: a1 = 1 reads the field, while a1 =
        // 2 or a1 = -1 yields 0.0.
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetS64(5) < 0))
        {
            // Two loads walk a pointer chain: the word at a0 is a pointer, its +28 field is
            // another pointer, and the 32-bit word at +8 of that target goes into f0 as raw float
            // bits.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        // Register 0 is the MIPS zero register, so out-of-range calls leave the bit pattern 0,
        // which is 0.0f, in f0.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146948</summary>
    public static unsafe void sub_00146948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146948, ctx, ram)) return;
        // The same range test on a1 is run before each of the two reads. Either both fields are
        // read, or both are zeroed and the result is 0.0 - 0.0 = 0.0.
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetS64(5) < 0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetU32(0));
        }
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetS64(5) < 0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
            // The second read takes the float at offset 0 of the same record whose +8 field went
            // into f0.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        else
        {
            ctx->SetFpuBits(1, ctx->GetU32(0));
        }
        // The result is field(+8) minus field(+0), computed through Ps2Float.Sub. Example: fields
        // 5.0 and 2.0 return 3.0 in f0.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x001469A0</summary>
    public static unsafe void sub_001469A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001469A0, ctx, ram)) return;
        // Register 2 serves as both the compare constant and the result. Each equality is captured
        // in a bool before v0 is overwritten, here by the a1 < 6 flag. The full mapping is 5→1,
        // 4→0, 6→2, 7→3, and any other value, negatives included, gives 9.
        ctx->SetS32(2, 5);
        bool isFive = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(5) < 6 ? 1UL : 0UL));
        if (isFive)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool belowSix = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4);
        if (belowSix)
        {
            bool isFour = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 9);
            if (isFour)
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        // From here a1 is at least 6. Codes 6 and 7 are tested in turn, and anything larger falls
        // through to 9.
        ctx->SetS32(2, 6);
        bool isSix = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 7);
        if (isSix)
        {
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool isSeven = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 9);
        if (isSeven)
            ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146A08</summary>
    public static unsafe void sub_00146A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146A08, ctx, ram)) return;
        // Two indices are checked: a1 must be 0 or 1 and a2 must be 0 to 3. Because a2 < 4 also
        // holds for negatives, a separate sign test follows, and any failure reaches the shared
        // 0.0 return at the end.
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            bool indexNegative = ctx->GetS64(5) < 0;
            ctx->SetU64(2, (ctx->GetS64(6) < 4 ? 1UL : 0UL));
            if (!indexNegative && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                bool slotNegative = ctx->GetS64(6) < 0;
                ctx->SetS32(3, 28);
                if (!slotNegative)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    {
                        // This follows MIPS mult: LO gets the low 32 bits and HI the high 32 bits,
                        // both sign-extended, and v1 gets the low word. With a2 at most 3 the
                        // product is at most 84, so HI ends up 0.
                        long mul_result = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)mul_result;
                        ctx->HI = (ulong)(int)(mul_result >> 32);
                        ctx->SetS32(3, (int)mul_result);
                    }
                    // Entries form an array of 28-byte records whose base pointer sits at +24 of
                    // the object a0 points to. f0 takes the raw float at +16 of entry a2. Example:
                    // a2 = 2 reads base + 56 + 16 = base + 72.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                }
            }
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146A60</summary>
    public static unsafe void sub_00146A60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146A60, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            bool indexNegative = ctx->GetS64(5) < 0;
            ctx->SetU64(2, (ctx->GetS64(6) < 4 ? 1UL : 0UL));
            if (!indexNegative && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                bool slotNegative = ctx->GetS64(6) < 0;
                ctx->SetS32(3, 28);
                if (!slotNegative)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    {
                        long mul_result = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)mul_result;
                        ctx->HI = (ulong)(int)(mul_result >> 32);
                        ctx->SetS32(3, (int)mul_result);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // Unlike sub_00146A08, the entry's +24 word is a pointer, and f0 is the float
                    // stored where it points.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                }
            }
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146AB8</summary>
    public static unsafe void sub_00146AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146AB8, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // a0 is copied to v1 up front because register 4 is then reused to hold the 28-byte
        // stride.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        if (!outOfRange)
        {
            bool indexNegative = ctx->GetS64(5) < 0;
            ctx->SetU64(2, (ctx->GetS64(6) < 4 ? 1UL : 0UL));
            if (!indexNegative && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                bool slotNegative = ctx->GetS64(6) < 0;
                ctx->SetS32(4, 28);
                if (!slotNegative)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    {
                        long mul_result = (long)ctx->GetS32(6) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)mul_result;
                        ctx->HI = (ulong)(int)(mul_result >> 32);
                        ctx->SetS32(4, (int)mul_result);
                    }
                    // a3 picks a word inside the array the entry points to. Shifting left by 2
                    // turns it into a byte offset held in a1. Example: a2 = 1 and a3 = 3 reach
                    // entry base + 28, then read the word at *(entry + 24) + 12.
                    ctx->SetS32(5, (int)(ctx->GetU32(7) << 2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                }
            }
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146B18</summary>
    public static unsafe void sub_00146B18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146B18, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            bool indexNegative = ctx->GetS64(5) < 0;
            ctx->SetU64(2, (ctx->GetS64(6) < 4 ? 1UL : 0UL));
            if (!indexNegative && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                bool slotNegative = ctx->GetS64(6) < 0;
                ctx->SetS32(3, 28);
                if (!slotNegative)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    {
                        long mul_result = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)mul_result;
                        ctx->HI = (ulong)(int)(mul_result >> 32);
                        ctx->SetS32(3, (int)mul_result);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // This is the same walk as sub_00146A08, but the float comes from offset +20
                    // of the entry.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                }
            }
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146B70</summary>
    public static unsafe void sub_00146B70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146B70, ctx, ram)) return;
        // The mapping is 1→2, 0→1, 2→0, 3→3, and every other value, negatives included, gives 5.
        // As in sub_001469A0, each equality is captured before v0 is reused.
        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(5) < 2 ? 1UL : 0UL));
        if (isOne)
        {
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool belowTwo = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The constant 2 is needed only for the equality test on the a1 >= 2 path. The a1 < 2 path
        // overwrites it.
        ctx->SetS32(2, 2);
        if (belowTwo)
        {
            bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 5);
            if (isZero)
                ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool isTwo = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 3);
        if (isTwo)
        {
            // Code 2 maps to 0 by adding the zero register to itself.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool isThree = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 5);
        if (isThree)
            ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146BD8</summary>
    public static unsafe void sub_00146BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146BD8, ctx, ram)) return;
        // The frame is 32 bytes, with ra at sp+0 and the full 128-bit s0 at sp+16. Both are
        // reloaded before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // s0 keeps the a0 object pointer across the calls. The object gets a1 at +0 and a2 at +4,
        // and +8 is cleared now and filled in at the end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        // The word at the fixed address 5308416 + 20184 chooses the first argument of
        // sub_00455030. If it is nonzero it is used directly. If it is zero, sub_004127D8 runs
        // with fixed a0 and a1 and zero a2 and a3, and its v0 result is used instead.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, 4915200);
        }
        else
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 707395584);
            ctx->SetS32(4, ctx->GetS32(4) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) | 62569);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 31 is set to the continuation address before the call, as jal would do.
            // This is why ra had to be saved in the frame first.
            ctx->SetU64(31, 0x00146C20UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            RecompiledFunctions.sub_004127D8(ctx, ram);
            ctx->SetS32(5, 4915200);
        }
        // Both paths leave the same a1 base, so sub_00455030 receives a0 from v0 and a1 = 4915200
        // - 26688.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00146C30UL);
        ctx->SetS32(5, ctx->GetS32(5) + -26688);
        RecompiledFunctions.sub_00455030(ctx, ram);
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        // The returned pointer is kept in v1 because v0 is then overwritten with its +12 field.
        // The object's +8 gets the +4 field only when the pointer is non-null and its +12 field is
        // nonzero, and 0 otherwise.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!isNull)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        if (!isNull && !(ctx->GetU64(2) == ctx->GetU64(0)))
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        else
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        // The caller gets the object pointer back in v0.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146C60</summary>
    public static unsafe void sub_00146C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146C60, ctx, ram)) return;
        // Only bit 0 of a1 matters. If it is clear, the word at a0 is just zeroed. If it is set,
        // the unchanged a0 is also passed to sub_003C0480. Example: a1 = 6 has bit 0 clear, so no
        // call is made.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool keep = ctx->GetU64(5) == ctx->GetU64(0);
        // The word at a0 is zeroed on both paths, before any call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        if (!keep)
        {
            ctx->SetU64(31, 0x00146C7CUL);
            RecompiledFunctions.sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146C88</summary>
    public static unsafe void sub_00146C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146C88, ctx, ram)) return;
        // The frame is 48 bytes, with s0 at sp+32, s1 at sp+16 and ra at sp+0. s0 takes a1 and s1
        // takes a0 so both outlive the eight calls below, which reassign the argument registers
        // each time.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A null a1 skips all work and only unwinds the frame.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!isNull)
        {
            // Each of four rounds reloads the pointer at s0+816. It sign-extends the halfword at
            // +184 and adds it to s0 to form a0, then calls the address stored at +188 with a code
            // in a1. The float result goes from f0 to f12 and is passed, with s1 and a second
            // code, to sub_001341D8. The code pairs are 1→0, 2→1, 3→3 and 0→2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
            {
                // The target is read from memory, so it is resolved at run time through
                // RuntimeDispatcher.CallIndirect rather than by a direct call.
                uint call_addr = ctx->GetU32(3);
                ctx->SetU64(31, 0x00146CBCUL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr, ctx, ram);
            }
            // Copying the raw bits passes the returned float to sub_001341D8 unchanged as its f12
            // argument.
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00146CCCUL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            RecompiledFunctions.sub_001341D8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
            {
                uint call_addr = ctx->GetU32(3);
                ctx->SetU64(31, 0x00146CE4UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr, ctx, ram);
            }
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00146CF4UL);
            ctx->SetS32(5, 1);
            RecompiledFunctions.sub_001341D8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
            {
                uint call_addr = ctx->GetU32(3);
                ctx->SetU64(31, 0x00146D0CUL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr, ctx, ram);
            }
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00146D1CUL);
            ctx->SetS32(5, 3);
            RecompiledFunctions.sub_001341D8(ctx, ram);
            // In the fourth round the indirect call gets 0 and sub_001341D8 gets 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
            {
                uint call_addr = ctx->GetU32(3);
                ctx->SetU64(31, 0x00146D34UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr, ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x00146D44UL);
            ctx->SetS32(5, 2);
            RecompiledFunctions.sub_001341D8(ctx, ram);
        }
        // s0, s1 and ra are reloaded from the frame before it is released, whether or not the
        // rounds ran.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>PS2: 0x00146E28</summary>
    public static unsafe void sub_00146E28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146E28, ctx, ram)) return;
        // The word at a0 is cleared, then sub_00146E30 runs with a0, a1 and ra unchanged. Its
        // OnReturn therefore goes straight back to this method's caller.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RecompiledFunctions.sub_00146E30(ctx, ram);
    }
    /// <summary>PS2: 0x00146E30</summary>
    public static unsafe void sub_00146E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00146E30, ctx, ram)) return;
        // This uses the same 48-byte frame layout as sub_00146C88. v0 is built as 4915200 - 19480
        // and stored at +504 of the a0 object, which s1 keeps.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -19480);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 504, ctx->GetU32(2));
        // sub_00403270 gets the address of the object's +20 field and the constant 2.
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        ctx->SetU64(31, 0x00146E60UL);
        ctx->SetS32(5, 2);
        RecompiledFunctions.sub_00403270(ctx, ram);
        // Bit 0 of the incoming a1, kept in s0 across the first call, decides whether sub_003C0480
        // also runs on the object. s0 is reloaded from the frame on both paths once the bit has
        // been tested.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        bool keep = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!keep)
        {
            ctx->SetU64(31, 0x00146E74UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            RecompiledFunctions.sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        // s1, ra and sp are restored last, leaving the caller's saved registers and stack as they
        // were.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
