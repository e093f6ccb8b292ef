using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00139C28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns before touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x00139C28, ctx, ram)) return;

        {
            // This sets up a 112-byte frame: r31 at 0, r21 at 16, r20 at 32, r19 at 48, r18 at 64,
            // r17 at 80, r16 at 96.
            ctx->SetS32(29, ctx->GetS32(29) + -112);                // addiu r29, r29, -112
        }
        {
            ctx->SetS32(3, 8);                                      // addiu r3, r0, 8
        }
        {
            // sq stores all 128 bits, so the upper halves of these callee-saved registers come
            // back unchanged.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); // sq r17, 80(r29)
        }
        {
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); // sq r16, 96(r29)
        }
        {
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));       // addu r17, r6, r0
        }
        {
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21)); // sq r21, 16(r29)
        }
        {
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));       // addu r16, r4, r0
        }
        {
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); // sq r18, 64(r29)
        }
        {
            // Only the low byte of the second argument is kept, and it later indexes the string
            // array.
            ctx->SetU64(21, ctx->GetU64(5) & 255ul);                // andi r21, r5, 255
        }
        {
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); // sq r19, 48(r29)
        }
        {
            ctx->SetS32(2, ctx->GetS32(17) + 16);                   // addiu r2, r17, 16
        }
        {
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20)); // sq r20, 32(r29)
        }
        {
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd r31, 0(r29)
        }
        // The body runs nine times, with r3 going from 8 down to 0, and zeroes the halfwords at
        // r17+16, +14, ... +0 (18 bytes). The switch below writes only offsets 2 to 16, so offset
        // 0 always stays zero here.
        do
        {
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0)); // sh r0, 0(r2)
            }
            {
                ctx->SetS32(3, ctx->GetS32(3) + -1);                // addiu r3, r3, -1
            }
            {
                ctx->SetS32(2, ctx->GetS32(2) + -2);                // addiu r2, r2, -2
            }
        } while (ctx->GetS64(3) >= 0);                              // bgez r3
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)); // lw r3, 32(r16)
        }
        {
            // This is a virtual call. The signed halfword at +104 adjusts the object pointer
            // passed in r4, and the word at +108 is the function address.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)); // lh r4, 104(r3)
        }
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u)); // lw r2, 108(r3)
        }
        {
            uint targetAddr = ctx->GetU32(2);
            // This is the guest address the call returns to, 100 bytes past the entry at
            // 0x00139C28 (1285160).
            ctx->SetU64(31, 1285260ul);                             // set return address
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));       // addu r4, r16, r4
            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);   // jalr r2
        }
        {
            ctx->SetS32(3, 28);                                     // addiu r3, r0, 28
        }
        bool skipTail = false;
        // A result of 28 here, or 27 from the repeated call below, skips the slot-384 check and
        // goes straight to the scan.
        if (ctx->GetU64(2) == ctx->GetU64(3))                       // beq r2, r3
        {
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)); // lw r4, 16(r16)
            }
        }
        else
        {
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)); // lw r3, 32(r16)
            }
            {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)); // lh r4, 104(r3)
            }
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u)); // lw r2, 108(r3)
            }
            {
                uint targetAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1285292ul);                         // set return address
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));   // addu r4, r16, r4
                RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram); // jalr r2
            }
            {
                ctx->SetS32(3, 27);                                 // addiu r3, r0, 27
            }
            if (ctx->GetU64(2) == ctx->GetU64(3))                   // beq r2, r3
            {
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)); // lw r4, 16(r16)
                }
            }
            else
            {
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)); // lw r2, 32(r16)
                }
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw r4, 0(r16)
                }
                {
                    // This is a second slot with the same layout: the adjustment is at +384 and
                    // the function at +388, read through r19.
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 384u)); // lh r3, 384(r2)
                }
                {
                    ctx->SetS32(19, ctx->GetS32(2) + 384);          // addiu r19, r2, 384
                }
                {
                    // r18, r19 and r20 are callee-saved, so these values survive the calls below.
                    // This is why the prologue stores them.
                    ctx->SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u)); // lbu r20, 24(r16)
                }
                {
                    ctx->SetS32(18, ctx->GetS32(16) + ctx->GetS32(3)); // addu r18, r16, r3
                }
                if (ctx->GetU64(4) != ctx->GetU64(0))               // bne r4, r0
                {
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu r5, r0, r0
                    }
                    {
                        ctx->SetU64(31, 1285344ul);                 // set return address
                        ctx->SetS32(4, ctx->GetS32(4) + 136);       // addiu r4, r4, 136
                        sub_001249A0(ctx, ram);                     // jal 0x001249A0
                    }
                    {
                        // The helper's result becomes the second argument (r5) of the slot-384
                        // call.
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu r5, r2, r0
                    }
                }
                else
                {
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu r5, r0, r0
                    }
                    {
                        ctx->SetU64(31, 1285364ul);                 // set return address
                        ctx->SetS32(4, ctx->GetS32(16) + 30);       // addiu r4, r16, 30
                        sub_0014A050(ctx, ram);                     // jal 0x0014A050
                    }
                    {
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu r5, r2, r0
                    }
                }
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // lw r2, 4(r19)
                }
                {
                    uint targetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 1285380ul);                     // set return address
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, r0
                    RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram); // jalr r2
                }
                {
                    ctx->SetU64(3, ctx->GetU64(20) & 255ul);        // andi r3, r20, 255
                }
                // When the slot-384 result equals the byte read from r16+24, the scan is skipped
                // and every flag stays zero.
                if (ctx->GetU64(3) == ctx->GetU64(2))               // beq r3, r2
                {
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq r16, 96(r29)
                    }
                    skipTail = true;
                }
                else
                {
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)); // lw r4, 16(r16)
                    }
                }
            }
        }
        if (!skipTail)
        {
            {
                // r16 is restored this early because nothing after this point reads it. The same
                // reload happens on every path out of the branch.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq r16, 96(r29)
            }
            if (ctx->GetU64(4) != ctx->GetU64(0))                   // bne r4, r0
            {
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw r2, 8(r4)
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))               // beq r2, r0
                {
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu r2, r0, r0
                    }
                }
                else
                {
                    {
                        // The element count is the word just before the array data. A null array
                        // counts as zero elements.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)); // lw r2, -4(r2)
                    }
                }
                {
                    // After the mask r21 is in 0..255, so a count of zero or less never passes
                    // this signed test and no string is read.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(2) ? 1 : 0)); // slt r2, r21, r2
                }
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq r16, 96(r29)
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))               // bne r2, r0
                {
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw r2, 8(r4)
                    }
                    {
                        // Elements are 4-byte pointers, so index 5 reads the word at array + 20.
                        ctx->SetS32(3, (int)ctx->GetU32(21) << 2);  // sll r3, r21, 2
                    }
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu r2, r2, r3
                    }
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw r5, 0(r2)
                    }
                    while (true)
                    {
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq r16, 96(r29)
                        }
                        if (ctx->GetU64(5) == ctx->GetU64(0))       // beq r5, r0
                        {
                            break;
                        }
                        {
                            // The signed load is used to test for the terminating zero. The
                            // unsigned copy is the value that gets mapped to a flag index.
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // lb r2, 0(r5)
                        }
                        {
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // lbu r3, 0(r5)
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))       // bne r2, r0
                        {
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq r16, 96(r29)
                            }
                            break;
                        }
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + -98);   // addiu r2, r3, -98
                        }
                        {
                            // Shifting left 24 and then arithmetic right 24 sign-extends the low
                            // byte, so any code below 98 becomes negative and the unsigned test
                            // below rejects it. For example, 100 gives 2 and 121 gives 23, while
                            // 97 gives -1, which read as unsigned is far above 24.
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24); // sll r2, r2, 24
                        }
                        {
                            ctx->SetS32(4, ctx->GetS32(2) >> 24);   // sra r4, r2, 24
                        }
                        {
                            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 24ul ? 1 : 0)); // sltiu r3, r4, 24
                        }
                        {
                            ctx->SetS32(2, 4915200);                // lui r2, 75
                        }
                        if (ctx->GetU64(3) != ctx->GetU64(0))       // beq r3, r0
                        {
                            {
                                ctx->SetS32(3, (int)ctx->GetU32(4) << 2); // sll r3, r4, 2
                            }
                            {
                                // The lui/addiu pair builds the table base as 4915200 - 22256 =
                                // 4892944. addiu sign-extends its immediate, which is why the
                                // offset is negative. Entries are 4 bytes each, so index 2 reads
                                // the word at 4892952.
                                ctx->SetS32(2, ctx->GetS32(2) + -22256); // addiu r2, r2, -22256
                            }
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu r3, r3, r2
                            }
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw r4, 0(r3)
                            }
                            {
                                uint target = ctx->GetU32(4);
                                // Each case is a guest address that the table may hold. Which
                                // index leads to which flag is set by the table contents in guest
                                // memory, not by this switch.
                                switch (target)                     // jr r4
                                {
                                    case 1285504u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 2u, (ushort)ctx->GetU32(2)); // sh r2, 2(r17)
                                        break;
                                    case 1285516u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4u, (ushort)ctx->GetU32(2)); // sh r2, 4(r17)
                                        break;
                                    case 1285528u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 6u, (ushort)ctx->GetU32(2)); // sh r2, 6(r17)
                                        break;
                                    case 1285540u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 8u, (ushort)ctx->GetU32(2)); // sh r2, 8(r17)
                                        break;
                                    case 1285552u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 10u, (ushort)ctx->GetU32(2)); // sh r2, 10(r17)
                                        break;
                                    case 1285564u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 12u, (ushort)ctx->GetU32(2)); // sh r2, 12(r17)
                                        break;
                                    case 1285576u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14u, (ushort)ctx->GetU32(2)); // sh r2, 14(r17)
                                        break;
                                    case 1285588u:
                                        ctx->SetS32(2, 1);          // addiu r2, r0, 1
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 16u, (ushort)ctx->GetU32(2)); // sh r2, 16(r17)
                                        break;
                                    // This target sets no flag, so the byte is passed over and the
                                    // scan goes on.
                                    case 1285596u:
                                        break;
                                    // A target outside the known cases goes to the dispatcher and
                                    // this routine returns at once. On this path the register
                                    // restore at the end does not run.
                                    default:
                                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                        return;
                                }
                            }
                        }
                        {
                            // The pointer advances one byte whether or not the code was
                            // recognised.
                            ctx->SetS32(5, ctx->GetS32(5) + 1);     // addiu r5, r5, 1
                        }
                    }
                }
            }
        }
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq r17, 80(r29)
        }
        {
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq r18, 64(r29)
        }
        {
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq r19, 48(r29)
        }
        {
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq r20, 32(r29)
        }
        {
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq r21, 16(r29)
        }
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld r31, 0(r29)
        }
        {
            ctx->SetS32(29, ctx->GetS32(29) + 112);                 // addiu r29, r29, 112
        }
        // The frame is already released, so r29 is back to its value on entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));           // jr r31
    }
}
