/*
 * Two routines run code on a CpuContext, reading and writing memory through Ps2Memory and passing
 * values in numbered registers: 4 to 6 and float register 12 carry arguments, 2 carries the
 * result, 29 is the stack pointer and 31 holds the return point. sub_00333520 takes an object
 * pointer and returns 0 or 1 from a global word, a flag bit and a walk over a chain of items, each
 * with a handler called indirectly. sub_00333640 calls a handler found through the object's table
 * to get two three-float vectors and copies them to its stack. It may shift their third components
 * when sub_00333520 returns nonzero, then hands them with its second argument to sub_003EBC80.
 * Each routine saves registers 16 to 18 and 31 in its frame and restores them before returning
 * through RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated
{
    using System.Numerics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Intrinsics;
    using System.Runtime.Intrinsics.X86;
    using Castaway.Core;
    using Castaway.Generated;

    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// The result is kept in register 18, which starts at 1 and is cleared by failing checks.
        /// Early exits return 0 when the global word at offset 20776 from the base in register 2 is
        /// zero, or when bit 7 of the flag halfword is set.
        /// </summary>
        public static void sub_00333520(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the dispatcher has handled this entry, and the whole
            // body, frame setup included, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x333520U, ctx, ram)) return;
            // Opens a 64-byte frame; the saves at offsets 0, 16, 32 and 48 must match the restores
            // at the end.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32U)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16U)), ctx->GetVec(18));
            // Register 17 keeps the object argument for the whole routine, since register 4 is
            // reused for call arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 20776U)))));
            ctx->SetS32(18, 1);
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48U)), ctx->GetVec(16));
            // A zero global word skips everything and leads to the 0 result.
            bool _jumpFlag0 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
            bool _runBody = false;
            if (!_jumpFlag0)
            {
                // The pointer at offset 912 of the object is tested before 132 is added, so only a
                // zero pointer skips sub_00215868, which receives the pointer plus 132 and the key
                // 42.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 912U)))));
                bool _jumpFlag1 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 132));
                bool _jumpFlag2 = false;
                if (!_jumpFlag1)
                {
                    // Register 31 is set to the return point before each direct call.
                    ctx->SetU64(31, 3355996UL);
                    ctx->SetS32(5, 42);
                    sub_00215868(ctx, ram);
                    // Bit 7 of the halfword at the returned address picks the path: a halfword of
                    // 128 gives 128 >> 7 = 1, the flag is set, register 2 stays 1 and the routine
                    // returns 0.
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2)))));
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) >> 7)));
                    ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                    _jumpFlag2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                }
                // When the bit is clear, or the pointer at 912 was zero, register 2 becomes zero
                // and the body below runs; a nonzero register 2 here means the 0 result.
                if (!_jumpFlag2)
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The pointer at 912 is read again because register 4 was overwritten by the
                    // +132 argument.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 912U)))));
                    _runBody = true;
                }
            }
            if (!_runBody)
            {
                // Result 0 for the zero global word and for the set flag bit.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // A zero pointer at 912 returns the default 1 without walking anything.
                bool _jumpFlag4 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (!_jumpFlag4)
                {
                    ctx->SetU64(31, 3356052UL);
                    // sub_00253730 gets the pointer at 912 and its result becomes the first item
                    // in register 16; a zero item returns 1.
                    sub_00253730(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool _jumpFlag5 = (ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!_jumpFlag5)
                    {
                        ctx->SetU64(31, 3356072UL);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 912U)))));
                        // sub_00253708 gets the pointer at 912, then the first item and that
                        // call's result go to sub_002537D0 as first and second arguments.
                        sub_00253708(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3356084UL);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_002537D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        bool _jumpFlag6 = (ctx->GetU64(4) == ctx->GetU64(0));
                        // Register 2 holds 5 here only for the type comparison on the record
                        // returned by sub_002537D0.
                        ctx->SetS32(2, 5);
                        if (!_jumpFlag6)
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 8U)))));
                            // A record whose word at offset 8 equals 5 and whose float at offset
                            // 32 compares equal to 0.0 under Ps2Float.CompareEq clears the result
                            // to 0.
                            bool _jumpFlag7 = (ctx->GetU64(3) == ctx->GetU64(2));
                            if (_jumpFlag7)
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 32U))));
                                // Float register 0 gets the bits of register 0, the zero register,
                                // giving 0.0 for the comparison.
                                ctx->SetFpuBits(0, ctx->GetU32(0));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                        }
                        // Register 16 still holds the first item; if it is nonzero the loop visits
                        // it and each item that follows.
                        bool _jumpFlag9 = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!_jumpFlag9)
                        {
                            // The word at offset 80 of an item points to a table whose signed
                            // halfword at 16 is an offset added to the item pointer and whose word
                            // at 20 is the handler address.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 80U)))));
                            while (true)
                            {
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 16U))));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 20U)))));
                                uint funcAddr = ctx->GetU32(2);
                                ctx->SetU64(31, 3356168UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                // The handler runs with register 4 set to the item plus that
                                // offset; a nonzero return clears the result to 0, but the walk
                                // goes on.
                                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                                // Register 4 is set to the current item so sub_00253730 receives
                                // it and returns the next one; a zero return ends the loop.
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3356180UL);
                                if (ctx->GetU64(2) != 0)
                                {
                                    ctx->SetU64(18, ctx->GetU64(0));
                                }
                                sub_00253730(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                if (ctx->GetU64(16) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 80U)))));
                            }
                            // After the loop register 2 holds the pending result.
                            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                        }
                    }
                }
            }
            // Restores the saved registers and return address, pops the 64-byte frame and returns
            // through the dispatcher with register 2 as the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48U))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32U))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16U))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// Takes an object in register 4 and a second argument in register 5, kept in register 18
        /// for sub_003EBC80; returns in register 2 either that call's result or 1.
        /// </summary>
        public static void sub_00333640(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x333640U, ctx, ram)) return;
            // Opens a 144-byte frame: bytes 0 to 23 hold the copied vectors, 32 to 43 and 48 to 59
            // hold derived vectors, 64 is a float whose address goes to sub_0018C4E8, and 80 to
            // 143 hold saved registers.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128U)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112U)), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96U)), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80U)), ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The table pointer is at offset 24 of the object: its signed halfword at 32 is added
            // to the object plus 4 to form the handler's argument, and its word at 36 is the
            // handler address.
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 24U)))));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 32U))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 36U)))));
            uint funcAddr = ctx->GetU32(2);
            ctx->SetU64(31, 3356276UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            // The handler returns a pointer to 24 bytes read as two triples of words; each
            // left/right pair copies eight bytes without needing the source to be aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(2) + 7U)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(2))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8U)))));
            // The stack copy keeps the same layout, first triple at 0 to 11 and second at 12 to
            // 23, with register 17 pointing at the second.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29) + 7U)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29))));
            ctx->SetS32(17, unchecked(ctx->GetS32(29) + 12));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8U)), ctx->GetU32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)(ctx->GetU32(2) + 19U)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)(ctx->GetU32(2) + 12U)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 20U)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)(ctx->GetU32(29) + 19U)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)(ctx->GetU32(29) + 12U)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20U)), ctx->GetU32(3));
            ctx->SetU64(31, 3356336UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_00333520 gets the same object; a zero result skips the adjustment and leaves the
            // copied triples as they are.
            sub_00333520(ctx, ram);
            bool _jumpFlag10 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
            if (!_jumpFlag10)
            {
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4U))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 12U))));
                ctx->SetS32(5, unchecked(ctx->GetS32(29) + 64));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
                ctx->SetS32(6, ctx->GetS32(16) + 1164);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4U))));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8U))));
                // The triples are added component by component, so first (1,2,3) and second
                // (4,5,6) give sums (5,7,9).
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8U))));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                // The constant loaded into float register 0 through register 1 scales each sum; a
                // second constant goes to float register 12 as an argument.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                ctx->SetS32(1, 1148846080);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                // Sums are stored at 48 to 56 and scaled sums at 32 to 40; sub_0018C4E8 receives
                // the scaled vector's address in register 4, offset 64 in register 5 and the
                // object plus 1164 in register 6.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48U)), ctx->GetFpuBits(2));
                ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 52U)), ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 56U)), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32U)), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 36U)), ctx->GetFpuBits(4));
                ctx->SetU64(31, 3356444UL);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 40U)), ctx->GetFpuBits(0));
                sub_0018C4E8(ctx, ram);
                // Float register 0 is loaded before the test, and a nonzero return adds the float
                // at offset 64 to the third component of both triples: third components 3 and 6
                // with 1.5 at 64 become 4.5 and 7.5.
                bool _jumpFlag11 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8U))));
                if (!_jumpFlag11)
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64U))));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20U))));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8U)), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20U)), ctx->GetFpuBits(1));
                }
            }
            // sub_003EBC80 receives the second argument and the address of the 24-byte copy,
            // adjusted or not.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3356488UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003EBC80(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // If bit 0 of the result is set it is returned as is; otherwise the checks below may
            // replace it with 1.
            ctx->SetU64(2, ctx->GetU64(17) ^ 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool _jumpFlag12 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_jumpFlag12)
            {
                // A zero word at offset 380 of the object forces the result 1.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 380U)))));
                bool _jumpFlag13 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (!_jumpFlag13)
                {
                    // A zero pointer at 912, or a zero signed halfword from sub_00215868 with key
                    // 34, leaves register 2 at 1 so the handler path runs; a nonzero halfword sets
                    // it to 0 and forces the result 1.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 912U)))));
                    bool _jumpFlag15 = (ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 132));
                    bool _jumpFlag16 = false;
                    if (!_jumpFlag15)
                    {
                        ctx->SetU64(31, 3356544UL);
                        ctx->SetS32(5, 34);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2)))));
                        _jumpFlag16 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    if (!_jumpFlag16)
                        ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, 1);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    // The word at offset 72 is an optional handler called with the word at offset
                    // 68; if it is zero or returns zero, the result of sub_003EBC80 is kept,
                    // otherwise the result becomes 1.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 72U)))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        uint funcAddr2 = ctx->GetU32(2);
                        ctx->SetU64(31, 3356588UL);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 68U)))));
                        RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
                    }
                    bool _jumpFlag17 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!_jumpFlag17)
                    {
                        ctx->SetS32(17, 1);
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                }
            }
            // Restores the saved registers and return address, pops the 144-byte frame and returns
            // with register 2 as the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128U))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112U))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96U))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80U))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
