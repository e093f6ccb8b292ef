/*
 * Runs a guest routine over an emulated CPU context and RAM, treating ctx slot 29 as a stack
 * pointer and slot 31 as a return address. It finds a handler target and a pointer argument,
 * either from the object in slot 16 or through sub_00255750, and calls the target indirectly. It
 * then may call sub_00235968, sub_001DDD08 and sub_001B3998. Each failure point records a code
 * (28, 9 or 106) and sets the failed flag. The failure block stores that code and calls a second
 * target from the table at offset 0x50. The routine leaves 1 in slot 2 on success and -1 on
 * failure.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0023CFD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken over this entry address, nothing runs here, so
        // no stack frame is built or restored.
        if (RuntimeDispatcher.CheckEntry(0x0023CFD8u, ctx, ram)) return;
        // Reserves an 80-byte frame: 128-bit saves of slots 16 to 18 at offsets 0x20 to 0x40, slot
        // 31 at 0x10, and offset 0 is used as an output area later.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-80)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000040u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000020u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000030u), ctx->GetVec(17));
        ctx->SetU64(18, (ulong)((ctx->GetU64(6)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000010u), ctx->GetU64(31));
        // Bit 0 of the byte at offset 4 of the record in slot 18 chooses how the handler is found.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(18)) + 0x00000004u)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2)) & (0x0000000000000001ul)));
        bool failed;
        {
            bool cond = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));
            bool haveHandler = cond;
            if (!cond)
            {
                // Sets up arguments for sub_00255750: slot 5 gets the signed halfword at +0x72 and
                // slot 4 the word at +0xb4. Slot 31 is set first so the callee returns to the
                // right guest address.
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16)) + 0x00000072u)));
                ctx->SetU64(31, 0x0023D00Cul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x000000b4u)));
                sub_00255750(ctx, ram);
                ctx->SetU64(5, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));
                // A result equal to slot 0 means no object was found; slot 4 is preloaded for the
                // failure write.
                if (((ctx->GetU64(5)) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(4, 0x00510000);
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 0x000000e8u)));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x00000012u)));
                    // The XOR is non-zero unless the halfword at +0x12 equals 2, so any other kind
                    // of object fails with code 28.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2)) ^ (0x0000000000000002ul)));
                    if (((ctx->GetU64(2)) != (ctx->GetU64(0))))
                    {
                        ctx->SetS32(4, 0x00510000);
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 0x00000050u)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x00000010u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x00000014u)));
                        // The argument passed in slot 4 is the looked-up object plus the signed
                        // halfword at +0x10 of its table, while slot 2 holds the target word at
                        // +0x14.
                        ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                        haveHandler = true;
                    }
                }
                if (!haveHandler)
                {
                    ctx->SetS32(2, 1);
                    // Adding 0xffffa900 to 0x00510000 wraps in 32-bit arithmetic to 0x0050A900,
                    // where 1 is stored. Slots 3 and 5 then carry the code 28 to the failure
                    // block.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4)) + 0xffffa900u), ctx->GetU32(2));
                    ctx->SetS32(3, 28);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x00000050u)));
                    ctx->SetS32(5, 28);
                }
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x00000050u)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x00000010u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x00000014u)));
                // This path takes the table from slot 16's own object, so the argument is slot 16
                // plus its halfword at +0x10.
                ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
            }
            failed = !haveHandler;
        }
        if (!failed)
        {
            var tmp_target234 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0023D070ul);
            RuntimeDispatcher.CallIndirect(tmp_target234, ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));
            // When the indirect call's result, saved in slot 17, equals slot 0, the routine stops
            // here and returns 1 without calling the later routines.
            if (((ctx->GetU64(17)) == (ctx->GetU64(0))))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(18)) + 0x00000001u)));
                ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(18)) + 0x00000002u)));
                ctx->SetU64(7, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
                ctx->SetU64(8, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
                // Slot 9 receives the frame base, so sub_00235968 can use offset 0 of this frame,
                // which is read back as a halfword below.
                ctx->SetU64(9, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));
                ctx->SetU64(31, 0x0023D0A0ul);
                ctx->SetU64(10, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
                sub_00235968(ctx, ram);
                ctx->SetS32(3, -1);
                // A result of -1 from sub_00235968 is failure code 9.
                if (((ctx->GetU64(2)) == (ctx->GetU64(3))))
                {
                    ctx->SetS32(4, 0x00510000);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4)) + 0xffffa900u), ctx->GetU32(2));
                    ctx->SetS32(3, 9);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x00000050u)));
                    ctx->SetS32(5, 9);
                    failed = true;
                }
                else
                {
                    // A signed byte of zero at offset 0 of the slot 18 record is failure code 106.
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18))));
                    var cond2 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                    ctx->SetS32(4, 0x00510000);
                    if (!cond2)
                    {
                        ctx->SetU64(31, 0x0023D0D8ul);
                        // The result of sub_001DDD08 becomes slot 4 for sub_001B3998, together
                        // with the byte at offset 0 of the record, the halfword from the frame and
                        // the object saved in slot 17.
                        sub_001DDD08(ctx, ram);
                        ctx->SetS32(5, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18))));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));
                        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29))));
                        ctx->SetU64(31, 0x0023D0ECul);
                        ctx->SetU64(7, (ulong)((ctx->GetU64(17)) + (ctx->GetU64(0))));
                        sub_001B3998(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4)) + 0xffffa900u), ctx->GetU32(2));
                        ctx->SetS32(3, 106);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x00000050u)));
                        ctx->SetS32(5, 106);
                        failed = true;
                    }
                }
            }
        }
        if (failed)
        {
            // The error code is stored at +0x48 of the object in slot 16. Slot 2 holds the table
            // read from +0x50, which supplies an adjustment at +0x38 and a callback at +0x3c.
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(16)) + 0x00000048u), (ushort)(ctx->GetU32(3)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 0x00000038u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x0000003cu)));
            var tmp_target237 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0023D120ul);
            ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(tmp_target237, ctx, ram);
            // Sets -1 after the callback, so the callback's result in slot 2 is discarded.
            ctx->SetS32(2, -1);
        }
        // Restores the saved slots and releases the 80-byte frame in reverse of the prologue, then
        // hands the restored return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000040u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000030u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000020u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 0x00000010u)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (80)));
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
