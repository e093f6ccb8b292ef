/*
 * These routines work on a CpuContext register file and a memory block. Registers 4 to 7 carry
 * arguments, register 2 carries the result, register 29 is the stack pointer and register 31 the
 * return address, and adding register 0 serves as a plain register copy. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, lowers register 29, and spills into that
 * frame the registers it uses as locals (16 and up, plus 31). It restores them and register 29 at
 * the end and hands the restored return address to RuntimeDispatcher.OnReturn; before every call,
 * register 31 is set to a fixed address. sub_00141038 runs a chain of calls on its argument
 * pointers, several of them indirect through function tables, while sub_00141260 inserts one word
 * at a given position into a three-word record, growing the storage when it is full.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00141038(CpuContext* ctx, byte* ram)  // 0x00141038
    {
        // If CheckEntry returns true, the whole body is skipped, frame setup included, and no
        // register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x00141038, ctx, ram)) return;
        // The 272-byte frame holds three 64-byte scratch areas at sp+0, sp+64 and sp+128, the
        // return address at sp+192 and 128-bit copies of registers 16 to 19 at sp+208 to sp+256;
        // everything is addressed from register 29, so it must not change before the epilogue.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -272));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(17));
        // Register 16 keeps the first argument, 17 the second and 19 the third for the whole
        // routine, because registers 4 to 6 are overwritten by every call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(19));
        // Register 18 is a flag that starts at 0 and becomes 1 only when all the checks below
        // pass; it gates both the middle block and the final block.
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetU64(31));
        // This is the word at +4 of the first argument; when it is zero, both nested checks are
        // skipped and the flag stays 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        if (!b)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
            bool b2 = ctx->GetU64(5) == ctx->GetU64(0);
            if (!b2)
            {
                // The pointer at +132 of that object leads to a table: the signed halfword at +96
                // is added to the object pointer to form the call's argument, and the word at +100
                // is the address called.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 132u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 96u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 100u)));
                uint c = (ctx->GetU32(2));
                ctx->SetU64(31, 0x00141088UL);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(c, ctx, ram);
                // Only a nonzero result lets the flag be set, and it then becomes 1 only if the
                // word at +180 of the first argument is nonzero: 0x2000 gives 0 < 0x2000, so 1,
                // while 0 leaves the flag at 0.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                }
            }
        }
        bool d = ctx->GetU64(18) == ctx->GetU64(0);
        // Register 6 gets the second argument on both paths, so it is already the third argument
        // of sub_003F6780 when the flag block runs.
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!d)
        {
            // The words at +180 and +172 of the first argument bracket this block: they go to
            // sub_003F6780 here and to sub_003F6920 at its end, each time with the second
            // argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 172u)));
            ctx->SetU64(31, 0x001410ACUL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
            sub_003F6780(ctx, ram);
            ctx->SetU64(31, 0x001410B4UL);
            // sub_003DB680 receives the scratch area at sp+0, which the following indirect call
            // then gets as its second argument, with 1 as the third.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            // This uses the same adjustment-plus-address pattern, through the table at +96 of the
            // second argument: the halfword at +240 and the word at +244. The same entry is called
            // three times in this routine.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244u)));
            uint e = (ctx->GetU32(2));
            ctx->SetU64(31, 0x001410D0UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(e, ctx, ram);
            // sub_001872E8 runs only when the word at +16 of the first argument is nonzero; both
            // paths then reload the word at +4 for the next test.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            }
            else
            {
                ctx->SetU64(31, 0x001410E4UL);
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_001872E8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            }
            // The pointer held at +4 is followed to its word at +20, which is passed with the
            // second argument to sub_0012F710 only when it is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
            }
            else
            {
                ctx->SetU64(31, 0x001410FCUL);
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0012F710(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
            }
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0014110CUL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 172u)));
            sub_003F6920(ctx, ram);
        }
        // This block runs whether or not the flag is set, again only when the word at +16 is
        // nonzero; both paths leave the word at +176 in register 4 for the test that follows.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 176u)));
        }
        else
        {
            ctx->SetU64(31, 0x00141120UL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244u)));
            uint f = (ctx->GetU32(2));
            ctx->SetU64(31, 0x0014113CUL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
            ctx->SetU64(31, 0x00141148UL);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001872E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 176u)));
        }
        // The final block needs both the word at +176 and the flag to be nonzero; otherwise only
        // register 16 is restored here and the rest in the shared epilogue.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
        }
        else if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
        }
        else
        {
            ctx->SetU64(31, 0x00141164UL);
            // sub_00453B88 receives the word at +176, and its result is passed together with sp+0
            // to sub_0011D0B8.
            sub_00453B88(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00141170UL);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0011D0B8(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 128));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00141180UL);
            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
            // sub_003DB2C8 gets sp+128, sp+0 and the third argument; then sub_0011D0B8 is called
            // first with sp+0 and sp+128, and then with sp+64 and sp+0.
            sub_003DB2C8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0014118CUL);
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 128));
            sub_0011D0B8(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
            ctx->SetU64(31, 0x00141198UL);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0011D0B8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244u)));
            uint g = (ctx->GetU32(2));
            ctx->SetU64(31, 0x001411B4UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(g, ctx, ram);
            // The three words at sp+48, sp+52 and sp+56 pass as raw bits through FPU registers 1,
            // 2 and 0 and overwrite the first three words at sp+64, which becomes the third
            // argument of the next call.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56u)));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 64));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(0));
            // The table pointer comes from the word at +0 of the first argument: the halfword at
            // +48 adjusts the first argument, and the word at +52 is called with the second
            // argument, sp+64 and 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u)));
            uint h = (ctx->GetU32(3));
            ctx->SetU64(31, 0x001411ECUL);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(h, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 176u)));
            ctx->SetU64(31, 0x001411F8UL);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sub_00453E38 receives the word at +176 and the second argument.
            sub_00453E38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
        }
        // The epilogue reads the saved values back from their prologue offsets, then raises
        // register 29 by 272 before OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 272));
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    public static unsafe void sub_00141260(CpuContext* ctx, byte* ram)  // 0x00141260
    {
        // As above, a true result from CheckEntry skips the body entirely.
        if (RuntimeDispatcher.CheckEntry(0x00141260, ctx, ram)) return;
        // The 112-byte frame holds the return address at sp+0 and 128-bit copies of registers 21,
        // 20, 19, 18, 17 and 16 from sp+16 up to sp+96.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        // Register 17 holds the first argument, whose words at +0, +4 and +8 are used below as
        // start, end and capacity; register 18 holds the insert position and register 19 a pointer
        // to the word being inserted.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        // An end equal to capacity selects the growth path; otherwise there is room for one more
        // word in place.
        bool b = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        if (!b)
        {
            // Register 16 becomes the address the value is read from after the shift: the third
            // argument plus 4 when it lies at or after the position and below the end, otherwise
            // unchanged. With position 0x100 and end 0x110, a value at 0x108 is read from 0x10C.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!c)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(16, (int)(ctx->GetS32(19) + 4));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            // The last word is first copied one slot past the end; then sub_0047C384 gets the
            // position plus 4, the position, and the byte count end-4-position. For position 0x100
            // and end 0x110 these are 0x104, 0x100 and 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetS32(6, (int)(ctx->GetS32(4) + -4));
            ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(18)));
            ctx->SetU64(31, 0x001412D0UL);
            ctx->SetS32(4, (int)(ctx->GetS32(4) - ctx->GetS32(6)));
            sub_0047C384(ctx, ram);
            // The value is stored at the position, and the end word grows by 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(2));
        }
        else
        {
            // The new capacity in words is twice the current count, or 1 when the count is 0.
            // Start 0x1000 and end 0x100C give a count of 3, so 6 words and 24 bytes; start equal
            // to end gives 1 word, 4 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(4, (int)(0u|1u));
            ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(3));
            bool e = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 2));
            if (!e)
            {
                // The byte size goes to sub_003C0748 as its first argument, with 0 in registers 6
                // and 7, two fixed values in 5 and 8, and 209 in 9; register 21 keeps the byte
                // size and register 20 the returned pointer.
                ctx->SetS32(5, (int)(4915200));
                ctx->SetS32(8, (int)(4915200));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -29072));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + -29064));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, (int)(0u|209u));
                ctx->SetU64(31, 0x00141330UL);
                ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                // When the word count is zero, both the new pointer and the size are left at zero.
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // sub_00463750 is first called with the new pointer, the old start and the byte count
            // from the start to the position; register 16 keeps that count.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)(ctx->GetS32(18) - ctx->GetS32(5)));
            ctx->SetU64(31, 0x00141354UL);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            // The value is read through the third argument after the first call, while the old
            // storage is still in place. It is stored at the returned pointer plus that byte
            // count, and the second call is aimed one word past it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(4, (int)(ctx->GetS32(2) + 4));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(3));
            // The second call gets that slot plus 4, the position and the byte count from the
            // position to the old end; its result plus this count becomes the new end.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(18)));
            ctx->SetU64(31, 0x00141378UL);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            }
            // sub_003C0540 is given the old start only when it is nonzero, and only after both
            // calls have read from the old storage.
            bool g = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21)));
            if (!g)
            {
                ctx->SetU64(31, 0x001413C4UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21)));
            }
            // The three words are written last: the end, then the capacity as the new pointer plus
            // the byte size, then the start.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(20));
        }
        // The epilogue restores the six saved registers and the return address, then raises
        // register 29 by 112.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }
}
