/*
 * Runs one routine of the emulated program on the CpuContext register file and the ram byte array,
 * with registers picked by number: 29 serves as the stack pointer, 31 holds the return address,
 * registers 4 to 7 are loaded before each call and register 2 is read back after it. The routine
 * keeps its two inputs (registers 4 and 5) in 20 and 17. It passes sub_003C03B0's result to
 * sub_0034B780 and keeps the result in register 21 as a handle. It then walks a table of 28-byte
 * records inside that handle and sets a flag in each record that passes a type check. Next it
 * makes four calls through the function table of an object from sub_00251828, then passes the
 * handle to sub_0034B800 before restoring registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 0 is only read here, and adding it to another register is used as a plain copy;
        /// the code treats it as zero throughout.
        /// </summary>
        public static unsafe void sub_0032C218(CpuContext* ctx, byte* ram)
        {
            // The constant equals 0x0032C218, the address in the method name. When the dispatcher
            // reports it has handled this entry, the routine returns before touching the stack or
            // any register.
            if (RuntimeDispatcher.CheckEntry(3326488u, ctx, ram)) { return; }
            // Opens a 480-byte frame. Every save below sits at a positive offset from the new
            // stack pointer, and the matching add at the end must use the same size or the
            // restores read the wrong slots.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-480)));
            // Registers 6 and 7 are cleared here and are still zero when sub_0020B040 runs,
            // because nothing writes them in between.
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // Registers 16 to 23 and 30 are saved as full 128-bit values at sp+336 to sp+464,
            // because this routine overwrites all of them.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(464)), ctx->GetVec(16));
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(400)), ctx->GetVec(20));
            // Register 16 holds the base (73 << 16). Offset 9400 from it is read again before
            // almost every call rather than cached, so any change a callee makes to that word is
            // seen.
            ctx->SetS32(16, (int)(int)((uint)(73) << 16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(448)), ctx->GetVec(17));
            // Saves the first input in register 20, which survives the calls below and is passed
            // again and again as the second argument.
            ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(9400))));
            // Saves the second input in register 17. It is only tested once, at the noOutput
            // check, before the loop reuses register 17 as a byte offset.
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(384)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(432)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(416)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(368)), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(352)), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(336)), ctx->GetVec(30));
            // The caller's return address is saved because register 31 is overwritten with a
            // constant before every call below. OnReturn at the end depends on the value restored
            // from sp+320.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(320)), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)3326564);
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0020B040(ctx, ram);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(9400))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3326580);
            // sp+304 starts at zero. It keeps that value unless the second-input branch below
            // overwrites it, and it is later added to the first indirect call's result.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(304)), (uint)(ctx->GetU64(0)));
            sub_00252978(ctx, ram);
            // Builds 0x10000 | 24584 = 90120 as the only argument to sub_003C03B0.
            ctx->SetS32(4, (int)(int)((uint)(1) << 16));
            ctx->SetU64(31, (ulong)3326592);
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)(24584)));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)3326600);
            // sub_003C03B0's result goes straight to sub_0034B780, and the result of that call is
            // kept in register 21 as the handle used for the rest of the routine.
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0034B780(ctx, ram);
            ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(9400))));
            ctx->SetU64(31, (ulong)3326616);
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_0032D6D0(ctx, ram);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(9400))));
            ctx->SetU64(31, (ulong)3326628);
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00252978(ctx, ram);
            // Register 2 is set to -1 before the branch. The sp+16 store inside the branch
            // therefore writes -1, not a call result.
            bool noOutput = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(-1));
            if (!noOutput)
            {
                // Passes sp+20 and sp+28, with 128 in register 6, to sub_002631B0. sp+0 to sp+12
                // are zeroed first, so sp+12 is zero unless the calls overwrite it.
                ctx->SetS32(4, (int)(int)(ctx->GetS32(29) + (int)(20)));
                ctx->SetS32(5, (int)(int)(ctx->GetS32(29) + (int)(28)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), (uint)(ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(0)));
                ctx->SetS32(6, (int)(int)128);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(4)), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(8)), (uint)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3326672);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(12)), (uint)(ctx->GetU64(0)));
                sub_002631B0(ctx, ram);
                ctx->SetS32(2, (int)(int)((uint)(81) << 16));
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(9400))));
                // The offset 4294944428 wraps modulo 2^32 when added to the (81 << 16) base, so it
                // reads a word just below that base. The word is then used as an object address.
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4294944428))));
                ctx->SetU64(6, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3326704);
                // Before calling sub_00251BC8, the first input is stored at offset 192 of that
                // object and the stack pointer is passed in register 7.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(192)), (uint)(ctx->GetU32(20)));
                sub_00251BC8(ctx, ram);
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(12))));
                // Copies whatever sits at sp+12 after the two calls into sp+304 for the later
                // indirect call.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(304)), (uint)(ctx->GetU64(3)));
            }
            // The record count is read from handle + 0x10000 + 24580. Register 30 keeps handle +
            // 0x10000 so the loop can re-read the count on every pass.
            ctx->SetS32(2, (int)(int)((uint)(1) << 16));
            ctx->SetS32(4, (int)(int)(ctx->GetS32(21) + ctx->GetS32(2)));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(24580))));
            // A count of zero or less skips the loop entirely. The do-while below therefore always
            // runs at least once when entered.
            bool noEntries = (long)ctx->GetS64(2) <= (long)0;
            ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!noEntries)
            {
                ctx->SetU64(23, (ulong)(ctx->GetU64(0) | (ulong)(32768)));
                ctx->SetS32(22, (int)(int)((uint)(9417) << 16));
                // sp+308 gets handle + 32768 + 24, the address of record 0's pointer word.
                // Register 18 gets handle + 32796, the flag word 4 bytes after it. For record i
                // both addresses advance by 28 * i.
                ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(23)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) | (ulong)(32796)));
                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)(24));
                ctx->SetU64(30, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(308)), (uint)(ctx->GetU64(2)));
                ctx->SetS32(18, (int)(ctx->GetS32(21) + ctx->GetS32(3)));
                // Register 22 becomes (9417 << 16) | 24473, the value compared against offset 28
                // of type-4 descriptors.
                ctx->SetU64(22, (ulong)(ctx->GetU64(22) | (ulong)(24473)));
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                bool more;
                do
                {
                    // Register 17 is now the byte offset 28 * i. Adding it to the saved base
                    // fetches record i's pointer word.
                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(308))));
                    ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    // A null record pointer, or a null descriptor at offset 56 of it, skips the
                    // record. In either case the flag word is left as it was.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + (uint)(24580))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(56))));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + (uint)(24580))));
                        }
                        else
                        {
                            // The descriptor's type is a signed 16-bit value at offset 18.
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(18))));
                            ctx->SetS32(4, (int)(int)((uint)(4)));
                            // Type 4: the flag is set to 1 only if the descriptor's word at offset
                            // 28 equals register 22. Other values leave it alone.
                            if (ctx->GetU64(3) == ctx->GetU64(4))
                            {
                                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(28))));
                                bool differs = ctx->GetU64(2) != ctx->GetU64(22);
                                ctx->SetS32(3, (int)(int)((uint)(1)));
                                if (!differs)
                                {
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), (uint)(ctx->GetU32(3)));
                                }
                            }
                            else
                            {
                                // Other types: below 5 they match only 2, and from 5 up they match
                                // only 34. For example, type 34 matches, while type 3 or 35 leaves
                                // the flag untouched.
                                ctx->SetU64(2, (ulong)((long)ctx->GetS64(3) < (long)(int)((uint)(5)) ? 1 : 0));
                                bool notBelowFive = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)(int)((uint)(2)));
                                bool matches;
                                if (!notBelowFive)
                                {
                                    matches = ctx->GetU64(3) == ctx->GetU64(2);
                                    // Both branches point register 16 at handle + 32768, so the
                                    // matched record is addressed as register 16 + offset + 24.
                                    // This overwrites the (73 << 16) base held in register 16.
                                    ctx->SetS32(16, (int)(ctx->GetS32(21) + ctx->GetS32(23)));
                                }
                                else
                                {
                                    ctx->SetS32(4, (int)(int)((uint)(34)));
                                    matches = ctx->GetU64(3) == ctx->GetU64(4);
                                    ctx->SetS32(16, (int)(ctx->GetS32(21) + ctx->GetS32(23)));
                                }
                                if (matches)
                                {
                                    ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(17)));
                                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(24))));
                                    ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(56))));
                                    ctx->SetU64(31, (ulong)3326908);
                                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(28))));
                                    // sub_0032BD70 receives the descriptor's word at offset 28 in
                                    // register 4 and the descriptor itself in register 5. A
                                    // non-zero result sets the record's flag at offset 28 from
                                    // register 2, which is the same word register 18 points to.
                                    sub_0032BD70(ctx, ram);
                                    bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(17)));
                                    if (!notFound)
                                    {
                                        ctx->SetS32(3, (int)(int)((uint)(1)));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(28)), (uint)(ctx->GetU32(3)));
                                    }
                                }
                            }
                            // The count is read again after each record, so a change made by
                            // sub_0032BD70 moves the loop bound.
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + (uint)(24580))));
                        }
                    }
                    // Advances the index by 1 and both record offsets by 28. The loop continues
                    // while index < count as signed values. No path here resets a flag to 0.
                    ctx->SetS32(19, (int)(int)(ctx->GetS32(19) + (int)((uint)(1))));
                    ctx->SetS32(17, (int)(int)(ctx->GetS32(17) + (int)(28)));
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(19) < (long)ctx->GetS64(2) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + (int)(28)));
                } while (more);
            }
            // The (73 << 16) base is loaded again because register 16 may have been overwritten
            // inside the loop.
            ctx->SetS32(2, (int)(int)((uint)(73) << 16));
            ctx->SetS32(4, (int)(int)((uint)(73) << 16));
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(9400))));
            ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(9408))));
            ctx->SetU64(31, (ulong)3326972);
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            // The handle is passed with the words at base + 9400 and base + 9408.
            sub_0032D820(ctx, ram);
            ctx->SetS32(3, (int)(int)((uint)(73) << 16));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(9400))));
            ctx->SetU64(31, (ulong)3326992);
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0020B598(ctx, ram);
            ctx->SetS32(2, (int)(int)((uint)(73) << 16));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3327008);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(9400))));
            sub_0020BE20(ctx, ram);
            ctx->SetS32(3, (int)(int)((uint)(81) << 16));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3327024);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(4294944428))));
            // The result in register 18 is the object whose function table is used below. A null
            // result skips all four indirect calls.
            sub_00251828(ctx, ram);
            ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                // Each table slot holds a signed 16-bit offset followed, 4 bytes later, by a
                // function address. The offset is added to the object address to form register 4.
                // Slots used: 216, 224, 192, 256.
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(224))));
                ctx->SetS32(17, (int)(int)(ctx->GetS32(3) + (int)(224)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(216))));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(220))));
                ctx->SetS32(16, (int)(ctx->GetS32(18) + ctx->GetS32(16)));
                ctx->SetU64(31, (ulong)3327068);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                // Register 16 keeps object + short at 224 across this call, because the next call
                // needs it as its first argument.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(304))));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(4))));
                // The second call receives the first call's result plus the word saved at sp+304.
                ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetU64(31, (ulong)3327088);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // The table pointer is re-read from the object before each of the last two calls.
                // Those calls get 0 in register 5.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(192))));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(196))));
                ctx->SetU64(31, (ulong)3327112);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(256))));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(260))));
                ctx->SetU64(31, (ulong)3327136);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(2, (int)(int)((uint)(81) << 16));
                ctx->SetS32(3, (int)(int)((uint)(73) << 16));
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4294944428))));
                ctx->SetS32(2, (int)(int)((uint)(73) << 16));
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(9400))));
                ctx->SetU64(31, (ulong)3327164);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(9408))));
                // sub_00204220 receives the object read through the (81 << 16) base and the words
                // at 73-base offsets 9400 and 9408.
                sub_00204220(ctx, ram);
            }
            // The handle from sub_0034B780 is released with argument 3 only if it is non-null. The
            // copy into register 4 happens either way.
            bool noHandle = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            if (!noHandle)
            {
                ctx->SetU64(31, (ulong)3327180);
                ctx->SetS32(5, (int)(int)((uint)(3)));
                sub_0034B800(ctx, ram);
            }
            // Restores registers from the same slots used on entry, including register 31 from
            // sp+320.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(464))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(448))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(432))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(416))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(400))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(384))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(368))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(352))));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(336))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(320))));
            // Closes the 480-byte frame. OnReturn then receives the restored caller return
            // address.
            ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + (int)((uint)(480))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
