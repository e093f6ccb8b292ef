/*
 * Works on a register file in ctx and memory in ram using MIPS conventions: register 29 is the
 * stack pointer, 31 the return address, and 0 reads as zero, so "x + reg0" is a copy. sub_0028B6A8
 * takes an object (register 4), a byte buffer (5) and a word array (6), copies 60 bytes of the
 * object to its stack, and asks sub_0028BFE8 for a value. It then tests that value against indices
 * 0 to 6 through sub_0028B8C0. sub_0028B8C0 looks the value up in a 31-entry jump table and, when
 * the index is one that entry accepts, writes a code through register 7 and returns 1. For each
 * accepted index the caller consults indirect calls on an object fetched through sub_00145410,
 * appends the index and a byte to its outputs, then writes closing entries and returns the count
 * in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments: register 4 is the object, 5 the byte buffer that gets one byte per entry, and
        /// 6 the word array that gets the indices; the entry count returns in register 2. Registers
        /// 16-23, 30 and the return address are saved in a 256-byte frame and restored before
        /// returning.
        /// </summary>
        public static unsafe void sub_0028B6A8(CpuContext* ctx, byte* ram) // 0028b6a8-0028b8c0
        {
            // When the dispatcher reports true for this entry address, the body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x0028b6a8, ctx, ram))
            {
                return;
            }
            // Frame layout: saved registers at sp+96..255, the copied object bytes at sp+16..75,
            // and scratch words at sp+80, sp+84 and sp+88.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
            // Register 16 counts entries written to both outputs; it starts at 0 and is the
            // position in the byte buffer.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
            // Register 17 keeps the object pointer across all calls, since register 4 is reused
            // for arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));
            // Register 18 is the loop index tested against the table, running 0 to 6.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(30));
            // Register 22 keeps the byte buffer base; bytes go to register 22 + register 16.
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(23));
            // Register 30 is a flag that ends up 1 only when index 5 takes the extra path and the
            // second indirect call returns nonzero; when set, one extra byte is added after the
            // loop.
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // Pointer at offset 136 of the object, then the word at offset 16 of that; the result,
            // kept in register 23, is the argument for both sub_00145410 calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 136)));
            // The word array pointer is parked at sp+84 because register 6 is an argument register
            // for the calls below; it is read back after sub_0028BFE8 and again at the end.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetU32(6));
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
            // Register 31 is set to the address after each call so the callee's OnReturn comes
            // back here.
            ctx->SetU64(31, 0x0028b700);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            sub_00145410(ctx, ram);
            // Register 20 holds the first sub_00145410 result; a zero result disables every
            // indirect call and append in the loop.
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Each Left/Right pair assembles one possibly unaligned 8-byte doubleword; left at 987
            // with right at 980 reads bytes 980-987. Four such loads fill registers 2, 3, 6 and 7
            // before they are stored.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 987));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 980));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(17) + 995));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(17) + 988));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(17) + 1003));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(17) + 996));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(17) + 1011));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(17) + 1004));
            // The stores mirror the loads: bytes 980-1011 of the object land at sp+16..sp+47.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 31));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 24));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 32));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 47));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 40));
            // Second batch: bytes 1012-1035 go to sp+48..sp+71 and the word at 1036 to sp+72,
            // completing a 60-byte copy at sp+16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 1019));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 1012));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(17) + 1027));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(17) + 1020));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(17) + 1035));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(17) + 1028));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1036)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 55));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 48));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 63));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 71));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 64));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(7));
            ctx->SetU64(31, 0x0028b788);
            // sub_0028BFE8 gets the object in register 4 and the stack copy in register 5; its
            // result, kept in register 21, is the value sub_0028B8C0 looks up on every pass.
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_0028BFE8(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84)));
            // sp+80 is the slot sub_0028B8C0 fills with a code; its address is stored at sp+88,
            // loaded into register 7, and reloaded at the bottom of each pass because calls may
            // change register 7.
            ctx->SetS32(2, ctx->GetS32(29) + 80);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetU32(2));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028b7b0);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                // Arguments: the object, the sub_0028BFE8 result and the current index; register 2
                // comes back 1 when the index matched and a code was written to sp+80, else 0.
                sub_0028B8C0(ctx, ram);
                // No match: only the index advances.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                else
                {
                    // The zero test of register 20 is captured before register 2 is cleared, so a
                    // zero sub_00145410 result skips the call and leaves register 2 at 0, which
                    // then skips the append.
                    var bLabel0028b9c5Taken = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bLabel0028b9c5Taken)
                    {
                        ctx->SetU64(31, 0x0028b7c8);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        // The object's table pointer at offset 816 gives, at 464, a 16-bit
                        // adjustment added to the object address for register 4, and at 468 the
                        // function address, called with the code from sp+80 in register 5.
                        sub_00145410(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 816)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 464)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 468)));
                        var uLabel0028b9ecAddress = ctx->GetU32(6);
                        ctx->SetU64(31, 0x0028b7e0);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(uLabel0028b9ecAddress, ctx, ram);
                    }

                    // The indirect call's result decides whether this index is appended; it is
                    // captured first because register 2 is then overwritten with the "fewer than 7
                    // entries" test.
                    var bLabel0028baf9Taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(16) < 0x00000007 ? 1ul : 0ul);
                    if (!bLabel0028baf9Taken)
                    {
                        // Appending happens only while register 16 is below 7, so the loop writes
                        // at most seven entries.
                        var bLabel0028ba74Taken = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 5);
                        if (!bLabel0028ba74Taken)
                        {
                            // Index 5 takes the extra path; any other accepted index is stored
                            // straight into the word array.
                            if (ctx->GetU64(18) != ctx->GetU64(3))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(18));
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0028b804);
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                // sub_002945C8 receives the object and the sub_0028BFE8 result;
                                // its return value becomes register 5 for a second indirect call
                                // through offsets 472 (adjustment) and 476 (address) of the table
                                // at offset 816 of the register 20 object.
                                sub_002945C8(ctx, ram);
                                // The flag is set before the call and cleared only if the call
                                // returns 0; index 5 is stored either way.
                                ctx->SetS32(30, 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 816)));
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 472)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 476)));
                                var uLabel0028bae0Address = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0028b820);
                                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(uLabel0028bae0Address, ctx, ram);
                                if (ctx->GetU64(2) == 0ul)
                                {
                                    ctx->SetU64(30, ctx->GetU64(0));
                                }

                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(18));
                            }

                            // Append: the index already went to the word array at register 19,
                            // which now advances by 4, and byte 49 goes to the buffer at position
                            // register 16 before the count grows. With two earlier entries, the
                            // index lands in array word 2 and the byte in buffer[2].
                            ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(16));
                            ctx->SetS32(6, 49);
                            ctx->SetS32(19, ctx->GetS32(19) + 4);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(6));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                    }

                    // Both branches advance the loop index by one.
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }

                // The loop continues while the index is below 7 (signed), so indices 0-6 are each
                // tried once.
                ctx->SetU64(2, ctx->GetS64(18) < 0x00000007 ? 1ul : 0ul);
                var bLabel0028b9b0NotTaken = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
                if (!bLabel0028b9b0NotTaken)
                {
                    break;
                }
            }

            // A set flag adds byte 56 at the next buffer position and counts it; no word array
            // entry is written for it.
            var bLabel0028bb2eTaken = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(16));
            if (!bLabel0028bb2eTaken)
            {
                ctx->SetS32(2, 56);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }

            // Closing entries: word 7 goes to word array element register 16, addressed from the
            // base saved at sp+84 rather than from register 19, and byte 48 to the buffer at the
            // same position; the returned register 2 is the count after this increment.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84)));
            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
            ctx->SetS32(3, 7);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(2, 48);
            ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(16));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Restores the saved registers and return address; register 3, computed earlier, still
            // points one byte past the last written byte.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            // Byte 0 ends the buffer. With two appended indices and the flag clear: bytes 49, 49,
            // 48, 0; array words index, index, 7; return value 3.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Arguments: register 5 is the value to look up, register 6 the index to test, register 7
        /// where a code is written. Register 5 doubles as the result: preset to 1, cleared on every
        /// miss, and copied to register 2 at the end.
        /// </summary>
        public static unsafe void sub_0028B8C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0028b8c0, ctx, ram))
            {
                return;
            }
            // The subtract and unsigned compare accept only values 12 through 42; anything below
            // 12 wraps to a huge unsigned number and fails the < 31 test.
            ctx->SetS32(3, ctx->GetS32(5) + -12);
            ctx->SetU64(2, ctx->GetU64(3) < 0x0000001F ? 1ul : 0ul);
            var bLabel0028b910Taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 1);
            if (!bLabel0028b910Taken)
            {
                // The table entry address is the base built from these two constants plus 4 ×
                // (value − 12); value 15 gives offset 12, the fourth entry.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 27200);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                var uLabel0028b8c0Address = ctx->GetU32(4);
                // Each known entry address maps to a case; an entry not listed goes to
                // JumpIndirect, and this method returns without its own OnReturn.
                switch (uLabel0028b8c0Address)
                {
                    // Accepts index 4 (code 16) or 6 (code 14); register 2 is reloaded between the
                    // compares, so the second test uses 6.
                    case 0x0028b8ec:
                    {
                        ctx->SetS32(2, 4);
                        var bFirstMatch = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetS32(2, 6);
                        if (bFirstMatch)
                        {
                            ctx->SetS32(2, 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        else
                        {
                            var bSecondMatch = ctx->GetU64(6) == ctx->GetU64(2);
                            ctx->SetS32(2, 14);
                            if (bSecondMatch)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                        break;
                    }
                    // Single-index entries: this one accepts only index 4, writing code 21; the
                    // later single-index cases follow the same pattern with their own index and
                    // code.
                    case 0x0028b91c:
                        ctx->SetS32(2, 4);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 21);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    // Accepts index 3 (code 28) or 5 (code 29).
                    case 0x0028b934:
                    {
                        ctx->SetS32(2, 3);
                        var bFirstMatch = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetS32(2, 5);
                        if (bFirstMatch)
                        {
                            ctx->SetS32(2, 28);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        else
                        {
                            var bSecondMatch = ctx->GetU64(6) == ctx->GetU64(2);
                            ctx->SetS32(2, 29);
                            if (bSecondMatch)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                        break;
                    }
                    case 0x0028b964:
                        ctx->SetS32(2, 4);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 31);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    case 0x0028b97c:
                        ctx->SetS32(2, 5);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    case 0x0028b994:
                        ctx->SetS32(2, 5);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    case 0x0028b9ac:
                        ctx->SetS32(2, 5);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 11);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    // Accepts index 3 (code 33) or 5 (code 34).
                    case 0x0028b9c4:
                    {
                        ctx->SetS32(2, 3);
                        var bFirstMatch = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetS32(2, 5);
                        if (bFirstMatch)
                        {
                            ctx->SetS32(2, 33);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        else if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 34);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    }
                    case 0x0028b9f0:
                        ctx->SetS32(2, 5);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 38);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    case 0x0028ba08:
                        ctx->SetS32(2, 5);
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 36);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        }
                        break;
                    // This entry accepts no index.
                    case 0x0028ba20:
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(uLabel0028b8c0Address, ctx, ram);
                        return;
                }
            }
            else
            {
                // Out-of-range value: nothing is written and the result is 0.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Copies the 1/0 result into register 2 for the caller.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
