namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 0xD0-byte frame. $16..$23 and $30 are saved as full 128-bit registers and $31 as 64
    /// bits, then restored at the end so the caller sees them unchanged. The arguments are kept as
    /// $19 = first, $17 = second, $22 = third and $21 = fourth.
    /// </summary>
    public static void sub_00189680(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes the entry, nothing below runs, not even the frame setup, so
        // there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x189680, ctx, ram)) return;
        // 00189680: addiu $29, $29, -0x00d0 (0x27bdff30)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0xd0));
        // 00189684: lui $2, 0x0051 (0x3c020051)
        ctx->SetS32(2, 5308416);
        // 00189688: sq $16, 0x00c0($29) (0xffb000c0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+192, ctx->GetVec(16));
        // 0018968c: sq $17, 0x00b0($29) (0xffb100b0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+176, ctx->GetVec(17));
        // 00189690: addiu $16, $2, 0x4d30 (0x24504d30)
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 19760));
        // 00189694: sq $19, 0x0090($29) (0xffb30090)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(19));
        // 00189698: or $17, $5, $0 (0x00a02825)
        ctx->SetU64(17, ctx->GetU64(5) | ctx->GetU64(0));
        // 0018969c: sq $20, 0x0080($29) (0xffb40080)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(20));
        // 001896a0: or $19, $4, $0 (0x00809825)
        ctx->SetU64(19, ctx->GetU64(4) | ctx->GetU64(0));
        // 001896a4: sq $21, 0x0070($29) (0xffb50070)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(21));
        // 001896a8: or $20, $0, $0 (0x00002025)
        ctx->SetU64(20, ctx->GetU64(0) | ctx->GetU64(0));
        // 001896ac: sq $22, 0x0060($29) (0xffb60060)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(22));
        // 001896b0: or $21, $7, $0 (0x00e02825)
        ctx->SetU64(21, ctx->GetU64(7) | ctx->GetU64(0));
        // 001896b4: sq $18, 0x00a0($29) (0xffb200a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+160, ctx->GetVec(18));
        // 001896b8: sq $23, 0x0050($29) (0xffb70050)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(23));
        // 001896bc: sq $30, 0x0040($29) (0xffbe0040)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(30));
        // 001896c0: sd $31, 0x0030($29) (0xffbf0030)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48, ctx->GetU64(31));
        // 001896c4: lw $5, 0x0174($16) (0x8e050174)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+372));
        // 001896c8: beqz $5, 0x001896ec (0x10a0000b)
        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
        // 001896cc: or $22, $6, $0 (0x00c0b025)
        ctx->SetU64(22, ctx->GetU64(6) | ctx->GetU64(0));
        // $16 is 0x514D30. A zero word at +372 leaves $20 zero, which skips the whole body.
        if (!noOwner)
        {
            // 001896d0: lw $3, 0x0050($5) (0x8ca30050)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+80));
            // 001896d4: lh $4, 0x0010($3) (0x84640010)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+16));
            // 001896d8: lw $2, 0x0014($3) (0x8c620014)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+20));
            // The object's table pointer is at +0x50. The table's signed halfword at +0x10 is
            // added to the object to form $4, and the word at +0x14 is the target. The target is
            // taken before $4 is changed.
            uint firstTarget = ctx->GetU32(2);
            // 001896dc: lui $31, 0x0018 (0x3c1f0018)
            ctx->SetU64(31, 1611492);
            // 001896e4: add $4, $5, $4 (0x00a42020)
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            // 001896e8: jalr $2 (0x0040f809)
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            // Only a nonzero result from the first query leads to the second one, which re-reads
            // +372 because the call may have changed $5.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 001896f4: lw $5, 0x0174($16) (0x8e050174)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+372));
                // 001896f8: lw $3, 0x0050($5) (0x8ca30050)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+80));
                // 001896fc: lh $4, 0x0010($3) (0x84640010)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+16));
                // 00189700: lw $2, 0x0014($3) (0x8c620014)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+20));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 1611524);
                // 00189708: add $4, $5, $4 (0x00a42020)
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                // 0018970c: jalr $2 (0x0040f809)
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                // The second call returns a pointer, and the word at offset 20 of it becomes $20,
                // the object queried for each list entry. If the owner word is zero or the first
                // call returns zero, $20 keeps the zero set in the prologue.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+20));
            }
        }
        // 00189710: beqz $20, 0x001897f0 (0x128000d8)
        bool noTarget = ctx->GetU64(20) == ctx->GetU64(0);
        // 00189714: addiu $3, $0, 0x0040 (0x24030040)
        ctx->SetS32(3, (int)(ctx->GetS32(0) + 64));
        // With $20 zero, everything through the finish call is skipped and only the registers are
        // restored.
        if (!noTarget)
        {
            // 00189718: addiu $4, $0, 0x0001 (0x24040001)
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 1));
            // 0018971c: addiu $2, $0, 0x0003 (0x24020003)
            ctx->SetS32(2, (int)(ctx->GetS32(0) + 3));
            // 00189720: sw $3, 0x0000($29) (0xafa30000)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // 00189724: sw $2, 0x0008($29) (0xafa20008)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(2));
            // 00189728: addiu $6, $0, 0x0100 (0x24060100)
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 256));
            // 0018972c: sw $3, 0x0004($29) (0xafa30004)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4, ctx->GetU32(3));
            // 00189730: lui $2, 0x004a (0x3c02004a)
            ctx->SetS32(2, 4849664);
            // 00189734: sw $4, 0x0018($29) (0xafa40018)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+24, ctx->GetU32(4));
            // 00189738: addiu $7, $0, 0x0102 (0x24070102)
            ctx->SetS32(7, (int)(ctx->GetS32(0) + 258));
            // 0018973c: sw $0, 0x0028($29) (0xafa00028)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+40, ctx->GetU32(0));
            // $30 keeps the base 0x4A0000 across the calls below, since every call may clobber $2.
            // The finish step re-reads the table object from $30+1832.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            // 00189744: sw $0, 0x0024($29) (0xafa00024)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+36, ctx->GetU32(0));
            // 00189748: or $5, $29, $0 (0x03a02825)
            ctx->SetU64(5, ctx->GetU64(29) | ctx->GetU64(0));
            // 0018974c: sw $0, 0x0020($29) (0xafa00020)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+32, ctx->GetU32(0));
            // 00189750: sw $4, 0x001c($29) (0xafa4001c)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+28, ctx->GetU32(4));
            // The left/right pair reads the eight bytes at sp+32..39 into $3 whatever their
            // alignment. Both halves are needed, since each fills only part of the register. With
            // the word at sp+40, this copies the twelve just-zeroed bytes at sp+32..43 to
            // sp+12..23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29)+39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29)+32);
            // 0018975c: lw $4, 0x0028($29) (0x8fa40028)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+40));
            // 00189760: sdl $3, 0x0013($29) (0xb3a30013)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29)+19);
            // 00189764: sdr $3, 0x000c($29) (0xb3a3000c)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29)+12);
            // 00189768: sw $4, 0x0014($29) (0xafa40014)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+20, ctx->GetU32(4));
            // 0018976c: sw $6, 0x0004($29) (0xafa60004)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4, ctx->GetU32(6));
            // 00189770: sw $6, 0x0000($29) (0xafa60000)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            // 00189774: sw $7, 0x0008($29) (0xafa70008)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(7));
            // 00189778: sw $0, 0x0018($29) (0xafa00018)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+24, ctx->GetU32(0));
            // 0018977c: sw $0, 0x0028($29) (0xafa00028)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+40, ctx->GetU32(0));
            // 00189780: sw $0, 0x0024($29) (0xafa00024)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+36, ctx->GetU32(0));
            // 00189784: sw $0, 0x0020($29) (0xafa00020)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+32, ctx->GetU32(0));
            // 00189788: lw $6, 0x072c($2) (0x8c46072c)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+1832));
            // The same twelve-byte copy runs again after the block fields are rewritten. $2 is
            // overwritten here, so the base 0x4A0000 must already be held in $30.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29)+39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)+32);
            // 00189794: lw $3, 0x0028($29) (0x8fa30028)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+40));
            // The store pair writes those eight bytes to sp+12..19 without needing an aligned
            // doubleword access. The word taken from sp+40 follows at sp+20.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29)+19);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)+12);
            // 001897a0: sw $3, 0x0014($29) (0xafa30014)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+20, ctx->GetU32(3));
            // 001897a4: lw $3, 0x0000($6) (0x8cc30000)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // 001897a8: lh $4, 0x00e0($3) (0x846400e0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+224));
            // 001897ac: lw $2, 0x00e4($3) (0x8c6200e4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+228));
            // This follows the same table pattern at +224/+228, with the table pointer at offset 0
            // of the object. $5 still points at the parameter block at sp.
            uint setupTarget = ctx->GetU32(2);
            // 001897b4: lui $31, 0x0018 (0x3c1f0018)
            ctx->SetU64(31, 1611696);
            // 001897bc: add $4, $6, $4 (0x00c42020)
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            // 001897c0: jalr $2 (0x0040f809)
            RuntimeDispatcher.CallIndirect(setupTarget, ctx, ram);
            // 001897c4: lui $3, 0x0059 (0x3c030059)
            ctx->SetS32(3, 5832704);
            // $23 keeps 0x590000 through the loop. The setup result is stored at
            // 0x590000+0x4FD0+0x2DC and read back from there as $5 for the finish call.
            ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
            // 001897cc: addiu $3, $3, 0x4fd0 (0x24634fd0)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 20432));
            // 001897d0: sw $2, 0x02dc($3) (0xac6202dc)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+732, ctx->GetU32(2));
            // The second argument points at the list head. A null head skips the loop, but the
            // finish call still runs.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 001897d8: beqz $17, 0x001897f0 (0x12200012)
            bool emptyList = ctx->GetU64(17) == ctx->GetU64(0);
            // 001897dc: lui $18, 0x0002 (0x3c120002)
            ctx->SetS32(18, 131072);
            if (!emptyList)
            {
                // The 0x20000 from lui plus 46700 (0xB66C) gives 0x2B66C (177772). The or acts as
                // an add only because the low 16 bits are zero. This offset is added to the first
                // argument to form $5 for sub_00196A78.
                ctx->SetU64(18, ctx->GetU64(18) | 46700ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // Each node holds its entry at +0 and the next node at +8. $17 is the current node
                // and $16 its entry.
                while (true)
                {
                    // A null entry is passed over without querying $20.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+8));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+408));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+412));
                        uint entryTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 1611764);
                        ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(entryTarget, ctx, ram);
                        // The helpers run only when $20's query returns the same entry the node
                        // holds.
                        if (ctx->GetU64(16) != ctx->GetU64(2))
                        {
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+8));
                        }
                        else
                        {
                            // sub_00189888 gets the first argument, entry+4 and 1. A zero result
                            // skips both helpers.
                            ctx->SetS32(5, (int)(ctx->GetS32(16) + 4));
                            ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
                            ctx->SetU64(31, 1611788);
                            ctx->SetS32(6, 1);
                            sub_00189888(ctx, ram);
                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                            // $4 is set again after every call because a call may change it.
                            ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
                            if (!notFound)
                            {
                                // sub_001968A0 gets the first, third and fourth arguments, in that
                                // order.
                                ctx->SetU64(5, ctx->GetU64(22) | ctx->GetU64(0));
                                ctx->SetU64(31, 1611808);
                                ctx->SetU64(6, ctx->GetU64(21) | ctx->GetU64(0));
                                sub_001968A0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
                                ctx->SetU64(31, 1611820);
                                ctx->SetS32(5, (int)(ctx->GetS32(19) + ctx->GetS32(18)));
                                sub_00196A78(ctx, ram);
                            }
                            // The walk advances whether or not the helpers ran.
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+8));
                        }
                    }
                    // A null next pointer ends the walk.
                    if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
            }
            // 001897f0: lw $6, 0x072c($30) (0x8fc6072c)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)+1832));
            // 001897f4: addiu $2, $23, 0x4fd0 (0x26e24fd0)
            ctx->SetS32(2, (int)(ctx->GetS32(23) + 20432));
            // 001897f8: lw $5, 0x02dc($2) (0x8c4502dc)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+732));
            // 001897fc: lw $3, 0x0000($6) (0x8cc30000)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // 00189800: lh $4, 0x00e8($3) (0x846400e8)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+232));
            // 00189804: lw $2, 0x00ec($3) (0x8c6200ec)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+236));
            // The finish call passes the value the setup call returned, read back from memory
            // because the loop's calls overwrite $2.
            uint finishTarget = ctx->GetU32(2);
            // 0018980c: lui $31, 0x0018 (0x3c1f0018)
            ctx->SetU64(31, 1611864);
            // 00189814: add $4, $6, $4 (0x00c42020)
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            // 00189818: jalr $2 (0x0040f809)
            RuntimeDispatcher.CallIndirect(finishTarget, ctx, ram);
        }
        // 0018982c: lq $16, 0x00c0($29) (0x7fb000c0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+192));
        // 00189830: lq $17, 0x00b0($29) (0x7fb100b0)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+176));
        // 00189834: lq $18, 0x00a0($29) (0x7fb200a0)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+160));
        // 00189838: lq $19, 0x0090($29) (0x7fb30090)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        // 0018983c: lq $20, 0x0080($29) (0x7fb40080)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        // 00189840: lq $21, 0x0070($29) (0x7fb50070)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        // 00189844: lq $22, 0x0060($29) (0x7fb60060)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        // 00189820: lq $23, 0x0050($29) (0x7fb70050)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        // 00189824: lq $30, 0x0040($29) (0x7fbe0040)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
        // 0018981c: ld $31, 0x0030($29) (0xdfbf0030)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48));
        // 00189828: addiu $29, $29, 0x00d0 (0x27bd00d0)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 208));
        // 00189848: jr $31 (0x03e00008)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
