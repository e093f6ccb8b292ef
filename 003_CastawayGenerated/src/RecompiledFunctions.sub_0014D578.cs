/*
 * Recompiled routine that receives an object pointer in register 4 and acts on the state byte at
 * offset 396 of that object. When the byte is zero it becomes 5, twelve bytes at offset 32 are
 * copied to offset 400 and sub_002E90C0 is called. Otherwise bit 1, or failing that bit 0, selects
 * one of two near-identical paths. If bit 5 is also set they only call sub_002E90C0. If not, they
 * set bit 4, collect a count from sub_0014E860 or sub_0014E4B0, push (index, value) pairs into the
 * buffer at offset 460, fill a stack record for an indirect call, then zero the byte and subtract
 * the count from the word at offset 424. Guest registers live in CpuContext and guest memory in
 * ram, and the callee-saved registers are spilled to a 208-byte frame and restored before
 * OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from the R5900 MIPS function at 0x0014d578.
    /// </summary>
    public static unsafe void sub_0014D578(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the function returns at once, before the
        // stack pointer or any guest register has been changed.
        if (RuntimeDispatcher.CheckEntry(0x0014D578u, ctx, ram)) return;
        // Register 29 is the guest stack pointer, and this reserves a 208-byte frame. Offsets 48
        // to 207 hold the saved registers and offsets 0 to 47 hold the local pair and record built
        // below.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Registers 16 to 23 and 30 are saved as full 128-bit values because this routine reuses
        // them to keep values alive across its calls, and they are restored in mirror order at the
        // end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        // Adding register 0, which the code uses as zero, is a plain move: register 17 keeps the
        // object pointer for the whole function, so it survives the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        // Register 31 holds the return address, and it is spilled because every call below
        // overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // SetZ32 zero-extends the byte, so the 0xFF mask on the next line leaves register 3 equal
        // to register 4, within 0 to 255.
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396u));
        ctx->SetU64(3, ctx->GetU64(4) & 0xFFu);
        bool isIdle = ctx->GetU64(3) == ctx->GetU64(0);
        // Shifted before the branch so the non-zero path can test bit 1 with a single AND; for a
        // byte of 0x22 this gives 0x11, and 0x11 & 1 is 1.
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
        if (isIdle)
        {
            // Register 4 is zero on this path, so the byte written back is exactly 5, with bits 0
            // and 2 set.
            ctx->SetU64(2, ctx->GetU64(4) | 5ul);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396u, (byte)ctx->GetU32(2));
            ctx->SetS32(4, 927662080);
            // The left/right load pair reads eight possibly unaligned bytes from offsets 32 to 39,
            // and the next read takes the word at 40. Together with the stores below, twelve bytes
            // move to offsets 400 to 411.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 32u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 407u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 400u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 408u, ctx->GetU32(3));
            // Each value written to register 31 before a call is the guest return address, an
            // address inside this function; 1365476 is 0x0014D578 plus 108.
            ctx->SetU64(31, 1365476ul);
            // Register 4 was loaded with the upper-half constant above and is combined here with a
            // low part to form the argument for sub_002E90C0.
            ctx->SetU64(4, ctx->GetU64(4) | 56554ul);
            sub_002E90C0(ctx, ram);
        }
        else
        {
            // This is bit 1 of the state byte, taken from the pre-shifted register 2; bit 1 is
            // checked before bit 0, so a byte with both set takes this path.
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool firstPending = ctx->GetU64(2) != ctx->GetU64(0);
            // Shifted now so the nested check can read bit 5 the same way.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 5));
            bool reportBusy = false;
            if (firstPending)
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Bit 5 set means no work is done; register 4 keeps this upper-half constant
                    // until the shared sub_002E90C0 call near the end combines it with 30903.
                    ctx->SetS32(4, 1848049664);
                    reportBusy = true;
                }
                else
                {
                    // Bit 4 is set in the stored byte while the work below runs; the whole byte is
                    // written back as zero afterwards.
                    ctx->SetU64(2, ctx->GetU64(4) | 16ul);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396u, (byte)ctx->GetU32(2));
                    ctx->SetS32(4, 5308416);
                    // A fixed address formed from a constant plus 20148 holds a pointer, which is
                    // then dereferenced to reach an array pointer.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20148u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // The entry count defaults to zero, so a null array pointer leaves register 19
                    // at 0 and the loop below is skipped.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        // Adding 4294967292 wraps to subtracting 4, so the count is the word
                        // stored just before the array.
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1365556ul);
                    // The third argument is the count times four; for 3 entries register 6 is 12,
                    // with the pointer at offset 484 and zero as the first two arguments.
                    ctx->SetS32(6, (int)(ctx->GetU32(19) << 2));
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
                    ctx->SetU64(31, 1365568ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // The result comes back in register 2 and is copied to register 21, a
                    // callee-saved register, so it survives the calls that follow.
                    sub_0014E860(ctx, ram);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    // The comparison is signed, so a zero or negative result skips the record
                    // entirely. The byte is still cleared and the result is still subtracted from
                    // offset 424.
                    if (ctx->GetS64(21) > 0L)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
                        // Register 20 points at the local record at sp+16; the pair scratch at
                        // sp+0 to sp+7 lies below it.
                        ctx->SetS32(20, ctx->GetS32(29) + 16);
                        // Registers 30 and 23 keep the same upper-half constant across calls, and
                        // the two fields derived from it are filled in after the loop.
                        ctx->SetS32(30, 4915200);
                        ctx->SetS32(23, 4915200);
                        // Register 22 is the object plus 428, so its +8 and +12 reads below fetch
                        // offsets 436 and 440.
                        ctx->SetS32(22, ctx->GetS32(17) + 428);
                        if (ctx->GetS64(19) > 0L)
                        {
                            // Register 16 walks the word array at offset 484, one four-byte entry
                            // per pass, for register 19 passes.
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                // Only entries that are positive as signed 32-bit values produce a
                                // pair; zero and negative ones just advance the index.
                                if (ctx->GetS64(2) > 0L)
                                {
                                    // The pair is the loop index at sp+0 and the entry value at
                                    // sp+4, eight bytes in all.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                                    // A null buffer pointer at offset 460 drops the pair silently.
                                    if (ctx->GetU64(4) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                        // The unsigned comparison on sign-extended values matches
                                        // the guest's set-less-than-unsigned: the write pointer at
                                        // +4 is checked against the limit at +8.
                                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0);
                                        bool hasRoom = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(5) + 8);
                                        if (hasRoom)
                                        {
                                            // Advances the write pointer by 8 before copying, then
                                            // moves the eight pair bytes to the old position
                                            // through the unaligned load/store pair.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                                        }
                                        else
                                        {
                                            // When the buffer is full, sub_00170550 receives the
                                            // buffer in register 4, the current write pointer in
                                            // register 5 and a pointer to the pair in register 6.
                                            ctx->SetU64(31, 1365692ul);
                                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_00170550(ctx, ram);
                                        }
                                    }
                                }
                                // The index and pointer advance together, so register 18 stays
                                // equal to the number of entries already visited.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0);
                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // Register 16 is no longer needed for the walk and now holds a value that
                        // is stored into the record after the indirect call.
                        ctx->SetS32(16, ctx->GetS32(30) + 5872);
                        ctx->SetS32(2, ctx->GetS32(23) + 5168);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(16));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1365732ul);
                        // Register 20 plus 8 is sp+24, so this slot holds the register 23 value
                        // when the calls below run.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(2));
                        sub_00176A88(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460u));
                        // The record at sp+16 gets 0 at +0, the word from offset 436 at +4, the
                        // sub_00176A88 result at +12, 0 at +16, the count at +20 and the buffer
                        // pointer at +24.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
                        ctx->SetU64(31, 1365776ul);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        // The target address is read from offset 440 of the object, and register 4
                        // points at the record.
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        // After the call returns, slot +8 of the record is replaced with the value
                        // kept in register 16.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(16));
                    }
                    // The word at offset 424 is reduced by the count; for 424 holding 10 and a
                    // count of 3 it becomes 7.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424u));
                    // Clearing the byte returns the object to the zero state that takes the first
                    // branch on the next entry.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396u, (byte)ctx->GetU32(0));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 424u, ctx->GetU32(2));
                }
            }
            else
            {
                // The byte is read again and is unchanged, since nothing has written it since the
                // first read on this path.
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396u));
                ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                // Reached only when bit 1 is clear. A byte with neither bit 0 nor bit 1 set, such
                // as 0x04, does nothing and falls through to the epilogue.
                bool secondPending = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 5));
                if (secondPending)
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    // The busy constant is loaded on the next line whether or not it is used, and
                    // the not-busy path overwrites register 4 right away.
                    reportBusy = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, 1848049664);
                    if (!reportBusy)
                    {
                        // From here on the work mirrors the bit-1 path. The count comes from
                        // sub_0014E4B0 and is kept in register 20, and the record is built at sp+0
                        // rather than sp+16.
                        ctx->SetU64(2, ctx->GetU64(3) | 16ul);
                        ctx->SetS32(4, 5308416);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396u, (byte)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20148u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 1365888ul);
                        ctx->SetS32(6, (int)(ctx->GetU32(19) << 2));
                        sub_0047C480(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
                        ctx->SetU64(31, 1365900ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0014E4B0(ctx, ram);
                        // Register 20 holds the count on this path, so the record base is sp
                        // itself rather than a separate register.
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetS64(20) > 0L)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
                            ctx->SetS32(30, 4915200);
                            ctx->SetS32(23, 4915200);
                            ctx->SetS32(22, ctx->GetS32(17) + 428);
                            if (ctx->GetS64(19) > 0L)
                            {
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                do
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    if (ctx->GetS64(2) > 0L)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460u));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                                        if (ctx->GetU64(4) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0);
                                            bool hasRoom = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(5) + 8);
                                            if (hasRoom)
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 1366020ul);
                                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                                sub_00170550(ctx, ram);
                                            }
                                        }
                                    }
                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0);
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                } while (ctx->GetU64(2) != ctx->GetU64(0));
                            }
                            // This is the same field as on the other path, at record offset +8,
                            // which is sp+8 here.
                            ctx->SetS32(2, ctx->GetS32(23) + 5168);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                            ctx->SetU64(31, 1366056ul);
                            ctx->SetS32(16, ctx->GetS32(30) + 5872);
                            sub_00176A88(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(20));
                            // Writing zero to sp+0 overwrites the pair scratch from the loop,
                            // which is no longer needed.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
                            ctx->SetU64(31, 1366100ul);
                            // Register 4 passes the record at sp to the function whose address was
                            // read from offset 440.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                            // As on the other path, slot +8 is replaced after the indirect call
                            // returns.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
                        }
                        // Same epilogue as the bit-1 path: subtract the register 20 count from
                        // offset 424, then clear the state byte.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424u));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396u, (byte)ctx->GetU32(0));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 424u, ctx->GetU32(2));
                    }
                }
            }
            // Shared by both paths when bit 5 is set; register 4 still holds the busy constant
            // loaded in that branch.
            if (reportBusy)
            {
                ctx->SetU64(31, 1365832ul);
                ctx->SetU64(4, ctx->GetU64(4) | 30903ul);
                sub_002E90C0(ctx, ram);
            }
        }
        // Restores mirror the saves in the prologue, so callers see the callee-saved registers
        // unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // Register 31 must be restored before OnReturn reads it, because every call above
        // overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // OnReturn receives the restored guest return address after the frame has been released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
