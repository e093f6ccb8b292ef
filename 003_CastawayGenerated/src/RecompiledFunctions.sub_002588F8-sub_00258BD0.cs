/*
 * These are guest routines that run on the CpuContext register file and the guest memory bytes,
 * following MIPS register roles: arguments arrive in registers 4 to 7, the result leaves in
 * register 2, register 29 is the stack pointer and register 31 the return address. sub_002588F8
 * builds a 12-byte record holding a size, a halfword buffer copied from a source object, and the
 * value 1, then passes that record to handler entries found through a table. sub_00258AA0 and
 * sub_00258BD0 share one object layout, with words at +8, +84, +88 and +96. Each reuses a cached
 * lookup when the key at +88 matches; otherwise it clears the old state, loads again and resolves
 * again. Every method starts with RuntimeDispatcher.CheckEntry, which can end it early, and
 * finishes by handing register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a source object in register 4 and a second object in register 5, and always returns 1
    /// in register 2.
    /// </summary>
    public static unsafe void sub_002588F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is built and no
        // register is saved.
        if (RuntimeDispatcher.CheckEntry(0x002588F8u, ctx, ram)) return;
        // Reserves a 96-byte frame: registers 16 to 20 are saved as 128-bit values at +80 down to
        // +16, and register 31 as 64 bits at +0. The same offsets are read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // Register 17 keeps the source object and register 20 keeps the second argument for the
        // rest of the routine; adding register 0, the MIPS zero register, is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // The large constant wraps in 32-bit addition, so this load reads a word just below the
        // address in register 2. That word and the word at the start of the second object are the
        // two arguments to sub_0021D8E8, whose result is kept in register 18.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        // Before each direct call, register 31 is set to the guest return address, as a guest call
        // instruction would do.
        ctx->SetU64(31, 2459948ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        sub_0021D8E8(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // The buffer size in bytes is twice the 15-bit count at source+4, plus 2 for a header
        // halfword; a count of 5 gives 12. Bit 15 of that halfword is masked off and is not part
        // of the count.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetU64(2) & 32767ul);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        ctx->SetU64(31, 2459972ul);
        ctx->SetS32(16, ctx->GetS32(2) + 2);
        // The result of sub_003BD250 is the first argument to sub_003BFB58, together with 12 and
        // 0. The result is the record kept in register 19, whose three words at +0, +4 and +8 are
        // filled below.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 12);
        ctx->SetU64(31, 2459988ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        bool sizeIsZero = ctx->GetU64(16) == ctx->GetU64(0);
        // The first word of the record is the buffer size computed above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
        // The same two-call sequence runs again, this time asking for the buffer size. The result,
        // left in register 4, is the buffer pointer used below.
        if (!sizeIsZero)
        {
            ctx->SetU64(31, 2460008ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2460024ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, 1);
        // The record holds the buffer pointer at +4 and the constant 1 at +8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
        // Register 6 holds the mask 0xFFFF8000. The next steps set the buffer's header halfword to
        // the count bits of source+4 while keeping the header's old bit 15, then clear that bit,
        // and set it again only if source+4 has bit 15 set. The net effect is that the header
        // equals source+4: 0x8003 is copied as 0x8003.
        ctx->SetS32(6, -32768);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(3, ctx->GetU64(3) & 32767ul);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(2) & 32767ul);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        // An unsigned shift by 15 of the zero-extended halfword leaves only its top bit, 0 or 1.
        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 15);
        bool highBitClear = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(5));
        if (!highBitClear)
        {
            ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(6));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
        }
        // The copy loop uses register 6 as the index and register 5 as the destination, starting
        // at buffer+2.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 32767ul);
        bool lengthIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(8, ctx->GetS32(17) + 24);
        if (!lengthIsZero)
        {
            ctx->SetS32(5, ctx->GetS32(4) + 2);
            bool moreToCopy;
            do
            {
                // The array pointer at source+20 and the count at source+4 are read again on every
                // pass. Entry i of the array lands at buffer+2+2i; with a count of 3, entries 0, 1
                // and 2 fill buffer+2 through buffer+7, which matches the 8-byte size.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) & 32767ul);
                // This is a signed compare, so the loop runs while index < count. Because it is a
                // do-while behind the zero test above, it copies at least one entry whenever it is
                // entered.
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
                moreToCopy = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 2);
            }
            while (moreToCopy);
        }
        // The word at +12 of the sub_0021D8E8 result points to a table of entries. Each entry is a
        // signed 16-bit offset followed four bytes later by a target address, and the offset is
        // added to that result to form register 4 before the indirect call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        // Register 6 is built by ORing two constants. Registers 5, 7 and 9 carry the record, the
        // signed halfword at +4 of the second object, and 1.
        ctx->SetS32(6, 1111687168);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248u));
        ctx->SetU64(6, ctx->GetU64(6) | 20302ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252u));
        ctx->SetS32(9, 1);
        uint firstHandler = ctx->GetU32(3);
        ctx->SetU64(31, 2460212ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
        ctx->SetU64(31, 2460220ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        // A zero result from sub_001DF9F8 leads to two more table calls, through the entries at
        // +264/+268 and +72/+76, each with the same offset adjustment. A non-zero result goes
        // straight to returning.
        bool succeeded = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is restored here, and restored again at the end of the zero-result path
        // after that path's indirect calls, so it holds its saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (!succeeded)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 264u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268u));
            uint secondHandler = ctx->GetU32(3);
            ctx->SetU64(31, 2460252ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
            ctx->SetU64(31, 2460260ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001DF9F8(ctx, ram);
            // The table pointer is fetched again from +12 instead of being reused, because the
            // calls above overwrote register 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            uint thirdHandler = ctx->GetU32(2);
            ctx->SetU64(31, 2460280ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(thirdHandler, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        // The result is 1 on every path.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes an object in register 4 (kept in 18), a key in register 5 (kept in 19) and a value in
    /// register 6 (kept in 16). Returns 1 when a non-zero word ends up at object+84, and 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_00258AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00258AA0u, ctx, ram)) return;
        // Reserves an 80-byte frame, saving registers 16 to 19 at +64, +48, +32 and +16 and
        // register 31 at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
        // The fast path is tried only when the key equals the word at +88 and the word at +96 is
        // non-zero. Register 4 is preset to object+88 as the first argument to sub_0025C638.
        bool keyDiffers = !(ctx->GetU64(19) == ctx->GetU64(2));
        ctx->SetS32(4, ctx->GetS32(18) + 88);
        bool reused = false;
        if (!keyDiffers)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2460388ul);
                // Only the low 16 bits of the third argument go to sub_0025C638, while
                // sub_00451028 gets the full value together with the word at +96.
                ctx->SetU64(5, ctx->GetU64(16) & 65535ul);
                sub_0025C638(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
                ctx->SetU64(31, 2460400ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00451028(ctx, ram);
                bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
                // The lookup result is stored at +84 even when it is zero. A zero result falls
                // through to the reload path below instead of returning.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84u, ctx->GetU32(2));
                if (!lookupFailed)
                {
                    ctx->SetS32(2, 1);
                    reused = true;
                }
            }
        }
        if (!reused)
        {
            // In the reload path, if the word at +8 is non-zero, the word at +96 (when non-zero)
            // is passed to sub_004525B8, and then both +96 and +8 are cleared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            bool notLoaded = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is the base for the load below. It is set again after sub_004525B8
            // because that call returns its result in register 2.
            ctx->SetS32(2, 5308416);
            if (!notLoaded)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 2460448ul);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
                ctx->SetS32(2, 5308416);
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2460476ul);
            // As in sub_002588F8, the wrapped constant reads a word just below the base, and with
            // the key it forms the arguments to sub_0021D8E8. The word at +12 of the word at +8 of
            // that result is then passed to sub_004127D8, along with a constant built from two
            // parts and two zeros.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            sub_0021D8E8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(4, 5832704);
            ctx->SetS32(4, ctx->GetS32(4) + -26744);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetU64(31, 2460504ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            bool loadFailed = ctx->GetU64(2) == ctx->GetU64(0);
            // The result of sub_004127D8 is stored at +96 even when it is zero. A zero result
            // leaves +84 at 0, and +8 is also 0 on that path, either from before or from the
            // clearing above.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(2));
            if (!loadFailed)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2460524ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // On success, the handle and the third argument go to sub_00451090. Its result,
                // kept in register 17, is resolved through sub_00451028 into +84. Next,
                // sub_0025C630 receives object+88 and the key, and then the low 16 bits of that
                // result go to sub_0025C638. Register 16 is reused for object+88 because the third
                // argument is no longer needed.
                sub_00451090(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(18) + 88);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
                ctx->SetU64(31, 2460544ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00451028(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2460560ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0025C630(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2460572ul);
                ctx->SetU64(5, ctx->GetU64(17) & 65535ul);
                sub_0025C638(ctx, ram);
                ctx->SetS32(2, 1);
                // Setting +8 to 1 means the next reload will first hand the word at +96 to
                // sub_004525B8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
            // The unsigned test 0 < x turns the word at +84 into 1 when it is non-zero and 0
            // otherwise.
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Uses the same caching scheme as sub_00258AA0, but register 5 points to a descriptor. The
    /// descriptor's word at +0 is the key and its unsigned halfword at +4 is the value given to
    /// sub_00451028; the function returns 1 or 0 in the same way.
    /// </summary>
    public static unsafe void sub_00258BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00258BD0u, ctx, ram)) return;
        // Reserves a 64-byte frame, saving registers 16 to 18 and register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
        bool keyDiffers = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(4, ctx->GetS32(17) + 88);
        bool reused = false;
        if (!keyDiffers)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2460688ul);
                // The descriptor's halfword is read into register 16 before sub_0025C5E0 runs, so
                // it survives that call. sub_0025C5E0 gets object+88 in register 4 and the
                // descriptor, still in register 5.
                ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                sub_0025C5E0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetU64(31, 2460700ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00451028(ctx, ram);
                bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(2));
                if (!lookupFailed)
                {
                    ctx->SetS32(2, 1);
                    reused = true;
                }
            }
        }
        if (!reused)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool notLoaded = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 is set to object+88 here and again after the cleanup, because the cleanup
            // reuses register 4 for the word at +96. sub_0025C5E0 below needs object+88 on both
            // paths.
            ctx->SetS32(4, ctx->GetS32(17) + 88);
            if (!notLoaded)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 2460748ul);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(17) + 88);
            }
            // Unlike sub_00258AA0, the descriptor is handed to sub_0025C5E0 before the load, not
            // after the load succeeds.
            ctx->SetU64(31, 2460776ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0025C5E0(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(31, 2460792ul);
            // This is the same load and sub_0021D8E8/sub_004127D8 sequence as in sub_00258AA0,
            // with the key taken from the descriptor's first word.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u));
            sub_0021D8E8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(4, 5832704);
            ctx->SetS32(4, ctx->GetS32(4) + -26744);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetU64(31, 2460820ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            bool loadFailed = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(2));
            if (!loadFailed)
            {
                // On success, the handle is resolved with the descriptor's halfword directly, with
                // no sub_00451090 step, and then +8 is set to 1.
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(31, 2460840ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00451028(ctx, ram);
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(0));
            }
            // Produces the same 0-or-1 result from the word at +84.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
