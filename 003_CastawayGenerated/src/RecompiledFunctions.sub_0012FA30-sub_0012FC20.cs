/*
 * These three routines work on guest memory through a CpuContext register file and a raw ram
 * pointer. Register 29 serves as a stack pointer that grows downward, and register 31 holds the
 * return address handed to OnReturn. Registers 4–9 carry arguments and register 2 carries results.
 * sub_0012FA30 and sub_0012FC20 each build a stack frame, save registers 16–20 and 31 as they use
 * them, and restore them on every path that reaches their end. Their calls through object tables
 * share one pattern: a table pointer is read from the object, a signed halfword from the table is
 * added to the object address to form the first argument, and a word from the table is the address
 * given to CallIndirect. sub_0012FB30 uses a small index to pick a field and copy it, while the
 * other two run their call chains only when lookups and zero checks pass.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Wasm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one object in register 4 and a second in register 5. It makes no table calls when the
    /// word at first object +248 is zero or sub_00145888 returns zero. Otherwise it makes three
    /// table calls on the second object, and the middle call receives five stack blocks of float
    /// bits.
    /// </summary>
    public static void sub_0012FA30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before the frame is set up, so none of
        // the restore code runs either.
        if (RuntimeDispatcher.CheckEntry(0x12fa30u, ctx, ram)) return;
        // Reserves 128 bytes: saved registers occupy sp+80..127, and sp+0..79 holds the blocks
        // passed to the second call.
        ctx->SetS32(29L, (int)ctx->GetS32(29L) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 112U, ctx->GetVec(16L));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 96U, ctx->GetVec(17L));
        // Adding register 0, used here as zero, is a plain copy, so register 16 keeps the first
        // argument and register 17 the second across calls.
        ctx->SetU64(16L, (ulong)(ctx->GetU64(4L) + ctx->GetU64(0L)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29L) + 80U, ctx->GetU64(31L));
        ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16L) + 248U));
        // A zero word at +248 skips straight to the restore; the same word is read again later as
        // the first call's second argument.
        var ownerMissing = ctx->GetU64(2L) == ctx->GetU64(0L);
        ctx->SetU64(17L, (ulong)(ctx->GetU64(5L) + ctx->GetU64(0L)));
        if (!ownerMissing)
        {
            // Register 31 is loaded with a return point before each call, which overwrites the
            // caller's return address; that is why it was saved at sp+80 and is reloaded before
            // OnReturn.
            ctx->SetU64(31L, 1243736ul);
            // sub_00145888 receives the word at first object +196, and its result in register 2
            // decides whether the three calls happen.
            ctx->SetS32(4L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16L) + 196U));
            sub_00145888(ctx, ram);
            var lookupFailed = ctx->GetU64(2L) == ctx->GetU64(0L);
            // Register 6 is cleared before the branch and stays zero as the third argument of the
            // first table call.
            ctx->SetU64(6L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
            if (!lookupFailed)
            {
                // The table pointer comes from second object +96; the halfword at table +296 is
                // added to the object address, and the word at +300 is the target. For example, an
                // object at 4096 with halfword -16 is passed as 4080.
                ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17L) + 96U));
                ctx->SetS32(5L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16L) + 248U));
                ctx->SetS32(4L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3L) + 296U));
                ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3L) + 300U));
                var firstHandler = ctx->GetU32(2L);
                ctx->SetU64(31L, 1243768ul);
                ctx->SetS32(4L, (int)(ctx->GetS32(17L) + ctx->GetS32(4L)));
                RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
                // The table pointer is read again rather than kept, because the callee may
                // overwrite the registers that held it.
                ctx->SetS32(11L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17L) + 96U));
                ctx->SetS32(2L, (int)(ctx->GetS32(29L) + 16));
                // Float constants are built in register 1 from an upper value, sometimes ORed with
                // a low 16-bit part, then moved bit-for-bit into FPU registers 0, 1 and 2; FPU 12
                // takes register 0's bits, a zero.
                ctx->SetS32(1L, 1065353216);
                ctx->SetFpuBits(0L, ctx->GetU32(1L));
                ctx->SetS32(10L, (int)(ctx->GetS32(29L) + 32));
                ctx->SetFpuBits(12L, ctx->GetU32(0L));
                ctx->SetS32(3L, (int)(ctx->GetS32(29L) + 64));
                ctx->SetS32(1L, 1061945344);
                ctx->SetU64(1L, (ulong)(ctx->GetU64(1L) | 52429ul));
                ctx->SetFpuBits(1L, ctx->GetU32(1L));
                ctx->SetU64(6L, (ulong)(ctx->GetU64(2L) + ctx->GetU64(0L)));
                // The second call uses a different slot: the halfword at table +408 and the target
                // at +412.
                ctx->SetS32(4L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11L) + 408U));
                ctx->SetU64(9L, (ulong)(ctx->GetU64(3L) + ctx->GetU64(0L)));
                ctx->SetS32(1L, 1045168128);
                ctx->SetU64(1L, (ulong)(ctx->GetU64(1L) | 52429ul));
                ctx->SetFpuBits(2L, ctx->GetU32(1L));
                ctx->SetU64(5L, (ulong)(ctx->GetU64(29L) + ctx->GetU64(0L)));
                // Stack layout for the second call: sp+0 {f1, zero}, sp+16 {f0, f2}, sp+32 {zero,
                // f0}, sp+48 {f0, zero}, sp+64 {f0, f0, f0, f0}. Registers 5 through 9 point at
                // these five blocks in that order.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L), ctx->GetFpuBits(1L));
                ctx->SetS32(4L, (int)(ctx->GetS32(17L) + ctx->GetS32(4L)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L) + 4U, ctx->GetFpuBits(12L));
                ctx->SetS32(8L, (int)(ctx->GetS32(29L) + 48));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L) + 16U, ctx->GetFpuBits(0L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2L) + 4U, ctx->GetFpuBits(2L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L) + 32U, ctx->GetFpuBits(12L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10L) + 4U, ctx->GetFpuBits(0L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L) + 48U, ctx->GetFpuBits(0L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L) + 52U, ctx->GetFpuBits(12L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29L) + 64U, ctx->GetFpuBits(0L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3L) + 12U, ctx->GetFpuBits(0L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3L) + 4U, ctx->GetFpuBits(0L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3L) + 8U, ctx->GetFpuBits(0L));
                ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11L) + 412U));
                var secondHandler = ctx->GetU32(2L);
                ctx->SetU64(31L, 1243904ul);
                ctx->SetU64(7L, (ulong)(ctx->GetU64(10L) + ctx->GetU64(0L)));
                RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
                // The third call repeats the first call's slot at +296/+300, but with registers 5
                // and 6 both zero.
                ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17L) + 96U));
                ctx->SetU64(5L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                ctx->SetU64(6L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                ctx->SetS32(4L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3L) + 296U));
                ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3L) + 300U));
                var thirdHandler = ctx->GetU32(2L);
                ctx->SetU64(31L, 1243932ul);
                ctx->SetS32(4L, (int)(ctx->GetS32(17L) + ctx->GetS32(4L)));
                RuntimeDispatcher.CallIndirect(thirdHandler, ctx, ram);
            }
        }
        // Restores registers in reverse of the saves; this is reached from both early exits and
        // after the third call.
        ctx->SetVec(16L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 112U));
        ctx->SetVec(17L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 96U));
        ctx->SetU64(31L, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29L) + 80U));
        ctx->SetS32(29L, (int)ctx->GetS32(29L) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31L));
        return;
    }

    /// <summary>
    /// Copies one field into object +272, chosen by a 16-bit index in register 5. Bit 1024 of the
    /// flags word at +280 is left set for an index below 10 and cleared otherwise.
    /// </summary>
    public static void sub_0012FB30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x12fb30u, ctx, ram)) return;
        ctx->SetU64(6L, (ulong)(ctx->GetU64(4L) + ctx->GetU64(0L)));
        // Shifting left and then arithmetic-right by 16 sign-extends the low halfword, so 65535
        // becomes -1.
        ctx->SetS32(5L, (int)(ctx->GetU32(5L) << 16));
        ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6L) + 280U));
        ctx->SetS32(5L, ctx->GetS32(5L) >> 16);
        // The comparison is unsigned on 64 bits, so a negative index such as -1 becomes a huge
        // value and fails; only 0 to 9 pass.
        ctx->SetU64(3L, (ulong)((ctx->GetU64(5L) < 10ul) ? 1 : 0));
        ctx->SetU64(4L, (ulong)(ctx->GetU64(2L) | 1024ul));
        var outOfRange = ctx->GetU64(3L) == ctx->GetU64(0L);
        // The flags word is written with bit 1024 set before the branch, and the out-of-range path
        // then clears it again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6L) + 280U, ctx->GetU32(4L));
        if (!outOfRange)
        {
            // The table base is 4915200 + -24368 = 4890832, so index 3 reads the word at 4890832 +
            // 12 = 4890844.
            ctx->SetS32(2L, 4915200);
            ctx->SetS32(3L, (int)(ctx->GetU32(5L) << 2));
            ctx->SetS32(2L, (int)(ctx->GetS32(2L) + -24368));
            ctx->SetS32(3L, (int)(ctx->GetS32(3L) + ctx->GetS32(2L)));
            ctx->SetS32(4L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3L)));
            var target = ctx->GetU32(4L);
            uint fieldOffset;
            // Ten recognized targets map to field offsets 92 through 128 in steps of 4. Any other
            // address goes through JumpIndirect, after which this method returns without the copy
            // or OnReturn.
            switch (target)
            {
                case 1244012u: fieldOffset = 92U; break;
                case 1244028u: fieldOffset = 96U; break;
                case 1244044u: fieldOffset = 100U; break;
                case 1244060u: fieldOffset = 104U; break;
                case 1244076u: fieldOffset = 108U; break;
                case 1244092u: fieldOffset = 112U; break;
                case 1244108u: fieldOffset = 116U; break;
                case 1244124u: fieldOffset = 120U; break;
                case 1244140u: fieldOffset = 124U; break;
                case 1244156u: fieldOffset = 128U; break;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
            // The chosen offset is applied to the pointer at object +264, and the word found there
            // is stored at object +272. For example, target 1244060 reads that pointer +104.
            ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6L) + 264U));
            ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2L) + fieldOffset));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6L) + 272U, ctx->GetU32(3L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31L));
            return;
        }
        // -1025 has every bit set except 1024, so ANDing it with register 4, the value just
        // written with 1024 set, leaves the original flags with bit 1024 clear.
        ctx->SetS32(2L, -1025);
        ctx->SetU64(2L, (ulong)(ctx->GetU64(4L) & ctx->GetU64(2L)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6L) + 280U, ctx->GetU32(2L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31L));
        return;
    }

    /// <summary>
    /// Given an object in register 4 and a flag in register 5, finds a related object and a source
    /// object, queries both through their tables, and calls sub_0027BD98. When an update is needed,
    /// it then runs a long call sequence on the source and on stack buffers.
    /// </summary>
    public static void sub_0012FC20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x12fc20u, ctx, ram)) return;
        // A 176-byte frame: registers 16–20 are saved at sp+96..175 and the return address at
        // sp+80, while sp+0..79 holds two 32-byte buffers and an area at sp+64.
        ctx->SetS32(29L, (int)ctx->GetS32(29L) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 160U, ctx->GetVec(16L));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 144U, ctx->GetVec(17L));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 112U, ctx->GetVec(19L));
        // Register 17 keeps the flag argument and register 19 the object, since both must survive
        // calls.
        ctx->SetU64(17L, (ulong)(ctx->GetU64(5L) + ctx->GetU64(0L)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 128U, ctx->GetVec(18L));
        ctx->SetU64(19L, (ulong)(ctx->GetU64(4L) + ctx->GetU64(0L)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29L) + 96U, ctx->GetVec(20L));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29L) + 80U, ctx->GetU64(31L));
        ctx->SetU64(31L, 1244236ul);
        ctx->SetS32(4L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19L) + 196U));
        sub_00145888(ctx, ram);
        // Register 16 holds sub_00145888's result, the related object, which may be zero.
        ctx->SetU64(16L, (ulong)(ctx->GetU64(2L) + ctx->GetU64(0L)));
        // The source input is the word at offset 16 of the structure the object's first word
        // points to. If it is zero, register 18 stays zero and sub_00145410 is not called.
        ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19L)));
        ctx->SetS32(4L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2L) + 16U));
        var noSource = ctx->GetU64(4L) == ctx->GetU64(0L);
        ctx->SetU64(18L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
        if (!noSource)
        {
            ctx->SetU64(31L, 1244264ul);
            sub_00145410(ctx, ram);
            ctx->SetU64(18L, (ulong)(ctx->GetU64(2L) + ctx->GetU64(0L)));
        }
        // With no source object, nothing else runs and the frame is restored.
        if (ctx->GetU64(18L) != ctx->GetU64(0L))
        {
            // Table call on the source: the table sits at +816, its halfword adjustment at +16 and
            // its target at +20.
            ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18L) + 816U));
            ctx->SetS32(4L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3L) + 16U));
            ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3L) + 20U));
            var sourceHandler = ctx->GetU32(2L);
            ctx->SetU64(31L, 1244296ul);
            ctx->SetS32(4L, (int)(ctx->GetS32(18L) + ctx->GetS32(4L)));
            RuntimeDispatcher.CallIndirect(sourceHandler, ctx, ram);
            ctx->SetU64(3L, (ulong)(ctx->GetU64(2L) + ctx->GetU64(0L)));
            // Register 20 ends up 1 when the source call returned zero, and 0 otherwise.
            var sourceActive = !(ctx->GetU64(3L) == ctx->GetU64(0L));
            ctx->SetS32(2L, 1);
            if (sourceActive)
            {
                ctx->SetU64(20L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
            }
            else
            {
                ctx->SetS32(20L, 1);
            }
            // Register 17 decides whether the update runs. It is set to 1 when the flag argument
            // was nonzero or there is no related object; otherwise the related object is queried
            // through the same slot.
            if (ctx->GetU64(17L) != ctx->GetU64(0L))
            {
                ctx->SetS32(17L, 1);
            }
            else if (ctx->GetU64(16L) == ctx->GetU64(0L))
            {
                ctx->SetS32(17L, 1);
            }
            else
            {
                ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16L) + 816U));
                ctx->SetS32(4L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3L) + 16U));
                ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3L) + 20U));
                var ownerHandler = ctx->GetU32(2L);
                ctx->SetU64(31L, 1244356ul);
                ctx->SetS32(4L, (int)(ctx->GetS32(16L) + ctx->GetS32(4L)));
                RuntimeDispatcher.CallIndirect(ownerHandler, ctx, ram);
                ctx->SetU64(3L, (ulong)(ctx->GetU64(2L) + ctx->GetU64(0L)));
                ctx->SetS32(2L, 1);
                var ownerActive = !(ctx->GetU64(3L) == ctx->GetU64(0L));
                ctx->SetU64(2L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                // Register 2 becomes 1 for a zero result, matching register 20's encoding, so the
                // XOR is nonzero only when the two results differ in zero-ness. For example, a
                // source result of 0 (register 20 = 1) and a related result of 5 (register 2 = 0)
                // give 1, so the update runs. When both match, register 17 keeps the zero flag
                // argument.
                if (!ownerActive)
                {
                    ctx->SetS32(2L, 1);
                }
                ctx->SetU64(3L, (ulong)(ctx->GetU64(20L) ^ ctx->GetU64(2L)));
                ctx->SetS32(2L, 1);
                if (ctx->GetU64(3L) != 0ul)
                {
                    ctx->SetU64(17L, ctx->GetU64(2L));
                }
            }
            // On this path sub_0027BD98 is called with address 4915200 + -24328 = 4890872 and with
            // register 20.
            ctx->SetS32(4L, 4915200);
            ctx->SetU64(5L, (ulong)(ctx->GetU64(20L) + ctx->GetU64(0L)));
            ctx->SetU64(31L, 1244404ul);
            ctx->SetS32(4L, (int)(ctx->GetS32(4L) + -24328));
            sub_0027BD98(ctx, ram);
            // The test reads register 17 before it is replaced by source +136, which the update
            // then passes as an argument.
            var skipUpdate = ctx->GetU64(17L) == ctx->GetU64(0L);
            ctx->SetS32(17L, (int)(ctx->GetS32(18L) + 136));
            if (!skipUpdate)
            {
                ctx->SetU64(5L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                ctx->SetU64(4L, (ulong)(ctx->GetU64(17L) + ctx->GetU64(0L)));
                ctx->SetU64(31L, 1244428ul);
                // sub_001249A0 gets source +136 and zero, while register 16 is set to object +12
                // for sub_00403390, for sub_003ED388, and for the float writes at +96 and +92.
                ctx->SetS32(16L, (int)(ctx->GetS32(19L) + 12));
                sub_001249A0(ctx, ram);
                ctx->SetU64(31L, 1244436ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(16L) + ctx->GetU64(0L)));
                sub_00403390(ctx, ram);
                ctx->SetS32(5L, 532152320);
                ctx->SetU64(7L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                ctx->SetS32(6L, 3);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(16L) + ctx->GetU64(0L)));
                ctx->SetU64(31L, 1244460ul);
                // The second argument combines 532152320 with a low part of 2804; the third and
                // fourth are 3 and 0.
                ctx->SetU64(5L, (ulong)(ctx->GetU64(5L) | 2804ul));
                sub_003ED388(ctx, ram);
                ctx->SetS32(1L, 964689920);
                ctx->SetFpuBits(1L, ctx->GetU32(1L));
                ctx->SetU64(4L, (ulong)(ctx->GetU64(17L) + ctx->GetU64(0L)));
                ctx->SetS32(1L, 1066860544);
                ctx->SetU64(1L, (ulong)(ctx->GetU64(1L) | 2621ul));
                ctx->SetFpuBits(0L, ctx->GetU32(1L));
                ctx->SetU64(5L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16L) + 96U, ctx->GetFpuBits(1L));
                ctx->SetU64(31L, 1244500ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16L) + 92U, ctx->GetFpuBits(0L));
                // sub_001249A0 runs again on source +136, and its result becomes the second
                // argument to sub_001213E8.
                sub_001249A0(ctx, ram);
                ctx->SetU64(5L, (ulong)(ctx->GetU64(2L) + ctx->GetU64(0L)));
                ctx->SetU64(31L, 1244512ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(16L) + ctx->GetU64(0L)));
                sub_001213E8(ctx, ram);
                ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18L) + 136U));
                // -3 has every bit set except bit 2, so the AND clears bit 2 of the word at source
                // +136 after those calls.
                ctx->SetS32(3L, -3);
                ctx->SetS32(4L, (int)(ctx->GetS32(19L) + 280));
                ctx->SetU64(5L, (ulong)(ctx->GetU64(0L) + ctx->GetU64(0L)));
                ctx->SetU64(2L, (ulong)(ctx->GetU64(2L) & ctx->GetU64(3L)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18L) + 136U, ctx->GetU32(2L));
                // The related table is reached through the word at object +196 and its table
                // pointer at +508. Register 16 is moved to the slot at +16, so the target is read
                // from +20 after sub_001249A0 is called on object +280.
                ctx->SetS32(17L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19L) + 196U));
                ctx->SetS32(16L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17L) + 508U));
                ctx->SetS32(2L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16L) + 16U));
                ctx->SetS32(16L, (int)(ctx->GetS32(16L) + 16));
                ctx->SetU64(31L, 1244560ul);
                ctx->SetS32(17L, (int)(ctx->GetS32(17L) + ctx->GetS32(2L)));
                sub_001249A0(ctx, ram);
                ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16L) + 4U));
                // The third argument is sub_001249A0's result XOR 1, and the second is the source
                // object.
                ctx->SetU64(6L, (ulong)(ctx->GetU64(2L) ^ 1ul));
                ctx->SetU64(5L, (ulong)(ctx->GetU64(18L) + ctx->GetU64(0L)));
                var flagHandler = ctx->GetU32(3L);
                ctx->SetU64(31L, 1244580ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(17L) + ctx->GetU64(0L)));
                RuntimeDispatcher.CallIndirect(flagHandler, ctx, ram);
                ctx->SetU64(31L, 1244588ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(19L) + ctx->GetU64(0L)));
                sub_0012FE48(ctx, ram);
                ctx->SetU64(31L, 1244596ul);
                // sub_003DE498 gets sp+64. sub_003DFFA0 is then given the source with sp+0, and
                // source +64 with sp+32, each time with 32 in register 6.
                ctx->SetS32(4L, (int)(ctx->GetS32(29L) + 64));
                sub_003DE498(ctx, ram);
                ctx->SetU64(5L, (ulong)(ctx->GetU64(29L) + ctx->GetU64(0L)));
                ctx->SetU64(4L, (ulong)(ctx->GetU64(18L) + ctx->GetU64(0L)));
                ctx->SetU64(31L, 1244612ul);
                ctx->SetS32(6L, 32);
                sub_003DFFA0(ctx, ram);
                ctx->SetS32(17L, (int)(ctx->GetS32(29L) + 32));
                ctx->SetS32(4L, (int)(ctx->GetS32(18L) + 64));
                ctx->SetU64(5L, (ulong)(ctx->GetU64(17L) + ctx->GetU64(0L)));
                ctx->SetU64(31L, 1244632ul);
                ctx->SetS32(6L, 32);
                sub_003DFFA0(ctx, ram);
                ctx->SetS32(16L, (int)(ctx->GetS32(29L) + 64));
                // sub_003D1FB8 gets sp+64, address 4915200 + -24312 = 4890888, and both 32-byte
                // buffers.
                ctx->SetS32(5L, 4915200);
                ctx->SetU64(6L, (ulong)(ctx->GetU64(29L) + ctx->GetU64(0L)));
                ctx->SetS32(5L, (int)(ctx->GetS32(5L) + -24312));
                ctx->SetU64(7L, (ulong)(ctx->GetU64(17L) + ctx->GetU64(0L)));
                ctx->SetU64(31L, 1244660ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(16L) + ctx->GetU64(0L)));
                sub_003D1FB8(ctx, ram);
                ctx->SetU64(31L, 1244668ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(16L) + ctx->GetU64(0L)));
                sub_003DED30(ctx, ram);
                // A table call on the object at +196 through its slot at +96/+100, with the word
                // at sp+64 as second argument. sub_003DE4A8 then receives sp+64 and that word,
                // read again.
                ctx->SetS32(6L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19L) + 196U));
                ctx->SetS32(5L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29L) + 64U));
                ctx->SetS32(2L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6L) + 508U));
                ctx->SetS32(4L, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2L) + 96U));
                ctx->SetS32(3L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2L) + 100U));
                var matrixHandler = ctx->GetU32(3L);
                ctx->SetU64(31L, 1244696ul);
                ctx->SetS32(4L, (int)(ctx->GetS32(6L) + ctx->GetS32(4L)));
                RuntimeDispatcher.CallIndirect(matrixHandler, ctx, ram);
                ctx->SetS32(5L, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29L) + 64U));
                ctx->SetU64(31L, 1244708ul);
                ctx->SetU64(4L, (ulong)(ctx->GetU64(16L) + ctx->GetU64(0L)));
                sub_003DE4A8(ctx, ram);
            }
        }
        // Restores every saved register and the stack pointer; this is reached directly when there
        // is no source or the update is skipped.
        ctx->SetVec(16L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 160U));
        ctx->SetVec(17L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 144U));
        ctx->SetVec(18L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 128U));
        ctx->SetVec(19L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 112U));
        ctx->SetVec(20L, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29L) + 96U));
        ctx->SetU64(31L, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29L) + 80U));
        ctx->SetS32(29L, (int)ctx->GetS32(29L) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31L));
        return;
    }
}
