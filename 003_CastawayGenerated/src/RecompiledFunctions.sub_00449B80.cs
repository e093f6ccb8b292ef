/*
 * Builds a small descriptor in a 208-byte stack frame and passes it to a table-dispatched call on
 * the object held in register 5. From the descriptor it works out a byte count and packs it into
 * the low 24 bits of the word at offset 16 of the object in register 4. Every indirect call finds
 * its target the same way: it reads a table pointer from an object, then a signed 16-bit
 * adjustment and a target address from a slot pair in that table, and adds the adjustment to the
 * object pointer to form argument register 4. The object at offset 20 of the register-4 object is
 * either used as found or fetched through a global table and stored back. If that object is
 * non-null, the code gets a base address and pitch from it and feeds the data to the register-5
 * object either as one block or row by row. Optional second-region and closing calls follow.
 * Registers 16 to 23, 30 and 31 are saved in the frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00449B80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns before any register, stack or memory
        // change, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x449B80, ctx, ram)) return;
        // Frame layout: bytes 0 to 31 hold the descriptor, 32 and 36 are out-slots, 40 and 44 hold
        // pointers to those slots, 48 holds register 31, and 64 to 192 hold the saved 128-bit
        // registers.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-208);
        ctx->SetS32(7, (int)64);
        ctx->SetS32(2, (int)1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)80, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)64, ctx->GetVec(30));
        ctx->SetS32(3, (int)32);
        // Descriptor contents: halfwords 16 and 18 are both 64, byte 24 is 1, byte 26 is 32, and
        // everything else in bytes 0 to 31 is zeroed from register 0, which reads as zero under
        // MIPS rules.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)(int)16, (ushort)ctx->GetU32(7));
        // Incoming argument registers 5 and 4 are copied to registers 23 and 30 because the
        // argument registers are reused for every call below.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)(int)18, (ushort)ctx->GetU32(7));
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)192, ctx->GetVec(16));
        // Register 5 now points at the descriptor and becomes the second argument of the first
        // call.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)176, ctx->GetVec(17));
        ctx->SetS32(6, (int)32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)160, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)144, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)128, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)112, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)96, ctx->GetVec(22));
        // Each indirect call loads register 31 with a fixed value first, so the incoming value
        // must be kept here for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)48, ctx->GetU64(31));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)(int)24, (byte)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)8, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)(int)25, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)(int)27, (byte)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)(int)20, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)(int)22, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)28, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)(int)26, (byte)ctx->GetU32(3));
        // Dispatch on the register-23 object: its table sits at offset 40, and slot 24/28 supplies
        // the adjustment and target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(int)40));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)28));
        {
            var addr = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)4496396);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // First call arguments: adjusted object, descriptor, 32 and 64. All later sizes are
            // read back from the descriptor, so this callee may rewrite it.
            RuntimeDispatcher.CallIndirect(addr, ctx, ram);
        }
        // Computes the total bits as half16 × half18 × byte26 + half20 × byte27. With the values
        // as stored, that is 64 × 64 × 32 + 0 = 131072.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(int)18));
        ctx->SetS32(7, (int)-1);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(int)16));
        ctx->SetS32(8, (int)16711680);
        ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(int)26));
        // Register 8 becomes 0x00FFFFFF, the mask for the 24-bit size field.
        ctx->SetU64(8, ctx->GetU64(8) | (ulong)65535);
        {
            // Each multiply keeps the sign-extended low 32 bits in LO and the high 32 bits in HI.
            // Only LO is used.
            ulong _prod = (ulong)((long)ctx->GetS32(3) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)(_prod);
            ctx->HI = (ulong)(int)(_prod >> 32);
        }
        ctx->SetS32(3, (int)ctx->LO);
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(int)20));
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(int)27));
        ctx->SetS32(2, (int)5242880);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)16));
        ctx->SetS32(2, ctx->GetS32(2) + (int)18640);
        {
            ulong _prod = (ulong)((long)ctx->GetS32(5) * (long)ctx->GetS32(6));
            ctx->LO = (ulong)(int)(_prod);
            ctx->HI = (ulong)(int)(_prod >> 32);
        }
        ctx->SetS32(5, (int)ctx->LO);
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
        {
            ulong _prod = (ulong)((long)ctx->GetS32(3) * (long)ctx->GetS32(9));
            ctx->LO = (ulong)(int)(_prod);
            ctx->HI = (ulong)(int)(_prod >> 32);
        }
        ctx->SetS32(3, (int)ctx->LO);
        // Word 28 gets a fixed address only after the first call, so that call saw it as zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)28, ctx->GetU32(2));
        ctx->SetS32(10, (int)-16777216);
        // Only the top byte of the word at register 30 + 16 is kept; the new size replaces the low
        // 24 bits.
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(10));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        // This is signed division by 8 that truncates toward zero. Non-negative totals shift as
        // they are, for example 131072 becomes 16384, while negative ones get 7 added first, so -9
        // becomes -2 and then -1.
        ctx->SetU64(7, (ulong)(ctx->GetS64(7) < ctx->GetS64(3) ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(3) + (int)7);
        if (ctx->GetU64(7) != 0) { ctx->SetU64(2, ctx->GetU64(3)); }
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // The byte count is masked to 24 bits and merged under the kept top byte. For example,
        // 16384 becomes 0x004000 in the low bits.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(8));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        // Branches on whether the object at register 30 + 20 is null.
        var tmp = ctx->GetU64(11) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + (uint)(int)16, ctx->GetU32(4));
        if (!tmp)
        {
            // An existing object is called through slot 120/124 of its offset-36 table with the
            // descriptor. The field is reread afterwards so register 6 holds whatever the field
            // contains after the call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + (uint)(int)36));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)120));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)124));
            {
                var addr = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)4496528);
                ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
        }
        else
        {
            // With no object, a pointer read from a fixed global word is dispatched through slot
            // 200/204 of a table at its offset 0.
            ctx->SetS32(2, (int)4849664);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)1832));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(int)0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)200));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)204));
            {
                var addr = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)4496568);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
            }
            // The returned object is stored into the field, so later code and callers see it. It
            // may be null, and the test below handles that.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + (uint)(int)20, ctx->GetU32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
        }
        ctx->SetS32(5, (int)2);
        // A null object skips every remaining call and goes straight to the restore.
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            // Calls slot 56/60 with the value 2. Register 21 starts at zero and counts passes.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(int)36));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)60));
            {
                var addr = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)4496608);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
            }
            // The pointers to out-slots 32 and 36 are kept in the frame. Register 19 takes the
            // width from halfword 16 and register 16 the row count from halfword 18.
            ctx->SetS32(2, ctx->GetS32(29) + (int)32);
            ctx->SetZ32(19, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(int)16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)40, ctx->GetU32(2));
            ctx->SetS32(2, ctx->GetS32(29) + (int)36);
            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(int)18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)44, ctx->GetU32(2));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
            while (true)
            {
                // Calls slot 64/68 with the pass number and both out-slot pointers. The returned
                // address goes to register 17 as the base, and the pitch is then read from
                // out-slot 32.
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)40));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)(int)36));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)44));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)64));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)68));
                {
                    var addr = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)4496672);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                }
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(int)26));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)-1);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)32));
                {
                    // Row bytes are width × bits divided by 8 and rounded up for non-negative
                    // products. For example, 64 × 32 = 2048 gives (2048 + 7) >> 3 = 256, and 2049
                    // gives 257.
                    ulong _prod = (ulong)((long)ctx->GetS32(19) * (long)ctx->GetS32(3));
                    ctx->LO = (ulong)(int)(_prod);
                    ctx->HI = (ulong)(int)(_prod >> 32);
                }
                ctx->SetS32(3, (int)ctx->LO);
                ctx->SetS32(2, ctx->GetS32(3) + (int)7);
                ctx->SetS32(3, ctx->GetS32(3) + (int)14);
                ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(4) != 0) { ctx->SetU64(3, ctx->GetU64(2)); }
                ctx->SetS32(20, ctx->GetS32(3) >> 3);
                // When the row size equals the pitch, the rows are contiguous and one call can
                // cover them. The width is halved for any later pass.
                var sameStride = ctx->GetU64(20) == ctx->GetU64(18);
                ctx->SetS32(19, ctx->GetS32(19) >> 1);
                if (sameStride)
                {
                    // One call covers the whole region, passing the base address and pitch × rows
                    // as the size. For example, 256 × 64 = 16384.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(int)40));
                    {
                        ulong _prod = (ulong)((long)ctx->GetS32(18) * (long)ctx->GetS32(16));
                        ctx->LO = (ulong)(int)(_prod);
                        ctx->HI = (ulong)(int)(_prod >> 32);
                    }
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)24));
                    ctx->SetS32(22, ctx->GetS32(16) >> 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)28));
                    ctx->SetS32(21, ctx->GetS32(21) + (int)1);
                    ctx->SetU64(6, (ulong)(long)(int)ctx->LO);
                    {
                        var addr = ctx->GetU32(2);
                        ctx->SetU64(31, (ulong)4496760);
                        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                    }
                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(21, ctx->GetS32(21) + (int)1);
                    // Without the positive-row guard, the do-style loop below would run once and
                    // then count register 16 below zero.
                    var hasRows = ctx->GetS64(16) > 0;
                    ctx->SetS32(22, ctx->GetS32(16) >> 1);
                    if (hasRows)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(int)40));
                        while (true)
                        {
                            // Each call gets the current row address and the row byte count, then
                            // the address moves on by the pitch and the row counter drops. For
                            // example, 64 rows make 64 calls.
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(18));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)24));
                            ctx->SetS32(16, ctx->GetS32(16) + (int)-1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)28));
                            {
                                var addr = ctx->GetU32(2);
                                ctx->SetU64(31, (ulong)4496816);
                                ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                            }
                            // The table pointer is reread after each call because register 3 is
                            // reused.
                            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(int)40));
                        }
                    }
                    // The halved row count is left in register 16 for a next pass.
                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                }
                // Each branch raises register 21 by one from its starting zero, so as the branches
                // leave it the loop stops after one pass. Otherwise register 8 is refetched from
                // register 30 + 20.
                if (ctx->GetS64(21) > 0) break;
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
            }
            // Byte 25 of the descriptor gates a second region. It was stored as zero, so only a
            // callee changing it enables this path.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(int)25));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)36));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)72));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)76));
                {
                    var addr = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)4496868);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // Slot 72/76 returns a pointer. When that pointer is zero, no data is passed
                    // for the second region.
                    RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                }
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                var isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)(int)27));
                if (!isEmpty)
                {
                    ctx->SetS32(7, (int)-1);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(int)20));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(int)40));
                    {
                        ulong _prod = (ulong)((long)ctx->GetS32(6) * (long)ctx->GetS32(2));
                        ctx->LO = (ulong)(int)(_prod);
                        ctx->HI = (ulong)(int)(_prod >> 32);
                    }
                    ctx->SetS32(6, (int)ctx->LO);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)28));
                    ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
                    ctx->SetS32(3, ctx->GetS32(6) + (int)7);
                    ctx->SetS32(6, ctx->GetS32(6) + (int)14);
                    ctx->SetU64(7, (ulong)(ctx->GetS64(7) < ctx->GetS64(3) ? 1 : 0));
                    if (ctx->GetU64(7) != 0) { ctx->SetU64(6, ctx->GetU64(3)); }
                    {
                        var addr = ctx->GetU32(2);
                        ctx->SetU64(31, (ulong)4496932);
                        ctx->SetS32(6, (int)(ctx->GetU32(6) >> 3));
                        RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                    }
                }
                // The field is reread so that the closing call targets the current object.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(int)20));
            }
            // The closing call goes through slot 112/116 of the same object's table.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)112));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)116));
            {
                var addr = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)4496956);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
            }
        }
        // Restores the saved registers from the same offsets they were stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)48));
        // Pops the 208-byte frame and resumes through the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + (int)208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
