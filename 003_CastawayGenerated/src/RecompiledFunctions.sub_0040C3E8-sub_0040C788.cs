using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads values from the object in $4 through indirect calls, then repeats a read-and-apply
    /// step once per unit of a count read from the object. The 80-byte frame holds saved $16, $17
    /// and $18 at 64, 48 and 32, $31 at 16, and four 4-byte scratch words at 0, 4, 8 and 12. $2
    /// returns the object passed in $4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C3E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // nothing is pushed that would need popping.
        if (RuntimeDispatcher.CheckEntry(0x0040C3E8u, ctx, ram)) return;
        // Every save offset below must match its restore at the end of the method. Restoring from
        // a different slot would hand the caller the wrong register contents.
        ctx->SetS32(29, (ctx->GetS32(29) + -80)); // 0x0040C3E8: addiu $29, $29, -80 -> (ctx->GetS32(29) + -80)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16)); // 0x0040C3E8: sq $16, 64($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17)); // 0x0040C3F0: sq $17, 48($29)
        // The arguments are copied into $16 and $17 because those are saved in the prologue and
        // restored at exit. They are assumed to survive the calls below, while $4 and $5 get
        // reused as arguments.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C3F4: addu $16, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0))); // 0x0040C3F8: addu $17, $5, $0 -> (ctx->GetU64(5) + ctx->GetU64(0))
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18)); // 0x0040C3FC: sq $18, 32($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31)); // 0x0040C400: sd $31, 16($29)
        // $31 gets the jal address plus 8: 0x0040C404 + 8 = 0x0040C40C = 4244492. The delay-slot
        // argument on the next line must still be set before the call is made.
        ctx->SetU64(31, 4244492ul); // 0x0040C404: jal 0x3daf18
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C408: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
        sub_003DAF18(ctx, ram);
        // The word at +40 of the object points to a table. In that table, the halfword at +24 is
        // an offset added to the object, and the word at +28 is the routine to call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 40u))); // 0x0040C410: lw $3, 40($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0))); // 0x0040C414: addu $5, $29, $0 -> (ctx->GetU64(29) + ctx->GetU64(0))
        ctx->SetS32(6, 4); // 0x0040C418: addiu $6, $0, 4 -> (ctx->GetS32(0) + 4)
        // lh sign-extends the offset, so a stored -8 gives $4 = $16 - 8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))); // 0x0040C41C: lh $4, 24($3) -> (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u))); // 0x0040C420: lw $2, 28($3) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)+28u
        // The call target is captured before the delay-slot instruction runs. That instruction
        // then rebuilds $4 from the offset loaded into it just above.
        var __t1 = ctx->GetU32(2); // 0x0040C424: jalr $2
        ctx->SetU64(31, 4244520ul); // 0x0040C428: addu $31, $0, 4244520 (return $31)
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4))); // 0x0040C428: delay slot - addu $4, $16, $4 -> (ctx->GetS32(16) + ctx->GetS32(4))
        Castaway.Core.RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
        // The indirect call filled 0($29) through $5 = $29 with $6 = 4 bytes. That word becomes
        // the second argument here.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // 0x0040C42C: lw $5, 0($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))
        ctx->SetU64(31, 4244532ul); // 0x0040C430: jal 0x3db038
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C434: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
        sub_003DB038(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 40u))); // 0x0040C438: lw $3, 40($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+
        // With $29 a multiple of 16, which the 16-byte save slots rely on, this OR equals $29 + 4.
        // That is the word read back as the count below.
        ctx->SetU64(5, (ctx->GetU64(29) | 4ul)); // 0x0040C43C: or $5, $29, 4 -> (ctx->GetU64(29) | 4ul)
        ctx->SetS32(6, 4); // 0x0040C440: addiu $6, $0, 4 -> (ctx->GetS32(0) + 4)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))); // 0x0040C444: lh $4, 24($3) -> (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u))); // 0x0040C448: lw $2, 28($3) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)+28u
        var __t2 = ctx->GetU32(2); // 0x0040C44C: jalr $2
        ctx->SetU64(31, 4244560ul); // 0x0040C450: addu $31, $0, 4244560 (return $31)
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4))); // 0x0040C450: delay slot - addu $4, $16, $4 -> (ctx->GetS32(16) + ctx->GetS32(4))
        Castaway.Core.RuntimeDispatcher.CallIndirect(__t2, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))); // 0x0040C454: lw $3, 4($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)+4u
        // The count is decremented before testing against -1. A count of 0 gives -1 and skips the
        // loop. A count of 3 stores 2, 1 and 0 and runs the body three times.
        ctx->SetS32(2, -1); // 0x0040C458: addiu $2, $0, -1 -> (ctx->GetS32(0) + -1)
        ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C45C: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        var __t3 = (ctx->GetU64(3) == ctx->GetU64(2)); // 0x0040C460: sw $3, 4($29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(3)); // 0x0040C460: delay slot - sw $3, 4($29) -> ram[(ctx->GetU32(29) + 4u) & 0x01FFFFFCu]
        if (!__t3)
        {
            // -1 is kept in $18 because that register is saved in the prologue. The loop test can
            // then rely on it after each call, which is why $18 was saved.
            ctx->SetS32(18, -1); // 0x0040C464: addiu $18, $0, -1 -> (ctx->GetS32(0) + -1)
            bool __b1;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 40u))); // 0x0040C468: lw $3, 40($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+
                // 8($29) receives 4 bytes from the indirect call, and 12($29) receives output from
                // sub_003D9D68. Both are then passed to sub_003DABF8.
                ctx->SetS32(5, (ctx->GetS32(29) + 8)); // 0x0040C46C: addiu $5, $29, 8 -> (ctx->GetS32(29) + 8)
                ctx->SetS32(6, 4); // 0x0040C470: addiu $6, $0, 4 -> (ctx->GetS32(0) + 4)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))); // 0x0040C474: lh $4, 24($3) -> (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u))); // 0x0040C478: lw $2, 28($3) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)+28u
                var __t4 = ctx->GetU32(2); // 0x0040C47C: jalr $2
                ctx->SetU64(31, 4244612ul); // 0x0040C480: addu $31, $0, 4244612 (return $31)
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4))); // 0x0040C480: delay slot - addu $4, $16, $4 -> (ctx->GetS32(16) + ctx->GetS32(4))
                Castaway.Core.RuntimeDispatcher.CallIndirect(__t4, ctx, ram);
                ctx->SetS32(5, (ctx->GetS32(29) + 12)); // 0x0040C484: addiu $5, $29, 12 -> (ctx->GetS32(29) + 12)
                ctx->SetU64(31, 4244624ul); // 0x0040C488: jal 0x3d9d68
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C48C: addu $4, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
                sub_003D9D68(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12u))); // 0x0040C490: lw $6, 12($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)+1
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C494: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))); // 0x0040C498: lw $5, 8($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)+8u
                ctx->SetU64(31, 4244644ul); // 0x0040C49C: jal 0x3dabf8
                // $7 = 1 is the fourth argument and sits in the delay slot. It must be set before
                // sub_003DABF8 runs.
                ctx->SetS32(7, 1); // 0x0040C4A0: addiu $7, $0, 1 -> (ctx->GetS32(0) + 1)
                sub_003DABF8(ctx, ram);
                // The count is re-read from memory on every pass, so the stored value in 4($29)
                // alone decides when the loop ends.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))); // 0x0040C4A4: lw $3, 4($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)+4u
                ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C4A8: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
                __b1 = (ctx->GetU64(3) == ctx->GetU64(18)); // 0x0040C4AC: sw $3, 4($29)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(3)); // 0x0040C4AC: delay slot - sw $3, 4($29) -> ram[(ctx->GetU32(29) + 4u) & 0x01FFFFFCu]
            } while (!__b1);
        }
        // The object originally passed in $4 is returned in $2.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C4B0: addu $2, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // 0x0040C4B4: lq $17, 48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); // 0x0040C4B8: lq $16, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // 0x0040C4BC: lq $18, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))); // 0x0040C4C0: ld $31, 16($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 80)); // 0x0040C4C4: addiu $29, $29, 80 -> (ctx->GetS32(29) + 80)
        // Control passes to OnReturn only after $31 is reloaded and the frame is released.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4 and a second pointer in $5. It stores the result of sub_003DD120($5)
    /// in 0($29) and hands it to a table routine of the object, found at [$4+24], with its offset
    /// at +56 and the routine at +60. It then calls sub_003D1760 once per node of the list headed
    /// at [$5].
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C4D0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64)); // 0x0040C4D0: addiu $29, $29, -64 -> (ctx->GetS32(29) + -64)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16)); // 0x0040C4D0: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17)); // 0x0040C4D8: sq $17, 32($29)
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0))); // 0x0040C4DC: addu $16, $5, $0 -> (ctx->GetU64(5) + ctx->GetU64(0))
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C4E0: addu $17, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31)); // 0x0040C4E4: sd $31, 16($29)
        ctx->SetU64(31, 4244720ul); // 0x0040C4E8: jal 0x3dd120
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C4EC: addu $4, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
        sub_003DD120(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u))); // 0x0040C4F0: lw $3, 24($17) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)+24u
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0))); // 0x0040C4F4: addu $5, $29, $0 -> (ctx->GetU64(29) + ctx->GetU64(0))
        // The result of sub_003DD120 must be stored before $2 is overwritten by the table load two
        // lines down.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(2)); // 0x0040C4F8: sw $2, 0($29)
        ctx->SetS32(6, 4); // 0x0040C4FC: addiu $6, $0, 4 -> (ctx->GetS32(0) + 4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u))); // 0x0040C500: lw $2, 60($3) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)+60u
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u))); // 0x0040C504: lh $4, 56($3) -> (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3
        var __t1 = ctx->GetU32(2); // 0x0040C508: jalr $2
        ctx->SetU64(31, 4244752ul); // 0x0040C50C: addu $31, $0, 4244752 (return $31)
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4))); // 0x0040C50C: delay slot - addu $4, $17, $4 -> (ctx->GetS32(17) + ctx->GetS32(4))
        Castaway.Core.RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
        // An empty list, meaning a zero head, skips the walk entirely, and no sub_003D1760 call is
        // made.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // 0x0040C510: lw $16, 0($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))
        var __t2 = (ctx->GetU64(16) == ctx->GetU64(0)); // 0x0040C514: addu $2, $17, $0
        // This delay-slot copy runs on both paths, so $2 holds the object from $4 whether or not
        // the list is empty.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C514: delay slot - addu $2, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
        if (!__t2)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // 0x0040C518: lw $5, 0($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))
            while (true)
            {
                ctx->SetU64(31, 4244776ul); // 0x0040C51C: jal 0x3d1760
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C520: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
                sub_003D1760(ctx, ram);
                // Each node links to the next through its word at +8. A zero link ends the walk,
                // and the first word of each node is what gets passed on.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))); // 0x0040C524: lw $16, 8($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+
                if ((ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // 0x0040C52C: lw $5, 0($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))
            }
            // $2 is set again because sub_003D1760 may have replaced it. The method must still
            // return the object from $4.
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C530: addu $2, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // 0x0040C534: lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // 0x0040C538: lq $17, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))); // 0x0040C53C: ld $31, 16($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 64)); // 0x0040C540: addiu $29, $29, 64 -> (ctx->GetS32(29) + 64)
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a count through a table routine of the object in $4, found at [$4+24], with its offset
    /// at +48 and the routine at +52. For each unit of the count, it fetches a value with
    /// sub_003DE0C0 and passes it with $5 to sub_003DCF30. $2 returns the object from $4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C550u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80)); // 0x0040C550: addiu $29, $29, -80 -> (ctx->GetS32(29) + -80)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16)); // 0x0040C550: sq $16, 64($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17)); // 0x0040C558: sq $17, 48($29)
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C55C: addu $16, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0))); // 0x0040C560: addu $17, $5, $0 -> (ctx->GetU64(5) + ctx->GetU64(0))
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18)); // 0x0040C564: sq $18, 32($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31)); // 0x0040C568: sd $31, 16($29)
        ctx->SetU64(31, 4244852ul); // 0x0040C56C: jal 0x3dd0c0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C570: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u))); // 0x0040C574: lw $3, 24($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+24u
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0))); // 0x0040C578: addu $5, $29, $0 -> (ctx->GetU64(29) + ctx->GetU64(0))
        ctx->SetS32(6, 4); // 0x0040C57C: addiu $6, $0, 4 -> (ctx->GetS32(0) + 4)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u))); // 0x0040C580: lh $4, 48($3) -> (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u))); // 0x0040C584: lw $2, 52($3) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)+52u
        var __t1 = ctx->GetU32(2); // 0x0040C588: jalr $2
        ctx->SetU64(31, 4244880ul); // 0x0040C58C: addu $31, $0, 4244880 (return $31)
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4))); // 0x0040C58C: delay slot - addu $4, $16, $4 -> (ctx->GetS32(16) + ctx->GetS32(4))
        Castaway.Core.RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
        // This follows the same count rule as the other loops: 0 skips the loop, and n runs the
        // body n times.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // 0x0040C590: lw $3, 0($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))
        ctx->SetS32(2, -1); // 0x0040C594: addiu $2, $0, -1 -> (ctx->GetS32(0) + -1)
        ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C598: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        var __t3 = (ctx->GetU64(3) == ctx->GetU64(2)); // 0x0040C59C: sw $3, 0($29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3)); // 0x0040C59C: delay slot - sw $3, 0($29) -> ram[(ctx->GetU32(29)) & 0x01FFFFFCu]
        if (!__t3)
        {
            ctx->SetS32(18, -1); // 0x0040C5A0: addiu $18, $0, -1 -> (ctx->GetS32(0) + -1)
            bool __b1;
            do
            {
                // sub_003DE0C0 writes its output into 4($29), which is read as the second argument
                // of sub_003DCF30.
                ctx->SetS32(5, (ctx->GetS32(29) + 4)); // 0x0040C5A4: addiu $5, $29, 4 -> (ctx->GetS32(29) + 4)
                ctx->SetU64(31, 4244916ul); // 0x0040C5A8: jal 0x3de0c0
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C5AC: addu $4, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
                sub_003DE0C0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))); // 0x0040C5B0: lw $5, 4($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)+4u
                ctx->SetU64(31, 4244928ul); // 0x0040C5B4: jal 0x3dcf30
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C5B8: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
                sub_003DCF30(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // 0x0040C5BC: lw $3, 0($29) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))
                ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C5C0: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
                __b1 = (ctx->GetU64(3) == ctx->GetU64(18)); // 0x0040C5C4: sw $3, 0($29)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3)); // 0x0040C5C4: delay slot - sw $3, 0($29) -> ram[(ctx->GetU32(29)) & 0x01FFFFFCu]
            } while (!__b1);
        }
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C5C8: addu $2, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // 0x0040C5CC: lq $17, 48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); // 0x0040C5D0: lq $16, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // 0x0040C5D4: lq $18, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))); // 0x0040C5D8: ld $31, 16($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 80)); // 0x0040C5DC: addiu $29, $29, 80 -> (ctx->GetS32(29) + 80)
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the three words at 0, 4 and 8 of $4 and returns $4 in $2. No frame is needed because
    /// nothing is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C5F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C5F8u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C5F8: addu $2, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (uint)(0u)); // 0x0040C5FC: sw $0, 0($4) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (uint)(0u)); // 0x0040C600: sw $0, 8($4) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (uint)(0u)); // 0x0040C604: sw $0, 4($4) <- 0u
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the first word of the structure in $4 to sub_00412CE0, then zeroes the words at 0, 4
    /// and 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C610u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32)); // 0x0040C610: addiu $29, $29, -32 -> (ctx->GetS32(29) + -32)
        ctx->SetS32(2, -1); // 0x0040C610: addiu $2, $0, -1 -> (ctx->GetS32(0) + -1)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16)); // 0x0040C614: sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31)); // 0x0040C618: sd $31, 0($29)
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C61C: addu $16, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))); // 0x0040C620: lw $3, 4($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+4u
        ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C624: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        bool __b1;
        do
        {
            __b1 = (ctx->GetU64(3) == ctx->GetU64(2)); // 0x0040C62C: sw $3, 4($16)
            ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C62C: delay slot - addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        } while (!__b1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // 0x0040C630: lw $5, 0($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))
        // 89 << 16 = 5832704, and adding -16576 in the delay slot gives 5816128. That is the first
        // argument sub_00412CE0 receives.
        ctx->SetS32(4, (5832704)); // 0x0040C634: lui $4, 89 -> 5832704
        ctx->SetU64(31, 4245076ul); // 0x0040C63C: jal 0x412ce0
        ctx->SetS32(4, (ctx->GetS32(4) + -16576)); // 0x0040C638: delay slot - addiu $4, $4, -16576 -> (ctx->GetS32(4) + -16576)
        sub_00412CE0(ctx, ram);
        // The fields are cleared only after sub_00412CE0 returns, so during the call they still
        // hold their earlier values in memory.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (uint)(0u)); // 0x0040C640: sw $0, 4($16) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)(0u)); // 0x0040C644: sw $0, 0($16) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), (uint)(0u)); // 0x0040C648: sw $0, 8($16) <- 0u
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // 0x0040C650: lq $16, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // 0x0040C654: ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 32)); // 0x0040C658: addiu $29, $29, 32 -> (ctx->GetS32(29) + 32)
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_0040C610, but if bit 0 of $5 is set, it also calls sub_003C0480 on the
    /// structure after clearing it. $5 is copied to $17 so the flag outlives the first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C670u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48)); // 0x0040C670: addiu $29, $29, -48 -> (ctx->GetS32(29) + -48)
        ctx->SetS32(2, -1); // 0x0040C670: addiu $2, $0, -1 -> (ctx->GetS32(0) + -1)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16)); // 0x0040C674: sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17)); // 0x0040C678: sq $17, 16($29)
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C67C: addu $16, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31)); // 0x0040C680: sd $31, 0($29)
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0))); // 0x0040C684: addu $17, $5, $0 -> (ctx->GetU64(5) + ctx->GetU64(0))
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))); // 0x0040C688: lw $3, 4($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)+4u
        ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C68C: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        bool __b2;
        do
        {
            __b2 = (ctx->GetU64(3) == ctx->GetU64(2)); // 0x0040C694: sw $3, 4($16)
            ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C694: delay slot - addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        } while (!__b2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // 0x0040C698: lw $5, 0($16) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))
        ctx->SetS32(4, (5832704)); // 0x0040C69C: lui $4, 89 -> 5832704
        ctx->SetU64(31, 4245180ul); // 0x0040C6A4: jal 0x412ce0
        ctx->SetS32(4, (ctx->GetS32(4) + -16576)); // 0x0040C6A0: delay slot - addiu $4, $4, -16576 -> (ctx->GetS32(4) + -16576)
        sub_00412CE0(ctx, ram);
        // Only bit 0 of the second argument is tested. Any odd value triggers the extra call.
        ctx->SetU64(2, (ctx->GetU64(17) & 1ul)); // 0x0040C6A8: andi $2, $17, 1 -> (ctx->GetU64(17) & 1ul)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)(0u)); // 0x0040C6AC: sw $0, 0($16) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), (uint)(0u)); // 0x0040C6B0: sw $0, 8($16) <- 0u
        // The branch condition is taken before the delay-slot store. The clear of +4 still happens
        // on both paths.
        var __t3 = (ctx->GetU64(2) == ctx->GetU64(0)); // 0x0040C6B4: sw $0, 4($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (uint)(0u)); // 0x0040C6B4: delay slot - sw $0, 4($16) <- 0u
        if (!__t3)
        {
            ctx->SetU64(31, 4245208ul); // 0x0040C6B8: jal 0x3c0480
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C6BC: addu $4, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // 0x0040C6C0: lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // 0x0040C6C4: lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // 0x0040C6C8: ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 48)); // 0x0040C6CC: addiu $29, $29, 48 -> (ctx->GetS32(29) + 48)
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards $4 and $5 unchanged to sub_00402078, adding $6 = word at +4 of $4 and $7 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C6F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C6F0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16)); // 0x0040C6F0: addiu $29, $29, -16 -> (ctx->GetS32(29) + -16)
        ctx->SetS32(7, 1); // 0x0040C6F0: addiu $7, $0, 1 -> (ctx->GetS32(0) + 1)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31)); // 0x0040C6F4: sd $31, 0($29)
        ctx->SetU64(31, 4245252ul); // 0x0040C6F8: jal 0x402078
        // This load is in the delay slot, so it must complete before sub_00402078 runs.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u))); // 0x0040C6FC: lw $6, 4($4) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)+4u)
        sub_00402078(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // 0x0040C700: ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 16)); // 0x0040C704: addiu $29, $29, 16 -> (ctx->GetS32(29) + 16)
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a fixed address into word 0 of $4 and zeroes word +32, then returns $4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C738u, ctx, ram)) return;
        // 80 << 16 = 5242880, and adding 4432 gives 5247312, the value stored at offset 0.
        ctx->SetS32(3, (5242880)); // 0x0040C738: lui $3, 80 -> 5242880
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C740: addu $2, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        ctx->SetS32(3, (ctx->GetS32(3) + 4432)); // 0x0040C73C: delay slot - addiu $3, $3, 4432 -> (ctx->GetS32(3) + 4432)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32u), (uint)(0u)); // 0x0040C744: sw $0, 32($4) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (uint)(ctx->GetU32(3))); // 0x0040C748: sw $3, 0($4) <- $3
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_0040C738, but it zeroes word +4 instead of +32.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C750u, ctx, ram)) return;
        ctx->SetS32(3, (5242880)); // 0x0040C750: lui $3, 80 -> 5242880
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C758: addu $2, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        // 5242880 + 4344 = 5247224, the value stored at offset 0.
        ctx->SetS32(3, (ctx->GetS32(3) + 4344)); // 0x0040C754: delay slot - addiu $3, $3, 4344 -> (ctx->GetS32(3) + 4344)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (uint)(0u)); // 0x0040C75C: sw $0, 4($4) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (uint)(ctx->GetU32(3))); // 0x0040C760: sw $3, 0($4) <- $3
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the words at 0, 4 and 8 of $4 and returns $4. This does the same as sub_0040C5F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C770u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C770: addu $2, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (uint)(0u)); // 0x0040C774: sw $0, 0($4) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (uint)(0u)); // 0x0040C778: sw $0, 8($4) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (uint)(0u)); // 0x0040C77C: sw $0, 4($4) <- 0u
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the result of sub_003BD250 and the first word of the structure in $4 to sub_003BFF60,
    /// then zeroes words 0, 4 and 8. If bit 0 of $5 is set, it then calls sub_003C0480 on the
    /// structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0040C788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040C788u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64)); // 0x0040C788: addiu $29, $29, -64 -> (ctx->GetS32(29) + -64)
        ctx->SetS32(2, -1); // 0x0040C788: addiu $2, $0, -1 -> (ctx->GetS32(0) + -1)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17)); // 0x0040C78C: sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18)); // 0x0040C790: sq $18, 16($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); // 0x0040C794: addu $17, $4, $0 -> (ctx->GetU64(4) + ctx->GetU64(0))
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16)); // 0x0040C798: sq $16, 48($29)
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0))); // 0x0040C79C: addu $18, $5, $0 -> (ctx->GetU64(5) + ctx->GetU64(0))
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31)); // 0x0040C7A0: sd $31, 0($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))); // 0x0040C7A4: lw $3, 4($17) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)+4u
        ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C7A8: addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        bool __b3;
        do
        {
            __b3 = (ctx->GetU64(3) == ctx->GetU64(2)); // 0x0040C7B0: sw $3, 4($17)
            ctx->SetS32(3, (ctx->GetS32(3) + -1)); // 0x0040C7B0: delay slot - addiu $3, $3, -1 -> (ctx->GetS32(3) + -1)
        } while (!__b3);
        ctx->SetU64(31, 4245456ul); // 0x0040C7B4: jal 0x3bd250
        // The first word is loaded into $16 in the delay slot, before sub_003BD250 runs. It is
        // held in a saved register so it reaches sub_003BFF60 unchanged.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // 0x0040C7B8: lw $16, 0($17) -> (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))
        sub_003BD250(ctx, ram);
        // The return value of sub_003BD250 becomes the first argument of sub_003BFF60.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // 0x0040C7BC: addu $4, $2, $0 -> (ctx->GetU64(2) + ctx->GetU64(0))
        ctx->SetU64(31, 4245468ul); // 0x0040C7C0: jal 0x3bff60
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // 0x0040C7C4: addu $5, $16, $0 -> (ctx->GetU64(16) + ctx->GetU64(0))
        sub_003BFF60(ctx, ram);
        // The flag was kept in $18 across both calls. Only its bit 0 decides whether sub_003C0480
        // runs.
        ctx->SetU64(2, (ctx->GetU64(18) & 1ul)); // 0x0040C7C8: andi $2, $18, 1 -> (ctx->GetU64(18) & 1ul)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (uint)(0u)); // 0x0040C7CC: sw $0, 0($17) <- 0u
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), (uint)(0u)); // 0x0040C7D0: sw $0, 8($17) <- 0u
        var __t4 = (ctx->GetU64(2) == ctx->GetU64(0)); // 0x0040C7D4: sw $0, 4($17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), (uint)(0u)); // 0x0040C7D4: delay slot - sw $0, 4($17) <- 0u
        if (!__t4)
        {
            ctx->SetU64(31, 4245496ul); // 0x0040C7D8: jal 0x3c0480
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 0x0040C7DC: addu $4, $17, $0 -> (ctx->GetU64(17) + ctx->GetU64(0))
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // 0x0040C7E0: lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // 0x0040C7E4: lq $17, 32($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // 0x0040C7E8: lq $18, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // 0x0040C7EC: ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 64)); // 0x0040C7F0: addiu $29, $29, 64 -> (ctx->GetS32(29) + 64)
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
