/*
 * Both methods work on a CpuContext register file and a flat byte array used as memory, passing
 * values only through numbered registers and memory words read and written via Ps2Memory.
 * sub_003E4A18 takes an object pointer in register 4 and keeps it in register 16. It reads a
 * descriptor whose address is stored at object offset 400, copies fields from it into the object,
 * and adjusts flag words. It then calls several helpers in a fixed order, rebuilds a pointer array
 * at offset 416, and returns 1 or 0 in register 2. sub_003E4D90 shrinks the stack by 176 bytes and
 * passes control straight to sub_003E4D98.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 0 is only ever read here as zero, so "x + r0" is a plain move and "r0 + r0" clears
    /// a register. Register 29 acts as the stack pointer and register 31 holds the return address.
    /// Each helper call is preceded by loading the address to resume at into register 31.
    /// </summary>
    public static unsafe void sub_003E4A18(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry address, none of the body runs and
        // no registers or memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x003E4A18, ctx, ram))
            return;
        // An 80-byte frame holds registers 16–18 as 128-bit values, register 31 at the base and
        // f20 at +64. All of them are reloaded in the same layout before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // The object pointer is copied into register 16 so it survives the helper calls that later
        // overwrite register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        // The word at object+400 is the descriptor pointer, and its word at +72 holds the flag
        // bits tested below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72));
        ctx->SetU64(2, ctx->GetU64(2) & 0x8000);
        // Descriptor flag 0x8000 clears bit 4 of the object word at +320, because -5 equals ~4.
        // The else branch only sets register 3, which is reloaded straight afterwards.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, -5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(3, -5);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72));
        ctx->SetU64(2, ctx->GetU64(2) & 0x2000);
        // Flag 0x2000 clears bit 0x100 of the word at +320, since -257 equals ~0x100.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, -257);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(3, -257);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        // Flag 0x80000 instead sets bit 128 in the word at +320. The descriptor pointer is
        // reloaded into register 2 because the branch uses register 2 as scratch.
        ctx->SetS32(4, 0x80000);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
            ctx->SetU64(2, ctx->GetU64(2) | 128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        }
        // 0x3F800000 is the IEEE-754 single-precision bit pattern of 1.0. It stays in f2 for the
        // store to +388 and the optional overwrite of +384.
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Words at descriptor offsets 48, 52, 16, 32, 168 and 192 are copied to object offsets
        // 376, 380, 384, 392, 396 and 424. The halfword at descriptor+70 goes to object+366.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376, ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(4) & 0x10);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384, ctx->GetFpuBits(1));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 70));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 388, ctx->GetFpuBits(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 366, (ushort)ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 392, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 396, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 424, ctx->GetFpuBits(0));
        // Register 4 holds bit 0x10 of the object word at +320, read before these copies. When
        // that bit is set, the value just copied to +384 is replaced with 1.0 and bit 0x800 is set
        // in the word at +336.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 336));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384, ctx->GetFpuBits(2));
            ctx->SetU64(2, ctx->GetU64(2) | 0x800);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336, ctx->GetU32(2));
        }
        // f1 gets the bits of register 0, which is 0.0. Register 4 starts at 1 and is cleared by
        // any of the checks below. Only a value that stays 1 sets bit 2 of the word at +320.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384));
        ctx->SetS32(4, 1);
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        bool clamped = false;
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The negative value at +384 is clamped only when the descriptor's first float is
            // positive. The clamp writes 0.0 to +384, sets bit 4 in the word at +336, and clears
            // register 4.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 68));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 336));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384, ctx->GetFpuBits(1));
                ctx->SetU64(2, ctx->GetU64(2) | 0x4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336, ctx->GetU32(2));
                clamped = true;
            }
        }
        else
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 68));
        }
        // When there is no clamp, a positive signed halfword at descriptor+68 clears register 4.
        // Otherwise a float at descriptor+20 greater than 0.0 clears it. For example, a halfword
        // of 0 and a float of -1.0 leave register 4 at 1.
        if (!clamped)
        {
            if (ctx->GetS64(2) > 0)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        // Both paths store zero at +352, so the following load leaves f20 holding 0.0.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
            ctx->SetU64(2, ctx->GetU64(2) | 0x2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetU32(0));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetU32(0));
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(18, 0x4A0000);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352));
        // The helper gets the object in register 4 and f20's value (0.0) in f12.
        ctx->SetU64(31, 0x003E4B9C);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_003E7A08(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        // Three floats at object+128, +132 and +136 are increased by the three floats at
        // descriptor+112, +116 and +120, each one added separately.
        ctx->SetS32(3, ctx->GetS32(16) + 128);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112));
        ctx->SetS32(2, ctx->GetS32(2) + 112);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        ctx->SetU64(31, 0x003E4BE0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(2));
        // f2 is set to 1.0 and f3 to 0.5 (0x3F000000) for the stores that follow.
        sub_003E5AC8(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
        ctx->SetS32(2, ctx->GetS32(16) + 192);
        ctx->SetS32(3, ctx->GetS32(16) + 240);
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Four words at object+192..+204 are copied to +240..+252 in matching order.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(16) + 208);
        ctx->SetS32(1, 0x3F000000);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
        // f20, which still holds 0.0 from +352, goes to +368, +344 and +348. The value 0.5 goes to
        // +372, and +356 and +360 are zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 368, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 360, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetFpuBits(20));
        // The four words at object+208..+220 are all set to 1.0, through the base pointer kept in
        // register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 392));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 236, ctx->GetFpuBits(0));
        // A non-null pointer array at +416 is emptied before a new one is requested. The signed
        // halfword at +364 gives its entry count, and the index in register 4 starts at 0.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 364));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetS64(2) > 0)
            {
                // Register 6 receives a constant tag built from two halves. Register 5 gets the
                // word 500 bytes below 0x4A0000, because the uint offset constant wraps on
                // addition.
                ctx->SetS32(6, 0x45450000);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294966796));
                ctx->SetU64(6, ctx->GetU64(6) | 0x5246);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416));
                do
                {
                    // Entry i sits at array + i*4. Each non-null entry gets the tag at its first
                    // word, and its second word is set to the old head at register 5's +8. That
                    // head then becomes the entry, pushing it onto a singly linked list.
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 364));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 364));
                    }
                    // The count is reread from +364 on each pass. For example, a count of 3 visits
                    // indices 0, 1 and 2 and exits when i reaches 3.
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416));
                } while (true);
            }
            // The result of sub_003BD250 is passed with the old array pointer to sub_003BFF60. The
            // field at +416 is then zeroed.
            ctx->SetU64(31, 0x003E4CB0);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416));
            ctx->SetU64(31, 0x003E4CBC);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(0));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
        ctx->SetS32(4, -1);
        // The halfwords at +364, +412 and +414 are reset before the array is rebuilt.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 364, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 412, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 414, (ushort)ctx->GetU32(0));
        // The signed halfword at descriptor+70 is rounded up to a multiple of 16 and divided by
        // 16. For n ≥ -15, n+15 is shifted, so n=20 gives 35>>4=2 and n=16 gives 31>>4=1. Smaller
        // n use n+30 instead.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 70));
        ctx->SetS32(5, ctx->GetS32(2) + 15);
        ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(5) ? 1UL : 0);
        ctx->SetS32(2, ctx->GetS32(2) + 30);
        if (ctx->GetU64(4) != 0)
        {
            ctx->SetU64(2, ctx->GetU64(5));
        }
        ctx->SetU64(31, 0x003E4CF0);
        // Register 17 keeps this block count across the calls that follow.
        ctx->SetS32(17, ctx->GetS32(2) >> 4);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_003BFB58 receives the sub_003BD250 result, the byte size count*4 and zero. Its
        // result is stored as the new array at +416.
        ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
        ctx->SetU64(31, 0x003E4D00);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // The word 500 bytes below 0x4A0000 is reread after the calls. sub_003E7880 runs only when
        // that word is non-null, with the object and block count as arguments.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294966796));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(2));
        bool allocated = false;
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003E4D18);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E7880(ctx, ram);
            // A non-zero result from sub_003E7880 is the only path that ends with a return value
            // of 1.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                allocated = true;
            }
        }
        if (allocated)
        {
            ctx->SetS32(4, 0x100000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            // Descriptor flag 0x100000 calls sub_003E7670 on the object, but only when bit 0x10 of
            // the object word at +320 is clear.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                ctx->SetU64(2, ctx->GetU64(2) & 0x10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                }
                else
                {
                    ctx->SetU64(31, 0x003E4D54);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003E7670(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
            }
            // sub_003E9ED0 gets the object word at +404 and the descriptor word at +76.
            // sub_003E9F48 then gets the object.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 404));
            ctx->SetU64(31, 0x003E4D64);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
            sub_003E9ED0(ctx, ram);
            ctx->SetU64(31, 0x003E4D6C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E9F48(ctx, ram);
            ctx->SetS32(2, 0x1);
        }
        else
        {
            // Register 2 is the return value: 0 here, 1 on the branch above.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The saved registers and f20 are restored before the frame is released, so callers see
        // registers 16–18 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The dispatcher gets the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003E4D90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E4D90, ctx, ram))
            return;
        // 176 bytes are released and control moves on without a new value in register 31.
        // sub_003E4D98 therefore runs with the return address this method received.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        sub_003E4D98(ctx, ram);
    }
}
