/*
 * Five routines run on a CpuContext register file and a flat RAM buffer: register 4 carries the
 * first argument, register 2 the result, register 29 the stack pointer and register 31 the return
 * address. Each routine begins with RuntimeDispatcher.CheckEntry, and all but one jump-table case
 * leave through OnReturn. Two routines share a pattern on an object's first word. They may first
 * pass the object to sub_003A8AC8 under a guarded halfword counter. Then they raise or lower a
 * 12-bit count in bits 6..17, and an out-of-range result stores 4095 and sets bit 24. sub_003AC498
 * sorts the top 7 bits of that word through a jump table, sub_003AC3A0 walks a chain of objects by
 * table-based calls, and the last two return fixed values.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_003AC3A0 at 0x003AC3A0
    public static unsafe void sub_003AC3A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped, so no registers or
        // memory are touched.
        if (RuntimeDispatcher.CheckEntry(0x003AC3A0u, ctx, ram)) return;
        // Reserves an 80-byte frame: registers 16 to 19 go into 16-byte slots at +16 to +64 and
        // the return address into +0, and the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq
        ctx->SetS32(16, 5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0xFFFFF5CC))); // lw
        ctx->SetS32(16, ctx->GetS32(16) + -21480);
        // Copies the incoming argument into register 18 so that it survives the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19)); // sq
        ctx->SetS32(5, ctx->GetS32(16) + 376);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        // The resume address is set before each call, and the argument in register 4 is filled in
        // on the next line, before the call runs.
        ctx->SetU64(31, 0x003AC3D8UL); // jal 0x003A2AB8
        ctx->SetS32(4, ctx->GetS32(2) + 12);
        sub_003A2AB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw
        // Table-based call: the word at object+8 points to a table whose signed halfword at +32 is
        // added to the object pointer to form register 4, and whose word at +36 is the function
        // address.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32))); // lh
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))); // lw
        uint call_target_0 = ctx->GetU32(5);
        ctx->SetU64(31, 0x003AC3ECUL); // jal (computed)
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_0, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0xFFFFF5CC))); // lw
        ctx->SetS32(5, ctx->GetS32(16) + 400);
        // Field +12 of the value returned by the first indirect call becomes the target that the
        // chain walk looks for (register 19).
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))); // lw
        ctx->SetU64(31, 0x003AC400UL); // jal 0x003A2AB8
        ctx->SetS32(4, ctx->GetS32(4) + 12);
        sub_003A2AB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32))); // lh
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))); // lw
        uint call_target_1 = ctx->GetU32(5);
        ctx->SetU64(31, 0x003AC414UL); // jal (computed)
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_1, ctx, ram);
        bool differs = (ctx->GetU64(18) != ctx->GetU64(19));
        // Field +12 of the second result becomes the stop marker (register 16), and only the chain
        // walk reads it.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))); // lw
        if (!differs)
        {
            // The argument itself equals the target, so the result is 1 without any walking.
            ctx->SetS32(2, 1);
        }
        else
        {
            // Starts the walk from the argument: the same +8/+32/+36 table call, applied to
            // register 18, yields the first link in register 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))); // lw
            uint call_target_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003AC438UL); // jal (computed)
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call_target_2, ctx, ram);
            // A step returns 0 when the link or its field +8 is null. It returns 1 when field +8
            // equals the target and 0 when it equals the stop marker. Otherwise the table call on
            // field +8 gives the next link. Example: call(A) returns L1, and L1's +8 equals the
            // target, so the result is 1 after one step. The loop has no count limit and ends only
            // through these cases.
            while (true)
            {
                if (!(ctx->GetU64(2) != ctx->GetU64(0))) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); break; } // movz
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw
                if (!(ctx->GetU64(5) != ctx->GetU64(0))) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); break; } // movz
                bool reachedFirst = (ctx->GetU64(5) == ctx->GetU64(19));
                // Register 2 is set to 1 before the target test so that its break returns 1, and
                // it is reset to 0 before the stop-marker break.
                ctx->SetS32(2, 1);
                if (reachedFirst) break;
                bool reachedSecond = (ctx->GetU64(5) == ctx->GetU64(16));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
                if (reachedSecond) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32))); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))); // lw
                uint call_target_3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AC470UL); // jal (computed)
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_target_3, ctx, ram);
            }
        }
        // Restores registers 16 to 19 and the return address from the frame, then releases the 80
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003AC498 at 0x003AC498
    public static unsafe void sub_003AC498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC498u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))); // lw
        // Takes the top 7 bits of the word at register 4, giving a value from 0 to 127.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
        // Subtracting 1 makes 0 wrap to a large unsigned value, so one unsigned compare admits
        // only values 1 to 44. Example: 0 gives -1 and 45 gives 44, and both fall through to
        // return 0.
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 0x2CUL) ? 1 : 0)); // sltu
        bool inRange = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetS32(2, 5177344);
        if (inRange)
        {
            // The index is scaled by 4 to read one 32-bit entry from the table at the loaded base
            // plus 4208.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 4208);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))); // lw
            uint switch_0 = (uint)ctx->GetU32(4);
            // Two entry values are handled inline: one returns 1 and the other joins the return-0
            // path. Any other entry is jumped to through the dispatcher, which then takes over the
            // return.
            switch (switch_0)
            {
                case 0x003AC4D0:
                    break;
                case 0x003AC4C8:
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(switch_0, ctx, ram);
                    return;
            }
        }
        // Result 0 for values outside 1 to 44 and for the table entry that maps here.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return
    }

    // sub_003AC4D8 at 0x003AC4D8
    public static unsafe void sub_003AC4D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC4D8u, ctx, ram)) return;
        // 48-byte frame: register 16 at +32, the return address at +16, and the word at +0 used as
        // an in/out slot for sub_003A8AC8.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        // Register 16 keeps the object pointer for the whole routine.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFF5C0))); // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 25);
        // The object's top 7 bits are compared with a global word. If they differ, the object
        // pointer itself is compared with a second global, and a match in either test runs the
        // block below.
        bool sameOwner = (ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetS32(2, 4849664);
        bool needsRelease = sameOwner;
        if (!sameOwner)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFF5C4))); // lw
            needsRelease = (ctx->GetU64(16) == ctx->GetU64(3));
        }
        if (needsRelease)
        {
            ctx->SetS32(6, 4849664);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
            // The offset 0xFFFFF628 wraps to base minus 2520, so the halfword that is incremented
            // here is at the same address that the stack slot receives next.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0xFFFFF628))); // lhu
            ctx->SetS32(2, ctx->GetS32(6) + -2520);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2)); // sw
            // sub_003A8AC8 gets the object in register 4 and, in register 5, a pointer to the slot
            // holding that counter's address; the incremented count is stored before the call.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(31, 0x003AC530UL); // jal 0x003A8AC8
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6) + 0xFFFFF628), (ushort)(ctx->GetU32(3))); // sh
            sub_003A8AC8(ctx, ram);
            // The slot is read again after the call because the callee may have replaced the
            // pointer. The halfword it points to is decremented, and the 16-bit masked result
            // shows whether it reached 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5)))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool stillReferenced = (ctx->GetU64(3) != ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh
            // At zero, sub_003AD7F8 is called with register 4 from another global, register 5
            // still holding the pointer, and register 6 set to the halfword at pointer+4 plus 9.
            if (!stillReferenced)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4))); // lhu
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFF9918))); // lw
                ctx->SetU64(31, 0x003AC55CUL); // jal 0x003AD7F8
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
        }
        // Increments the 12-bit field in bits 6..17 of the object's first word. Example: a field
        // of 10 gives 11, which is written back as 11<<6 with the other bits kept.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
        ctx->SetS32(2, (int)ctx->GetU32(5) >>> 6);
        ctx->SetU64(2, ctx->GetU64(2) & 4095UL);
        ctx->SetS32(4, ctx->GetS32(2) + 1);
        // Only a result of 4096 fails this check. Then bit 24 is set (mask 0xFEFFFFFF, then OR
        // 0x01000000) and the count is forced to 4095, so the field saturates instead of wrapping
        // to 0.
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 4096UL) ? 1 : 0)); // sltu
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // Reads the word again so that the merge below works on the current memory value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
        }
        else
        {
            ctx->SetS32(2, -16842752);
            ctx->SetS32(3, 16777216);
            ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
            ctx->SetS32(4, 4095);
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(2))); // sw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
        }
        // The mask 0xFFFC003F (-262144 OR 63) clears bits 6..17, and the count, cut to 12 bits and
        // shifted left by 6, is ORed in.
        ctx->SetS32(3, -262144);
        ctx->SetU64(3, ctx->GetU64(3) | 63UL);
        ctx->SetU64(4, ctx->GetU64(4) & 4095UL);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 6);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(2))); // sw
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003AC5C8 at 0x003AC5C8
    public static unsafe void sub_003AC5C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC5C8u, ctx, ram)) return;
        // 80-byte frame saving registers 16 to 18 and the return address; +0 again serves as the
        // slot passed to sub_003A8AC8.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFF5C0))); // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 6);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
        bool sameOwner = (ctx->GetU64(2) == ctx->GetU64(5));
        // Register 18 takes the 12-bit count before any call, so the decrement uses the value read
        // on entry even if the calls below change the word.
        ctx->SetU64(18, ctx->GetU64(4) & 4095UL);
        bool needsRelease = sameOwner;
        if (!sameOwner)
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFF5C4))); // lw
            needsRelease = (ctx->GetU64(16) == ctx->GetU64(3));
        }
        // Same release sequence as the increment routine: raise the halfword at base minus 2520,
        // call sub_003A8AC8 with the slot, lower the count through the slot's pointer, and call
        // sub_003AD7F8 when it reaches 0.
        if (needsRelease)
        {
            ctx->SetS32(6, 4849664);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0xFFFFF628))); // lhu
            ctx->SetS32(2, ctx->GetS32(6) + -2520);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2)); // sw
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(31, 0x003AC630UL); // jal 0x003A8AC8
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6) + 0xFFFFF628), (ushort)(ctx->GetU32(3))); // sh
            sub_003A8AC8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5)))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool stillReferenced = (ctx->GetU64(3) != ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh
            if (!stillReferenced)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4))); // lhu
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFF9918))); // lw
                ctx->SetU64(31, 0x003AC65CUL); // jal 0x003AD7F8
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
        }
        // Decrements the saved count. Example: 7 becomes 6. From 0 the result is -1, which is not
        // below 4096 unsigned, so bit 24 is set and 4095 is stored instead.
        ctx->SetS32(18, ctx->GetS32(18) + -1);
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 4096UL) ? 1 : 0)); // sltu
        bool countInRange = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
        if (!countInRange)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            ctx->SetS32(3, -16842752);
            ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
            ctx->SetS32(4, 16777216);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(5, 4095);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(2))); // sw
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
        // Register 17 keeps the 0xFFFC003F mask after the store, because the bit-24 path below
        // uses it again.
        ctx->SetS32(17, -262144);
        ctx->SetU64(2, ctx->GetU64(5) & 4095UL);
        ctx->SetU64(17, ctx->GetU64(17) | 63UL);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 6);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        // Further work runs only when the decremented count is exactly 0; the wrapped case leaves
        // register 18 nonzero and skips it.
        bool countNonZero = (ctx->GetU64(18) != ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(3))); // sw
        if (!countNonZero)
        {
            ctx->SetS32(2, 4849664);
            // A zero global skips the first table call. Otherwise the call through table offsets
            // +104/+108 runs, and a nonzero result ends the processing.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFF5A8))); // lw
            bool handled = false;
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104))); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108))); // lw
                uint call_target_4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AC6D4UL); // jal (computed)
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_target_4, ctx, ram);
                handled = (ctx->GetU64(2) != ctx->GetU64(0));
                if (!handled)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
                }
            }
            if (!handled)
            {
                // If bit 24 is set, the count field is restored to 4095: 0x30000 OR 0xFFC0 gives
                // 0x3FFC0, which is 4095<<6.
                ctx->SetS32(2, ctx->GetS32(4) >> 24);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool bit24Set = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, 196608);
                if (bit24Set)
                {
                    ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(17));
                    ctx->SetU64(2, ctx->GetU64(2) | 65472UL);
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(3))); // sw
                }
                else
                {
                    // With bit 24 clear: if bit 5 is clear, the +24/+28 table call runs. If bit 5
                    // is set and bit 2 is set, nothing more happens. If bit 2 is clear, the code
                    // tries the list below.
                    ctx->SetS32(2, ctx->GetS32(4) >> 5);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool bit5Set = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    if (!bit5Set)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))); // lw
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 24))); // lh
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))); // lw
                        uint call_target_6 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x003AC7B0UL); // jal (computed)
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(call_target_6, ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, 4849664);
                            // A global points to a record: word +0 is a limit, +4 a count and +8
                            // an array of words. When the count is at or above the limit, the
                            // +24/+28 table call runs instead of an append.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFDF74))); // lw
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4))); // lw
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); // lw
                            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0)); // slt
                            ctx->SetU64(3, ctx->GetU64(3) ^ 1UL);
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))); // lw
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 24))); // lh
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))); // lw
                                uint call_target_5 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x003AC794UL); // jal (computed)
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(call_target_5, ctx, ram);
                            }
                            else
                            {
                                // Sets bit 2 in the object's word, then reads the count and limit
                                // again. If there is room, the object pointer goes to array[count]
                                // and the count goes up. Example: count 3 and limit 8 store at
                                // array+12 and write 4.
                                ctx->SetU64(3, ctx->GetU64(4) | 4UL);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(3))); // sw
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4))); // lw
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); // lw
                                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0)); // slt
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))); // lw
                                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(16))); // sw
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (uint)(ctx->GetU32(4))); // sw
                                }
                                else
                                {
                                    // If the second check finds no room, bit 2 is cleared again
                                    // (mask -5 is ~4), so the object is never left marked without
                                    // being stored.
                                    ctx->SetS32(2, -5);
                                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(2))); // sw
                                }
                            }
                        }
                    }
                }
            }
        }
        // Restores registers 16 to 18 and the return address, then releases the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003AC7C8 at 0x003AC7C8
    public static unsafe void sub_003AC7C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC7C8u, ctx, ram)) return;
        // Returns the argument pointer plus 12 in register 2 and reads no memory.
        ctx->SetS32(2, ctx->GetS32(4) + 12);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return
    }

    // sub_003AC7D0 at 0x003AC7D0
    public static unsafe void sub_003AC7D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC7D0u, ctx, ram)) return;
        // Returns 1 in register 2 on every call that passes the entry check.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return
    }
}
