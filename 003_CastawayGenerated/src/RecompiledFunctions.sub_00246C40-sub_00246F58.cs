/*
 * Maintains two use counters inside a caller-supplied object and calls shared routines when the
 * counters change. Arguments arrive in registers 4 and 5, results leave in register 2, and every
 * routine ends by passing register 31 to RuntimeDispatcher.OnReturn. The routines that make calls
 * first reserve a frame on the stack at register 29, holding saved registers and the return
 * address. sub_00246C40 and sub_00246CA8 work as a pair around the counter at offset 100, calling
 * sub_001DC338 or sub_001A5FE8 with register 5 set to 0, 1 and 3. sub_00246DB0 and sub_00246DF8 do
 * the same around offset 104 with register 5 set to 2, and also pass the sub-object at offset 36
 * to sub_00246E90 or sub_00246EF0. The other routines fill in fields of small records or scan an
 * array whose elements are 48 bytes apart.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Increments the counter at offset 100 of the object in register 4 on every call, not only
    /// when it leaves zero. It then calls sub_001DC338 three times, each time on the word at offset
    /// 88 of the record whose pointer sits at offset 1424 from a fixed base. Finally it calls
    /// sub_001DB700 on that record pointer itself.
    /// </summary>
    public static unsafe void sub_00246C40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and control returns at once; every
        // routine here opens with the same guard on its own address.
        if (RuntimeDispatcher.CheckEntry(0x246C40, ctx, ram))
            return;
        // Adding 4294967264 (2^32 minus 32) and truncating to int subtracts 32, which reserves a
        // 32-byte frame. The add of 32 before returning releases it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967264));
        // Register 0 added to itself gives the zero argument for the first sub_001DC338 call;
        // register 5 is not written again before that call.
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the fixed base across the calls because this routine saved it in the
        // frame. Registers 2 and 3 are not saved, which is why the pointer at base plus 1424 is
        // read again after each call.
        ctx->SetS32(16, (int)(5308416U));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
        // Read, add one, write back. The new value is never tested, so it has no effect on which
        // calls run.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 100U)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 100U, ctx->GetU32(2));
        // The value placed in register 31 before each call is the return address that the callee
        // passes to OnReturn.
        ctx->SetU64(31, (ulong)((uint)(2387052U)));
        // Register 4 gets the word at offset 88 of the record that base plus 1424 points to.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + 88U)));
        sub_001DC338(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
        ctx->SetS32(5, (int)(1));
        ctx->SetU64(31, (ulong)((uint)(2387068U)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 88U)));
        sub_001DC338(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
        ctx->SetS32(5, (int)(3));
        ctx->SetU64(31, (ulong)((uint)(2387084U)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 88U)));
        sub_001DC338(ctx, ram);
        ctx->SetU64(31, (ulong)((uint)(2387092U)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
        // The final call gets the record pointer itself rather than its field at offset 88.
        sub_001DB700(ctx, ram);
        // Register 16 and the return address are restored before the frame is released, so the
        // caller sees its own register 16 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrements the counter at offset 100 and, only when it ends at zero, calls sub_001A5FE8 with
    /// the same three argument pairs that sub_00246C40 uses.
    /// </summary>
    public static unsafe void sub_00246CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246CA8, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967264));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 100U)));
        // The zero test is taken before the decrement. A counter that is already 0 is not written
        // back, so it stays 0, and the calls still run. Otherwise the decremented value is stored
        // and the calls run only if it is now 0. So 1 becomes 0 and runs the calls, 2 becomes 1
        // and skips them, and 0 stays 0 and runs them.
        bool al_1 = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4294967295));
        bool al_2 = al_1;
        if(!al_1)
        {
            al_2 = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 100U, ctx->GetU32(2));
        }
        if(al_2)
        {
            // The base goes into saved register 16 so the record pointer can be reloaded after
            // each call.
            ctx->SetS32(16, (int)(5308416U));
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
            ctx->SetU64(31, (ulong)((uint)(2387164U)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 88U)));
            sub_001A5FE8(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
            ctx->SetS32(5, (int)(1));
            ctx->SetU64(31, (ulong)((uint)(2387180U)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 88U)));
            sub_001A5FE8(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1424U)));
            ctx->SetS32(5, (int)(3));
            ctx->SetU64(31, (ulong)((uint)(2387196U)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 88U)));
            sub_001A5FE8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Bumps the counter at offset 108 of the register-4 object. If the pointer at offset 92 is
    /// non-null, it writes 2 into that record's first word and scans the record's element array.
    /// </summary>
    public static unsafe void sub_00246D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246D10, ctx, ram))
            return;
        // A 64-byte frame saves registers 16, 17 and 18 at offsets 48, 32 and 16, with the return
        // address at offset 0. The loop keeps the record pointer, the byte offset and the element
        // index in those registers across calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967232));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 32U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 108U)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 92U)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        // The null test is evaluated first, but the counter store below runs whether or not the
        // pointer is null.
        bool al_1 = (ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 108U, ctx->GetU32(2));
        if(!al_1)
        {
            ctx->SetS32(2, (int)(2));
            // Offset 12 holds the array base. A zero base skips the scan, although the 2 has
            // already been stored.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 12U)));
            bool al_2 = (ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            if(!al_2)
            {
                // Offset 28 holds the element count, and a count of zero or less skips the loop.
                // Register 18, the element index, starts at 0.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 28U)));
                bool al_3 = ctx->GetS64(2) <= 0;
                ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if(!al_3)
                {
                    // Register 17 is the byte offset into the array and advances by 48 per
                    // element: element 0 is at the base, element 1 at base+48 and element 2 at
                    // base+96.
                    ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                    while(true)
                    {
                        // The array base is read again on each pass, so a change a callee makes at
                        // offset 12 applies from the next element on.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 12U)));
                        ctx->SetU64(31, (ulong)((uint)(2387300U)));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                        sub_00245B30(ctx, ram);
                        // If sub_00245B30 returns zero, the scan moves on to the next element. If
                        // it returns nonzero, sub_00245970 is asked about the same element, and a
                        // nonzero result from it ends the scan without advancing the index.
                        if((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))
                        {
                            // The count is read again after the calls, so the loop bound follows
                            // any change a callee makes. For example, a count of 3 that drops to 1
                            // while element 0 is handled ends the scan after that element.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 28U)));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 12U)));
                            ctx->SetU64(31, (ulong)((uint)(2387320U)));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                            sub_00245970(ctx, ram);
                            if((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)))
                            {
                                break;
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 28U)));
                            }
                        }
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                        // A signed test of index < count yields 1 to continue or 0 to stop. The
                        // byte offset advances before the exit test, but it is not used again once
                        // the loop ends.
                        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(18)) < (long)(ctx->GetS64(2)) ? 1 : 0));
                        bool al_4 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 48));
                        if(!al_4)
                            break;
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Increments the counter at offset 104 and calls sub_001DC338 with register 5 set to 2 on the
    /// same offset-88 field. It then passes the sub-object at offset 36 to sub_00246E90.
    /// </summary>
    public static unsafe void sub_00246DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246DB0, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967264));
        ctx->SetS32(3, (int)(5308416U));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(16));
        // The 2 stays in register 5 untouched until the sub_001DC338 call, so it becomes that
        // call's second argument.
        ctx->SetS32(5, (int)(2));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        // The argument is copied into saved register 16 so that argument plus 36 can still be
        // computed after the call overwrites register 4.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + 1424U)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 104U)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 104U, ctx->GetU32(2));
        ctx->SetU64(31, (ulong)((uint)(2387424U)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + 88U)));
        sub_001DC338(ctx, ram);
        ctx->SetU64(31, (ulong)((uint)(2387432U)));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 36));
        sub_00246E90(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counterpart of sub_00246DB0. It decrements the counter at offset 104, calls sub_001A5FE8
    /// with register 5 set to 2, and then passes the offset-36 sub-object to sub_00246EF0.
    /// </summary>
    public static unsafe void sub_00246DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246DF8, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967264));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 104U)));
        // Uses the same zero rule as sub_00246CA8. A counter of 0 stays 0 and still runs both
        // calls; otherwise the calls run only once the decrement reaches zero.
        bool al_1 = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4294967295));
        bool al_2 = al_1;
        if(!al_1)
        {
            al_2 = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 104U, ctx->GetU32(2));
        }
        if(al_2)
        {
            ctx->SetS32(3, (int)(5308416U));
            ctx->SetS32(5, (int)(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + 1424U)));
            ctx->SetU64(31, (ulong)((uint)(2387504U)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 88U)));
            sub_001A5FE8(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(2387512U)));
            // The sub-object at offset 36 goes to sub_00246EF0, where sub_00246DB0 used
            // sub_00246E90.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 36));
            sub_00246EF0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Needs no frame because it makes no calls. It writes 2 at offset 0 and 1 at offset 48 of the
    /// register-4 record, and zeroes the words at offsets 4 through 44 and at 52. It returns the
    /// record pointer in register 2. Offsets 12 and 28 are zeroed here, the same offsets that
    /// sub_00246F48 and sub_00246F58 set.
    /// </summary>
    public static unsafe void sub_00246E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246E48, ctx, ram))
            return;
        ctx->SetS32(2, (int)(2));
        ctx->SetS32(3, (int)(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 48U, ctx->GetU32(3));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 8U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 12U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 16U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 20U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 24U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 28U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 32U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 36U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 40U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 44U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 52U, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unless the first word of the register-4 record equals 3, it makes two indirect calls on the
    /// object whose pointer sits at offset 1648 from another fixed base. The object's first word
    /// points to a table. Each table entry pairs a 16-bit adjustment at offset N with a 32-bit
    /// target at N+4, and each call receives the object pointer plus the adjustment in register 4.
    /// </summary>
    public static unsafe void sub_00246E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246E90, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967264));
        ctx->SetS32(2, (int)(3));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
        // A first word of 3 skips both calls. Register 16 is loaded either way, but it is restored
        // from the frame.
        bool al_1 = (ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2));
        ctx->SetS32(16, (int)(4849664U));
        if(!al_1)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1648U)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
            // The (short) cast where this value is used sign-extends its low 16 bits. A halfword
            // of 65528 becomes -8, so register 4 becomes the object pointer minus 8.
            ctx->SetS32(4, (int)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + 80U)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 84U)));
            // The target is copied into a local before registers 31 and 4 are overwritten, and
            // that copy is handed to CallIndirect.
            uint t9_1 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)((uint)(2387652U)));
            ctx->SetS32(4, (int)(ctx->GetS32(5) + (short)(ctx->GetU32(4))));
            // Register 5 still holds the object pointer during this first call; only the second
            // call sets it to 1.
            RuntimeDispatcher.CallIndirect(t9_1, ctx, ram);
            // The object pointer is reloaded from base plus 1648 because registers 2 through 6 are
            // not saved across the first call.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1648U)));
            ctx->SetS32(5, (int)(1));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
            ctx->SetS32(4, (int)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + 40U)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 44U)));
            uint t9_2 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)((uint)(2387680U)));
            ctx->SetS32(4, (int)(ctx->GetS32(6) + (short)(ctx->GetU32(4))));
            RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs with no check of the record's first word. The first indirect call uses the entry at
    /// offsets 104/108, with register 5 holding the object pointer. The second matches the one in
    /// sub_00246E90: offsets 40/44 with register 5 set to 1.
    /// </summary>
    public static unsafe void sub_00246EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246EF0, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967264));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U, ctx->GetVec(16));
        ctx->SetS32(16, (int)(4849664U));
        Ps2Memory.Write64(ctx, ram, 0 + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1648U)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + 104U)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 108U)));
        uint t9_1 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(2387736U)));
        ctx->SetS32(4, (int)(ctx->GetS32(5) + (short)(ctx->GetU32(4))));
        RuntimeDispatcher.CallIndirect(t9_1, ctx, ram);
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 1648U)));
        ctx->SetS32(5, (int)(1));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + 40U)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 44U)));
        uint t9_2 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(2387764U)));
        ctx->SetS32(4, (int)(ctx->GetS32(6) + (short)(ctx->GetU32(4))));
        RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 0 + ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 12 and 1 at offset 4 of the register-4 record, and returns 1 in
    /// register 2.
    /// </summary>
    public static unsafe void sub_00246F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246F48, ctx, ram))
            return;
        ctx->SetS32(2, (int)(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 12U, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 4U, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 28 and 1 at offset 16 of the register-4 record, and returns 1 in
    /// register 2.
    /// </summary>
    public static unsafe void sub_00246F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246F58, ctx, ram))
            return;
        ctx->SetS32(2, (int)(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 28U, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 16U, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
