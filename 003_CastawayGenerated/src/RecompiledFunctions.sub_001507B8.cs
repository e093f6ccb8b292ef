/*
 * Walks a count of entries in the structure passed in register 4. For each index from zero upward,
 * it calls a helper and then clears nine pointer fields of an object that the entry refers to. Per
 * index, a nonzero helper result selects an 8-byte record at offset 28 of the structure, and the
 * object in that record gets one indirect call. Next, the 16-byte slot at offset 12 is located and
 * the pointer stored in it is read. For each nonzero field of that pointer, up to two functions
 * taken from the field's own table are called, and then the field is set to zero. Registers 16 to
 * 18 and the return address are saved in a 64-byte frame on entry and restored before returning
 * through the dispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

using Vec128 = System.Runtime.Intrinsics.Vector128<uint>;
using VecF = System.Runtime.Intrinsics.Vector128<float>;

#pragma warning disable IDE0060, IDE1006, IDE0059, IDE0008, CS0219
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the emulated register file in ctx and on guest memory in ram. The base structure
    /// from register 4 is kept in register 18 for the whole body, register 17 is the loop index and
    /// register 16 is the address of the current 16-byte slot.
    /// </summary>
    public static unsafe void sub_001507B8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry address, the body is skipped, so no
        // frame is built and no registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0015_07B8u, ctx, ram)) return;
        // Reserves 64 bytes of stack. The saves below use offsets 0, 16, 32 and 48, and the exit
        // code reads the same offsets back, so a change to the frame size must update both sides
        // together.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // The full 128-bit values of registers 17, 18 and 16 are saved because the body overwrites
        // all three, and the exit path puts them back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 18 takes the base structure. Register 0 reads as zero, so the addition is a
        // plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The return address is saved because every call below overwrites register 31 with its own
        // return point.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Reads the count at offset 4 of the structure. A count of zero or less skips the loop, so
        // no call is made and the function only restores its registers and returns.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        bool cond_00150830 = ctx->GetS64(2) <= 0L;
        // Index register 17 starts at zero. It is set even when the loop is skipped, and the value
        // is harmless there because it is restored at exit.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_00150830)
        {
            // The first argument to the helper is the base structure. It is set again at the
            // bottom of each iteration because the calls inside the loop overwrite register 4.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            while (true)
            {
                // Register 31 gets the guest address that follows this call, so the callee's
                // return continues this flow. Every call site below does the same with its own
                // address.
                ctx->SetU64(31, 0x001507E8u);
                // The second argument to the helper is the current index.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00178038(ctx, ram);
                // The helper's result in register 2 decides whether the 8-byte record is used.
                // Register 3 holds the index times 8 before the branch, so index 3 gives 24.
                bool cond_00150850 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetU32(17)) << 3);
                if (!cond_00150850)
                {
                    // The record address is the word at offset 28 plus index*8, and register 5
                    // takes the word 4 bytes into that record. For example, with index 3 and a
                    // table at 0x1000, the word at 0x101C is read.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                }
                else
                {
                    // A zero helper result sets register 5 to zero, so the test below skips the
                    // indirect call.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // A nonzero register 5 is an object whose word at +104 points to a table. The
                // table's halfword at +40 is a signed offset added to the object, and its word at
                // +44 is the function that is called.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    // The cast to short sign-extends the offset: a stored 0xFFF8 becomes -8, so
                    // the first argument ends up 8 bytes below the object.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150820u);
                        // The target is captured first, and then register 4 becomes the object
                        // plus the offset. The call therefore sees the adjusted pointer as its
                        // first argument, while register 5 still holds the unadjusted object.
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // Both branches meet with register 2 holding the word at offset 12 of the base
                    // structure, which is the start of the 16-byte slot array.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                }
                // The slot address is the array start plus index*16, so index 3 is 48 bytes in. It
                // is kept in register 16 because that register is saved by this function and is
                // reused across the calls below, while register 2 is reloaded after each call.
                ctx->SetS32(3, (int)(ctx->GetU32(17)) << 4);
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
                // Register 4 takes the pointer held in the slot, and register 5 takes that
                // pointer's field at offset 0. The nine fields are handled in the fixed order 0,
                // 8, 4, 12, 28, 16, 20, 24, 32, each with the same pattern.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                // For an empty field no call is made, and register 2 is reloaded from the slot so
                // that the next field read has its base.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    // For a nonzero field, the first call uses entries +24 (the signed offset) and
                    // +28 (the function) of the table found at the field's +104.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150850u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // After the first call, the slot pointer and the field are read again from
                    // memory rather than reused from registers. If the field now reads zero, the
                    // second call is skipped.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    bool cond_00150E30 = ctx->GetU64(6) == ctx->GetU64(0);
                    // Register 5 = 3 is the second argument of the second call. It is loaded
                    // before the test, so it is set even when that call does not happen.
                    ctx->SetS32(5, 3);
                    if (!cond_00150E30)
                    {
                        // The second call uses entries +8 (the signed offset) and +12 (the
                        // function) of the field's table, with the field plus that offset as the
                        // first argument.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150874u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    // The field is set to zero whether or not the second call ran. The slot
                    // pointer is then read again so the next field has its base.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same two-call-then-clear sequence for the field at offset 8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001508A0u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    bool cond_00150E38 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E38)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x001508C4u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same sequence for the field at offset 4.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001508F0u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    bool cond_00150E40 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E40)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150914u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same sequence for the field at offset 12.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150940u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    bool cond_00150E48 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E48)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150964u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same sequence for the field at offset 28.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150990u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    bool cond_00150E58 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E58)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x001509B4u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same sequence for the field at offset 16.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001509E0u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    bool cond_00150E60 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E60)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150A04u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same sequence for the field at offset 20.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150A30u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    bool cond_00150E68 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E68)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150A54u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // Repeats the same sequence for the field at offset 24.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150A80u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                    bool cond_00150E70 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E70)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150AA4u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                // The last field is at offset 32. Both of its paths end by loading the count from
                // offset 4 of the base structure instead of the slot pointer, and that value feeds
                // the loop test.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00150AD0u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                    bool cond_00150E78 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_00150E78)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00150AF4u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(0));
                    // The count is read again after the calls instead of reusing the value from
                    // entry. A count changed by any called function therefore decides how many
                    // iterations remain.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
                // The index advances and is compared, signed, with the freshly read count. With a
                // count of 2, indexes 0 and 1 run; then 2 < 2 gives 0 and the loop exits.
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // Register 4 is reset to the base structure for the next helper call, because the
                // calls above left other values in it.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
        }
        // Restores registers 16, 17 and 18 and the return address from the same frame offsets used
        // on entry, then releases the 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control returns through the dispatcher with the restored return address, after which the
        // C# method itself returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
