/*
 * Five routines share one opening sequence on the object in register 4: a call through a function
 * pointer found via the object's word at offset 12, a report to sub_001DFA00 of -49 or 0 depending
 * on whether that call returned zero, then sub_001DF9F8, whose zero result gates the rest. Past
 * that gate, the first two search a two-level table, reached through the object's word at offset
 * 312, for a record whose word at offset 12 equals their second argument. The fourth takes a
 * maximum over that table, and the third and fifth report -95. Each restores the registers it
 * saves before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Looks up the record keyed by the second argument. On a match it passes the address 16
        /// bytes into that 88-byte record, with the third argument, to sub_00262D98. With no match
        /// it calls sub_00262BD0 with the third argument and reports -98 to sub_001DFA00. The
        /// object, key and third value are kept in registers 16, 17 and 18 across the calls.
        /// </summary>
        public static unsafe void sub_0024CC18(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the dispatcher has handled this entry and the body must
            // not run.
            if (RuntimeDispatcher.CheckEntry(0x0024cc18u, ctx, ram)) return;
            // Opens an 80-byte frame: registers 16 to 18 are saved as full 128-bit values at
            // offsets 64, 48 and 32 and the return address at 16; the closing lines restore them
            // from the same slots.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17));
            // Adding register 0, which always reads zero, makes this a plain copy; the arguments
            // move into registers 16 to 18 because the calls below overwrite registers 4 to 6.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            // The halfword at offset 96 of the structure at word 12 is sign-extended, so it can
            // move the pointer backwards: 0xFFF8 gives -8, and the callee receives the object
            // address minus 8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u)));
            uint ptrC = ctx->GetU32(2);
            // Register 31 is set to the address just past the call so the callee's OnReturn has a
            // return address; the same step precedes every call below.
            ctx->SetU64(31, 0x0024cc4cu);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptrC, ctx, ram);
            // The indirect call's result in register 2 picks the status sent to sub_001DFA00: -49
            // when it was zero, 0 otherwise. Register 4 is reset to the object before the branch
            // because both paths pass it.
            bool condH = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!condH)
            {
                ctx->SetU64(31, 0x0024cc5cu);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x0024cc74u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x0024cc7cu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            // A nonzero result from sub_001DF9F8 ends the routine at once, with that value still
            // in register 2.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            }
            else
            {
                // The word at offset 312 points to a descriptor whose first two words are the
                // start and end of an array of 24-byte outer records; each outer record holds, at
                // offsets 0 and 4, the start and end of an array of 88-byte inner records.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 312u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                // An empty outer array, where start equals end, skips the search and goes straight
                // to the not-found result.
                bool condF = ctx->GetU64(3) == ctx->GetU64(4);
                // Register 7 keeps the stack pointer so the result word can be stored in the
                // frame's lowest slot, below the saved return address.
                ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                bool found = false;
                if (!condF)
                {
                    ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                        // An outer record whose inner array is empty is stepped over by 24 bytes
                        // without reading any inner record.
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 24));
                        }
                        else
                        {
                            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12u)));
                            // Scans inner records 88 bytes apart, comparing each record's word at
                            // offset 12 with the key in register 17. The stop test is exact
                            // equality with the end pointer, so the array length must be a
                            // multiple of 88: for start 0x2000 and end 0x20B0, records at 0x2000
                            // and 0x2058 are checked and the loop stops at 0x20B0.
                            while (true)
                            {
                                if (ctx->GetU64(2) == ctx->GetU64(17))
                                {
                                    // On a match register 5 is left pointing at the matching inner
                                    // record, and register 2 takes the word at offset 16 of its
                                    // outer record.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                                    found = true;
                                    break;
                                }
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 88));
                                if (ctx->GetU64(5) == ctx->GetU64(4))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12u)));
                            }
                            if (found)
                            {
                                break;
                            }
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 24));
                        }
                        // The outer walk likewise stops only on exact equality with the end held
                        // in register 6: for start 0x1000 and end 0x1030, records at 0x1000 and
                        // 0x1018 are visited.
                        if (ctx->GetU64(3) == ctx->GetU64(6))
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    }
                }
                if (found)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)), ctx->GetU32(2));
                }
                else
                {
                    // Not found: zero is stored, and register 5 is cleared so the test below takes
                    // the failure branch whatever register 5 held before.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)), ctx->GetU32(0));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                bool condG = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                if (!condG)
                {
                    ctx->SetU64(31, 0x0024ccf4u);
                    // The second argument is the address 16 bytes into the matching inner record;
                    // the first is the third original argument.
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 16));
                    sub_00262D98(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                }
                else
                {
                    // Failure path: sub_00262BD0 receives the third argument, then sub_001DFA00
                    // receives the object and -98.
                    ctx->SetU64(31, 0x0024cd04u);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00262BD0(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0024cd10u);
                    ctx->SetS32(5, -98);
                    sub_001DFA00(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                }
            }
            // Restores the saved registers and return address, releases the 80-byte frame and
            // returns through the dispatcher; register 16 was restored on each branch above.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs the same opening sequence and keyed search as sub_0024CC18. On a match it copies
        /// the unsigned halfword at offset 4 of the matching inner record to the address given as
        /// the third argument. Otherwise it reports -98 through sub_001DFA00 and leaves that
        /// address untouched.
        /// </summary>
        public static unsafe void sub_0024CD28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024cd28u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u)));
            uint ptr2C = ctx->GetU32(2);
            ctx->SetU64(31, 0x0024cd5cu);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptr2C, ctx, ram);
            bool cond24 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!cond24)
            {
                ctx->SetU64(31, 0x0024cd6cu);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x0024cd84u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x0024cd8cu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            }
            else
            {
                // Here register 4 walks the outer records and register 3 the inner records, the
                // reverse of sub_0024CC18; the strides of 24 and 88 and the exact-equality stop
                // tests are the same.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 312u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                bool condD = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                bool found = false;
                if (!condD)
                {
                    ctx->SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
                        }
                        else
                        {
                            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
                            while (true)
                            {
                                if (ctx->GetU64(2) == ctx->GetU64(17))
                                {
                                    // The found word comes from offset 16 of the outer record,
                                    // while register 3 still points at the matching inner record
                                    // used below.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16u)));
                                    found = true;
                                    break;
                                }
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                                if (ctx->GetU64(3) == ctx->GetU64(5))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
                            }
                            if (found)
                            {
                                break;
                            }
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(6))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    }
                }
                if (found)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)), ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)), ctx->GetU32(0));
                    // Clearing register 3 turns not-found into the -98 branch below, even when the
                    // outer array was empty and register 3 still held its start.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                bool condE = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!condE)
                {
                    // A zero-extended 16-bit read followed by a 16-bit store, so only two bytes at
                    // the third argument's address are written.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18)), (ushort)ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(31, 0x0024ce10u);
                    ctx->SetS32(5, -98);
                    sub_001DFA00(ctx, ram);
                }
                // Both branches meet here to restore register 16 before the shared closing lines.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs the shared opening sequence in a 48-byte frame. When sub_001DF9F8 returns zero, it
        /// reports -95 through sub_001DFA00 and then writes a zero halfword to the address given as
        /// the third argument.
        /// </summary>
        public static unsafe void sub_0024CE28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024ce28u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // The third argument is kept in register 17 so it survives the calls until the store
            // below.
            ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u)));
            uint ptr1C = ctx->GetU32(2);
            ctx->SetU64(31, 0x0024ce54u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptr1C, ctx, ram);
            bool cond14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!cond14)
            {
                ctx->SetU64(31, 0x0024ce64u);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x0024ce74u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x0024ce7cu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            }
            else
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0024ce90u);
                ctx->SetS32(5, -95);
                sub_001DFA00(ctx, ram);
                // Register 0 supplies the zero, and the store happens only after sub_001DFA00
                // returns; only two bytes are written.
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17)), (ushort)ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 one more than the largest value found among the inner records of
        /// the outer record returned by sub_001F53F8, starting from 128, truncated to a signed
        /// 16-bit number. It returns 0 when sub_001DF9F8 reports nonzero.
        /// </summary>
        public static unsafe void sub_0024CEA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024cea8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u)));
            uint ptr1C = ctx->GetU32(2);
            ctx->SetU64(31, 0x0024ced4u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptr1C, ctx, ram);
            bool cond14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!cond14)
            {
                ctx->SetU64(31, 0x0024cee4u);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x0024cef4u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x0024cefcu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is cleared before the branch, so the early path returns zero.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond2)
            {
                // Register 16 switches from the object to the descriptor at its offset 312; that
                // descriptor, the second argument and zero are passed to sub_001F53F8.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 312u)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // 128 is the starting value of the running maximum. Register 17 must hold it
                // across the call, since the second argument it held has already moved into
                // register 5.
                ctx->SetS32(17, 128);
                ctx->SetU64(31, 0x0024cf1cu);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001F53F8(ctx, ram);
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                // A returned pointer equal to the descriptor's end word at offset 4 means there is
                // no outer record, and the result is 128 + 1 = 129.
                bool cond84 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                if (!cond84)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    // An outer record with an empty inner array also yields 129.
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                    }
                    else
                    {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                        while (true)
                        {
                            // Signed comparison of the running maximum with the word at offset 4
                            // of the current inner record; when that word is larger, register 17
                            // takes the sign-extended halfword at the same offset. For values 130
                            // and 129 in two records the maximum becomes 130 and the result 131.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                            }
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                            // Stops only when the 88-byte stride lands exactly on the inner
                            // array's end.
                            if (ctx->GetU64(3) == ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                        }
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                    }
                }
                // Shifting left then arithmetically right by 16 keeps the low 16 bits,
                // sign-extended; a sum of 32768 becomes -32768.
                ctx->SetS32(2, (ctx->GetS32(2) << 16));
                ctx->SetS32(2, (ctx->GetS32(2) >> 16));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs the shared opening sequence in a 32-byte frame and, when sub_001DF9F8 returns zero,
        /// reports -95 through sub_001DFA00 for the object.
        /// </summary>
        public static unsafe void sub_0024CF80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024cf80u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u)));
            uint ptr1C = ctx->GetU32(2);
            ctx->SetU64(31, 0x0024cfa4u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptr1C, ctx, ram);
            bool cond14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!cond14)
            {
                ctx->SetU64(31, 0x0024cfb4u);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x0024cfc4u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x0024cfccu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            // A nonzero result skips the report and stays in register 2.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            }
            else
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0024cfe0u);
                ctx->SetS32(5, -95);
                sub_001DFA00(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            }
            // Only register 16 and the return address were saved, so only they are restored before
            // the 32-byte frame is released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
