/*
 * Routines that work on an emulated MIPS register file (ctx) and PS2 memory (ram). They follow the
 * usual MIPS convention: registers 4 to 10 carry arguments, 2 carries the result, 29 is the stack
 * pointer, 31 holds the return address, and 0 reads as zero. Each routine first lets
 * RuntimeDispatcher.CheckEntry take the call and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Routines that call others spill registers 16 to 18 and 31 into a
 * stack frame and restore them before returning. Most read or update fields of a structure passed
 * in register 4; sub_001E0C50 uses sub_001E0CD8's float result, and sub_001E0D60 and sub_001E0DF0
 * share one classification tail.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and acts only if its word at offset 192 is nonzero. In that
    /// case it runs three rounds and then clears that word. Each round calls sub_003D6990 with the
    /// stack buffer at register 29, a fixed address and the word at 192, then calls sub_00412980
    /// with a fixed first argument, that same buffer and zero.
    /// </summary>
    public static unsafe void sub_001E0B68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has handled this entry, so the body and its
        // own OnReturn are skipped.
        if (RuntimeDispatcher.CheckEntry(0x001e0b68, ctx, ram)) return;
            // Opens a 112-byte frame with registers 17, 16 and 31 saved at offsets 80, 96 and 64,
            // leaving the space from the frame base for the buffer handed to the callees.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 17 keeps the object pointer across the calls, which may overwrite the argument
        // registers.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        bool t0 = ctx->GetU64(6) == ctx->GetU64(0);
            // Only the upper part of the first fixed address is loaded here; the low part is added
            // inside the branch.
            ctx->SetS32(5, 4915200);
        if (!t0)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0b94);
            // The three rounds differ only in this added constant: 26224, 26240 and 26256, 16
            // bytes apart.
            ctx->SetS32(5, ctx->GetS32(5) + 26224);
            sub_003D6990(ctx, ram);
            // Register 16 is callee-saved, so this one value serves as the first argument of all
            // three sub_00412980 calls without reloading.
            ctx->SetS32(16, 5832704);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -30144);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0bac);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00412980(ctx, ram);
            // The word at 192 is read again before each round because register 6 was set to zero
            // for sub_00412980 and the callees may overwrite it.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
            ctx->SetS32(5, 4915200);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0bc0);
            ctx->SetS32(5, ctx->GetS32(5) + 26240);
            sub_003D6990(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0bd0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00412980(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
            ctx->SetS32(5, 4915200);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0be4);
            ctx->SetS32(5, ctx->GetS32(5) + 26256);
            sub_003D6990(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0bf4);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00412980(ctx, ram);
        // Clearing the word last means a later call finds zero and skips all three rounds until
        // something sets it again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0034B388 with a fixed address and stores its result in the object from register 4.
    /// The low 16 bits go to offset 148, and offset 120 gets 0xFFFF if bit 15 of the result is set,
    /// 0 otherwise.
    /// </summary>
    public static unsafe void sub_001E0C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0c10, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 0x001e0c2c);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034B388(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // Shifting left 16 and then arithmetically right 31 spreads bit 15 across the word. A
            // result of 0x8001 becomes 0x80010000 and then -1, stored as 0xFFFF; a result of 5
            // gives 0.
            ctx->SetS32(4, (int)(((uint)ctx->GetU64(3)) << 16));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 148, (ushort)ctx->GetU64(3));
            ctx->SetS32(4, ctx->GetS32(4) >> 31);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 120, (ushort)ctx->GetU64(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decides the float stored at offset 152 of the object in register 4, using a second pointer
    /// read from a fixed location. Offset 152 gets 0 when that pointer's words at 208 or 216 or its
    /// halfword at 90 are nonzero. It also gets 0 when its word at 220 is zero and its word at 196
    /// is nonzero. Otherwise sub_001E0CD8 maps the object's halfword at 88 to a float.
    /// </summary>
    public static unsafe void sub_001E0C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0c50, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            // Adding 4294944384 to a 32-bit address wraps around, so this reads the word 22912
            // bytes below the base kept in register 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 208));
        bool t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The flag is left at 1 when the word is nonzero; when it is zero the next test
            // overwrites it.
            ctx->SetS32(2, 1);
        if (!t0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 216));
        bool t1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
            if (!t1)
            {
                ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90)));
        // An unsigned 0 < x test equals x != 0, so a negative halfword, sign-extended to a huge
        // unsigned value, also counts as set.
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)));
        }
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(0));
        }
            else
            {
            // Register 4 still holds the base loaded at the start, so this reloads the same
            // pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944384));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220));
        bool t2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Zero is preset as the flag and stays zero when the word at 220 is nonzero, which leads
        // to the sub_001E0CD8 call.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!t2)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196));
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)));
        }
           // A zero flag means either the word at 220 is nonzero, or the words at 220 and 196 are
           // both zero.
           if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            // The halfword at 88 is sign-extended so that the codes sub_001E0CD8 tests for arrive
            // as -1, -2 and -3.
            ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 88)));
            ctx->SetU64(31, 0x001e0cc4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E0CD8(ctx, ram);
        // sub_001E0CD8 leaves its answer in floating-point register 0, and its raw bits are stored
        // unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetFpuBits(0));
            }
            else
            {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(0));
            }
            }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps the signed value in register 5 to a float bit pattern left in floating-point register
    /// 0. The values -2, -3 and -1 each get their own pattern; every other value, below -3 or from
    /// 0 up, gets 1065353216. It is a leaf with no frame, and register 2 is only scratch.
    /// </summary>
    public static unsafe void sub_001E0CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0cd8, ctx, ram)) return;
            ctx->SetS32(2, -2);
        bool t0 = ctx->GetU64(5) == ctx->GetU64(2);
            // This splits the inputs other than -2 into those below -1, checked for -3, and those
            // of -1 or more, checked for -1. For example 5 and -7 both fall through to the shared
            // pattern.
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < -1 ? 1 : 0)));
        if (!t0)
            {
        bool t1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -3);
        if (!t1)
        {
                if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
            ctx->SetS32(1, 1106247680);
                    }
                else
                    {
            ctx->SetS32(1, 1065353216);
                    }
        ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
                    }
            else
            {
                ctx->SetS32(2, -1);
        if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                    {
                ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
                    }
                else
                    {
                ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
                }
                }
            }
        else
            {
            ctx->SetS32(1, 1084227584);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        }
    
    /// <summary>
    /// Stores six halfword arguments from registers 5 to 10 at offsets 72, 70, 58, 56, 66 and 68 of
    /// the object in register 4. It then calls sub_001E3348 with the frame base as an output area
    /// and copies the first word left there to offset 204. Finally it sets the halfword at 64 from
    /// the value at 56.
    /// </summary>
    public static unsafe void sub_001E0D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0d60, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72, (ushort)ctx->GetU64(5));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 70, (ushort)ctx->GetU64(6));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 58, (ushort)ctx->GetU64(7));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 56, (ushort)ctx->GetU64(8));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 66, (ushort)ctx->GetU64(9));
            ctx->SetU64(31, 0x001e0d90);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 68, (ushort)ctx->GetU64(10));
            sub_001E3348(ctx, ram);
            // The value at 56 is the low 16 bits of the register 8 argument, sign-extended, so an
            // argument outside 16-bit range is classified after truncation.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Classification of x at offset 56: below 6 gives 2, exactly 6 gives 3, 7 to 17 gives 0,
        // exactly 18 gives 1, and above 18 gives 2. So 3 or -4 give 2, 10 gives 0 and 25 gives 2.
        ctx->SetU64(3, (ulong)((ctx->GetS64(4) < 6 ? 1 : 0)));
        bool t0 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetU32(2));
        if (!t0)
        {
            ctx->SetS32(5, 2);
        }
        else
        {
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 7 ? 1 : 0)));
        bool t1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The result is preset before each test, so a branch that stops early keeps the value
            // set just above it.
            ctx->SetS32(5, 3);
        if (!t1)
        {
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 18 ? 1 : 0)));
        bool t2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!t2)
            {
                // For x of 18 or more, 2 is the default, and 1 replaces it only when 18 < x is
                // false, that is when x is exactly 18.
                ctx->SetS32(2, 18);
            ctx->SetS32(5, 2);
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                ctx->SetS32(3, 1);
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(5, ctx->GetU64(3));
            }
            }
        }
        }
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, (ushort)ctx->GetU64(5));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_001E0D60 except that the six halfwords are not passed in. sub_001E3290 gets
    /// the caller's register 5 as its first argument and the addresses of offsets 72, 70, 58, 56,
    /// 66 and 68 in registers 5 to 10. The tail then reads offset 56 back from memory after the
    /// calls.
    /// </summary>
    public static unsafe void sub_001E0DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0df0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The incoming register 5 is moved to register 4 before register 5 is reused for the
        // address of offset 72.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(ctx->GetU32(16) + 70));
            ctx->SetS32(7, (int)(ctx->GetU32(16) + 58));
            ctx->SetS32(8, (int)(ctx->GetU32(16) + 56));
            ctx->SetS32(9, (int)(ctx->GetU32(16) + 66));
            ctx->SetS32(10, (int)(ctx->GetU32(16) + 68));
            ctx->SetU64(31, 0x001e0e20);
            ctx->SetS32(5, (int)(ctx->GetU32(16) + 72));
            sub_001E3290(ctx, ram);
            ctx->SetU64(31, 0x001e0e28);
        // sub_001E3348 writes into the frame base, and its first word is copied to offset 204 as
        // in sub_001E0D60.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E3348(ctx, ram);
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Same split of the halfword at 56 into 2, 3, 0, 1 or 2 as in sub_001E0D60.
        ctx->SetU64(3, (ulong)((ctx->GetS64(4) < 6 ? 1 : 0)));
        bool t0 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetU32(2));
        if (!t0)
        {
            ctx->SetS32(5, 2);
        }
        else
        {
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 7 ? 1 : 0)));
        bool t1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 3);
        if (!t1)
        {
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 18 ? 1 : 0)));
        bool t2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!t2)
            {
                ctx->SetS32(2, 18);
            ctx->SetS32(5, 2);
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                ctx->SetS32(3, 1);
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(5, ctx->GetU64(3));
            }
            }
        }
        }
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, (ushort)ctx->GetU64(5));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at offset 184 of the object in register 4, the value that
    /// sub_001E0E98 maintains.
    /// </summary>
    public static unsafe void sub_001E0E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0e90, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the word at offset 184 to the value in register 5, capped at 999999. It then splits
    /// that value by 10000 into a quotient at 84 and a remainder at 82. If the new value equals the
    /// stored one, nothing is written.
    /// </summary>
    public static unsafe void sub_001E0E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0e98, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 184));
        bool t0 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(3, 983040);
        if (!t0)
        {
                // 983040 | 16959 is 999999, the upper limit. The comparison is signed, so negative
                // values are not capped.
                ctx->SetU64(3, ctx->GetU64(3) | 16959);
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0)));
        bool t1 = ctx->GetU64(2) == ctx->GetU64(0);
        // The raw value is written first and replaced by the limit only when it is larger.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 184, ctx->GetU32(5));
        if (!t1)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 184, ctx->GetU32(3));
        }
            // Reading the stored word back makes the split use the capped value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 184));
            ctx->SetS32(2, 10000);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 0x00000007);
        }
            ctx->SetS32(5, 10000);
            {
                var rs = ctx->GetS32(4);
                var rt = ctx->GetS32(2);
                // Division follows MIPS rules: LO gets the quotient truncated toward zero and HI
                // the remainder with the dividend's sign. For 123456 these are 12 and 3456, for
                // 999999 they are 99 and 9999, and for -12345 they are -1 and -2345.
                if (rt == 0) { ctx->LO = (ulong)(ulong)(rs < 0 ? 1L : -1L); ctx->HI = (ulong)(ulong)rs; }
                else if (rs == int.MinValue && rt == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                else { ctx->LO = (ulong)(ulong)(rs / rt); ctx->HI = (ulong)(ulong)(rs % rt); }
            }
        ctx->SetU64(3, ctx->HI);
        ctx->SetU64(4, ctx->LO);
        // Both parts fit in 16 bits for any value up to the limit.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 82, (ushort)ctx->GetU64(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 84, (ushort)ctx->GetU64(4));
        }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Guards on the word at offset 12 of the record in register 5: if it is nonzero, it returns 1
    /// at once. Otherwise it gets a value from sub_001E11D0 for the object in register 4; zero
    /// returns 0 and changes nothing. A nonzero value goes to sub_00462EE8 with the object's word
    /// at 48 and the record's word at 4. It then marks the record, bumps the object's count at 44
    /// and returns 1.
    /// </summary>
    public static unsafe void sub_001E0EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001e0ef0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        bool t0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!t0)
            {
            ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(31, 0x001e0f24);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E11D0(ctx, ram);
        // Register 18 keeps sub_001E11D0's result across the later calls, since it becomes
        // sub_00462EE8's first argument.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool t1 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!t1)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        // When the object's word at 40 is zero, sub_001E1118 runs on the object before its word at
        // 48 is read; otherwise 48 is read directly.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                    }
                else
                    {
            ctx->SetU64(31, 0x001e0f44);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E1118(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                    }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001e0f54);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            sub_00462EE8(ctx, ram);
            ctx->SetS32(4, 1);
            ctx->SetS32(2, 1);
        // Setting the record's word at 12 makes any later call with the same record return 1
        // without repeating the work.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
        // The count at 44 rises only on this path, not when the record was already marked or
        // sub_001E11D0 returned zero.
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(3));
        }
            }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
