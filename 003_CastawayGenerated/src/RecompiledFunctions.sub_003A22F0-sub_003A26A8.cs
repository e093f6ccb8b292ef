/*
 * Walks and tears down tables held in guest RAM. Every value travels through the CpuContext
 * register file and every memory access goes through Ps2Memory. Arguments arrive in registers 4 to
 * 7 and results leave in register 2. Register 29 is the stack pointer, and register 31 carries the
 * value handed to RuntimeDispatcher.OnReturn. Adding register 0 is a plain copy because it always
 * reads as zero. sub_003A2418 fills a five-word block whose first word is a size rounded up to a
 * power of two, and sub_003A2478 and sub_003A2580 empty blocks whose word 0 is an entry count and
 * word 4 points to an array of 8-byte entries.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a table base in register 4, a pass-through value in register 5 and an entry index in
    /// register 6. The entry sits at (word at base+4) + index*8. Its word 0 is an element count and
    /// its word 4 points to an array of 4-byte element pointers. Index 3, for example, reads the
    /// entry 24 bytes into that array.
    /// </summary>
    public static unsafe void sub_003A22F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A22F0, ctx, ram)) return;
        // Allocates a 160-byte frame: slots 16 to 144 receive the 128-bit images of registers 16
        // to 23 and 30, and slot 0 receives the 64-bit register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
        // Register 18 is the loop index and starts at zero.
        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
        // Index times 8 gives the entry's byte offset, which is kept in register 19 later because
        // register 4 gets reused.
        ctx->SetS32(4, (int)(uint)((int)ctx->GetU32(6) << 3));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(7)));
        // Register 3 gets the entry's element count; a count of zero or below skips the loop, so
        // an empty entry visits nothing.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        // Register 21 keeps the register-5 argument across the calls so it can become the third
        // argument of sub_0037E730.
        ctx->SetU64(21, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (ctx->GetS64(3) >= 1L)
        {
            // These constants are bases for global words read with a huge unsigned offset; the
            // 32-bit addition wraps, so the offset acts as a subtraction from the base.
            ctx->SetS32(23, (int)(5439488));
            ctx->SetS32(22, (int)(4849664));
            ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // Register 30 holds 1, the value an element's first word must equal for that element
            // to be processed.
            ctx->SetS32(30, (int)(1));
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(7)));
            do
            {
                ctx->SetS32(2, (int)(int)((int)ctx->GetU32(18) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                // Loads element pointer number index from the entry's pointer array, then reads
                // that element's first word for the test against register 30.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                if (ctx->GetU64(3) != ctx->GetU64(30))
                {
                    // A non-matching element only refreshes the table pointer, which the loop tail
                    // needs to recompute the entry address.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
                }
                else
                {
                    // For a matching element, sub_0038D358 is called with a global word in
                    // register 4, while registers 5 and 6 still hold their incoming values. Its
                    // register-2 result, the element address plus 4, the saved register-5 argument
                    // and a second global word then go to sub_0037E730.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4294940984)));
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + 4));
                    ctx->SetU64(31, 3810172UL);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4294958952)));
                    sub_0038D358(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3810192UL);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_0037E730(ctx, ram);
                    // The calls may change register 7, so the table pointer is read again before
                    // the tail uses it.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
                }
                // The count is reread from the entry on every pass, so a count changed by the
                // calls alters how many elements are visited. The loop stops once the index is no
                // longer below it in a signed compare.
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                ctx->SetS32(3, (int)(ctx->GetS32(19) + ctx->GetS32(7)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(7)));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // Restores the saved registers from the frame and releases the 160 bytes before returning
        // through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Loads the word at register 4 plus 8 and passes it to sub_003A2AB8. A zero result makes this
    /// method return -1 in register 2. Otherwise that result becomes the only argument of
    /// sub_003A8700, and register 2 is left as that call sets it.
    /// </summary>
    public static unsafe void sub_003A23E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A23E0, ctx, ram)) return;
        // The 16-byte frame only saves register 31, which both calls overwrite.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 3810288UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        sub_003A2AB8(ctx, ram);
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetU64(31, 3810312UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003A8700(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, -1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Leaf routine that initialises a five-word block at register 4 and returns the block address
    /// in register 2. Word 0 gets the size from register 5 rounded up to a power of two, and words
    /// 4 to 16 are zeroed. A size of 5 becomes 8 and 12 becomes 16, while 0 and exact powers of two
    /// are stored unchanged.
    /// </summary>
    public static unsafe void sub_003A2418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A2418, ctx, ram)) return;
        ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
        // The raw size is written first and stays when no rounding is needed.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(5));
        // n & (n-1) is zero exactly when n is zero or a power of two, e.g. 8 & 7 = 0 but 6 & 5 =
        // 4, so only other sizes enter the rounding branch.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) & ctx->GetU64(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(0));
        if (ctx->GetU64(2) != 0UL)
        {
            // Rounding starts from 1 and doubles while the candidate is below the size, using
            // signed compares: for 6 it goes 2, 4, 8 and stores 8.
            ctx->SetS32(3, (int)(1));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetS32(3, (int)(uint)((int)ctx->GetU32(3) << 1));
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
                    if (ctx->GetU64(2) == 0UL)
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)(uint)((int)ctx->GetU32(3) << 1));
                } while (true);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(3));
            }
            else
            {
                // Reached only for non-zero sizes not above 1, such as negative values, which are
                // replaced by 1.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(3));
            }
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Empties a block whose word 0 is an entry count and word 4 points to 8-byte entries. Each
    /// release goes through sub_003AD7F8 with a global word as the first argument. Register 5
    /// carries flags; when bit 0 is set, the block itself is also passed to sub_003AD7F8 with size
    /// 20.
    /// </summary>
    public static unsafe void sub_003A2478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A2478, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        // Register 20 keeps the flags across the calls.
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // A null entry array skips all per-entry work and the array release.
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
            ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(19, (int)(5439488));
            // Register 6 mirrors the count so that after the loop it holds the last count read,
            // which sizes the array release.
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetS64(2) >= 1L)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                do
                {
                    ctx->SetS32(4, (int)(int)((int)ctx->GetU32(17) << 3));
                    ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    // An entry whose word 0 is null is skipped.
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        if (ctx->GetU64(2) != 0UL)
                        {
                            // A nonzero word 4 of the entry is cleared before the entry's object
                            // is handled.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                        ctx->SetS32(16, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        // Word 0 of the entry points to an object whose first halfword is a 16-bit
                        // counter. The counter is decremented and written back, and only a result
                        // of exactly zero after masking to 16 bits triggers release: a counter of
                        // 1 is released, while 3 just becomes 2.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 0xFFFFUL));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)ctx->GetU32(2));
                        if (ctx->GetU64(3) == 0UL)
                        {
                            // The release size is the halfword at object+4 plus 9, so a stored 7
                            // gives 16.
                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294940952)));
                            ctx->SetU64(31, 3810576UL);
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                            sub_003AD7F8(ctx, ram);
                        }
                        // The entry's object pointer is cleared whether or not the object was
                        // released, and the count is reread for the loop test.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                    }
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == 0UL)
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                } while (true);
            }
            // Releases the entry array with size count*8, e.g. 4 entries give 32, then nulls word
            // 4 so the block no longer points at it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294940952)));
            ctx->SetS32(6, (int)(uint)((int)ctx->GetU32(6) << 3));
            ctx->SetU64(31, 3810620UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
            sub_003AD7F8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(0));
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) & 0x1UL));
        // Register 2 serves as the base for the global word, while the flag test reads register 20
        // directly.
        ctx->SetS32(2, (int)(5439488));
        if ((ctx->GetU64(20) & 0x1UL) != 0UL)
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
            ctx->SetU64(31, 3810652UL);
            ctx->SetS32(6, (int)(20));
            sub_003AD7F8(ctx, ram);
        }
        // Restores registers 16 to 20 and 31 and frees the 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Clears object references held by the block at register 4: the words at +12 and +8, then word
    /// 4 of every 8-byte entry in the array at the block's word 4. Each non-null reference is
    /// handed to a function found through it, and the stored reference is then zeroed. Word 16 of
    /// the block is zeroed when the array exists.
    /// </summary>
    public static unsafe void sub_003A2580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A2580, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        ctx->SetS32(5, (int)(5177344));
        // Dispatch shared by all three call sites: the object's word at +8 points to a record
        // holding a signed 16-bit adjustment at +16 and a code address at +20. That address is
        // called with register 4 set to the object plus the adjustment, so an object at 4096 with
        // adjustment -8 passes 4088.
        if (ctx->GetU64(8) != 0UL)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
            ctx->SetS32(6, (int)(5177344));
            // Registers 5 and 6 get addresses built from one base with negative offsets, and
            // register 7 gets a small integer; each site uses its own register-5 offset and
            // register-7 value.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -23480));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -23656));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            ctx->SetS32(7, (int)(111));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 3810768UL);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The reference is zeroed after the call, so running this again finds null and skips
            // it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 12), ctx->GetU32(0));
        }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
        ctx->SetS32(5, (int)(5177344));
        if (ctx->GetU64(8) != 0UL)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
            ctx->SetS32(6, (int)(5177344));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -23568));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -23656));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            ctx->SetS32(7, (int)(89));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 3810820UL);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        // Register 16 is restored early because the path without an array never changes it; the
        // branch below reuses it as the loop index and restores it again at its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // A count of zero or below skips the loop but still zeroes word 16.
            if (ctx->GetS64(2) >= 1L)
            {
                ctx->SetS32(20, (int)(5177344));
                ctx->SetS32(19, (int)(5177344));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                do
                {
                    ctx->SetS32(17, (int)(int)((int)ctx->GetU32(16) << 3));
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                    // Word 4 of entry number index, at array + index*8 + 4, holds the reference,
                    // and null references are skipped.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                    ctx->SetS32(5, (int)(ctx->GetS32(20) + -21488));
                    if (ctx->GetU64(8) != 0UL)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                        ctx->SetS32(6, (int)(ctx->GetS32(19) + -21448));
                        ctx->SetS32(7, (int)(132));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 3810912UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The array pointer is reread because register 2 was overwritten while
                        // setting up the call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
                    }
                    // The count is reread each pass, so the loop follows any change the calls make
                    // to it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == 0UL)
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                } while (true);
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 16), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Releases 64 bytes of stack that this method did not allocate and continues straight into
    /// sub_003A26B0. Unlike the other methods here, it does not call RuntimeDispatcher.OnReturn
    /// itself after that call.
    /// </summary>
    public static unsafe void sub_003A26A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A26A8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        sub_003A26B0(ctx, ram);
        return;
    }
}
