/*
 * Both routines work on a register context and a byte array of memory, and each returns by handing
 * register 31 to the dispatcher. sub_002D5130 takes an object in register 4 and a flag in register
 * 5. It stores a value at offset 132 and tears down the table of 32-byte entries found through
 * offset 156. When the word at offset 0 is nonzero, it runs a chain of calls on the object's
 * sub-fields. sub_002D52F0 takes an object in register 4 and a pointer in register 5, and matches
 * the pointer against two constant strings through sub_0047CBB0. The match decides what is written
 * into a buffer from sub_00344028. That buffer's content is then passed into a second buffer,
 * which is returned in register 2. Both routines read the 32-byte entries through offset 156, and
 * both use the entry fields at offsets 24 and 28.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

#pragma warning disable CS0164,CS0219,CS1717

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 17 keeps the object pointer and register 20 keeps the flag, because calls clobber
    /// registers 4 and 5; register 0 reads as zero, so "x + r0" is a plain copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002D5130(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
        // nothing later needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x002D5130u, ctx, ram)) return;
        // A 96-byte frame: registers 16 to 20 are saved at offsets 16 to 80 and register 31 at
        // offset 0, then restored from the same offsets before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 13472);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetS32(19, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // This value at offset 132 is replaced at the end with the one computed from register 19,
        // so it only holds while the teardown and the calls below run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
        // A zero table pointer at offset 156 skips the whole teardown, including the clearing
        // store.
        bool bc4 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        if (!bc4)
        {
            // The entry count sits in the word 16 bytes before the table (adding 4294967280 wraps
            // to minus 16).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280u));
            // With a count of 3 and a table at B, the shift gives 96, so register 16 becomes the
            // end address B+96.
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 5);
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            // A count of zero makes the end equal the start, so no entry is visited but the header
            // is still passed on and the pointer cleared.
            if (ctx->GetU64(3) == ctx->GetU64(16))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
            }
            else
            {
                // Entries are visited from the last one back to the first. For B+96 that is B+64,
                // then B+32, then B. Each visit calls sub_00261698 with argument 2 on the entry's
                // fields at offsets 28 and then 24.
                ctx->SetS32(16, ctx->GetS32(16) + -32);
                while (true)
                {
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 2970004L);
                    ctx->SetS32(4, ctx->GetS32(16) + 28);
                    sub_00261698(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(16) + 24);
                    ctx->SetU64(31, 2970016L);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram);
                    // The loop compares against a fresh read of offset 156 on each pass and stops
                    // after handling the entry at that address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
                    if (ctx->GetU64(2) == ctx->GetU64(16))
                    {
                        break;
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + -32);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
            }
            ctx->SetU64(31, 2970040L);
            // The pointer handed to sub_003C0540 is the count header 16 bytes below the table, not
            // the table itself. Offset 156 is then zeroed so the table is not reached again.
            ctx->SetS32(4, ctx->GetS32(4) + -16);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156, ctx->GetU32(0));
        }
        // Register 18 was loaded before the teardown and is callee-saved, so the address built
        // from it is still valid here.
        ctx->SetS32(2, ctx->GetS32(18) + 19760);
        ctx->SetS32(5, 62);
        ctx->SetU64(31, 2970060L);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496));
        sub_00277398(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool bc32 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 2 is set before the branch so that the store at offset 132 below has its value
        // whether or not the block runs.
        ctx->SetS32(2, ctx->GetS32(19) + -2192);
        if (!bc32)
        {
            // Each of the three calls gets a word of the object (at offsets 4, 8 and 12) plus a
            // pointer into the object at 40, 56 and 72.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(31, 2970084L);
            ctx->SetS32(5, ctx->GetS32(17) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetU64(31, 2970096L);
            ctx->SetS32(5, ctx->GetS32(17) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            ctx->SetU64(31, 2970108L);
            ctx->SetS32(5, ctx->GetS32(17) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 if the word at offset 96 or the one at 88 is nonzero; only when
            // both are zero is sub_002807D8 skipped. Register 5 still points at offset 88.
            ctx->SetS32(3, ctx->GetS32(17) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool bc68 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bc68)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool bc88 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set on both paths because the call clobbers it, and the next test
            // reads through it.
            ctx->SetS32(3, ctx->GetS32(17) + 104);
            if (!bc88)
            {
                ctx->SetU64(31, 2970160L);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(17) + 104);
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool bc112 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bc112)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // Both branches leave the word at offset 24 in register 4. The same holds for the
            // tests at 28, 32 and 36. Each nonzero word is passed to its own call together with
            // the word at offset 124.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            }
            else
            {
                ctx->SetU64(31, 2970212L);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            }
            else
            {
                ctx->SetU64(31, 2970232L);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            }
            else
            {
                ctx->SetU64(31, 2970252L);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            }
            else
            {
                ctx->SetU64(31, 2970272L);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            }
            bool bc276 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is rebuilt after the last call so that the store below never writes a
            // clobbered return value.
            ctx->SetS32(2, ctx->GetS32(19) + -2192);
            if (!bc276)
            {
                ctx->SetU64(31, 2970292L);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + -2192);
            }
        }
        // Only bit 0 of the flag saved at entry is tested. The store at offset 132 comes before
        // the optional call to sub_003C0480 on the object.
        ctx->SetU64(3, ctx->GetU64(20) & 1u);
        bool bc300 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
        if (!bc300)
        {
            ctx->SetU64(31, 2970316L);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // The restores mirror the saves at entry; register 31 is reloaded last before the frame is
        // popped, and only then handed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Register 18 holds the object and register 16 holds the argument pointer. Register 17 holds
    /// the first buffer, and the stack words at offsets 16 and 20 serve as output slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002D52F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002D52F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 8192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(31, 2970388L);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 8192 is passed to sub_00344028, and the returned pointer's first halfword is zeroed
        // before any other use of the buffer.
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)(ctx->GetU32(0)));
        ctx->SetS32(4, ctx->GetS32(4) + 7864);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2970416L);
        ctx->SetS32(6, 7);
        // Register 5 is the argument pointer and register 6 is 7. A zero result selects the first
        // branch; a nonzero result tries the second constant, with 6 in register 6.
        sub_0047CBB0(ctx, ram);
        bool bc137 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        bool handled = false;
        if (!bc137)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 7872);
            // The output slot is zeroed before sub_003D6C98 gets its address, so the slot holds 0
            // if the callee never writes it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            ctx->SetU64(31, 2970448L);
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            sub_003D6C98(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
            bool bc161 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!bc161)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164));
                // The index from the slot is accepted only when it is signed-less than the word at
                // offset 164, and only when the table at offset 156 is nonzero.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                bool bc167 = ctx->GetU64(2) == ctx->GetU64(0);
                // The index times 32 selects an entry; for example, index 2 addresses the table
                // plus 64, and its word at offset 12 goes to sub_003D6990.
                ctx->SetS32(2, (int)(ctx->GetU32(3)) << 5);
                if (!bc167)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + -1008);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetU64(31, 2970500L);
                    // The stack base is passed as a destination. The bytes below offset 32 are not
                    // used by the saves, and sub_0047CA6C is then given the same address.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(31, 2970508L);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    // sub_003444A8 gets the value returned by sub_0047CA6C plus 1, along with the
                    // stack area and the first buffer.
                    ctx->SetS32(5, ctx->GetS32(2) + 1);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2970524L);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003444A8(ctx, ram);
                    handled = true;
                }
            }
            // Reached when the table is empty or the index is out of range; the buffer then gets
            // the constant built from offset 7592 through sub_003DFCA0.
            if (!handled)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2970548L);
                ctx->SetS32(5, ctx->GetS32(5) + 7592);
                sub_003DFCA0(ctx, ram);
            }
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 7888);
            ctx->SetU64(31, 2970572L);
            ctx->SetS32(6, 6);
            sub_0047CBB0(ctx, ram);
            bool bc329 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 5046272);
            // When the second compare is also nonzero, neither branch runs, and the buffer keeps
            // only its zeroed first halfword.
            if (!bc329)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 7896);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                ctx->SetU64(31, 2970600L);
                ctx->SetS32(6, ctx->GetS32(29) + 20);
                sub_003D6C98(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
                bool bc353 = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 16 no longer holds the argument pointer from here; it takes the index
                // and then the entry address.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                if (!bc353)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    bool bc359 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)(ctx->GetU32(16)) << 5);
                    if (!bc359)
                    {
                        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(16));
                        ctx->SetU64(31, 2970640L);
                        ctx->SetS32(4, ctx->GetS32(16) + 24);
                        // The entry's field at offset 24 goes through sub_00261C50 into the
                        // buffer. A constant from offset 7912 follows, then field 28 through the
                        // same conversion, each through sub_003DFE60.
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2970652L);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2970668L);
                        ctx->SetS32(5, ctx->GetS32(5) + 7912);
                        sub_003DFE60(ctx, ram);
                        ctx->SetU64(31, 2970676L);
                        ctx->SetS32(4, ctx->GetS32(16) + 28);
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2970688L);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DFE60(ctx, ram);
                        handled = true;
                    }
                }
                if (!handled)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2970712L);
                    ctx->SetS32(5, ctx->GetS32(5) + 7592);
                    sub_003DFCA0(ctx, ram);
                }
            }
        }
        // All paths join here. The call sequence runs on the first buffer, and register 2 from the
        // last sub_003DFC40 call is used as a count.
        ctx->SetU64(31, 2970720L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2970728L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 2970736L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2970744L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The count plus one, doubled, is passed to sub_00344028; a result of 5 gives 12.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 2970756L);
        ctx->SetS32(4, (int)(ctx->GetU32(2)) << 1);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2970772L);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The first buffer is passed into the new one. sub_00344060 is then called on the first
        // buffer, and the routine returns the new pointer in register 2.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 2970780L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
