using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The list at r4 keeps begin at +0, end at +4 and capacity at +8. This reuses an empty slot or
    /// appends one, creates an object keyed by r5, stores it there and returns it. If r5 is zero,
    /// it returns zero without touching the list.
    /// </summary>
    public static unsafe void sub_002047D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002047D0, ctx, ram)) return;
        // Sets up a 112-byte frame. r16–r20 and r31 are saved because they carry the list, key,
        // object and slot number across calls.
        ctx->SetS32(29, (int)(((ctx->GetU32(29))) + (0xffffff90u)));
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000040u))), ctx->GetVec(18));  /* sq $r18 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000030u))), ctx->GetVec(19));  /* sq $r19 */
        ctx->SetU64(18, (((ctx->GetU64(4))) + ((ctx->GetU64(0)))));  /* addu $r18, $r4, $r0 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000060u))), ctx->GetVec(16));  /* sq $r16 */
        ctx->SetU64(19, (((ctx->GetU64(5))) + ((ctx->GetU64(0)))));  /* addu $r19, $r5, $r0 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000050u))), ctx->GetVec(17));  /* sq $r17 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000020u))), ctx->GetVec(20));  /* sq $r20 */
        Ps2Memory.Write64(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000010u))), ctx->GetU64(31));  /* sd $r31 */
        if ((((ctx->GetU64(19))) == ((ctx->GetU64(0)))))
        {
            ctx->SetU64(2, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r2, $r0, $r0 */
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000000UL))))));  /* lw $r3, 0($r18) */
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000004UL))))));  /* lw $r2, 4($r18) */
            ctx->SetU64(20, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r20, $r0, $r0 */
            if (!(((ctx->GetU64(3))) == ((ctx->GetU64(2)))))
            {
                ctx->SetU64(5, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r5, $r2, $r0 */
                ctx->SetU64(4, (((ctx->GetU64(3))) + ((ctx->GetU64(0)))));  /* addu $r4, $r3, $r0 */
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x0000000000000000UL))))));  /* lw $r2, 0($r3) */
                // The scan does not stop at the first empty slot, so r20 ends up naming the last
                // empty slot in the list, not the first.
                while (true)
                {
                    if (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))))
                    {
                        ctx->SetS32(3, (int)(((ctx->GetS32(3))) + (4)));  /* addiu $r3, $r3, 4 */
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(((ctx->GetS32(3))) - ((ctx->GetS32(4)))));  /* subu $r2, $r3, $r4 */
                        // r20 holds a 1-based slot number, so zero can mean "no empty slot". For
                        // example, with begin at 0x1000 and an empty slot at 0x1008, (8 >> 2) + 1
                        // gives 3.
                        ctx->SetS32(2, (int)(((ctx->GetS32(2))) >> ((int)(2))));  /* sra $r2, $r2, 2 */
                        ctx->SetS32(20, (int)(((ctx->GetS32(2))) + (1)));  /* addiu $r20, $r2, 1 */
                        ctx->SetS32(3, (int)(((ctx->GetS32(3))) + (4)));  /* addiu $r3, $r3, 4 */
                    }
                    if ((((ctx->GetU64(3))) == ((ctx->GetU64(5)))))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x0000000000000000UL))))));  /* lw $r2, 0($r3) */
                }
            }
            // When no slot is empty, a zero entry is appended. If end < capacity it is written in
            // place. Otherwise sub_00241720 does it, getting the list, the end position and a
            // pointer to the zero word at sp+0.
            if ((((ctx->GetU64(20))) == ((ctx->GetU64(0)))))
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000004UL))))));  /* lw $r5, 4($r18) */
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000008UL))))));  /* lw $r2, 8($r18) */
                ctx->SetU64(2, (((ctx->GetU64(5))) < ((ctx->GetU64(2))) ? 1UL : 0UL));  /* sltu $r2, $r5, $r2 */
                // This zero is the value that sub_00241720 inserts. It is written before the
                // branch, so it exists on both paths.
                Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000000u))), ctx->GetU32(0));
                if (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))))
                {
                    ctx->SetS32(2, (int)(((ctx->GetS32(5))) + (4)));  /* addiu $r2, $r5, 4 */
                    Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000004UL))), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x0000000000000000UL))), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(4, (((ctx->GetU64(18))) + ((ctx->GetU64(0)))));  /* addu $r4, $r18, $r0 */
                    ctx->SetU64(31, (ulong)(0x204878UL));
                    ctx->SetU64(6, (((ctx->GetU64(29))) + ((ctx->GetU64(0)))));  /* addu $r6, $r29, $r0 */
                    sub_00241720(ctx, ram);
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000004UL))))));  /* lw $r2, 4($r18) */
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000000UL))))));  /* lw $r3, 0($r18) */
                ctx->SetS32(2, (int)(((ctx->GetS32(2))) - ((ctx->GetS32(3)))));  /* subu $r2, $r2, $r3 */
                // After appending, the entry count equals the new last slot's 1-based number. For
                // example, 5 entries give r20 = 5, and the slot used is index 4.
                ctx->SetS32(20, (int)(((ctx->GetS32(2))) >> ((int)(2))));  /* sra $r20, $r2, 2 */
            }
            ctx->SetU64(31, (ulong)(0x204890UL));
            sub_003BD250(ctx, ram);
            ctx->SetU64(7, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r7, $r0, $r0 */
            ctx->SetU64(4, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r4, $r2, $r0 */
            ctx->SetS32(5, (int)((long)(1)));  /* addiu $r5, $r0, 1 */
            ctx->SetU64(31, (ulong)(0x2048A4UL));
            ctx->SetS32(6, (int)((long)(404)));  /* addiu $r6, $r0, 404 */
            // sub_003BFE00 gets the result of sub_003BD250 plus the arguments 1, 404 and 0. Its
            // return value is the new object filled in below.
            sub_003BFE00(ctx, ram);
            ctx->SetU64(17, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r17, $r2, $r0 */
            ctx->SetS32(6, (int)((long)(64)));  /* addiu $r6, $r0, 64 */
            ctx->SetS32(16, (int)(((ctx->GetS32(17))) + (36)));  /* addiu $r16, $r17, 36 */
            // The slot number is kept as a 16-bit field at +4 and the key at +12. sub_00204960
            // matches entries on +12 and reads +4 back with a sign-extending 16-bit load.
            Ps2Memory.Write16(ctx, ram, (uint)((((ctx->GetU64(17))) + (0x0000000000000004UL))), (ushort)(ctx->GetU32(20)));  /* sh $r20, 4($r17) */
            Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(17))) + (0x000000000000000cUL))), ctx->GetU32(19));  /* sw $r19, 12($r17) */
            ctx->SetS32(5, (int)(((ctx->GetS32(17))) + (44)));  /* addiu $r5, $r17, 44 */
            ctx->SetU64(31, (ulong)(0x2048C4UL));
            ctx->SetU64(4, (((ctx->GetU64(16))) + ((ctx->GetU64(0)))));  /* addu $r4, $r16, $r0 */
            sub_00262B80(ctx, ram);
            ctx->SetU64(31, (ulong)(0x2048CCUL));
            ctx->SetS32(4, (int)(((ctx->GetS32(17))) + (208)));  /* addiu $r4, $r17, 208 */
            sub_0024FFA8(ctx, ram);
            ctx->SetU64(31, (ulong)(0x2048D4UL));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(17))) + (0x000000000000000cUL))))));  /* lw $r4, 12($r17) */
            sub_001D9E90(ctx, ram);
            ctx->SetU64(31, (ulong)(0x2048DCUL));
            // sub_001D9E90 is called with the key, and its result is stored at +8. sub_00204960
            // passes this field to each candidate's test.
            Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(17))) + (0x0000000000000008UL))), ctx->GetU32(2));
            sub_001DF4E8(ctx, ram);
            ctx->SetU64(5, (((ctx->GetU64(16))) + ((ctx->GetU64(0)))));  /* addu $r5, $r16, $r0 */
            Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(17))) + (0x0000000000000010UL))), ctx->GetU32(2));
            ctx->SetU64(31, (ulong)(0x2048ECUL));
            ctx->SetU64(4, (((ctx->GetU64(19))) + ((ctx->GetU64(0)))));  /* addu $r4, $r19, $r0 */
            sub_001DA358(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(19))) + (0x00000000000000bcUL))))));  /* lw $r5, 188($r19) */
            // If key+188 holds no object, sub_00251380 gets zero as its second argument. Otherwise
            // it gets the result of the indirect call through that object's table.
            if ((((ctx->GetU64(5))) == ((ctx->GetU64(0)))))
            {
                ctx->SetU64(4, (((ctx->GetU64(17))) + ((ctx->GetU64(0)))));  /* addu $r4, $r17, $r0 */
                ctx->SetU64(31, (ulong)(0x204928UL));
                ctx->SetU64(5, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r5, $r0, $r0 */
                sub_00251380(ctx, ram);
                // Begin is read only now, after every call above, so the slot is addressed in
                // whatever storage the list holds at this point.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000000UL))))));  /* lw $r4, 0($r18) */
            }
            else
            {
                // Table layout: a signed 16-bit adjustment sits at +24 and the function address at
                // +28. The callee receives the object at key+188 plus that adjustment.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x0000000000000330UL))))));  /* lw $r3, 816($r5) */
                ctx->SetS32(4, (int)((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x0000000000000018UL)))))));  /* lh $r4, 24($r3) */
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x000000000000001cUL))))));  /* lw $r2, 28($r3) */
                uint jalrTarget_06e8 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(0x20490CUL));
                ctx->SetS32(4, (int)(((ctx->GetS32(5))) + ((ctx->GetS32(4)))));  /* addu $r4, $r5, $r4 */
                RuntimeDispatcher.CallIndirect(jalrTarget_06e8, ctx, ram);  /* jalr $r2 */
                ctx->SetU64(5, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r5, $r2, $r0 */
                ctx->SetU64(31, (ulong)(0x204918UL));
                ctx->SetU64(4, (((ctx->GetU64(17))) + ((ctx->GetU64(0)))));  /* addu $r4, $r17, $r0 */
                sub_00251380(ctx, ram);
                // Begin is read only after every call above, for the same reason as on the other
                // branch.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(18))) + (0x0000000000000000UL))))));  /* lw $r4, 0($r18) */
            }
            // The slot address is begin + (r20 - 1) * 4. With r20 = 3 that is begin + 8.
            ctx->SetS32(3, (int)(((ctx->GetS32(20))) + (-1)));  /* addiu $r3, $r20, -1 */
            ctx->SetS32(3, (int)(((ctx->GetU32(3)) << 2)));  /* sll $r3, $r3, 2 */
            // The new object is returned in r2. The final store does not change r2.
            ctx->SetU64(2, (((ctx->GetU64(17))) + ((ctx->GetU64(0)))));  /* addu $r2, $r17, $r0 */
            ctx->SetS32(4, (int)(((ctx->GetS32(4))) + ((ctx->GetS32(3)))));  /* addu $r4, $r4, $r3 */
            Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(4))) + (0x0000000000000000UL))), ctx->GetU32(17));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000060u)))));  /* lq $r16 */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000050u)))));  /* lq $r17 */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000040u)))));  /* lq $r18 */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000030u)))));  /* lq $r19 */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000020u)))));  /* lq $r20 */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000010u)))));  /* ld $r31 */
        ctx->SetS32(29, (int)(((ctx->GetS32(29))) + (112)));  /* addiu $r29, $r29, 112 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  /* jr $ra */
        return;
    }
    /// <summary>
    /// The list at r4 is searched for an entry whose +12 equals the word at +236 of the object in
    /// r5. If none matches, one is created through sub_002047D0. The entry is then passed to
    /// sub_001DD3D8, and sub_001DD9B8 gets 12 and the entry's slot number.
    /// </summary>
    public static unsafe void sub_00204960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00204960, ctx, ram)) return;
        ctx->SetS32(29, (int)(((ctx->GetU32(29))) + (0xffffff90u)));
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000030u))), ctx->GetVec(19));  /* sq $r19 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000020u))), ctx->GetVec(20));  /* sq $r20 */
        ctx->SetU64(19, (((ctx->GetU64(5))) + ((ctx->GetU64(0)))));  /* addu $r19, $r5, $r0 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000060u))), ctx->GetVec(16));  /* sq $r16 */
        ctx->SetU64(20, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r20, $r0, $r0 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000050u))), ctx->GetVec(17));  /* sq $r17 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000040u))), ctx->GetVec(18));  /* sq $r18 */
        Ps2Memory.Write128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000010u))), ctx->GetVec(21));  /* sq $r21 */
        Ps2Memory.Write64(ctx, ram, (uint)(((ctx->GetU32(29)))), ctx->GetU64(31));  /* sd $r31 */
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(4))) + (0x0000000000000004UL))))));  /* lw $r2, 4($r4) */
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(4))) + (0x0000000000000000UL))))));  /* lw $r5, 0($r4) */
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(19))) + (0x00000000000000ecUL))))));  /* lw $r7, 236($r19) */
        if (!(((ctx->GetU64(5))) == ((ctx->GetU64(2)))))
        {
            ctx->SetU64(6, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r6, $r2, $r0 */
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x0000000000000000UL))))));  /* lw $r3, 0($r5) */
            // Null slots are skipped. The first match is kept, but the scan still runs to the end
            // of the list.
            while (true)
            {
                if ((((ctx->GetU64(3))) == ((ctx->GetU64(0)))))
                {
                    ctx->SetS32(5, (int)(((ctx->GetS32(5))) + (4)));  /* addiu $r5, $r5, 4 */
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x000000000000000cUL))))));  /* lw $r2, 12($r3) */
                    if ((((ctx->GetU64(2))) == ((ctx->GetU64(7)))))
                    {
                        if ((((ctx->GetU64(20))) == ((ctx->GetU64(0)))))
                        {
                            ctx->SetU64(20, (((ctx->GetU64(3))) + ((ctx->GetU64(0)))));  /* addu $r20, $r3, $r0 */
                        }
                    }
                    ctx->SetS32(5, (int)(((ctx->GetS32(5))) + (4)));  /* addiu $r5, $r5, 4 */
                }
                if ((((ctx->GetU64(5))) == ((ctx->GetU64(6)))))
                {
                    break;
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x0000000000000000UL))))));  /* lw $r3, 0($r5) */
            }
        }
        // A newly created entry is only registered. The parameter setup below runs only for an
        // entry that already existed.
        if ((((ctx->GetU64(20))) == ((ctx->GetU64(0)))))
        {
            ctx->SetU64(31, (ulong)(0x2049D0UL));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(19))) + (0x00000000000000ecUL))))));  /* lw $r5, 236($r19) */
            sub_002047D0(ctx, ram);
            ctx->SetU64(16, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r16, $r2, $r0 */
            ctx->SetU64(4, (((ctx->GetU64(19))) + ((ctx->GetU64(0)))));  /* addu $r4, $r19, $r0 */
            ctx->SetS32(6, (int)((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((((ctx->GetU64(16))) + (0x0000000000000004UL)))))));  /* lh $r6, 4($r16) */
            ctx->SetU64(31, (ulong)(0x2049E4UL));
            ctx->SetS32(5, (int)((long)(12)));  /* addiu $r5, $r0, 12 */
            sub_001DD9B8(ctx, ram);
            ctx->SetU64(4, (((ctx->GetU64(19))) + ((ctx->GetU64(0)))));  /* addu $r4, $r19, $r0 */
            ctx->SetU64(31, (ulong)(0x2049F0UL));
            ctx->SetU64(5, (((ctx->GetU64(16))) + ((ctx->GetU64(0)))));  /* addu $r5, $r16, $r0 */
            sub_001DD3D8(ctx, ram);
        }
        else
        {
            ctx->SetU64(4, (((ctx->GetU64(19))) + ((ctx->GetU64(0)))));  /* addu $r4, $r19, $r0 */
            ctx->SetU64(31, (ulong)(0x204A08UL));
            ctx->SetU64(5, (((ctx->GetU64(20))) + ((ctx->GetU64(0)))));  /* addu $r5, $r20, $r0 */
            sub_001DD3D8(ctx, ram);
            // 0x00510000 plus the offset -22868 gives the word at 0x0050A6AC. That word is reread
            // before every call rather than kept in a register.
            ctx->SetS32(16, 0x00510000);  /* lui $r16, 0x51 */
            ctx->SetS32(6, (int)((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((((ctx->GetU64(20))) + (0x0000000000000004UL)))))));  /* lh $r6, 4($r20) */
            ctx->SetU64(4, (((ctx->GetU64(19))) + ((ctx->GetU64(0)))));  /* addu $r4, $r19, $r0 */
            ctx->SetS32(5, (int)((long)(12)));  /* addiu $r5, $r0, 12 */
            ctx->SetU64(31, (ulong)(0x204A20UL));
            ctx->SetU64(21, (((ctx->GetU64(16))) + ((ctx->GetU64(0)))));  /* addu $r21, $r16, $r0 */
            sub_001DD9B8(ctx, ram);
            ctx->SetU64(17, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r17, $r0, $r0 */
            ctx->SetU64(31, (ulong)(0x204A2CUL));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(16))) + (0x00000000ffffa6acUL))))));  /* lw $r4, -22868($r16) */
            sub_002518A8(ctx, ram);
            ctx->SetU64(18, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r18, $r2, $r0 */
            ctx->SetU64(5, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r5, $r0, $r0 */
            // A count of zero or less skips the search and leaves r5 at zero, so the default loop
            // below runs.
            if (!(((ctx->GetS64(18))) <= ((ctx->GetS64(0)))))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(21))) + (0x00000000ffffa6acUL))))));  /* lw $r4, -22868($r21) */
                while (true)
                {
                    ctx->SetU64(31, (ulong)(0x204A48UL));
                    ctx->SetU64(5, (((ctx->GetU64(17))) + ((ctx->GetU64(0)))));  /* addu $r5, $r17, $r0 */
                    sub_002518C0(ctx, ram);
                    ctx->SetU64(16, (((ctx->GetU64(2))) + ((ctx->GetU64(0)))));  /* addu $r16, $r2, $r0 */
                    // Each candidate's test receives the existing entry's +8 field. The first
                    // candidate that returns nonzero is chosen, and the loop stops after the count
                    // is reached.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(20))) + (0x0000000000000008UL))))));  /* lw $r5, 8($r20) */
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(16))) + (0x0000000000000000UL))))));  /* lw $r3, 0($r16) */
                    // The candidate's table uses the same layout as elsewhere, with the adjustment
                    // at +104 and the function address at +108.
                    ctx->SetS32(4, (int)((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x0000000000000068UL)))))));  /* lh $r4, 104($r3) */
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x000000000000006cUL))))));  /* lw $r2, 108($r3) */
                    uint jalrTarget_06e9 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x204A64UL));
                    ctx->SetS32(4, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(4)))));  /* addu $r4, $r16, $r4 */
                    RuntimeDispatcher.CallIndirect(jalrTarget_06e9, ctx, ram);  /* jalr $r2 */
                    ctx->SetS32(17, (int)(((ctx->GetS32(17))) + (1)));  /* addiu $r17, $r17, 1 */
                    if (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))))
                    {
                        ctx->SetU64(5, (((ctx->GetU64(16))) + ((ctx->GetU64(0)))));  /* addu $r5, $r16, $r0 */
                        break;
                    }
                    ctx->SetU64(2, (((ctx->GetS64(17))) < ((ctx->GetS64(18))) ? 1UL : 0UL));  /* slt $r2, $r17, $r18 */
                    if ((((ctx->GetU64(2))) == ((ctx->GetU64(0)))))
                    {
                        ctx->SetU64(5, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r5, $r0, $r0 */
                        break;
                    }
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(21))) + (0x00000000ffffa6acUL))))));  /* lw $r4, -22868($r21) */
                }
            }
            bool copied = false;
            ctx->SetU64(16, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r16, $r0, $r0 */
            if (!(((ctx->GetU64(5))) == ((ctx->GetU64(0)))))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x0000000000000000UL))))));  /* lw $r3, 0($r5) */
                // A second table entry of the chosen item (adjustment at +408, function at +412)
                // decides whether its values get copied.
                ctx->SetS32(4, (int)((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x0000000000000198UL)))))));  /* lh $r4, 408($r3) */
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(3))) + (0x000000000000019cUL))))));  /* lw $r2, 412($r3) */
                uint jalrTarget_06ea = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(0x204A98UL));
                ctx->SetS32(4, (int)(((ctx->GetS32(5))) + ((ctx->GetS32(4)))));  /* addu $r4, $r5, $r4 */
                RuntimeDispatcher.CallIndirect(jalrTarget_06ea, ctx, ram);  /* jalr $r2 */
                // r4 is computed before the branch so the copy loop can use it. On the default
                // path it is overwritten.
                ctx->SetS32(4, (int)(((ctx->GetS32(19))) + (448)));  /* addiu $r4, $r19, 448 */
                if (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))))
                {
                    // Copies two 16-float arrays, taking entry +20 and +340 into r19 +128 and +448
                    // (the -320 offsets select the first pair). For example, index 3 copies
                    // entry+32 to r19+140 and entry+352 to r19+460.
                    ctx->SetS32(5, (int)(((ctx->GetS32(20))) + (340)));  /* addiu $r5, $r20, 340 */
                    ctx->SetU64(16, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r16, $r0, $r0 */
                    ctx->SetS32(3, (int)((long)(11)));  /* addiu $r3, $r0, 11 */
                    do
                    {
                        bool skip = (((ctx->GetU64(16))) == ((ctx->GetU64(3))));
                        // The skip test uses the index before the increment, so index 11 is left
                        // unchanged in both arrays. The pointers still advance, which keeps the
                        // later indices aligned.
                        ctx->SetS32(16, (int)(((ctx->GetS32(16))) + (1)));  /* addiu $r16, $r16, 1 */
                        if (!skip)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x00000000fffffec0UL)))));  /* lwc1 $f0, -320($r5) */
                            Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(4))) + (0x00000000fffffec0UL))), ctx->GetFpuBits(0));  /* swc1 $f0, -320($r4) */
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((((ctx->GetU64(5))) + (0x0000000000000000UL)))));  /* lwc1 $f1, 0($r5) */
                            Ps2Memory.Write32(ctx, ram, (uint)((((ctx->GetU64(4))) + (0x0000000000000000UL))), ctx->GetFpuBits(1));  /* swc1 $f1, 0($r4) */
                        }
                        ctx->SetS32(4, (int)(((ctx->GetS32(4))) + (4)));  /* addiu $r4, $r4, 4 */
                        ctx->SetU64(2, (((ctx->GetS64(16))) < (16L) ? 1UL : 0UL));  /* slti $r2, $r16, 16 */
                        ctx->SetS32(5, (int)(((ctx->GetS32(5))) + (4)));  /* addiu $r5, $r5, 4 */
                    }
                    while (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))));
                    copied = true;
                }
                else
                {
                    // The index is reset so the default loop covers all 16 indices.
                    ctx->SetU64(16, (((ctx->GetU64(0))) + ((ctx->GetU64(0)))));  /* addu $r16, $r0, $r0 */
                }
            }
            // This runs when no item was found or when the item's check returned zero.
            if (!copied)
            {
                ctx->SetS32(17, (int)((long)(11)));  /* addiu $r17, $r0, 11 */
                do
                {
                    bool skip = (((ctx->GetU64(16))) == ((ctx->GetU64(17))));
                    ctx->SetU64(4, (((ctx->GetU64(19))) + ((ctx->GetU64(0)))));  /* addu $r4, $r19, $r0 */
                    if (!skip)
                    {
                        // 0x42480000 is the single-precision bit pattern of 50.0. It is passed in
                        // f12 to sub_001DCA88 for every index except 11.
                        ctx->SetS32(1, 0x42480000);  /* lui $r1, 0x4248 */
                        ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));  /* mtc1 $r1, $f12 */
                        ctx->SetU64(31, (ulong)(0x204B00UL));
                        ctx->SetU64(5, (((ctx->GetU64(16))) + ((ctx->GetU64(0)))));  /* addu $r5, $r16, $r0 */
                        sub_001DCA88(ctx, ram);
                    }
                    ctx->SetS32(16, (int)(((ctx->GetS32(16))) + (1)));  /* addiu $r16, $r16, 1 */
                    ctx->SetU64(2, (((ctx->GetS64(16))) < (16L) ? 1UL : 0UL));  /* slti $r2, $r16, 16 */
                }
                while (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000060u)))));  /* lq $r16 */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000050u)))));  /* lq $r17 */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000040u)))));  /* lq $r18 */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000030u)))));  /* lq $r19 */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000020u)))));  /* lq $r20 */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((((ctx->GetU32(29))) + (0x00000010u)))));  /* lq $r21 */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((ctx->GetU32(29))))));  /* ld $r31 */
        ctx->SetS32(29, (int)(((ctx->GetS32(29))) + (112)));  /* addiu $r29, $r29, 112 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  /* jr $ra */
    }
}
