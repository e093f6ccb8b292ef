/*
 * Each method runs one guest routine against a CpuContext register file and a byte RAM image,
 * using MIPS register roles: 29 is the stack pointer, 31 the return address, 4 to 7 the arguments,
 * 2 the result, and 0 reads as zero, so adding it copies a value. Six of the methods share one
 * body. Each reads a small record at register 4, finds a target function either directly or
 * through a table reached from the record's base object, adjusts that base pointer and calls the
 * target through RuntimeDispatcher.CallIndirect. sub_002FB238 fills a 8192-size buffer through
 * several calls, then requests a second buffer sized from a computed count and returns it. Every
 * method starts with RuntimeDispatcher.CheckEntry, returns at once when it reports true, and
 * otherwise ends by passing register 31 to OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points at a record holding a signed halfword delta at +0, a signed halfword index
    /// at +2, data at +4 and a base pointer word at +8. The target receives base plus a computed
    /// delta in register 4. Registers 6, 7 and 8 are scratch, so register 5 reaches the target
    /// unchanged.
    /// </summary>
    public static unsafe void sub_002FAF60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FAF60, ctx, ram)) return;
        // Opens a 32-byte frame and saves register 31 at sp+16, because setting up the indirect
        // call overwrites register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Keeps the record pointer in register 6 so register 4 can be rebuilt as the target's
        // argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // The index is signed: a negative index makes the word at +4 the target address itself,
        // while zero or more selects a table entry.
        var b0 = ctx->GetS64(7) < ctx->GetS64(0);
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!b0)
        {
            // Table path: the table pointer is read from base plus the signed halfword at +4, and
            // index*8 is its byte offset into the table.
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The two unaligned loads fetch the 8 bytes from table+8*index-8 through
            // table+8*index-1, so index 1 names the first entry; for example, index 2 with the
            // table at 0x1000 reads 0x1008..0x100F.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // The entry is copied to the stack slot at sp..sp+7 so its parts can be read
            // separately: the word at sp+4 is the target address and the halfword at sp is a
            // signed delta.
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // Direct path: the word at +4 is taken as the target address.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        // Register 7 has not changed, so this test takes the same branch as the first one.
        var b2 = ctx->GetS64(7) < ctx->GetS64(0);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(6)));
        if (!b2)
        {
            // Table path delta is the entry's delta plus the record's delta; for example, entry 8
            // and record -4 give 4.
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Direct path uses the record's delta alone.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var u4 = ctx->GetU32(3);
        // 3125192 lies 104 bytes after this method's entry, so the callee's return leads back into
        // this method.
        ctx->SetU64(31, 3125192ul);
        // Target argument: the base pointer from +8 plus the chosen delta.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(u4, ctx, ram);
        // Restores register 31 and the frame, then returns to the original caller.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_002FAF60, but with the record pointer in 7, the index in 8 and the base in
    /// 9, so registers 5 and 6 both reach the target unchanged.
    /// </summary>
    public static unsafe void sub_002FAFD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FAFD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Read16(ctx, ram, ctx->GetU32(7) + 2u));
        var b0 = ctx->GetS64(8) < ctx->GetS64(0);
        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(7) + 8u));
        if (!b0)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        var b2 = ctx->GetS64(8) < ctx->GetS64(0);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(7)));
        if (!b2)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var u4 = ctx->GetU32(3);
        // Return address is 104 bytes past this method's entry.
        ctx->SetU64(31, 3125312ul);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(u4, ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same registers and steps as sub_002FAF60, so only register 5 passes through untouched.
    /// </summary>
    public static unsafe void sub_002FB050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB050, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Read16(ctx, ram, ctx->GetU32(6) + 2u));
        var b0 = ctx->GetS64(7) < ctx->GetS64(0);
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!b0)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        var b2 = ctx->GetS64(7) < ctx->GetS64(0);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(6)));
        if (!b2)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var u4 = ctx->GetU32(3);
        // Return address is 104 bytes past this method's entry.
        ctx->SetU64(31, 3125432ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(u4, ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps, but registers 5, 6 and 7 are the scratch set, so none of the incoming registers
    /// 5 to 7 reach the target as given.
    /// </summary>
    public static unsafe void sub_002FB0C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB0C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Read16(ctx, ram, ctx->GetU32(5) + 2u));
        var b0 = ctx->GetS64(6) < ctx->GetS64(0);
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (!b0)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }
        var b2 = ctx->GetS64(6) < ctx->GetS64(0);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(5)));
        if (!b2)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var u4 = ctx->GetU32(3);
        // Return address is 104 bytes past this method's entry.
        ctx->SetU64(31, 3125552ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(u4, ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same registers and steps as sub_002FAF60.
    /// </summary>
    public static unsafe void sub_002FB140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB140, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Read16(ctx, ram, ctx->GetU32(6) + 2u));
        var b0 = ctx->GetS64(7) < ctx->GetS64(0);
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!b0)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        var b2 = ctx->GetS64(7) < ctx->GetS64(0);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(6)));
        if (!b2)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var u4 = ctx->GetU32(3);
        // Return address is 104 bytes past this method's entry.
        ctx->SetU64(31, 3125672ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(u4, ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same registers and steps as sub_002FAFD8, so registers 5 and 6 pass through unchanged.
    /// </summary>
    public static unsafe void sub_002FB1B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB1B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Read16(ctx, ram, ctx->GetU32(7) + 2u));
        var b0 = ctx->GetS64(8) < ctx->GetS64(0);
        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(7) + 8u));
        if (!b0)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        var b2 = ctx->GetS64(8) < ctx->GetS64(0);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(7)));
        if (!b2)
        {
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var u4 = ctx->GetU32(3);
        // Return address is 104 bytes past this method's entry.
        ctx->SetU64(31, 3125792ul);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(u4, ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// After the entry check, returns to register 31 without changing any register or memory.
    /// </summary>
    public static unsafe void sub_002FB230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB230, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and a second value in register 5, and returns in register 2
    /// the block from the second sub_00344028 call.
    /// </summary>
    public static unsafe void sub_002FB238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB238, ctx, ram)) return;
        // Opens a 64-byte frame. Registers 18, 17 and 16 are saved as full 128-bit values at +16,
        // +32 and +48, and register 31 at +0; all are reloaded from the same slots before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 18 holds the object and register 16 the second argument, so both survive the
        // calls that follow.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 8192);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3125852ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // The first call gets 8192; its result is kept in register 17 as the working buffer that
        // every later call receives.
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Zeroes the buffer's first halfword before any call reads it.
        Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(0));
        // Builds an address constant in two steps and passes it together with the saved second
        // argument.
        ctx->SetS32(4, ctx->GetS32(4) + 22944);
        ctx->SetU64(31, 3125876ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The flag is taken before register 2 is overwritten with -1. The block runs only when
        // sub_0047C808 returned zero.
        var b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, -1);
        if (!b0)
        {
            // The word at object+172 is compared with -1.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 172u));
            var b1 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(4, 5308416);
            if (!b1)
            {
                // Equal to -1: sub_003DFCA0 receives the buffer and a fixed address.
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3125912ul);
                ctx->SetS32(5, ctx->GetS32(5) + 17904);
                sub_003DFCA0(ctx, ram);
            }
            else
            {
                // Otherwise sub_0034A810 receives two constant addresses and 0. If it returns
                // nonzero, the word it points to becomes the second argument to sub_003DFCA0; if
                // it returns zero, that argument is 0.
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + 23016);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 3125940ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                var b2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b2)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 3125960ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
        }
        // These four calls on the buffer run on every path. Only the value returned by the last
        // sub_003DFC40 is used afterwards.
        ctx->SetU64(31, 3125968ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3125976ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 3125984ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3125992ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The size passed to sub_00344028 is (result+1)*2; for example, a result of 10 gives 22.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 3126004ul);
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        sub_00344028(ctx, ram);
        // The new block replaces the second argument in register 16. sub_003DFCA0 then receives
        // the new block first and the working buffer second.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3126020ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3126028ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00344060 receives the working buffer. The new block is moved into register 2 as the
        // result.
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads the saved registers and register 31 from their frame slots and releases the 64
        // bytes.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// After the entry check, returns to register 31 without changing any register or memory.
    /// </summary>
    public static unsafe void sub_002FB328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB328, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
