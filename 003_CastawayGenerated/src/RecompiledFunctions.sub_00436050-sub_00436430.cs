using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Moves the last of the 464-byte entries that start at offset 576 of the record in $4 down to
    /// offset 112, after lowering the entry count at offset 1504 by one. 456 bytes are copied. The
    /// word at offset 512 is not overwritten; only its low eight bits are forced to one. Example: a
    /// count of 2 becomes 1, so bytes 1040..1496 of the record land at 112..512 and 516..572.
    /// </summary>
    public static unsafe void sub_00436050(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, none of the body below runs.
        if (RuntimeDispatcher.CheckEntry(0x00436050u, ctx, ram)) return;
        // 00436050: lw $2, 1504($4)  [rs=4]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1504u));
        // 00436054: addiu $3, $0, 464  [rs=0]  [ImmediateALU]
        ctx->SetS32(3, 464);
        // 00436058: addiu $5, $4, 112  [rs=4]  [ImmediateALU]
        ctx->SetS32(5, ctx->GetS32(4) + 112);
        // 0043605C: addiu $2, $2, -1  [rs=2]  [ImmediateALU]
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // 00436060: mult $2, $3  [rs=2] [rt=3]  [RegisterALU]
        { var __p = (long)(int)ctx->GetU32(2) * (long)(int)ctx->GetU32(3); ctx->LO = (ulong)(int)__p; ctx->HI = (ulong)(int)(__p >> 32); }
        // 00436064: mflo $6  [rd=6]  [RegisterALU]
        ctx->SetS32(6, (int)ctx->LO);
        // 00436068: sw $2, 1504($4)  [rs=4] [rt=2]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1504u, ctx->GetU32(2));
        // 0043606C: addu $3, $6, $4  [rs=6] [rt=4]  [RegisterALU]
        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
        // 00436070: addiu $2, $3, 960  [rs=3]  [ImmediateALU]
        ctx->SetS32(2, ctx->GetS32(3) + 960);
        // 00436074: addiu $3, $3, 576  [rs=3]  [ImmediateALU]
        ctx->SetS32(3, ctx->GetS32(3) + 576);
        // The quad copies assume the record is 16-byte aligned, since 112, 576 and 464 are all
        // multiples of 16. The last 56 bytes use left/right double pairs because their destination
        // at 516 sits four bytes off an 8-byte boundary.
        bool __loopBreak = false;
        // Twelve passes copy 384 bytes in 32-byte steps, from offset 576 of the entry up to offset
        // 960, where $2 points.
        while (!__loopBreak)
        {
            // 00436078: lq $7, 0($3)  [rs=3]  [QuadLoad]
            ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
            // 0043607C: lq $8, 16($3)  [rs=3]  [QuadLoad]
            ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3) + 16u));
            // 00436080: sq $7, 0($5)  [rt=7] [rs=5]  [QuadStore]
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(7));
            // 00436084: sq $8, 16($5)  [rt=8] [rs=5]  [QuadStore]
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetVec(8));
            // 00436088: addiu $3, $3, 32  [rs=3]  [ImmediateALU]
            ctx->SetS32(3, ctx->GetS32(3) + 32);
            // bne $3, $2  [rs=3] [rt=2] (0x00436078)  [Branch]
            bool __cond0 = ctx->GetU64(3) == ctx->GetU64(2);
            // addiu $5, $5, 32  [rs=5]  [ImmediateALU]
            ctx->SetS32(5, ctx->GetS32(5) + 32);
            // The exit test uses the advanced source pointer. The destination still advances on
            // the last pass because that add sits in the branch delay slot, so $5 ends at the
            // place for the trailing 16-byte copy.
            if (__cond0)
                __loopBreak = true;
        }
        // lq $7, 0($3)  [rs=3]  [QuadLoad]
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
        // sq $7, 0($5)  [rt=7] [rs=5]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(7));
        // lw $3, 1504($4)  [rs=4]  [Load]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1504u));
        // addiu $2, $0, 464  [rs=0]  [ImmediateALU]
        ctx->SetS32(2, 464);
        // mult $3, $2  [rs=3] [rt=2]  [RegisterALU]
        { var __p = (long)(int)ctx->GetU32(3) * (long)(int)ctx->GetU32(2); ctx->LO = (ulong)(int)__p; ctx->HI = (ulong)(int)(__p >> 32); }
        // mflo $5  [rd=5]  [RegisterALU]
        ctx->SetS32(5, (int)ctx->LO);
        // addu $3, $5, $4  [rs=5] [rt=4]  [RegisterALU]
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(4));
        // ldl $6, 983($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 983u);
        // ldr $6, 976($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 976u);
        // ldl $7, 991($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 991u);
        // ldr $7, 984($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 984u);
        // ldl $8, 999($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 999u);
        // ldr $8, 992($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 992u);
        // ldl $9, 1007($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 1007u);
        // ldr $9, 1000($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 1000u);
        // sdl $6, 523($4)  [rt=6] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 523u);
        // sdr $6, 516($4)  [rt=6] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 516u);
        // sdl $7, 531($4)  [rt=7] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 531u);
        // sdr $7, 524($4)  [rt=7] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 524u);
        // sdl $8, 539($4)  [rt=8] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 539u);
        // sdr $8, 532($4)  [rt=8] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 532u);
        // sdl $9, 547($4)  [rt=9] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 547u);
        // sdr $9, 540($4)  [rt=9] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 540u);
        // ldl $6, 1015($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 1015u);
        // ldr $6, 1008($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 1008u);
        // ldl $7, 1023($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 1023u);
        // ldr $7, 1016($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 1016u);
        // ldl $8, 1031($3)  [rs=3]  [DoubleLeftLoad]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 1031u);
        // ldr $8, 1024($3)  [rs=3]  [DoubleRightLoad]
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 1024u);
        // sdl $6, 555($4)  [rt=6] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 555u);
        // sdr $6, 548($4)  [rt=6] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 548u);
        // sdl $7, 563($4)  [rt=7] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 563u);
        // sdr $7, 556($4)  [rt=7] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 556u);
        // sdl $8, 571($4)  [rt=8] [rs=4]  [DoubleLeftStore]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 571u);
        // sdr $8, 564($4)  [rt=8] [rs=4]  [DoubleRightStore]
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 564u);
        // lw $2, 512($4)  [rs=4]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512u));
        // ori $2, $2, 255  [rs=2]  [ImmediateALU]
        ctx->SetU64(2, ctx->GetU64(2) | 255UL);
        // sw $2, 512($4)  [rt=2] [rs=4]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512u, ctx->GetU32(2));
        // jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the record in $4 after sub_004049C8 has run on it. Offsets 112 and 136 get fixed
    /// words, 120 and 124 are zeroed, and the 64-bit due time at 128 used by the timed list is
    /// zeroed. The record is returned in $2.
    /// </summary>
    public static unsafe void sub_00436128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436128u, ctx, ram)) return;
        // 00436128: addiu $29, $29, -32  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0043612C: lui $5, 4096  [rt=5]  [ImmediateALU]
        ctx->SetS32(5, 4096);
        // 00436130: sq $16, 16($29)  [rt=16] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 00436134: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00436138: jal 0xd2a10  [BranchAndLink]
        ctx->SetU64(31, 0x0043613CUL + 4);
        // 0043613C: addu $16, $4, $0  [rs=4]  [RegisterALU]
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // $16 was loaded from $4 in the delay slot, so the record survives the call in a register
        // this routine saves and restores. The stores below come after the call, so they replace
        // anything it wrote to those fields.
        sub_004049C8(ctx, ram);
        // 00436140: lui $3, 80  [rt=3]  [ImmediateALU]
        ctx->SetS32(3, 5242880);
        // 00436144: lui $4, 28752  [rt=4]  [ImmediateALU]
        ctx->SetS32(4, -1878196224);
        // 00436148: addiu $3, $3, 13224  [rs=3]  [ImmediateALU]
        ctx->SetS32(3, ctx->GetS32(3) + 13224);
        // 0043614C: ori $4, $4, 48879  [rs=4]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(4) | 48879UL);
        // 00436150: sw $3, 112($16)  [rt=3] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(3));
        // 00436154: addu $2, $16, $0  [rs=16]  [RegisterALU]
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 00436158: sw $4, 136($16)  [rt=4] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(4));
        // 0043615C: sw $0, 120($16)  [rt=0] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
        // 00436160: sd $0, 128($16)  [rt=0] [rs=16]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU64(0));
        // 00436164: sw $0, 124($16)  [rt=0] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(0));
        // 00436168: lq $16, 16($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0043616C: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00436170: addiu $29, $29, 32  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 00436174: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Empties the two item references on the record in $4 and then hands the record on. Offset 120
    /// holds a single item and offset 124 a chain linked through each node's first word. Each item
    /// goes to sub_003BFF60, whose first argument is the value sub_003BD8E0 returns, and both
    /// fields end as zero. The word at 112 is rewritten and the word at 116 is cleared whatever the
    /// chain holds.
    /// </summary>
    public static unsafe void sub_00436178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436178u, ctx, ram)) return;
        // 00436178: addiu $29, $29, -80  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0043617C: lui $2, 80  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 5242880);
        // 00436180: sq $16, 64($29)  [rt=16] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 00436184: addiu $2, $2, 13224  [rs=2]  [ImmediateALU]
        ctx->SetS32(2, ctx->GetS32(2) + 13224);
        // 00436188: sq $18, 32($29)  [rt=18] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // 0043618C: sq $17, 48($29)  [rt=17] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // 00436190: addu $18, $4, $0  [rs=4]  [RegisterALU]
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 00436194: sq $19, 16($29)  [rt=19] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // 00436198: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0043619C: sw $2, 112($18)  [rt=2] [rs=18]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112u, ctx->GetU32(2));
        // 004361A0: lw $3, 120($18)  [rs=18]  [Load]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
        // 004361A4: beq $3, $0, 6  [rs=3] [rt=0] (0x4361c4)  [Branch]
        bool __cond1 = ctx->GetU64(3) == ctx->GetU64(0);
        // 004361A8: addu $16, $5, $0  [rs=5]  [RegisterALU]
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Skipped when the item at 120 is zero. The field is cleared only after the item has been
        // passed on.
        if (!__cond1)
        {
        // 004361AC: jal 0x103E0  [BranchAndLink]
        ctx->SetU64(31, 0x004361B0UL + 4);
        sub_003BD8E0(ctx, ram);
        // 004361B0: lw $5, 120($18)  [rs=18]  [Load]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
        // 004361B4: jal 0x10BF8  [BranchAndLink]
        ctx->SetU64(31, 0x004361BCUL + 4);
        // 004361B8: addu $4, $2, $0  [rs=2]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // $4 is set from sub_003BD8E0's result in the delay slot before this call, and $5 is the
        // item itself.
        sub_003BFF60(ctx, ram);
        // 004361BC: sw $0, 120($18)  [rt=0] [rs=18]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 120u, ctx->GetU32(0));
        }
        // 004361C4: lw $17, 124($18)  [rs=18]  [Load]
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
        // 004361C8: andi $19, $16, 1  [rs=16]  [ImmediateALU]
        ctx->SetU64(19, ctx->GetU64(16) & 1UL);
        // 004361CC: beq $17, $0, 17  [rs=17] [rt=0] (0x43620c)  [Branch]
        bool __cond2 = ctx->GetU64(17) == ctx->GetU64(0);
        // 004361D0: sw $0, 116($18)  [rt=0] [rs=18]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116u, ctx->GetU32(0));
        // An empty chain skips the walk; 124 is cleared either way.
        if (!__cond2)
        {
        // Each pass reads the next link from the node's first word before the node goes to
        // sub_003BFF60, so the walk never reads a node after handing it over. A zero link ends the
        // walk.
        bool __loopBreak1 = false;
        while (!__loopBreak1)
        {
        // 004361D4: jal 0x103E0  [BranchAndLink]
        ctx->SetU64(31, 0x004361DCUL + 4);
        // 004361D8: lw $16, 0($17)  [rs=17]  [Load]
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        sub_003BD8E0(ctx, ram);
        // 004361DC: addu $5, $17, $0  [rs=17]  [RegisterALU]
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 004361E0: jal 0x10BF8  [BranchAndLink]
        ctx->SetU64(31, 0x004361E8UL + 4);
        // 004361E4: addu $4, $2, $0  [rs=2]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // 004361E8: addu $17, $16, $0  [rs=16]  [RegisterALU]
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        // 004361EC: bne $17, $0, -9  [rs=17] [rt=0] (0x4361d4)  [Branch]
        if (ctx->GetU64(17) == ctx->GetU64(0))
            __loopBreak1 = true;
        }
        }
        // 004361F0: sw $0, 124($18)  [rt=0] [rs=18]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124u, ctx->GetU32(0));
        // 004361F4: addu $4, $18, $0  [rs=18]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 004361F8: jal 0x10A90  [BranchAndLink]
        ctx->SetU64(31, 0x00436204UL + 4);
        // 004361FC: addu $5, $0, $0  [rs=0]  [RegisterALU]
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Runs with the record and a zero second argument, after both fields are empty.
        sub_00404A90(ctx, ram);
        // 00436200: bne $19, $0, 6  [rs=19] [rt=0] (0x436220)  [Branch]
        bool __cond3 = ctx->GetU64(19) == ctx->GetU64(0);
        // 00436204: lq $16, 64($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // $19 is bit 0 of the second argument, taken from $16 before the calls above. $16 is
        // already restored from the stack on both paths because that load sat in the delay slot.
        if (!__cond3)
        {
        // 00436208: jal 0x103E0  [BranchAndLink]
        ctx->SetU64(31, 0x00436214UL + 4);
        sub_003BD8E0(ctx, ram);
        // 0043620C: addu $4, $2, $0  [rs=2]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 00436210: jal 0x10BF8  [BranchAndLink]
        ctx->SetU64(31, 0x00436220UL + 4);
        // 00436214: addu $5, $18, $0  [rs=18]  [RegisterALU]
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // 00436218: lq $16, 64($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        // 0043621C: lq $17, 48($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 00436220: lq $18, 32($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 00436224: lq $19, 16($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00436228: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0043622C: addiu $29, $29, 80  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // 00436230: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the record in $4 now or queues it. Its 64-bit due time at 128 is compared, unsigned,
    /// with the 64-bit value at offset 96 of the block at 5832704 + 27984. A due time not above
    /// that value fires at once. A later one pushes the record on the front of the list whose head
    /// word is at 4849664 + 16184, linked through offset 136. Example: with a value of 100, due 100
    /// fires and due 101 is queued.
    /// </summary>
    public static unsafe void sub_00436240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436240u, ctx, ram)) return;
        // 00436240: addiu $29, $29, -16  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00436244: lui $2, 89  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 5832704);
        // 00436248: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0043624C: addu $6, $4, $0  [rs=4]  [RegisterALU]
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 00436250: addiu $2, $2, 27984  [rs=2]  [ImmediateALU]
        ctx->SetS32(2, ctx->GetS32(2) + 27984);
        // 00436254: ld $4, 128($6)  [rs=6]  [Load]
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 128u));
        // 00436258: ld $3, 96($2)  [rs=2]  [Load]
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 96u));
        // 0043625C: sltu $3, $3, $4  [rs=3] [rt=4]  [RegisterALU]
        ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        // 00436260: beq $3, $0, 13  [rs=3] [rt=0] (0x436294)  [Branch]
        bool __cond4 = ctx->GetU64(3) == ctx->GetU64(0);
        // 00436264: lui $3, 74  [rt=3]  [ImmediateALU]
        ctx->SetS32(3, 4849664);
        // Due now: the record is not put on the list. Its link at 136 is zeroed and its routine is
        // called.
        if (__cond4)
        {
        // 00436268: beq $6, $0, 39  [rs=6] [rt=0] (0x4362f4)  [Branch]
        bool __cond5 = ctx->GetU64(6) == ctx->GetU64(0);
        // 0043626C: sw $0, 136($6)  [rt=0] [rs=6]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 136u, ctx->GetU32(0));
        // A zero record pointer skips the call.
        if (!__cond5)
        {
        // 00436270: lw $2, 112($6)  [rs=6]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 112u));
        // 00436274: addiu $5, $0, 3  [rs=0]  [ImmediateALU]
        ctx->SetS32(5, 3);
        // 00436278: lh $4, 8($2)  [rs=2]  [Load]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        // 0043627C: lw $3, 12($2)  [rs=2]  [Load]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        // 00436280: jalr $3  [rd=3] [rs=3]  [RegisterJump]
        ctx->SetU64(31, 0x00436284UL + 4);
        // 00436288: addu $4, $6, $4  [rs=6] [rt=4]  [RegisterALU]
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        // The routine is the word at offset 12 of the table that offset 112 points to. Its first
        // argument, set in the delay slot, is the record plus the signed halfword at offset 8 of
        // that table; the second is 3.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        }
        else
        {
        // 0043628C: lw $2, 16184($3)  [rs=3]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16184u));
        // 00436290: sw $2, 136($6)  [rt=2] [rs=6]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 136u, ctx->GetU32(2));
        // 00436294: sw $6, 16184($3)  [rt=6] [rs=3]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16184u, ctx->GetU32(6));
        }
        // 00436298: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0043629C: addiu $29, $29, 16  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 004362A0: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fires every queued record whose due time is not above the current 64-bit value, and leaves
    /// the rest in their order. Each record is unlinked before its routine runs with 3. $16 holds
    /// the address of the link being examined, starting with the head word, so removing a node is a
    /// single store into that link. Pushes always go to the front, so the list is not ordered by
    /// due time and every node is compared.
    /// </summary>
    public static unsafe void sub_004362A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004362A8u, ctx, ram)) return;
        // 004362A8: addiu $29, $29, -48  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 004362AC: lui $2, 74  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 4849664);
        // 004362B0: sq $16, 32($29)  [rt=16] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 004362B4: lw $3, 16184($2)  [rs=2]  [Load]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16184u));
        // 004362B8: addiu $16, $2, 16184  [rs=2]  [ImmediateALU]
        ctx->SetS32(16, ctx->GetS32(2) + 16184);
        // 004362BC: sq $17, 16($29)  [rt=17] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 004362C0: beq $3, $0, 36  [rs=3] [rt=0] (0x436350)  [Branch]
        bool __cond6 = ctx->GetU64(3) == ctx->GetU64(0);
        // 004362C4: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // An empty list returns without reading the time value.
        if (!__cond6)
        {
        // 004362C8: lui $2, 89  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 5832704);
        // 004362CC: addiu $17, $2, 27984  [rs=2]  [ImmediateALU]
        ctx->SetS32(17, ctx->GetS32(2) + 27984);
        // 004362D0: lw $6, 0($16)  [rs=16]  [Load]
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The walk stops when the link in $16 holds zero.
        bool __loopBreak2 = false;
        while (!__loopBreak2)
        {
        // 004362D4: ld $2, 96($17)  [rs=17]  [Load]
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 96u));
        // 004362D8: ld $3, 128($6)  [rs=6]  [Load]
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 128u));
        // 004362DC: sltu $2, $2, $3  [rs=2] [rt=3]  [RegisterALU]
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
        // 004362E0: bne $2, $0, 3  [rs=2] [rt=0] (0x4362f4)  [Branch]
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Not due yet: move on to this node's link at 136.
            ctx->SetS32(16, ctx->GetS32(6) + 136);
        }
        else
        {
        // 004362E4: lw $2, 136($6)  [rs=6]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 136u));
        // 004362E8: beq $6, $0, 20  [rs=6] [rt=0] (0x43633c)  [Branch]
        bool __cond7 = ctx->GetU64(6) == ctx->GetU64(0);
        // 004362EC: sw $2, 0($16)  [rt=2] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!__cond7)
        {
        // 004362F0: lw $2, 112($6)  [rs=6]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 112u));
        // 004362F4: addiu $5, $0, 3  [rs=0]  [ImmediateALU]
        ctx->SetS32(5, 3);
        // 004362F8: lh $4, 8($2)  [rs=2]  [Load]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        // 004362FC: lw $3, 12($2)  [rs=2]  [Load]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        // 00436300: jalr $3  [rd=3] [rs=3]  [RegisterJump]
        ctx->SetU64(31, 0x0043630CUL + 4);
        // 00436308: addu $4, $6, $4  [rs=6] [rt=4]  [RegisterALU]
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        // Same call shape as in sub_00436240: the table word at 12 is called, with the record plus
        // the signed halfword at 8 as first argument and 3 as second.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        }
        // 0043630C: lw $2, 0($16)  [rs=16]  [Load]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // 00436310: bne $2, $0, -16  [rs=2] [rt=0] (0x4362d4)  [Branch]
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // The link is read again after the callback, so the walk visits next whatever that
            // link holds now. This includes a record pushed on the head while the link being
            // examined is the head.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
            __loopBreak2 = true;
        }
        }
        // 00436314: lq $16, 32($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 00436318: lq $17, 16($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0043631C: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00436320: addiu $29, $29, 48  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // 00436324: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $2 the largest due time among queued records, or zero when the list is empty. The
    /// comparison is unsigned 64-bit. Example: due times 40, 90 and 70 give 90.
    /// </summary>
    public static unsafe void sub_00436338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436338u, ctx, ram)) return;
        // 00436338: lui $2, 74  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 4849664);
        // 0043633C: lw $4, 16184($2)  [rs=2]  [Load]
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16184u));
        // 00436340: beq $4, $0, 10  [rs=4] [rt=0] (0x43636c)  [Branch]
        bool __cond8 = ctx->GetU64(4) == ctx->GetU64(0);
        // 00436344: addu $5, $0, $0  [rs=0]  [RegisterALU]
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__cond8)
        {
        bool __loopBreak3 = false;
        while (!__loopBreak3)
        {
        // 00436348: ld $3, 128($4)  [rs=4]  [Load]
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 128u));
        // 0043634C: lw $4, 136($4)  [rs=4]  [Load]
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
        // 00436350: sltu $2, $5, $3  [rs=5] [rt=3]  [RegisterALU]
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(3) ? 1UL : 0UL);
        // bne $4, $0  [rs=4] [rt=0] (0x436348)  [Branch]
        bool __cond9 = ctx->GetU64(4) == ctx->GetU64(0);
        // movn $5, $3, $2  [RegisterALU]
        if (ctx->GetU64(2) != 0UL)
            ctx->SetU64(5, ctx->GetU64(3));
        // The conditional move sits in the delay slot, so the last node's due time still counts
        // when the walk ends.
        if (__cond9)
            __loopBreak3 = true;
        }
        }
        // addu $2, $5, $0  [rs=5]  [RegisterALU]
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the record in $4 with the second argument in $5. It writes a fixed word at 32 and
    /// clears the global word at 4849664 + 16188, next to the list head. It then passes record + 60
    /// to sub_003E1EA0 and to sub_003E1DD8 with 2, and last passes the record and the second
    /// argument to sub_004095F8. The second argument is kept in $18 because $5 is reused for the 2.
    /// </summary>
    public static unsafe void sub_00436368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436368u, ctx, ram)) return;
        // 00436368: addiu $29, $29, -64  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0043636C: lui $2, 80  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 5242880);
        // 00436370: sq $16, 48($29)  [rt=16] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 00436374: addiu $2, $2, 17720  [rs=2]  [ImmediateALU]
        ctx->SetS32(2, ctx->GetS32(2) + 17720);
        // 00436378: sq $17, 32($29)  [rt=17] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0043637C: addu $16, $4, $0  [rs=4]  [RegisterALU]
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00436380: sq $18, 16($29)  [rt=18] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 00436384: addiu $17, $16, 60  [rs=16]  [ImmediateALU]
        ctx->SetS32(17, ctx->GetS32(16) + 60);
        // 00436388: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0043638C: lui $3, 74  [rt=3]  [ImmediateALU]
        ctx->SetS32(3, 4849664);
        // 00436390: sw $2, 32($16)  [rt=2] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
        // 00436394: addu $18, $5, $0  [rs=5]  [RegisterALU]
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 00436398: sw $0, 16188($3)  [rt=0] [rs=3]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16188u, ctx->GetU32(0));
        // 0043639C: jal 0x27EA0  [BranchAndLink]
        ctx->SetU64(31, 0x004363A0UL + 4);
        // 004363A0: addu $4, $17, $0  [rs=17]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E1EA0(ctx, ram);
        // 004363A4: addu $4, $17, $0  [rs=17]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 004363A8: jal 0x27DD8  [BranchAndLink]
        ctx->SetU64(31, 0x004363ACUL + 4);
        // 004363AC: addiu $5, $0, 2  [rs=0]  [ImmediateALU]
        ctx->SetS32(5, 2);
        // $4 is set to record + 60 again before this call because the earlier call may change it.
        // $5 = 2 is loaded in the delay slot.
        sub_003E1DD8(ctx, ram);
        // 004363B0: addu $4, $16, $0  [rs=16]  [RegisterALU]
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004363B4: jal 0x25F8  [BranchAndLink]
        ctx->SetU64(31, 0x004363B8UL + 4);
        // 004363B8: addu $5, $18, $0  [rs=18]  [RegisterALU]
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // $5 is restored from $18 in the delay slot. Whatever sub_004095F8 leaves in $2 is left
        // there on return.
        sub_004095F8(ctx, ram);
        // 004363BC: lq $16, 48($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 004363C0: lq $17, 32($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 004363C4: lq $18, 16($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 004363C8: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 004363CC: addiu $29, $29, 64  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // 004363D0: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_00436478 on the record in $4. It then passes the words at 52, 56 and 48 to
    /// sub_00482290 with 1, sub_00482290 with 2 and sub_00482260 with 2. Only after those calls are
    /// the three words zeroed, so each call sees the old value.
    /// </summary>
    public static unsafe void sub_004363D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004363D8u, ctx, ram)) return;
        // 004363D8: addiu $29, $29, -32  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 004363DC: sq $16, 16($29)  [rt=16] [rs=29]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 004363E0: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 004363E4: jal 0x436478  [BranchAndLink]
        ctx->SetU64(31, 0x004363E8UL + 4);
        // 004363E8: addu $16, $4, $0  [rs=4]  [RegisterALU]
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00436478(ctx, ram);
        // 004363EC: lw $5, 52($16)  [rs=16]  [Load]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        // 004363F0: addiu $4, $0, 1  [rs=0]  [ImmediateALU]
        ctx->SetS32(4, 1);
        // 004363F4: jal 0x82290  [BranchAndLink]
        ctx->SetU64(31, 0x004363F4UL + 4);
        sub_00482290(ctx, ram);
        // 004363F8: lw $5, 56($16)  [rs=16]  [Load]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
        // 004363FC: jal 0x82290  [BranchAndLink]
        ctx->SetU64(31, 0x00436400UL + 4);
        // 00436400: addiu $4, $0, 2  [rs=0]  [ImmediateALU]
        ctx->SetS32(4, 2);
        sub_00482290(ctx, ram);
        // 00436404: lw $5, 48($16)  [rs=16]  [Load]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        // 00436408: jal 0x82260  [BranchAndLink]
        ctx->SetU64(31, 0x0043640CUL + 4);
        // 0043640C: addiu $4, $0, 2  [rs=0]  [ImmediateALU]
        ctx->SetS32(4, 2);
        sub_00482260(ctx, ram);
        // 00436410: sw $0, 48($16)  [rt=0] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        // 00436414: sw $0, 52($16)  [rt=0] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        // 00436418: sw $0, 56($16)  [rt=0] [rs=16]  [Store]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        // 0043641C: lq $16, 16($29)  [rs=29]  [QuadLoad]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00436420: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00436424: addiu $29, $29, 32  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 00436428: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the 16 bytes at 4849664 + 16256 to address 268435456 | 20480, then calls sub_00483010
    /// with 1, sub_00483010 with 2 and sub_00482F40 with 2. $4 = 1 is set before the copy and is
    /// the first call's argument.
    /// </summary>
    public static unsafe void sub_00436430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436430u, ctx, ram)) return;
        // 00436430: addiu $29, $29, -16  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00436434: lui $2, 74  [rt=2]  [ImmediateALU]
        ctx->SetS32(2, 4849664);
        // 00436438: sd $31, 0($29)  [rt=31] [rs=29]  [Store]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0043643C: addiu $2, $2, 16256  [rs=2]  [ImmediateALU]
        ctx->SetS32(2, ctx->GetS32(2) + 16256);
        // 00436440: lui $5, 4096  [rt=5]  [ImmediateALU]
        ctx->SetS32(5, 268435456);
        // 00436444: addiu $4, $0, 1  [rs=0]  [ImmediateALU]
        ctx->SetS32(4, 1);
        // 00436448: lq $3, 0($2)  [rs=2]  [QuadLoad]
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2)));
        // 0043644C: ori $5, $5, 20480  [rs=5]  [RegisterALU]
        ctx->SetU64(5, ctx->GetU64(5) | 20480UL);
        // 00436450: sq $3, 0($5)  [rt=3] [rs=5]  [QuadStore]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(3));
        // 00436454: jal 0x83010  [BranchAndLink]
        ctx->SetU64(31, 0x00436458UL + 4);
        sub_00483010(ctx, ram);
        // 00436458: addiu $4, $0, 2  [rs=0]  [ImmediateALU]
        ctx->SetS32(4, 2);
        // 0043645C: jal 0x83010  [BranchAndLink]
        ctx->SetU64(31, 0x00436460UL + 4);
        sub_00483010(ctx, ram);
        // 00436460: addiu $4, $0, 2  [rs=0]  [ImmediateALU]
        ctx->SetS32(4, 2);
        // 00436464: jal 0x82F40  [BranchAndLink]
        ctx->SetU64(31, 0x00436468UL + 4);
        sub_00482F40(ctx, ram);
        // 00436468: ld $31, 0($29)  [rs=29]  [Load]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0043646C: addiu $29, $29, 16  [rs=29]  [ImmediateALU]
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 00436470: jr $31  [rs=31]  [RegisterJump]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
