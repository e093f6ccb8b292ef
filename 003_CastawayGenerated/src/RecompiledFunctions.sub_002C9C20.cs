using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;



public static partial class RecompiledFunctions
{
public static unsafe void sub_002C9C20(CpuContext* ctx, byte* ram)
{
    // When the dispatcher takes this entry, return before building the frame or changing any
    // register.
    if (RuntimeDispatcher.CheckEntry(2923552u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29)+-160);
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16)); // sq $16, 0x90($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17)); // sq $17, 0x80($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18)); // sq $18, 0x70($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19)); // sq $19, 0x60($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20)); // sq $20, 0x50($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21)); // sq $21, 0x40($29)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31)); // sd $31, 0x30($29)
    // The guest return address goes into $31 before each call, as jal would set it.
    ctx->SetU64(31, 2923592); // jal 0x2c9c48
    // Copy the object pointer into saved $16 before the call, since $4 is an argument register the
    // callee may overwrite.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $16, $4, $0
    sub_002E2BA8(ctx, ram); // 0x002c9c48: jal 0x2e2ba8
    // Take the result of sub_002E2BA8 before the next line overwrites $2; moving this comparison
    // below it would test the loaded constant instead.
    bool bc = ctx->GetU64(2) == ctx->GetU64(0);
    // Runs on both paths, like the branch delay slot; the fill path then forms $18 = 0x510000 +
    // 0x4D30 = 0x514D30 from it.
    ctx->SetS32(2, 5308416); // lui $2, 0x0051
    if (!bc)
    {
        ctx->SetS32(3, 2); // daddiu $3, $0, 0x0002
        ctx->SetS32(18, ctx->GetS32(2)+19760); // daddiu $18, $2, 0x4d30
        // Clear +0xb4 and set +0xa8 to 2 before the lookups run.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 180), ctx->GetU32(0)); // sw $0, 0xb4($16)
        ctx->SetS32(5, 5046272); // lui $5, 0x004d
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168), ctx->GetU32(3)); // sw $3, 0xa8($16)
        // 0xfdc0 sign-extends to -576: 0x4D0000 - 0x240 = 0x4CFDC0 is passed with base $18 and 0
        // in $6.
        ctx->SetS32(5, ctx->GetS32(5)+-576); // daddiu $5, $5, 0xfdc0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $4, $18, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $6, $0, $0
        ctx->SetU64(31, 2923640); // jal 0x2c9c78
        // The destination field +0xdc is held in $17 across the lookup call; $17 is saved in the
        // prologue.
        ctx->SetS32(17, ctx->GetS32(16)+220); // daddiu $17, $16, 0x00dc
        sub_0034A810(ctx, ram); // 0x002c9c78: jal 0x34a810
        bool bb = ctx->GetU64(2) == ctx->GetU64(0);
        // $5 defaults to 0, so a lookup that returns 0 passes 0 to sub_00261738 instead of being
        // dereferenced.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // or $5, $0, $0
        if (!bb)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))))); // lw $5, 0x0000($2)
        }
        ctx->SetU64(31, 2923660); // jal 0x2c9c8c
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $4, $17, $0
        sub_00261738(ctx, ram); // 0x002c9c8c: jal 0x261738
        ctx->SetS32(17, ctx->GetS32(16)+224); // daddiu $17, $16, 0x00e0
        ctx->SetS32(5, 5046272); // lui $5, 0x004d
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $4, $18, $0
        ctx->SetS32(5, ctx->GetS32(5)+-584); // daddiu $5, $5, 0xfdb8
        ctx->SetU64(31, 2923684); // jal 0x2c9ca4
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $6, $0, $0
        sub_0034A810(ctx, ram); // 0x002c9ca4: jal 0x34a810
        bool ba = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // or $5, $0, $0
        if (!ba)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))))); // lw $5, 0x0000($2)
        }
        ctx->SetU64(31, 2923704); // jal 0x2c9cb8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $4, $17, $0
        sub_00261738(ctx, ram); // 0x002c9cb8: jal 0x261738
        ctx->SetS32(17, ctx->GetS32(16)+216); // daddiu $17, $16, 0x00d8
        ctx->SetS32(5, 5046272); // lui $5, 0x004d
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $4, $18, $0
        ctx->SetS32(5, ctx->GetS32(5)+2272); // daddiu $5, $5, 0x08e0
        ctx->SetU64(31, 2923728); // jal 0x2c9cd0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $6, $0, $0
        sub_0034A810(ctx, ram); // 0x002c9cd0: jal 0x34a810
        bool b9 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // or $5, $0, $0
        if (!b9)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))))); // lw $5, 0x0000($2)
        }
        ctx->SetU64(31, 2923748); // jal 0x2c9ce4
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $4, $17, $0
        sub_00261738(ctx, ram); // 0x002c9ce4: jal 0x261738
        ctx->SetS32(17, ctx->GetS32(16)+212); // daddiu $17, $16, 0x00d4
        ctx->SetS32(5, 5046272); // lui $5, 0x004d
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $4, $18, $0
        ctx->SetU64(31, 2923768); // jal 0x2c9cf8
        ctx->SetS32(5, ctx->GetS32(5)+2520); // daddiu $5, $5, 0x09d8
        // The fourth field, +0xd4, is looked up through sub_0034A9E8 instead of sub_0034A810.
        sub_0034A9E8(ctx, ram); // 0x002c9cf8: jal 0x34a9e8
        bool b8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // or $5, $0, $0
        if (!b8)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))))); // lw $5, 0x0000($2)
        }
        ctx->SetU64(31, 2923788); // jal 0x2c9d0c
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $4, $17, $0
        sub_00261738(ctx, ram); // 0x002c9d0c: jal 0x261738
        ctx->SetS32(2, 3014656); // lui $2, 0x002e
        // lui leaves the low half zero, so the ori below yields 0x36D8A044, which is stored at
        // +0xec.
        ctx->SetS32(3, 920125440); // lui $3, 0x36d8
        ctx->SetS32(4, 5046272); // lui $4, 0x004d
        // 0x2E0000 + 0x2AF0 = 0x2E2AF0, written at sp+12 of the first record.
        ctx->SetS32(17, ctx->GetS32(2)+10992); // daddiu $17, $2, 0x2af0
        ctx->SetS32(8, ctx->GetS32(4)+2544); // daddiu $8, $4, 0x09f0
        // The ldl/ldr pair reads one 8-byte value at any alignment; both halves must stay together
        // or only part of the register is loaded.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(8) + 7)); // ldl $2, 0x0007($8)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(8))); // ldr $2, 0x0000($8)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23)); // sdl $2, 0x0017($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16)); // sdr $2, 0x0010($29)
        ctx->SetU64(3, ctx->GetU64(3) | 41028); // ori $3, $3, 0xa044
        ctx->SetS32(5, 1); // daddiu $5, $0, 0x0001
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 236), ctx->GetU32(3)); // sw $3, 0xec($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 196), ctx->GetU32(5)); // sw $5, 0xc4($16)
        ctx->SetS32(20, ctx->GetS32(29)+16); // daddiu $20, $29, 0x0010
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 200), ctx->GetU32(0)); // sw $0, 0xc8($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 188), ctx->GetU32(0)); // sw $0, 0xbc($16)
        bool b7 = ctx->GetU64(16) == ctx->GetU64(0);
        // sp+8 of the 16-byte record at sp+0 gets the object pointer; sp+12 is written in either
        // branch below.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16)); // sw $16, 0x0008($29)
        if (!b7)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // or $5, $20, $0
            ctx->SetU64(31, 2923876); // jal 0x2c9d64
            ctx->SetS32(6, 8); // daddiu $6, $0, 0x0008
            // Copies 8 bytes from sp+0x10 to sp+0x00 ($4 destination, $5 source, $6 count),
            // leaving the words at sp+8 and sp+12 in place.
            sub_00463750(ctx, ram); // 0x002c9d64: jal 0x463750
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17)); // sw $17, 0x000c($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0)); // sw $0, 0x0000($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17)); // sw $17, 0x000c($29)
        }
        ctx->SetS32(2, 5046272); // lui $2, 0x004d
        ctx->SetS32(4, ctx->GetS32(16)+168); // daddiu $4, $16, 0x00a8
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); // or $21, $2, $0
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7)); // ldl $3, 0x0007($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29))); // ldr $3, 0x0000($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15)); // ldl $5, 0x000f($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8)); // ldr $5, 0x0008($29)
        // The first record, sp+0..15, goes to object offsets 0x104..0x113.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 267)); // sdl $3, 0x010b($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 260)); // sdr $3, 0x0104($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 275)); // sdl $5, 0x0113($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 268)); // sdr $5, 0x010c($16)
        // $17 keeps the address of field +0xa8; it is the pointer word of the next two records and
        // the argument to sub_002BB5B8.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or $17, $4, $0
        ctx->SetS32(3, 1638400); // lui $3, 0x0019
        ctx->SetS32(7, ctx->GetS32(2)+448); // daddiu $7, $2, 0x01c0
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(7) + 7)); // ldl $8, 0x0007($7)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(7))); // ldr $8, 0x0000($7)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 39)); // sdl $8, 0x0027($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 32)); // sdr $8, 0x0020($29)
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0)); // or $19, $3, $0
        ctx->SetS32(18, ctx->GetS32(3)+32320); // daddiu $18, $3, 0x7e40
        ctx->SetS32(5, ctx->GetS32(29)+32); // daddiu $5, $29, 0x0020
        bool b6 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(4)); // sw $4, 0x0008($29)
        if (!b6)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
            ctx->SetU64(31, 2923996); // jal 0x2c9ddc
            ctx->SetS32(6, 8); // daddiu $6, $0, 0x0008
            sub_00463750(ctx, ram); // 0x002c9ddc: jal 0x463750
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18)); // sw $18, 0x000c($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0)); // sw $0, 0x0000($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18)); // sw $18, 0x000c($29)
        }
        ctx->SetS32(18, ctx->GetS32(19)+32320); // daddiu $18, $19, 0x7e40
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 7)); // ldl $8, 0x0007($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29))); // ldr $8, 0x0000($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 15)); // ldl $2, 0x000f($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 8)); // ldr $2, 0x0008($29)
        // The second record goes to offsets 0x114..0x123.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 283)); // sdl $8, 0x011b($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 276)); // sdr $8, 0x0114($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 291)); // sdl $2, 0x0123($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 284)); // sdr $2, 0x011c($16)
        // sp+0x10 still holds the 8 bytes from 0x4D09F0; the third record needs the 0x4D01C0
        // template there instead.
        ctx->SetS32(8, ctx->GetS32(21)+448); // daddiu $8, $21, 0x01c0
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7)); // ldl $5, 0x0007($8)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(8))); // ldr $5, 0x0000($8)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23)); // sdl $5, 0x0017($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16)); // sdr $5, 0x0010($29)
        bool b5 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(17)); // sw $17, 0x0008($29)
        if (!b5)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // or $5, $20, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $4, $29, $0
            ctx->SetU64(31, 2924092); // jal 0x2c9e3c
            ctx->SetS32(6, 8); // daddiu $6, $0, 0x0008
            sub_00463750(ctx, ram); // 0x002c9e3c: jal 0x463750
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18)); // sw $18, 0x000c($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0)); // sw $0, 0x0000($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18)); // sw $18, 0x000c($29)
        }
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7)); // ldl $2, 0x0007($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29))); // ldr $2, 0x0000($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15)); // ldl $3, 0x000f($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8)); // ldr $3, 0x0008($29)
        // The third record goes to offsets 0x124..0x133, 16 bytes after the second.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 299)); // sdl $2, 0x012b($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 292)); // sdr $2, 0x0124($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 307)); // sdl $3, 0x0133($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 300)); // sdr $3, 0x012c($16)
        ctx->SetU64(31, 2924148); // jal 0x2c9e74
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $4, $17, $0
        sub_002BB5B8(ctx, ram); // 0x002c9e74: jal 0x2bb5b8
        // Each path restores $16 itself, as in the delay slot; the rest of the epilogue is shared.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144))); // lq $16, 0x0090($29)
    }
    else
    {
        ctx->SetU64(31, 2924164); // jal 0x2c9e84
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $4, $16, $0
        // When sub_002E2BA8 returns 0, the object goes to sub_002C9B30 and none of the fields
        // above are written.
        sub_002C9B30(ctx, ram); // 0x002c9e84: jal 0x2c9b30
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144))); // lq $16, 0x0090($29)
    }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128))); // lq $17, 0x0080($29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112))); // lq $18, 0x0070($29)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96))); // lq $19, 0x0060($29)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // lq $20, 0x0050($29)
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq $21, 0x0040($29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // ld $31, 0x0030($29)
    ctx->SetS32(29, ctx->GetS32(29)+160); // daddiu $29, $29, 0x00a0
    // Hand control back to the dispatcher at the restored return address.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
