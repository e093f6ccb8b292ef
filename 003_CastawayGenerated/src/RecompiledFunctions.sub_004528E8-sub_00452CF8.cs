/*
 * Each method carries out the MIPS instruction sequence listed in its comments against the
 * register file in CpuContext and the guest memory in ram, always entering through
 * RuntimeDispatcher.CheckEntry. Most leave through RuntimeDispatcher.OnReturn with the return
 * address in $31; sub_004529B0 and sub_00452CF8 instead adjust $29 and run the next method
 * directly. Calls follow the MIPS convention: arguments go in $4–$6, results come back in $2, and
 * $31 is set to the resume address before each call. The instruction in a branch or jump delay
 * slot is run before the call or branch it follows. Object fields are shared between routines:
 * offsets 108 and 220–236 recur from sub_004528E8 to sub_004529B8, and offsets 40–64 from
 * sub_00452A60 to sub_00452B58.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Saves $16 and $31 in a 32-byte frame and runs sub_004529B8 on the object in $4. It then
    /// makes a table call through the object, calls sub_003DC6C0 on object+108 and sub_003E0CD0 on
    /// object+4, and finally clears the word at object+176.
    /// </summary>
    public static void sub_004528E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so none of the register,
        // stack or memory changes below happen on that path.
        if (RuntimeDispatcher.CheckEntry(0x004528E8u, ctx, ram))
        {
            return;
        }
        // 004528E8: daddiu $29, $29, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 004528EC: sq $16, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 004528F0: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 004528F4: jal 0x004529B8
        ctx->SetU64(31, 0x004528FCul);

        // 004528F8: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // $16 already holds the caller's $4 here because the delay-slot copy runs before the call.
        // $16 is kept across every later call and is the object each step below uses.
        sub_004529B8(ctx, ram);
        // 004528FC: lw $2, 0($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // 00452900: lh $4, 40($2)
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u)));
        // 00452904: lw $3, 44($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));

        // 00452908: jalr $3
        uint target_00452908 = ctx->GetU32(3);
        // The word at offset 0 of the object points to a table. The signed 16-bit value at
        // table+40 is added to the object pointer to form $4, and the word at table+44 is the code
        // address. Example: object 0x00600000 with an adjustment of -8 gives $4 = 0x005FFFF8.
        ctx->SetU64(31, 0x00452910ul);
        // 0045290C: addu $4, $16, $4
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The target was taken from $3 before the delay slot ran, and $31 is already set to
        // 0x00452910 for the callee's return.
        RuntimeDispatcher.CallIndirect(target_00452908, ctx, ram);

        // 00452910: jal 0x003DC6C0
        ctx->SetU64(31, 0x00452918ul);
        // 00452914: daddiu $4, $16, 108
        ctx->SetS32(4, ctx->GetS32(16) + 108);
        // $4 = object + 108, the same field sub_004529B8 passes to sub_003DC718.
        sub_003DC6C0(ctx, ram);

        // 00452918: jal 0x003E0CD0
        ctx->SetU64(31, 0x00452920ul);
        // 0045291C: daddiu $4, $16, 4
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        sub_003E0CD0(ctx, ram);
        // 00452920: sw $0, 176($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, 0u);
        // 00452924: lq $16, 16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00452928: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 0045292C: jr $31
        // 00452930: daddiu $29, $29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // $16 and $31 are reloaded from the frame before its 32 bytes are released, so OnReturn
        // receives the caller's return address rather than one set by the calls above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores $5 into the words at +224 and +228 of the object in $4 and clears +220. The clearing
    /// store sits in the jr delay slot, so it happens before OnReturn; sub_00452948 zeroes the same
    /// three words.
    /// </summary>
    public static void sub_00452938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452938u, ctx, ram))
        {
            return;
        }
        // 00452938: sw $5, 224($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 224u, ctx->GetU32(5));
        // 0045293C: sw $5, 228($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 228u, ctx->GetU32(5));

        // 00452940: jr $31
        // 00452944: sw $0, 220($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 220u, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears twelve words of the object in $4, at offsets 180 through 204 and 220 through 236,
    /// leaving 208–216 untouched. $4 is first moved to $5 because $4 is reused for the fixed
    /// address 0x0058E6F8 (0x00590000 - 6408), whose +8 word is read into $2. Only if the word at
    /// 0x0058E700 equals the object pointer is sub_004135C8 called, with $4 = 0x0058E6F8 and $5 =
    /// the object.
    /// </summary>
    public static void sub_00452948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452948u, ctx, ram))
        {
            return;
        }
        // 00452948: daddiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);

        // 0045294C: daddu $5, $4, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 00452950: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00452954: lui $2, 89
        ctx->SetS32(2, unchecked((int)0x00590000u));
        // 00452958: sw $0, 180($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 180u, 0u);
        // 0045295C: addiu $4, $2, -6408
        ctx->SetS32(4, ctx->GetS32(2) + -6408);
        // 00452960: sw $0, 184($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 184u, 0u);
        // 00452964: sw $0, 188($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 188u, 0u);
        // 00452968: sw $0, 196($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, 0u);
        // 0045296C: sw $0, 192($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192u, 0u);
        // 00452970: sw $0, 200($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 200u, 0u);
        // 00452974: sw $0, 204($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 204u, 0u);
        // 00452978: sw $0, 220($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 220u, 0u);
        // 0045297C: sw $0, 224($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 224u, 0u);
        // 00452980: sw $0, 228($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 228u, 0u);
        // 00452984: sw $0, 232($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 232u, 0u);
        // 00452988: sw $0, 236($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 236u, 0u);
        // 0045298C: lw $2, 8($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));

        // 00452990: bne $5, $2, 0x004529A4
        bool skipCall = ctx->GetU64(5) != ctx->GetU64(2);
        // 00452994: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // skipCall is computed before the delay-slot reload of $31, which runs on both paths, so
        // the skip path already has its return address restored.
        if (!skipCall)
        {
            // 00452998: jal 0x004135C8
            ctx->SetU64(31, 0x004529A0ul);
            // The call overwrites $31 with 0x004529A0, which is why $31 is read from the frame a
            // second time after it.
            sub_004135C8(ctx, ram);
            // 004529A0: ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        // 004529A4: jr $31
        // 004529A8: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 48 to $29 and then runs sub_004529B8 directly, with no OnReturn of its own. The return
    /// to the caller happens through sub_004529B8's OnReturn, using whatever $29 and $31 hold at
    /// that point.
    /// </summary>
    public static void sub_004529B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004529B0u, ctx, ram))
        {
            return;
        }
        // 004529B0: daddiu $29, $29, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_004529B8(ctx, ram);
    }

    /// <summary>
    /// Only saves and restores registers when the word at +236 of the object in $4 is zero.
    /// Otherwise it works in a 96-byte frame: a block starting at $29 is passed to the sub_003E1xxx
    /// calls, and a five-word record at $29+32 goes to sub_003DC718. The frame also holds the saved
    /// $31 at +64 and the saved $16 at +80.
    /// </summary>
    public static void sub_004529B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004529B8u, ctx, ram))
        {
            return;
        }
        // 004529B8: daddiu $29, $29, -96
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 004529BC: sq $16, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 004529C0: sd $31, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // 004529C4: daddu $16, $4, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 004529C8: lw $2, 236($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));

        // 004529CC: beq $0, $2, 0x00452A40
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 00452A40: lq $16, 80($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        else
        {
            // 004529D4: jal 0x003E1D90
            ctx->SetU64(31, 0x004529DCul);

            // 004529D8: daddu $4, $29, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // The frame base is passed as $4 here and again to sub_003E1E38 (with $5 = 1, $6 = 0),
            // sub_003E1ED0, sub_003E1EA0 and sub_003E1DD8, so these calls all work on one block at
            // the bottom of this frame.
            sub_003E1D90(ctx, ram);
            // 004529DC: daddu $4, $29, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // 004529E0: daddiu $5, $0, 1
            ctx->SetS32(5, 1);
            // 004529E4: jal 0x003E1E38
            ctx->SetU64(31, 0x004529ECul);

            // 004529E8: daddu $6, $0, $0
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // After this returns, the record at $29+32 is built. It holds 2 at +32, 0xFFFFFFFF at
            // +36 (lui 0xFFFF then ori 0xFFFF fill the low 32 bits), zero at +40 and +44, and the
            // frame base itself at +48, linking the record to the block at $29.
            sub_003E1E38(ctx, ram);
            // 004529EC: lui $3, 65535
            ctx->SetS32(3, unchecked((int)0xFFFF0000u));
            // 004529F0: daddiu $2, $0, 2
            ctx->SetS32(2, 2);

            // 004529F4: ori $3, $3, 65535
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 65535ul));

            // 004529F8: daddiu $5, $29, 32
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            // 004529FC: sw $2, 32($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            // 00452A00: daddiu $6, $0, 1
            ctx->SetS32(6, 1);
            // 00452A04: sw $3, 36($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
            // 00452A08: daddiu $4, $16, 108
            ctx->SetS32(4, ctx->GetS32(16) + 108);
            // 00452A0C: sw $29, 48($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(29));
            // 00452A10: sw $0, 44($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, 0u);

            // 00452A14: jal 0x003DC718
            ctx->SetU64(31, 0x00452A1Cul);
            // 00452A18: sw $0, 40($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, 0u);
            // Arguments are $4 = object + 108, $5 = $29 + 32 (the record) and $6 = 1. The zero
            // store to +40 is the delay slot, so the record is complete before the call.
            sub_003DC718(ctx, ram);
            // 00452A1C: lui $5, 65535
            ctx->SetS32(5, unchecked((int)0xFFFF0000u));

            // 00452A20: daddu $4, $29, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));

            // 00452A24: jal 0x003E1ED0
            ctx->SetU64(31, 0x00452A2Cul);

            // 00452A28: ori $5, $5, 65535
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535ul));
            // $5 has all ones in its low 32 bits, formed by lui and the delay-slot ori.
            sub_003E1ED0(ctx, ram);

            // 00452A2C: jal 0x003E1EA0
            ctx->SetU64(31, 0x00452A34ul);

            // 00452A30: daddu $4, $29, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003E1EA0(ctx, ram);
            // 00452A34: daddu $4, $29, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));

            // 00452A38: jal 0x003E1DD8
            ctx->SetU64(31, 0x00452A40ul);

            // 00452A3C: daddiu $5, $0, 2
            ctx->SetS32(5, 2);
            // $5 = 2 comes from the delay slot. After this call, this path restores $16 from +80,
            // then shares the $31 reload from +64 with the zero path.
            sub_003E1DD8(ctx, ram);
            // 00452A40: lq $16, 80($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }

        // 00452A44: ld $31, 64($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));

        // 00452A48: jr $31
        // 00452A4C: daddiu $29, $29, 96
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003D9B50 on the object in $4, then writes 0x00505318 (0x00500000 + 21272) into +40
    /// and zeroes the words at +44 through +64. It returns the object pointer in $2.
    /// </summary>
    public static void sub_00452A60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452A60u, ctx, ram))
        {
            return;
        }
        // 00452A60: daddiu $29, $29, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 00452A64: sq $16, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 00452A68: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 00452A6C: jal 0x003D9B50
        ctx->SetU64(31, 0x00452A74ul);

        // 00452A70: daddu $16, $4, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // $16 holds the object from the delay slot, and $2 is copied from it before the stores,
        // which makes the object pointer the return value.
        sub_003D9B50(ctx, ram);
        // 00452A74: lui $3, 80
        ctx->SetS32(3, unchecked((int)0x00500000u));

        // 00452A78: daddu $2, $16, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        // 00452A7C: daddiu $3, $3, 21272
        ctx->SetS32(3, ctx->GetS32(3) + 21272);

        // 00452A80: sw $0, 48($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, 0u);
        // 00452A84: sw $3, 40($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(3));
        // 00452A88: sw $0, 44($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, 0u);
        // 00452A8C: sw $0, 52($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, 0u);
        // 00452A90: sw $0, 56($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, 0u);
        // 00452A94: sw $0, 60($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, 0u);
        // 00452A98: sw $0, 64($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, 0u);

        // 00452A9C: lq $16, 16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00452AA0: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452AA4: jr $31
        // 00452AA8: daddiu $29, $29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the same fields as sub_00452A60 (0x00505318 at +40, zero at +44 through +64), but
    /// does so before calling sub_003D9B90 with $4 = object and $5 = 0. Bit 0 of the caller's $5,
    /// kept in $16, decides whether sub_003BD250 is called. If it is, its result goes as $4, with
    /// the object as $5, to sub_003BFF60.
    /// </summary>
    public static void sub_00452AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452AB0u, ctx, ram))
        {
            return;
        }
        // 00452AB0: daddiu $29, $29, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 00452AB4: lui $2, 80
        ctx->SetS32(2, unchecked((int)0x00500000u));
        // 00452AB8: sq $17, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 00452ABC: addiu $2, $2, 21272
        ctx->SetS32(2, ctx->GetS32(2) + 21272);
        // 00452AC0: sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 00452AC4: daddu $17, $4, $0
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 00452AC8: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00452ACC: daddu $16, $5, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // 00452AD0: sw $0, 48($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, 0u);
        // 00452AD4: sw $0, 44($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, 0u);
        // 00452AD8: daddu $5, $0, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // 00452ADC: sw $0, 52($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, 0u);
        // 00452AE0: sw $0, 56($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, 0u);
        // 00452AE4: sw $0, 60($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, 0u);
        // 00452AE8: sw $0, 64($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, 0u);

        // 00452AEC: jal 0x003D9B90
        ctx->SetU64(31, 0x00452AF4ul);

        // 00452AF0: sw $2, 40($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(2));
        // The store to +40 is the delay slot, so all six fields are set when sub_003D9B90 runs.
        // Only bit 0 of the saved $5 matters below: a value of 3 takes the calls, 2 skips them.
        sub_003D9B90(ctx, ram);
        // 00452AF4: andi $16, $16, 1
        ctx->SetU64(16, (ulong)(ctx->GetU64(16) & 1ul));
        // 00452AF8: beq $0, $16, 0x00452B18
        bool skipCalls = ctx->GetU64(16) == ctx->GetU64(0);
        // 00452AFC: lq $16, 32($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // skipCalls is read before the delay-slot lq restores $16 from the frame, because that
        // restore overwrites the masked flag; the restore runs on both paths.
        if (!skipCalls)
        {
            // 00452B00: jal 0x003BD250
            ctx->SetU64(31, 0x00452B08ul);
            // $4 is not set for this call, so it carries whatever sub_003D9B90 left in it.
            sub_003BD250(ctx, ram);
            // 00452B08: daddu $4, $2, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));

            // 00452B0C: jal 0x003BFF60
            ctx->SetU64(31, 0x00452B14ul);

            // 00452B10: daddu $5, $17, $0
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);

            // 00452B14: lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // 00452B18: lq $17, 16($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00452B1C: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452B20: jr $31
        // 00452B24: daddiu $29, $29, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once, changing nothing.
    /// </summary>
    public static void sub_00452B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B28u, ctx, ram))
        {
            return;
        }
        // 00452B28: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in $2; the clear happens in the jr delay slot.
    /// </summary>
    public static void sub_00452B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B30u, ctx, ram))
        {
            return;
        }
        // 00452B30: jr $31
        // 00452B34: daddu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in $2.
    /// </summary>
    public static void sub_00452B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B38u, ctx, ram))
        {
            return;
        }
        // 00452B38: jr $31
        // 00452B3C: daddiu $2, $0, 1
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in $2, like sub_00452B30.
    /// </summary>
    public static void sub_00452B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B40u, ctx, ram))
        {
            return;
        }
        // 00452B40: jr $31
        // 00452B44: daddu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in $2, like sub_00452B30.
    /// </summary>
    public static void sub_00452B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B48u, ctx, ram))
        {
            return;
        }
        // 00452B48: jr $31
        // 00452B4C: daddu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at +64 of the object in $4, the running total that sub_00452B58 adds to.
    /// </summary>
    public static void sub_00452B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B50u, ctx, ram))
        {
            return;
        }
        // 00452B50: jr $31
        // 00452B54: lw $2, 64($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Advances the object in $4 by $5, unless $6 is zero, in which case it only returns $5 in $2.
    /// The word at +48 moves forward but is clamped to the end (+52 plus +56), while +64 grows by
    /// the full $5 and its new value is returned. Example: +48 = 0x1000, +52 = 0x1000, +56 = 0x100
    /// and $5 = 0x40 give +48 = 0x1040, with +64 up by 0x40. With $5 = 0x200, +48 is clamped to
    /// 0x1100 while +64 still rises by 0x200.
    /// </summary>
    public static void sub_00452B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452B58u, ctx, ram))
        {
            return;
        }
        // 00452B58: beq $0, $6, ...
        bool countIsZero = ctx->GetU64(6) == ctx->GetU64(0);
        // 00452B5C: daddu $7, $4, $0
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // $7 already holds the object because the delay-slot copy runs on both paths. $6 serves
        // only as a flag and is overwritten below.
        if (countIsZero)
        {
            // daddu $2, $5, $0
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // 00452B60: lw $8, 48($7)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 48u));
        // 00452B64: lw $2, 52($7)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 52u));
        // 00452B68: lw $3, 56($7)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 56u));
        // 00452B6C: addu $6, $8, $5
        ctx->SetS32(6, ctx->GetS32(8) + ctx->GetS32(5));
        // 00452B70: addu $3, $2, $3
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));

        // 00452B74: sltu $4, $6, $3
        ctx->SetU64(4, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));

        // 00452B78: beq $0, $4, ...
        bool pastEnd = ctx->GetU64(4) == ctx->GetU64(0);
        // 00452B7C: lw $2, 64($7)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 64u));

        // The new position is stored when it is below the end ($6 < $3, compared unsigned on full
        // registers). Otherwise the end is stored, except when the old position already equals the
        // end, where no write happens. $2 was loaded from +64 in the delay slot before either
        // store.
        if (!pastEnd)
        {
            // sw $6, 48($7)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetU32(6));
        }
        else if (ctx->GetU64(3) != ctx->GetU64(8))
        {
            // sw $3, 48($7)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetU32(3));
        }

        // addu $2, $2, $5
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // sw $2, 64($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 64u, ctx->GetU32(2));
        // lw $2, 64($7)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 64u));
        // $2 is read back from +64 after the store, so the caller gets the updated total.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00452CC0 with $4 = 24, which calls sub_00412C50 with $4 = 0x0058A4D0, $5 = 24 and
    /// $6 = 8. It then passes the value returned in $2 to sub_00452E50 as $4 and returns whatever
    /// that leaves in $2.
    /// </summary>
    public static void sub_00452BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452BB8u, ctx, ram))
        {
            return;
        }
        // 00452BB8: daddiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00452BBC: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00452BC0: jal 0x00452CC0
        ctx->SetU64(31, 0x00452BC8ul);

        // 00452BC4: daddiu $4, $0, 24
        ctx->SetS32(4, 24);
        sub_00452CC0(ctx, ram);
        // 00452BC8: jal 0x00452E50
        ctx->SetU64(31, 0x00452BD0ul);

        // 00452BCC: daddu $4, $2, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00452E50(ctx, ram);
        // 00452BD0: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452BD4: jr $31
        // 00452BD8: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the caller's $4 into $5 and calls sub_00452CF0 with $4 = 24. sub_00452CF0 returns $5,
    /// so sub_00452E50 receives the caller's original $4. Example: caller $4 = 0x00601000 gives $5
    /// = 0x00601000, then $2 = 0x00601000, then sub_00452E50 with $4 = 0x00601000.
    /// </summary>
    public static void sub_00452BE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452BE0u, ctx, ram))
        {
            return;
        }
        // 00452BE0: daddiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00452BE4: daddu $5, $4, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 00452BE8: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00452BEC: jal 0x00452CF0
        ctx->SetU64(31, 0x00452BF4ul);

        // 00452BF0: daddiu $4, $0, 24
        ctx->SetS32(4, 24);
        sub_00452CF0(ctx, ram);
        // 00452BF4: jal 0x00452E50
        ctx->SetU64(31, 0x00452BFCul);

        // 00452BF8: daddu $4, $2, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00452E50(ctx, ram);
        // 00452BFC: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452C00: jr $31
        // 00452C04: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00452EA0 with the caller's $4 unchanged and $5 = 2, then returns with whatever it
    /// left in $2.
    /// </summary>
    public static void sub_00452C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452C08u, ctx, ram))
        {
            return;
        }
        // 00452C08: daddiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00452C0C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00452C10: jal 0x00452EA0
        ctx->SetU64(31, 0x00452C18ul);

        // 00452C14: daddiu $5, $0, 2
        ctx->SetS32(5, 2);
        sub_00452EA0(ctx, ram);
        // 00452C18: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452C1C: jr $31
        // 00452C20: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Skips everything when $4 is zero. Otherwise it makes the same kind of table call as
    /// sub_004528E8, but takes the adjustment from table+48 and the code address from table+52,
    /// passing $4 = object + adjustment and $5 = 3.
    /// </summary>
    public static void sub_00452C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452C28u, ctx, ram))
        {
            return;
        }
        // 00452C28: daddiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00452C2C: daddu $6, $4, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 00452C30: beq $0, $6, 0x00452C50
        bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
        // 00452C34: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The delay-slot store of $31 runs on both paths, so the reload below is valid even for a
        // zero $4.
        if (!isNull)
        {
            // 00452C38: lw $2, 0($6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // 00452C3C: daddiu $5, $0, 3
            ctx->SetS32(5, 3);
            // 00452C40: lh $4, 48($2)
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u)));
            // 00452C44: lw $3, 52($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));

            // 00452C48: jalr $3
            uint target_00452C48 = ctx->GetU32(3);
            // The target is captured from $3 before the delay slot computes $4 = object +
            // adjustment.
            ctx->SetU64(31, 0x00452C50ul);
            // 00452C4C: addu $4, $6, $4
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_00452C48, ctx, ram);
        }
        // 00452C50: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452C54: jr $31
        // 00452C58: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the fixed address 0x005B94F8 (0x005C0000 - 27400) in $2.
    /// </summary>
    public static void sub_00452C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452C60u, ctx, ram))
        {
            return;
        }
        // 00452C60: lui $2, 92
        ctx->SetS32(2, unchecked((int)0x005C0000u));

        // 00452C64: jr $31
        // 00452C68: daddiu $2, $2, -27400
        ctx->SetS32(2, ctx->GetS32(2) + -27400);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at 0x005B9504, 12 bytes past the address sub_00452C60 returns. The uint
    /// offset 4294939908 is 2^32 - 27388, so the addition wraps modulo 2^32 to 0x005C0000 - 27388.
    /// </summary>
    public static void sub_00452C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452C70u, ctx, ram))
        {
            return;
        }
        // 00452C70: lui $3, 92
        ctx->SetS32(3, unchecked((int)0x005C0000u));

        // 00452C74: jr $31
        // 00452C78: lw $2, -27388($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939908u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at 0x005B9508, 16 bytes past sub_00452C60's address, using the same
    /// wrapping uint offset (2^32 - 27384).
    /// </summary>
    public static void sub_00452C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452C80u, ctx, ram))
        {
            return;
        }
        // 00452C80: lui $3, 92
        ctx->SetS32(3, unchecked((int)0x005C0000u));

        // 00452C84: jr $31
        // 00452C88: lw $2, -27384($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939912u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 16-bit value at 0x005B950C, 20 bytes past sub_00452C60's address. SetZ32
    /// zero-extends it to match lhu, so 0xFFFF reads as 65535.
    /// </summary>
    public static void sub_00452C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452C90u, ctx, ram))
        {
            return;
        }
        // 00452C90: lui $3, 92
        ctx->SetS32(3, unchecked((int)0x005C0000u));

        // 00452C94: jr $31
        // 00452C98: lhu $2, -27380($3)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939916u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zero-extends $4 into $5 by shifting left and then right by 32 places, then calls
    /// sub_00412C50 with $4 = 0x0058A4D0 (0x00590000 - 23344), that $5, and $6 = 8. Example: $4 =
    /// 0xFFFFFFFF00000018 gives $5 = 0x18.
    /// </summary>
    public static void sub_00452CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452CC0u, ctx, ram))
        {
            return;
        }
        // 00452CC0: dsll32 $5, $4, 0
        ctx->SetU64(5, ctx->GetU64(4) << 32);
        // 00452CC4: daddiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00452CC8: lui $4, 89
        ctx->SetS32(4, unchecked((int)0x00590000u));
        // 00452CCC: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00452CD0: daddiu $4, $4, -23344
        ctx->SetS32(4, ctx->GetS32(4) + -23344);

        // 00452CD4: dsrl32 $5, $5, 0
        ctx->SetU64(5, ctx->GetU64(5) >> 32);

        // 00452CD8: jal 0x00412C50
        ctx->SetU64(31, 0x00452CE0ul);

        // 00452CDC: daddiu $6, $0, 8
        ctx->SetS32(6, 8);
        // $6 = 8 is set in the delay slot, so all three arguments are ready when the call runs.
        sub_00412C50(ctx, ram);
        // 00452CE0: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 00452CE4: jr $31
        // 00452CE8: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns its second argument: $5 is copied to $2 in the jr delay slot.
    /// </summary>
    public static void sub_00452CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452CF0u, ctx, ram))
        {
            return;
        }
        // 00452CF0: jr $31
        // 00452CF4: daddu $2, $5, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 16 to $29 and continues into sub_00452D00 directly, leaving the return to that method.
    /// </summary>
    public static void sub_00452CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00452CF8u, ctx, ram))
        {
            return;
        }
        // 00452CF8: daddiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00452D00(ctx, ram);
    }
}
