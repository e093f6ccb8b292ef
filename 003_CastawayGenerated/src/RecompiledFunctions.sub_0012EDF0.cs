/*
 * Runs one routine of the emulated program against a CpuContext register file and a flat RAM
 * buffer, following the MIPS calling convention: arguments in registers 4–7, results in register
 * 2, the stack pointer in 29 and the return address in 31. It finds an object through two direct
 * calls. It then steps a counter from 26 to 38, making table-based indirect calls on objects
 * picked from an array at offset 0x94 of the second argument, ORing a status word from each pass
 * into a flags word on the stack, and, for counters 29 and up, summing a computed amount. That
 * sum, compared as a float against a threshold, decides a 16-bit need, which is then drawn from a
 * signed halfword at offset 0xfe of the same object, possibly through calls to sub_001249A0. The
 * flags are written through the pointer passed in register 4, and that pointer is returned in
 * register 2.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0012EDF0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry, return before the frame is
        // allocated, so no register or stack state is touched.
        if (RuntimeDispatcher.CheckEntry(0x0012edf0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 0xe0));
        ctx->SetS32(2, 0x00510000);
        // Keep the first argument's pointer, since the flags result is stored through it at the
        // end and it is also the return value.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetU32(4));
        ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0xa0), ctx->GetVec(19));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60), ctx->GetVec(23));
        // Register 5 gets register 6's low 16 bits sign-extended, while register 6 keeps the
        // shifted value; both are live when sub_00251578 is called.
        ctx->SetS32(5, ctx->GetS32(6) >> 16);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffffa6ac))));
        // Keep the fourth argument in register 23 for the per-slot calls and the 16-bit reads at
        // its offset 6.
        ctx->SetU64(23, (ctx->GetU64(7) + ctx->GetU64(0)));
        // The word at the frame's base is the flags accumulator; it starts at zero, so every early
        // exit writes 0 as the result.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0xd0), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0xc0), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0xb0), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x90), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetU64(31));
        // Register 31 is set to the address that follows each call before that call is made, and
        // it is handed to the dispatcher on return.
        ctx->SetU64(31, 0x0012ee4c);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x34), ctx->GetU32(8));
        // Called with register 4 holding the word loaded from 0x0050a6ac, register 5 the
        // sign-extended value from register 6, and register 8 the other sign-extended argument.
        sub_00251578(ctx, ram);
        // A zero result skips all work: register 2 takes the still-zero flags word, which is
        // written out at the end.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        }
        else
        {
            ctx->SetU64(31, 0x0012ee5c);
            // Pass the nonzero result of sub_00251578 as the only argument to sub_00250DE8.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00250DE8(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            {
                // The test is taken before register 2 is reloaded with the flags, so a zero result
                // from sub_00250DE8 exits with flags 0.
                bool _cond = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                if (_cond)
                {
                    // Table call through the object's first word: a signed 16-bit adjustment at
                    // table+0x178 is added to the object pointer to form the first argument, and
                    // the word at table+0x17c is the target. The same layout, an adjustment
                    // followed four bytes later by a target, repeats for every indirect call
                    // below.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x178)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x17c))));
                    {
                        // The target is captured before register 4 is rebuilt, so setting the
                        // argument cannot change which address is called.
                        var _addr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0012ee7c);
                        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                    }
                    {
                        bool _callOk = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetS32(29) + 0x10));
                        if (_callOk)
                        {
                            // Register 22 sums the per-slot amounts computed for counters 29 and
                            // up; it starts at zero.
                            ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
                            // Slot sp+0x38 remembers the address of the scratch word at sp+0x10,
                            // which is passed as the first argument to the slot call and to
                            // sub_001249A0.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x38), ctx->GetU32(2));
                            // The counter in register 21 starts at 0x1a (26), and the loop runs
                            // while the incremented counter stays below 0x27 (39), so there are 13
                            // passes, for 26 through 38.
                            ctx->SetS32(21, 0x0000001a);
                            // Base of a table of 32-bit object pointers at offset 0x94 of the
                            // second argument; it is indexed by each pass's call result times 4.
                            ctx->SetS32(30, (int)(ctx->GetS32(19) + 0x94));
                            bool _again;
                            do
                            {
                                // Ask the object stored at offset 0x330 of the second argument,
                                // through its table entry at 0x200/0x204, for an index, passing
                                // the counter as the second argument; the result, kept in register
                                // 20, selects the pointer slot.
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x330))));
                                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x200)))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x204))));
                                {
                                    var _addr = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0012eeb0);
                                    ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                                }
                                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(2, (ctx->GetU64(21) < 0x0000001d) ? 1UL : 0);
                                {
                                    bool _inRange = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, (int)((int)ctx->GetU32(20) << 2));
                                    if (!_inRange)
                                    {
                                        // The amount is only added when the signed 16-bit value at
                                        // offset 6 of the fourth argument is positive.
                                        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(23) + 0x6)))));
                                        bool _cond2 = ((ctx->GetS64(2) <= 0x0));
                                        ctx->SetS32(18, (int)((int)ctx->GetU32(20) << 2));
                                        if (!_cond2)
                                        {
                                            // Register 18 holds the slot's address, not its
                                            // content; the pointer is reread from it before each
                                            // call, because register contents do not survive the
                                            // calls.
                                            ctx->SetS32(18, (int)(ctx->GetS32(30) + ctx->GetS32(18)));
                                            // The first value, from the table entry at
                                            // 0x100/0x104, goes to register 16.
                                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x20))));
                                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x100)))));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x104))));
                                            {
                                                var _addr = ctx->GetU32(2);
                                                ctx->SetU64(31, 0x0012eee8);
                                                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                                                RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                                            }
                                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                            // The second call, at table 0xe8/0xec, takes the byte
                                            // at object+0x19 as its second argument.
                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x20))));
                                            ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0x19))));
                                            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0xe8)))));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xec))));
                                            {
                                                var _addr = ctx->GetU32(2);
                                                ctx->SetU64(31, 0x0012ef08);
                                                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
                                                RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                                            }
                                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                                            {
                                                // The product is also mirrored into LO and HI as the
                                                // low and high halves of the signed 64-bit product,
                                                // each sign-extended, matching the multiply-unit
                                                // state; only the low 32 bits are kept in register
                                                // 17.
                                                var _hi = ((long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(16));
                                                ctx->LO = (ulong)(long)(int)((int)_hi);
                                                ctx->HI = (ulong)(long)(int)((int)(_hi >> 32));
                                            }
                                            ctx->SetS32(17, (int)((int)((long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(16))));
                                            ctx->SetS32(7, unchecked((int)0xffffffff));
                                            // The bytes at object+0x1b and +0x1d are read
                                            // zero-extended; the next lines form byte0x1b × first
                                            // value + byte0x1d, which becomes the second argument
                                            // of the 0x1e4 call.
                                            ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0x1b))));
                                            ctx->SetZ32(8, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0x1d))));
                                            {
                                                var _hi = ((long)(int)ctx->GetS32(5) * (long)(int)ctx->GetS32(16));
                                                ctx->LO = (ulong)(long)(int)((int)_hi);
                                                ctx->HI = (ulong)(long)(int)((int)(_hi >> 32));
                                            }
                                            ctx->SetS32(5, (int)((int)((long)(int)ctx->GetS32(5) * (long)(int)ctx->GetS32(16))));
                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x20))));
                                            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x1e0)))));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1e4))));
                                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(8)));
                                            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
                                            // Register 17 becomes second × first − (byte0x1b ×
                                            // first + byte0x1d) − 1. Example: a first value of 4,
                                            // a second of 10 and bytes 2 and 3 give 40 − 11 − 1 =
                                            // 28.
                                            ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(5)));
                                            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((int)0xffffffff)));
                                            // Clamp: register 7 is 1 only when −1 < register 17,
                                            // so a negative difference is replaced by zero before
                                            // the call; 28 stays 28, and −5 becomes 0.
                                            ctx->SetU64(7, (ctx->GetS64(7) < ctx->GetS64(17)) ? 1UL : 0);
                                            {
                                                var _addr = ctx->GetU32(2);
                                                ctx->SetU64(31, 0x0012ef48);
                                                if ((ulong)ctx->GetU64(7) == 0x0)
                                                {
                                                    ctx->SetU64(17, ctx->GetU64(0));
                                                }
                                                RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                                            }
                                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                                            // The result of the 0x1e4 call replaces the first
                                            // value in register 16; the result of the 0x1f8/0x1fc
                                            // call is then used as an addend.
                                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x20))));
                                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x1f8)))));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1fc))));
                                            {
                                                var _addr = ctx->GetU32(2);
                                                ctx->SetU64(31, 0x0012ef64);
                                                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                                                RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                                            }
                                            {
                                                // Amount = third result × clamped difference +
                                                // fourth result, e.g. 5 × 28 + 7 = 147, which is
                                                // added to register 22; only the low 32 bits are
                                                // kept.
                                                var _hi = ((long)(int)ctx->GetS32(16) * (long)(int)ctx->GetS32(17));
                                                ctx->LO = (ulong)(long)(int)((int)_hi);
                                                ctx->HI = (ulong)(long)(int)((int)(_hi >> 32));
                                            }
                                            ctx->SetS32(16, (int)((int)((long)(int)ctx->GetS32(16) * (long)(int)ctx->GetS32(17))));
                                            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                                            ctx->SetS32(22, (int)(ctx->GetS32(22) + ctx->GetS32(16)));
                                        }
                                        ctx->SetS32(2, (int)((int)ctx->GetU32(20) << 2));
                                    }
                                }
                                // Every pass, including counters below 29, makes the call at table
                                // 0x208/0x20c on the slot's object: register 4 is the scratch
                                // word's address, register 5 the adjusted object, register 6 the
                                // fourth argument and register 7 the sign-extended value from
                                // sp+0x34.
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x38))));
                                ctx->SetS32(2, (int)(ctx->GetS32(30) + ctx->GetS32(2)));
                                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x34))));
                                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                                ctx->SetU64(6, (ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x20))));
                                ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x208)))));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x20c))));
                                {
                                    var _addr = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x0012ef9c);
                                    ctx->SetS32(5, (int)(ctx->GetS32(8) + ctx->GetS32(5)));
                                    RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
                                }
                                // Fold the scratch word at sp+0x10 into the flags with OR, then
                                // advance the counter; the 0xff mask keeps it to 8 bits, which the
                                // bound of 39 never reaches.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                                ctx->SetS32(3, (int)(ctx->GetS32(21) + 1));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x10))));
                                ctx->SetU64(21, (ctx->GetU64(3) & 0x000000ff));
                                ctx->SetU64(5, (ctx->GetU64(21) < 0x00000027) ? 1UL : 0);
                                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
                                _again = ctx->GetU64(5) != ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                            } while (_again);
                            // After the loop, the signed 16-bit value at offset 6 of the fourth
                            // argument must be positive for the rest to run; register 6 keeps the
                            // same halfword zero-extended.
                            ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(23) + 0x6)))));
                            {
                                bool _cond3 = ((ctx->GetS64(2) <= 0x0));
                                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(23) + 0x6))));
                                if (!_cond3)
                                {
                                    // The sum is converted as an unsigned 32-bit value. When bit
                                    // 31 is set, it is halved with the low bit ORed back so
                                    // rounding matches a direct unsigned conversion, converted,
                                    // then doubled; for example, 0x80000001 is halved to
                                    // 0x40000001 before conversion.
                                    bool _negative = ctx->GetS64(22) < 0;
                                    // Register 7, the value subtracted below, stays zero unless
                                    // the comparison picks the doubled value.
                                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    if (!_negative)
                                    {
                                        ctx->SetFpuBits(1, ctx->GetU32(22));
                                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x90))));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)(ctx->GetU32(22) >> 1));
                                        ctx->SetU64(2, (ctx->GetU64(22) & 0x00000001));
                                        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                                        ctx->SetFpuBits(1, ctx->GetU32(2));
                                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x90))));
                                    }
                                    // The threshold is the float at offset 0x30 of the object that
                                    // offset 0x90 of the second argument points to; the test is
                                    // threshold < sum.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x30)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                    {
                                        bool _cond7 = !ctx->Cop1Condition;
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x34))));
                                        if (!_cond7)
                                        {
                                            // When the threshold is below the sum, register 7
                                            // becomes twice the saved value, truncated to signed
                                            // 16 bits by shifting left 17 and then right 16: 5
                                            // gives 10, and 0x4000 gives −32768.
                                            ctx->SetS32(2, (int)((int)ctx->GetU32(3) << 17));
                                            ctx->SetS32(7, (int)(ctx->GetS32(2) >> 16));
                                        }
                                    }
                                    // Register 16 = max(sign-extended halfword at offset 6 −
                                    // register 7, 0), truncated to 16 bits. Example: 20 − 10 = 10,
                                    // while 20 − 30 = −10 becomes 0, which skips the drawing loop.
                                    ctx->SetS32(2, (int)((int)ctx->GetU32(6) << 16));
                                    ctx->SetS32(3, (int)(unchecked((int)0xffffffff)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 16));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(7)));
                                    ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0);
                                    if ((ulong)ctx->GetU64(3) == 0x0)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0));
                                    }
                                    ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
                                    ctx->SetS32(16, (int)(ctx->GetS32(2) >> 16));
                                    {
                                        bool _cond8 = ((ctx->GetS64(16) <= 0x0));
                                        // Register 20 holds 2, which is stored as the scratch word
                                        // whenever the byte counter at +0xfc is advanced.
                                        ctx->SetS32(20, 0x00000002);
                                        if (!_cond8)
                                        {
                                            ctx->SetS32(18, unchecked((int)0xffffffff));
                                            ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 0xfe)))));
                                            for (; ; )
                                            {
                                                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
                                                {
                                                    bool _positive = (ctx->GetS64(2) > 0x0);
                                                    ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 0xfe))));
                                                    if (!_positive)
                                                    {
                                                        // The halfword did not cover the need, so the
                                                        // shortfall becomes the new need. The byte at +0xfc
                                                        // is advanced only while it stays below the byte at
                                                        // offset 0x34 of the object at +0x90, and the
                                                        // scratch word is set to 2 when it advances, 0
                                                        // otherwise. Register 17 takes that object's signed
                                                        // halfword at offset 0x2c.
                                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x90))));
                                                        ctx->SetS32(2, (int)(ctx->GetS32(16) - ctx->GetS32(6)));
                                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 0xfc))));
                                                        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
                                                        ctx->SetS32(17, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0x2c)))));
                                                        ctx->SetS32(16, (int)(ctx->GetS32(2) >> 16));
                                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetU32(0));
                                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                                                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0x34))));
                                                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0);
                                                        {
                                                            bool _cond4 = ((ulong)ctx->GetU64(2) == 0x0);
                                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x20))));
                                                            if (!_cond4)
                                                            {
                                                                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(19) + 0xfc), (byte)(ctx->GetU32(3)));
                                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetU32(20));
                                                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x20))));
                                                            }
                                                        }
                                                        ctx->SetS32(5, (int)(((int)0x00000001)));
                                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x38))));
                                                        ctx->SetU64(31, 0x0012f0a8);
                                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetU32(2));
                                                        // Called with the scratch word's address and 1; a
                                                        // zero result ends the loop without changing offset
                                                        // 0xfe.
                                                        sub_001249A0(ctx, ram);
                                                        {
                                                            bool _cond5 = ctx->GetU64(2) != ctx->GetU64(0);
                                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                                                            if (_cond5)
                                                            {
                                                                // On success, the flags gain the value 2. If the
                                                                // halfword from offset 0x2c exceeds the need, the
                                                                // remainder is stored at 0xfe and the loop ends;
                                                                // otherwise the need shrinks by that amount and the
                                                                // loop repeats. Example: with 3 at 0xfe and a need
                                                                // of 10, the shortfall is 7; with 12 at 0x2c, 5 is
                                                                // stored; with 5, the need becomes 2 and the next
                                                                // pass stores 3 − 2 = 1.
                                                                ctx->SetS32(3, (int)(ctx->GetS32(17) - ctx->GetS32(16)));
                                                                ctx->SetU64(2, (ctx->GetU64(2) | 0x00000002));
                                                                bool _cond6 = ((ctx->GetS64(3) <= 0x0));
                                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                                                                if (_cond6)
                                                                {
                                                                    ctx->SetS32(2, (int)(ctx->GetS32(16) - ctx->GetS32(17)));
                                                                    ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
                                                                    ctx->SetS32(16, (int)(ctx->GetS32(2) >> 16));
                                                                }
                                                                else
                                                                {
                                                                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 0xfe), (ushort)(ctx->GetU32(3)));
                                                                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Positive remainder: register 3 is always 1 here,
                                                        // so the clamp keeps the value; it is stored at
                                                        // 0xfe, and register 16 is zeroed to end the loop.
                                                        ctx->SetU64(3, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0);
                                                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                        if ((ulong)ctx->GetU64(3) == 0x0)
                                                        {
                                                            ctx->SetU64(2, ctx->GetU64(0));
                                                        }
                                                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 0xfe), (ushort)(ctx->GetU32(2)));
                                                    }
                                                }
                                                // The loop ends once the need reaches zero or below;
                                                // otherwise it rereads the halfword at 0xfe and
                                                // tries again.
                                                if ((ctx->GetS64(16) <= 0x0))
                                                {
                                                    break;
                                                }
                                                ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 0xfe)))));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every path that went past the first table call leaves the accumulated flags
                    // in register 2.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                }
            }
        }
        // Store the flags through the first argument's pointer, then return that pointer in
        // register 2.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x30))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x30))));
        // Reload the spilled registers from the same offsets used on entry, then release the
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0xd0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0xc0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0xb0)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0xa0)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x90)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xe0));
        // Control passes back through the dispatcher to the address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
