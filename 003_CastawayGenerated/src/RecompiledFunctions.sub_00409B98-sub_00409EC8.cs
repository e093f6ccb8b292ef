/*
 * Seven routines that run MIPS-style code against a CpuContext register file and the ram image,
 * following the usual MIPS register roles: $29 is the stack pointer, $31 the return address, $4
 * onward carry arguments, $2 the result, and $16–$20 are saved as 128-bit values in the frame and
 * restored before returning. Each routine first passes its own address to
 * RuntimeDispatcher.CheckEntry, ends by handing $31 to OnReturn, and stores a fixed return address
 * in $31 before every call. sub_00409B98 sets up one object and returns it, and sub_00409BD0 walks
 * a linked chain hanging off an object. The other five walk an array of 132-byte elements whose
 * base pointer is word 0 and whose count is word 4 of a container, calling helpers per element.
 * Indirect calls go through RuntimeDispatcher.CallIndirect, using a code address and a signed
 * 16-bit offset added to the object pointer, both read from a table the object points to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // 0x00409B98 | size: 0x38
    public static void sub_00409B98(CpuContext* ctx, byte* ram) {
        // Takes one object pointer in $4 and returns the same pointer in $2 after running two
        // helpers on it and clearing its word at offset 16. When CheckEntry returns true, the body
        // and its OnReturn are skipped.
        if (RuntimeDispatcher.CheckEntry(4234136u, ctx, ram))
        {
            return;
        }
        // Opens a 32-byte frame: $16 goes to sp+16 as a full 128-bit value and $31 to sp, matching
        // the reloads at the end.
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4234156UL);
        // $16 keeps the object across both calls because it is callee-saved; $4 still holds the
        // same pointer for sub_0040CA48.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0) /* move $16, $4 */);
        sub_0040CA48(ctx, ram);
        ctx->SetU64(31, 4234164UL);
        // sub_003DD5D8 receives the object address plus 20, not the object itself.
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        sub_003DD5D8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0) /* move $2, $16 */);
        // The word at offset 16 is zeroed only after both calls return, so it ends as 0 whatever
        // they wrote there.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), (uint)ctx->GetU64(0) /* sw $zero, 16($16) */);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The frame is released only after $16 and $31 are reloaded, since both are read through
        // $29.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00409BD0 | size: 0xB0
    public static void sub_00409BD0(CpuContext* ctx, byte* ram) {
        // Takes an object in $4 and a flag word in $5. It clears offset 16, walks the chain
        // starting at the pointer at offset 20 and makes an indirect call with argument 3 for each
        // link whose word at 28 is non-zero. It then calls sub_003DD8C0 twice, sub_0040CA60 with
        // argument 2, and sub_003C0480 only if bit 0 of the flags is set.
        if (RuntimeDispatcher.CheckEntry(4234192u, ctx, ram))
        {
            return;
        }
        // The 80-byte frame holds $16–$19 as 128-bit slots at sp+64, +48, +32 and +16, and $31 at
        // sp.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0) /* move $17, $4 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        // $18 caches the object address plus 20 for the first sub_003DD8C0 call.
        ctx->SetS32(18, ctx->GetS32(17) + 20);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16u), (uint)ctx->GetU64(0) /* sw $zero, 16($17) */);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20u)));
        // A zero head pointer at offset 20 skips the whole walk.
        bool bc = (ctx->GetU64(2) == ctx->GetU64(0)) /* beq $2, $zero, $L00409C34 */;
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0) /* move $19, $5 */);
        if (!bc)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28u)));
            while (true)
            {
                bool bc2 = (ctx->GetU64(6) == ctx->GetU64(0)) /* beqzl $6, $L00409C2C */;
                // The next link at offset 16 is read before the indirect call, so the walk
                // continues from the value the link held at that moment even if the call changes
                // that word.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
                if (!bc2)
                {
                    // Dispatch goes through a table pointed to by word 80 of the target. The
                    // signed 16-bit value at table+8 is added to the target pointer to form $4,
                    // and the word at table+12 is the code address; a stored offset of -8, for
                    // example, passes target-8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 80u)));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                    uint t9 = ctx->GetU32(3);
                    ctx->SetU64(31, 4234280UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                }
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0) /* move $2, $16 */);
                // The loop ends when the saved next link is zero. Otherwise the next link's word
                // at 28 becomes the new call target, and a zero target only skips the call for
                // that link.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28u)));
            }
        }
        ctx->SetU64(31, 4234300UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0) /* move $4, $18 */);
        // Both sub_003DD8C0 calls receive the object address plus 20: the first through $18, the
        // second recomputed from $17.
        sub_003DD8C0(ctx, ram);
        ctx->SetU64(31, 4234308UL);
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        sub_003DD8C0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0) /* move $4, $17 */);
        ctx->SetU64(31, 4234320UL);
        ctx->SetS32(5, 2);
        sub_0040CA60(ctx, ram);
        // Only bit 0 of the original $5, held in $19 across the calls, decides whether
        // sub_003C0480 runs; flags of 3 run it, flags of 2 do not.
        ctx->SetU64(2, ctx->GetU64(19) & 1UL);
        bool bc3 = (ctx->GetU64(2) == ctx->GetU64(0)) /* beq $2, $zero, $L00409C90 */;
        // $16 is reloaded before the test and again after sub_003C0480, so it holds its saved
        // value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        if (!bc3)
        {
            ctx->SetU64(31, 4234340UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0) /* move $4, $17 */);
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00409C80 | size: 0x60
    public static void sub_00409C80(CpuContext* ctx, byte* ram) {
        // Calls sub_0040AB60 once per element of the array whose base pointer is the word at $4+0
        // and whose count is the word at $4+4, passing base + i*132 in $4.
        if (RuntimeDispatcher.CheckEntry(4234368u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0) /* move $17, $4 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
        // A count of zero or below, compared as signed, makes no calls.
        bool bc = (ctx->GetS64(2) <= 0) /* blez $2, $L00409CD0 */;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0) /* move $16, $zero */);
        if (!bc)
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0) /* move $18, $zero */);
            bool bc2;
            do
            {
                // The base pointer is read again on every pass, so each element address uses the
                // current base.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(31, 4234424UL);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                sub_0040AB60(ctx, ram);
                // The count is re-read after each call and compared, signed, against the
                // incremented index. With a count of 3, the calls get base+0, base+132 and
                // base+264; a call that changes the count changes how many passes run.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                bc2 = (ctx->GetU64(2) != ctx->GetU64(0)) /* bnez $2, $L00409CA8 */;
                // $18 is the byte offset of the next element and advances by the 132-byte element
                // size.
                ctx->SetS32(18, ctx->GetS32(18) + 132);
            } while (bc2);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00409CE0 | size: 0x60
    public static void sub_00409CE0(CpuContext* ctx, byte* ram) {
        // Same walk as sub_00409C80 over the 132-byte elements at word 0 of $4, with the count at
        // word 4, but each element goes to sub_0040AB98.
        if (RuntimeDispatcher.CheckEntry(4234464u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0) /* move $17, $4 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
        bool bc = (ctx->GetS64(2) <= 0) /* blez $2, $L00409D30 */;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0) /* move $16, $zero */);
        if (!bc)
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0) /* move $18, $zero */);
            bool bc2;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(31, 4234520UL);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                sub_0040AB98(ctx, ram);
                // The loop bound is re-read after every call, as in sub_00409C80.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                bc2 = (ctx->GetU64(2) != ctx->GetU64(0)) /* bnez $2, $L00409D08 */;
                ctx->SetS32(18, ctx->GetS32(18) + 132);
            } while (bc2);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00409D40 | size: 0xA0
    public static void sub_00409D40(CpuContext* ctx, byte* ram) {
        // Passes each element of the same kind of array to sub_0040ABD8 in order and returns 1 in
        // $2 if every call returns non-zero, including when the count is zero or negative. On the
        // first zero result it calls sub_0040AB60 on the earlier elements, from the last back to
        // the first, and returns 0; the element that returned zero is not included.
        if (RuntimeDispatcher.CheckEntry(4234560u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0) /* move $18, $4 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u)));
        bool bc = (ctx->GetS64(2) <= 0) /* blez $2, $L00409D8C */;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0) /* move $16, $zero */);
        bool rolledBack = false;
        if (!bc)
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0) /* move $17, $zero */);
            // $19 holds the element size so the rollback start offset can be computed with a
            // multiply.
            ctx->SetS32(19, 132);
            bool bc5;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(31, 4234620UL);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                sub_0040ABD8(ctx, ram);
                // A zero $2 from sub_0040ABD8 starts the rollback.
                bool bc2 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (bc2)
                {
                    // The index steps back to the last element that succeeded; if the failure was
                    // at index 0, it becomes -1 and no undo call runs.
                    ctx->SetS32(16, ctx->GetS32(16) + (-1));
                    bool bc3 = (ctx->GetS64(16) < 0) /* bltz $16, $L00409DA0 */;
                    // The offset of that element is index times 132. The 64-bit product is also
                    // split into LO and HI as a MIPS mult does, and the low 32 bits go to $17. For
                    // example, a failure at index 2 gives index 1 and offset 132.
                    long t109 = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)unchecked((int)t109);
                    ctx->HI = (ulong)unchecked((int)(t109 >> 32));
                    ctx->SetS32(17, (int)t109);
                    if (!bc3)
                    {
                        bool bc4;
                        do
                        {
                            // Continuing the example, the undo calls receive base+132 and then
                            // base+0, after which the index is -1 and the loop stops.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(16, ctx->GetS32(16) + (-1));
                            ctx->SetU64(31, 4234656UL);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                            sub_0040AB60(ctx, ram);
                            bc4 = (ctx->GetS64(16) >= 0) /* bgez $16, $L00409D90 */;
                            ctx->SetS32(17, ctx->GetS32(17) + (-132));
                        } while (bc4);
                    }
                    // rolledBack keeps the 0 result; without it, the success path below would
                    // overwrite $2 with 1.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0) /* move $2, $zero */);
                    rolledBack = true;
                    break;
                }
                // On success the count is re-read, so changes sub_0040ABD8 makes to the count
                // affect the bound.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u)));
                ctx->SetS32(16, ctx->GetS32(16) + 1) /* addiu $16, $16, 1 */;
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                bc5 = (ctx->GetU64(2) != ctx->GetU64(0)) /* bnez $2, $L00409D7C */;
                ctx->SetS32(17, ctx->GetS32(17) + 132);
            } while (bc5);
        }
        if (!rolledBack)
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00409DE0 | size: 0xE8
    public static void sub_00409DE0(CpuContext* ctx, byte* ram) {
        // For each 132-byte element of the array at word 0 of $4 (count at word 4), makes three
        // indirect calls. The first goes to an object chosen through the element's word at 8, with
        // the second argument in $5 and 0 in $6. The other two go through the table at word 96 of
        // the second argument: one passes the element's word at 36 in $f12, the other passes the
        // element's first word in $5.
        if (RuntimeDispatcher.CheckEntry(4234720u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // $17 is the second argument, used both as a call argument and as the holder of the table
        // pointer at offset 96; $19 is the array container.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0) /* move $17, $5 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0) /* move $19, $4 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
        bool bc = (ctx->GetS64(2) <= 0) /* blez $2, $L00409EB0 */;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0) /* move $18, $zero */);
        if (!bc)
        {
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0) /* move $20, $zero */);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true)
            {
                // $16 is the current element, base + offset, and survives the calls because it is
                // callee-saved.
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
                // The call target comes from the record at element word 8. It is that record's
                // word at 20 if non-zero; otherwise it is the word at 20 of the record pointed to
                // by its word at 24, or zero when that pointer is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                bool bc2 = (ctx->GetU64(4) != ctx->GetU64(0)) /* bne $4, $zero, $L00409EA4 */;
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0) /* move $7, $4 */);
                if (!bc2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24u)));
                    bool bc3 = (ctx->GetU64(2) == ctx->GetU64(0)) /* beq $2, $zero, $L00409EA4 */;
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0) /* move $7, $zero */);
                    if (!bc3)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                    }
                }
                // The chosen object's word at 76 points to a table; its signed 16-bit entry at 16
                // is added to the object pointer to form $4, and its word at 20 is the code
                // address.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76u)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0) /* move $6, $zero */);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0) /* move $5, $17 */);
                // The index and offset are advanced before the calls; $16 already holds this
                // element's address, so the calls still see the current element.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                ctx->SetS32(20, ctx->GetS32(20) + 132);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                uint t9 = ctx->GetU32(2);
                ctx->SetU64(31, 4234848UL);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // The table at word 96 of the second argument is re-read before each of the two
                // calls rather than kept in a register, since $2 is not preserved across calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0) /* move $5, $zero */);
                // The 32-bit word at element offset 36 is loaded as raw bits into $f12, with $5
                // zero, for the call whose offset is at table+456 and whose code address is at
                // table+460.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 456u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 460u)));
                uint t92 = ctx->GetU32(3);
                ctx->SetU64(31, 4234876UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t92, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96u)));
                // The third call passes the element's first word in $5 and takes its offset from
                // table+192 and its code address from table+196.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196u)));
                uint t93 = ctx->GetU32(3);
                ctx->SetU64(31, 4234900UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t93, ctx, ram);
                // The count is re-read after the calls; the loop stops once the incremented index
                // is no longer below it, compared as signed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00409EC8
    public static void sub_00409EC8(CpuContext* ctx, byte* ram) {
        // Runs only the second and third calls of sub_00409DE0 for each 132-byte element: first
        // the 456/460 entry of the table at word 96 of $5, with the element's word at 36 in $f12
        // and $5 zero, then the 192/196 entry with the element's first word in $5.
        if (RuntimeDispatcher.CheckEntry(4234952u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0) /* move $17, $5 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0) /* move $19, $4 */);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
        bool bc = (ctx->GetS64(2) <= 0) /* blez $2, $L00409FB8 */;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0) /* move $18, $zero */);
        if (!bc)
        {
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0) /* move $20, $zero */);
            // The table pointer is loaded once before the first pass and reloaded at the end of
            // each pass, because $2 is overwritten by the count test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96u)));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0) /* move $5, $zero */);
                // The element address is rebuilt from the current base at word 0 plus the running
                // offset, before $20 advances.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 456u)));
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(20));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 460u)));
                // $16 must already be the element address here, since its word at 36 supplies
                // $f12.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36u)));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                uint t9 = ctx->GetU32(3);
                ctx->SetU64(31, 4235048UL);
                ctx->SetS32(20, ctx->GetS32(20) + 132);
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196u)));
                uint t92 = ctx->GetU32(3);
                ctx->SetU64(31, 4235072UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t92, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                // The loop exits when the incremented index reaches the re-read count; with a
                // count of 2, the element at offset 132 is the last one processed.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
