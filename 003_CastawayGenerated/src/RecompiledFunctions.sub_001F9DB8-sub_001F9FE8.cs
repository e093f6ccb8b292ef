/*
 * Two routines run against an emulated MIPS register file (CpuContext) and a flat RAM buffer
 * (Ps2Memory), using the usual MIPS roles: register 0 is zero, 29 the stack pointer, 31 the return
 * address, 4–7 the arguments and 2 the result. sub_001F9DB8 takes an object in register 4 and a
 * 16-bit key in register 5. It looks the key up in a table of 16-byte records, builds up to two
 * objects from the matching record and appends each to an array held in the caller's object.
 * sub_001F9FE8 walks that same kind of array and calls function pointers held in each element's
 * table. Both save the callee-saved registers in a 96-byte stack frame and restore them on every
 * exit path before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 points at an object whose words at +4, +8 and +12 are the start, end
    /// and capacity pointers of a pointer array; register 5 holds a key, of which only the low 16
    /// bits count.
    /// </summary>
    public static unsafe void sub_001F9DB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this address, the body is skipped entirely and no
        // registers are touched.
        if (RuntimeDispatcher.CheckEntry(0x1F9DB8, ctx, ram)) return;
        // Opens a 96-byte frame; registers 16–19 are saved as 128-bit values and register 31 as 64
        // bits, so every exit must undo both.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(5, ((int)ctx->GetU32(5)) << 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // A key of zero skips the lookup and goes straight to the "not found" path, which returns
        // without further work.
        bool bc4 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        if (!bc4)
        {
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(5, 0x4C0000);
            // 0x510000 + 0xFFFFA69C wraps in 32 bits to 0x50A69C; the word stored there is used as
            // a pointer.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA69C))));
            // Forms the second argument 0x4C0000 − 27960 = 0x4B92C8 for the lookup call below.
            ctx->SetS32(5, ctx->GetS32(5) + -27960);
            ctx->SetU64(31, 0x1F9DF8);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x6C8))));
            sub_00455030(ctx, ram);
            // A zero result from sub_00455030 means there is no table, so the code falls to the
            // "not found" path.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The word at +0xC of the returned table is its record count; a count of zero also
                // ends in "not found".
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xC))));
                bool bc104 = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 5 counts the records visited, starting from zero.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bc104)
                {
                    // Registers 4 and 3 both start at the record array read from table+4 and move
                    // forward together in 16-byte steps. Register 3 is used to read each record
                    // and register 4 to report the match.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4))));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    bool bc160;
                    do
                    {
                        // Each record begins with a signed 16-bit key, which is compared with the
                        // sign-extended key in register 17.
                        ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)))));
                        bool bc140 = ctx->GetU64(2) == ctx->GetU64(17);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (bc140)
                        {
                            // Register 18 keeps the address of the matching record for the rest of
                            // the routine.
                            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                            goto block_26;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                        // The comparison is unsigned and the counter is bumped before this test.
                        // With a count of 3, records 0, 1 and 2 are checked and the loop exits
                        // once the counter reaches 3.
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1ul : 0ul);
                        bc160 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 16);
                    } while (bc160);
                }
            }
        }
        // Reached when the key is zero, there is no table, the count is zero or nothing matched.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        block_26:
        bool bc176 = ctx->GetU64(18) == ctx->GetU64(0);
        // Nothing was found, so only register 16 is restored here and the shared epilogue restores
        // the rest.
        if (bc176)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        }
        else
        {
            ctx->SetU64(31, 0x1F9E58);
            // Passes the record's word at +4 to sub_00129F90. Its result is kept in the
            // callee-saved register 19 so it survives both sub_0012A080 calls.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x4))));
            sub_00129F90(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x8))));
            ctx->SetS32(4, 1);
            ctx->SetU64(31, 0x1F9E6C);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0012A080(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 6 is reloaded from record+8 because the call may have changed it, and
                // the second sub_0012A080 call expects it there.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x8))));
            }
            else
            {
                ctx->SetU64(31, 0x1F9E7C);
                ctx->SetS32(4, 0x20);
                // Register 2 from sub_003C03B0(0x20) becomes the first argument of sub_001FB588,
                // together with the key and the flag 1 in register 6.
                sub_003C03B0(ctx, ram);
                ctx->SetS32(6, 1);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1F9E8C);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001FB588(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                bool bc213 = ctx->GetU64(6) == ctx->GetU64(0);
                if (!bc213)
                {
                    // A new object whose leading halfword is zero is given the next value of the
                    // 16-bit global counter at 0x492590. Example: if the counter holds 7, the
                    // object gets 7 and the counter becomes 8.
                    ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))));
                    bool bc223 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (bc223)
                    {
                        ctx->SetS32(2, 0x490000);
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x2590)));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x2590))));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6)), (ushort)(ctx->GetU32(4)));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 0x2590), (ushort)(ctx->GetU32(3)));
                    }
                }
                // The object pointer is also stored at the frame's lowest slot, so the slow append
                // path can receive its address.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(6)));
                ctx->SetS32(4, ctx->GetS32(16) + 4);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x4))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8))));
                // Unsigned test of end < capacity on the array at register 16 + 4.
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul);
                bool bc302 = ctx->GetU64(2) == ctx->GetU64(0);
                // Room is left, so the pointer is written at the old end and the end is advanced
                // by 4 bytes in place.
                if (!bc302)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8))));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), (uint)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(6)));
                }
                else
                {
                    // The array is full. sub_00240620 gets the array header, the current end and
                    // the address of the stored pointer in register 6.
                    ctx->SetU64(31, 0x1F9EF8);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00240620(ctx, ram);
                }
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x8))));
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1F9F08);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0012A080(ctx, ram);
            bool bc358 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x90);
            if (!bc358)
            {
                ctx->SetU64(31, 0x1F9F18);
                ctx->SetS32(4, 0x20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1F9F28);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001FB588(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                bool bc383 = ctx->GetU64(6) == ctx->GetU64(0);
                if (!bc383)
                {
                    ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6)))));
                    bool bc393 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (bc393)
                    {
                        ctx->SetS32(2, 0x490000);
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x2590)));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x2590))));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6)), (ushort)(ctx->GetU32(4)));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 0x2590), (ushort)(ctx->GetU32(3)));
                    }
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(6)));
                ctx->SetS32(4, ctx->GetS32(16) + 4);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x4))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8))));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul);
                bool bc432 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!bc432)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8))));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), (uint)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(6)));
                }
                else
                {
                    ctx->SetU64(31, 0x1F9F94);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00240620(ctx, ram);
                }
                ctx->SetS32(2, 0x90);
            }
            // Only a key equal to 0x90 leads to the extra indirect call below.
            bool bc465 = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            if (!bc465)
            {
                ctx->SetS32(2, 0x510000);
                ctx->SetS32(5, 0x2);
                // 0x510000 + 0xFFFFA6AC wraps to 0x50A6AC. This is the same global pointer that
                // sub_001F9FE8 reads.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA6AC))));
                ctx->SetS32(6, 0x20B);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0xC4))));
                ctx->SetS32(4, ctx->GetS32(4) + 0xC4);
                ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x50))));
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x54))));
                var vt755 = (uint)ctx->GetU32(7);
                ctx->SetU64(31, 0x1F9FC8);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                RuntimeDispatcher.CallIndirect(vt755, ctx, ram);
                // Register 16 is restored again after the indirect call so that the epilogue sees
                // the saved value.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            }
        }
        // Epilogue shared by every path that finds a record; register 16 has already been restored
        // on each branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 with the same array layout at +4/+8. Returns 9 when the first
    /// indirect call succeeds, otherwise the result of an element's handler or 0.
    /// </summary>
    public static unsafe void sub_001F9FE8(CpuContext* ctx, byte* ram)
    {
        // A true report from the dispatcher skips the body, just as in sub_001F9DB8.
        if (RuntimeDispatcher.CheckEntry(0x1F9FE8, ctx, ram)) return;
        ctx->SetS32(2, 0x510000);
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA6AC))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // Register 7 is the address 0xC4 bytes into the global object at 0x50A6AC; the call is
        // skipped only when that address is zero.
        ctx->SetS32(7, ctx->GetS32(2) + 0xC4);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        bool bc12 = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!bc12)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xC4))));
            ctx->SetS32(5, 0x4);
            ctx->SetS32(6, 0x19);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x30))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x34))));
            var vt784 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x1FA034);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vt784, ctx, ram);
            // Register 2 is set to 9 after the test, so a non-zero result returns 9. A zero result
            // goes on to the array scan, and register 2 is overwritten there.
            bool bc791 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x9);
            if (!bc791)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                goto block_98;
            }
        }
        // Register 17 walks the array from its start, and register 18 keeps the header address so
        // the end can be reread.
        ctx->SetS32(2, ctx->GetS32(16) + 4);
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4))));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // An empty array (start equal to end) returns 0 at once.
        bool bc876 = ctx->GetU64(17) == ctx->GetU64(3);
        // Registers 19 and 20 hold the values 2 and 50 that the handler results are compared
        // against; being callee-saved, they survive the indirect calls.
        ctx->SetS32(20, 0x32);
        if (!bc876)
        {
            ctx->SetS32(19, 0x2);
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            while (true)
            {
                // Each element is an object whose first-word table is read at +4. The slot at
                // +0x20/+0x24 is called with the element address plus its signed offset.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x20))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x24))));
                var vt911 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x1FA094);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(vt911, ctx, ram);
                // A result other than 2 skips this element.
                bool bc918 = ctx->GetU64(2) == ctx->GetU64(19);
                if (!bc918)
                {
                    // The array end is reloaded after the handler calls, before the index is
                    // advanced.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x4))));
                }
                else
                {
                    // For a result of 2, the slot at +0x8/+0xC is called. When that returns 50,
                    // the slot at +0x10/+0x14 runs and its register-2 result becomes the routine's
                    // return value.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4))));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x8))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xC))));
                    var vt952 = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 0x1FA0B0);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(vt952, ctx, ram);
                    bool bc959 = ctx->GetU64(2) == ctx->GetU64(20);
                    if (bc959)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4))));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x10))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x14))));
                        var vt820 = (uint)ctx->GetU32(2);
                        ctx->SetU64(31, 0x1FA054);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(vt820, ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                        goto block_98;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x4))));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                bool bc932 = ctx->GetU64(17) == ctx->GetU64(2);
                if (bc932) break;
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            }
        }
        // The scan ended with no element reaching the third handler, so 0 is returned.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // Shared epilogue: restores registers 17–20 and 31, pops the 96-byte frame and hands the
        // return address to the dispatcher.
        block_98:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
