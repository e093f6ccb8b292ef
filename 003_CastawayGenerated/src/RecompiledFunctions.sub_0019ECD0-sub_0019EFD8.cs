/*
 * Four routines carry out MIPS code on an emulated CPU: each C# statement performs the instruction
 * named in the comment above it, using ctx for registers ($4–$7 arguments, $2 return value,
 * $16–$20 preserved across calls, $29 stack pointer, $31 return address) and ram for memory. Three
 * of them return in $2 a pointer word kept in the object passed in $4 (offset 148, offset 176, or
 * a slot array at offset 64), filling it when it is zero. The other passes two 32-byte stack areas
 * through sub_003DFFA0 and then on to sub_003D1FB8, using lazily set-up globals or object fields.
 * Several calls go through a table whose address is an object's first word: a signed halfword in
 * one entry is added to the object address to form the first argument, and the next word is the
 * function address given to RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
/// <summary>
/// Returns in $2 the word at offset 148 of the object in $4. When that word is zero, it gets a new
/// value from sub_003C03B0(24) passed through sub_001D8DB8, swaps it in with table calls on the new
/// and old values, and calls the stored value once more. If the new value equals the field, neither
/// swap call runs and nothing is stored. The frame is 48 bytes, with $31 at sp+0, $17 at sp+16 and
/// $16 at sp+32.
/// </summary>
public static void sub_0019ECD0(CpuContext* ctx, byte* ram)
{
    // When CheckEntry reports true, the body, including the frame setup, is skipped and the method
    // returns at once.
    if (RuntimeDispatcher.CheckEntry(0x0019ECD0, ctx, ram)) return;

    // addiu sp, sp, -0x30
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    // sq $16, 0x20($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
    // sq $17, 0x10($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
    // daddu $16, $4, $0
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    // sd $31, 0x0($sp)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    // lw $2, 148($16)
    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
    // beq $2, $0
    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
    {
        // lq $16, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    }
    else
    {
        // jal 0x003C03B0
        ctx->SetU64(31, 0x0019ECF8UL);
        // This is the delay-slot instruction of the jal, so $4 = 24 is set before the callee
        // starts and is its only argument.
        ctx->SetS32(4, 24);
        sub_003C03B0(ctx, ram);
        // jal 0x001D8DB8
        ctx->SetU64(31, 0x0019ED00UL);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The delay-slot daddu has put sub_003C03B0's result in $4 as this call's argument; the
        // result of this call is the candidate value, kept in $17 because that register survives
        // later calls.
        sub_001D8DB8(ctx, ram);
        // daddu $17, $2, $0
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // lw $2, 148($16)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
        // beq $2, $17
        if (ctx->GetU64(17) == ctx->GetU64(2))
        {
            // lw $7, 148($16)
            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
        }
        else
        {
            // beq $17, $0
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                // lw $5, 148($16)
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
            }
            else
            {
                // lw $3, 0($17)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))))));
                // lh $4, 16($3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                // lw $2, 20($3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)))));
                // The call target is read from $2 before the delay-slot addu runs. The table word
                // at +20 is the function, and the signed halfword at +16 is added to $17 to form
                // the first argument; for example, $17 = 0x1000 with a halfword of -8 gives $4 =
                // 0xFF8.
                uint funcAddr1 = ctx->GetU32(2);
                // $31 gets the address after the jalr and its delay slot, so the callee receives
                // the return address a jalr here would leave.
                ctx->SetU64(31, 0x0019ED2CUL);
                // addu $4, $17, $4
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // jalr $2
                RuntimeDispatcher.CallIndirect(funcAddr1, ctx, ram);
                // lw $5, 148($16)
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
            }
            // beq $5, $0
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // sw $17, 148($16)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148), ctx->GetU32(17));
            }
            else
            {
                // lw $3, 0($5)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
                // lh $4, 24($3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                // lw $2, 28($3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)))));
                // Reached only when the field at 148 is nonzero and differs from $17: the old
                // value gets a call through its entries at +24/+28 before $17 replaces it. When
                // the old value is zero, $17 is stored directly.
                uint funcAddr2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0019ED4CUL);
                // addu $4, $5, $4
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // jalr $2
                RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
                // sw $17, 148($16)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148), ctx->GetU32(17));
            }
            // lw $7, 148($16)
            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
        }
        // lw $5, 4($16)
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)))));
        // lw $3, 0($7)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7))))));
        // lh $6, 174($16)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 174)));
        // lh $4, 144($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 144)));
        // lw $2, 148($3)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 148)))));
        // $7 is now the stored field value. A call through its entries at +144/+148 gets ($7 plus
        // offset, word at object+4, signed halfword at object+174).
        uint funcAddr3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0019ED70UL);
        // addu $4, $7, $4
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        // jalr $2
        RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
        // addiu $3, $0, -98
        ctx->SetS32(3, -98);
        // beq $2, $3
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            // lw $2, 148($16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
        }
        else
        {
            // lw $6, 148($16)
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
            // lw $5, 56($16)
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 56)))));
            // lw $2, 0($6)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))))));
            // lh $4, 104($2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 104)));
            // lw $3, 108($2)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 108)))));
            // Runs only when the previous call returned -98: the field value gets a further call
            // through entries +104/+108, with the word at object+56 as second argument. On both
            // paths $2 is reloaded from offset 148, so the caller receives the field and not a
            // call result.
            uint funcAddr4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0019ED98UL);
            // addu $4, $6, $4
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // jalr $3
            RuntimeDispatcher.CallIndirect(funcAddr4, ctx, ram);
            // lw $2, 148($16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)))));
        }
        // lq $16, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    }
    // lq $17, 0x10($sp)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    // ld $31, 0x0($sp)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    // jr $31
    // addiu $sp, $sp, 0x30
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    // The 48 bytes have been added back to $29, and the return address reloaded from sp+0 is
    // handed to OnReturn.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Returns in $2 the word at offset 176 of the object in $4. On first use it creates the word via
/// sub_00247288 and initialises it with a table call. The frame is 80 bytes, with $31 at sp+0, $19
/// at +16, $18 at +32, $17 at +48 and $16 at +64.
/// </summary>
public static void sub_0019EDB0(CpuContext* ctx, byte* ram)
{
    // A true result from CheckEntry skips the body, as in the other routines.
    if (RuntimeDispatcher.CheckEntry(0x0019EDB0, ctx, ram)) return;

    // addiu sp, sp, -0x50
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    // sq $17, 0x30($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
    // sq $16, 0x40($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
    // daddu $17, $4, $0
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    // sq $18, 0x20($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
    // sq $19, 0x10($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
    // sd $31, 0x0($sp)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    // lw $2, 176($17)
    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 176)))));
    // bne $2, $0
    bool alreadySet = !(ctx->GetU64(2) == ctx->GetU64(0));
    // lq $16, 0x40($sp)
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    // The lq of $16 above sits in the delay slot of the bne, so it runs on both paths. Inside this
    // block $16 is reused as scratch and reloaded before leaving. $19 holds obj+28, so each
    // 28($19) load reads the word at obj+56.
    if (!alreadySet)
    {
        // daddiu $2, $17, 28
        ctx->SetS32(2, ctx->GetS32(17) + 28);
        // lw $3, 28($2)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)))));
        // daddu $19, $2, $0
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $4, $0, 1
        ctx->SetS32(4, 1);
        // lh $2, 18($3)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 18)));
        // bne $2, $4
        bool notOne = !(ctx->GetU64(2) == ctx->GetU64(4));
        // daddu $18, $0, $0
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // $18 starts at 0 and only changes here when four things hold: the halfword at +18 of the
        // object at obj+56 equals 1, sub_001DA3D0(obj) returns nonzero, and the halfword reached
        // through sub_001DA408(obj) lies in 2000..2063.
        if (!notOne)
        {
            // jal 0x001DA3D0
            ctx->SetU64(31, 0x0019EDFCUL);
            // daddu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DA3D0(ctx, ram);
            // beq $2, $0
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // jal 0x001DA408
                ctx->SetU64(31, 0x0019EE0CUL);
                // daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_001DA408 is called afresh before each read because the calls overwrite $2
                // and $3; each read takes the signed halfword at the returned address.
                sub_001DA408(ctx, ram);
                // lh $3, 0($2)
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                // slti $3, $3, 2000
                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < 2000 ? 1 : 0));
                // bne $3, $0
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // jal 0x001DA408
                    ctx->SetU64(31, 0x0019EE24UL);
                    // daddu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001DA408(ctx, ram);
                    // lh $3, 0($2)
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                    // slti $3, $3, 2064
                    ctx->SetU64(3, (ulong)(ctx->GetS64(3) < 2064 ? 1 : 0));
                    // beq $3, $0
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        // jal 0x001DA408
                        ctx->SetU64(31, 0x0019EE3CUL);
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // For example, 2010 passes both tests (not below 2000, below 2064) and
                        // becomes $18, while 1999 or 2064 leave $18 at 0.
                        sub_001DA408(ctx, ram);
                        // lh $18, 0($2)
                        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                    }
                }
            }
        }
        // bne $18, $0
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            // lw $2, 28($19)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)))));
            // lh $18, 82($2)
            ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 82)));
        }
        // jal 0x00247288
        ctx->SetU64(31, 0x0019EE58UL);
        // $18 now holds either the halfword accepted above or the fallback signed halfword at +82
        // of the object at obj+56. The result of this call becomes the new object, kept in $16.
        sub_00247288(ctx, ram);
        // daddu $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu $6, $18, $0
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // lw $2, 28($19)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)))));
        // daddu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // lw $3, 0($16)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))))));
        // lh $7, 18($2)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 18)));
        // lh $4, 16($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        // xori $7, $7, 0x2
        ctx->SetU64(7, ctx->GetU64(7) ^ 2);
        // lw $2, 20($3)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)))));
        // addu $4, $16, $4
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The fourth argument $7 becomes 1 only when the halfword at +18 of the obj+56 object
        // equals 2: xori gives 0 for 2, and sltiu 1 turns 0 into 1 and anything else into 0 (for
        // example 1 ^ 2 = 3 gives 0). The call gets ($16 plus table offset, obj, $18, flag).
        uint funcAddr = ctx->GetU32(2);
        ctx->SetU64(31, 0x0019EE88UL);
        // sltiu $7, $7, 1
        ctx->SetU64(7, (ulong)(ctx->GetU64(7) < 1 ? 1 : 0));
        // jalr $2
        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        // sw $16, 176($17)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 176), ctx->GetU32(16));
        // lw $2, 176($17)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 176)))));
        // lq $16, 0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    }
    // lq $17, 0x30($sp)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    // lq $18, 0x20($sp)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    // lq $19, 0x10($sp)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    // ld $31, 0x0($sp)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    // jr $31
    // addiu $sp, $sp, 0x50
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    // The new object is stored at offset 176 before $2 is reloaded from there, so a later call
    // that finds the word nonzero skips creation. The frame is then released and the return
    // address passed on.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// When $6 is nonzero, calls sub_003D1FB8($5, 0x4B4D18, a word read through object+56). Otherwise
/// it passes two 32-byte stack areas through sub_003DFFA0, using objects from obj+180 and obj+184
/// or shared globals, then calls sub_003D1FB8 with both. Each path ends with sub_003DED30($5). The
/// frame is 144 bytes: areas at sp+0 and sp+32, $31 at +64, and saved registers from +80 to +128.
/// </summary>
public static void sub_0019EEB0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0019EEB0, ctx, ram)) return;

    // addiu sp, sp, -0x90
    ctx->SetS32(29, ctx->GetS32(29) + -144);
    // sq $16, 0x80($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
    // sq $19, 0x50($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
    // daddu $16, $4, $0
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    // sq $17, 0x70($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
    // daddu $19, $5, $0
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
    // sq $18, 0x60($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
    // beq $6, $0
    bool modeZero = ctx->GetU64(6) == ctx->GetU64(0);
    // sd $31, 0x40($sp)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
    // $19 keeps the caller's $5, which is passed on as the first argument to sub_003D1FB8 and
    // sub_003DED30.
    if (!modeZero)
    {
        // lw $2, 56($16)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 56)))));
        // lui $5, 75
        ctx->SetS32(5, unchecked((int)(4915200)));
        // addiu $5, $5, 19736
        ctx->SetS32(5, ctx->GetS32(5) + 19736);
        // daddu $4, $19, $0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // jal 0x003D1FB8
        ctx->SetU64(31, 0x0019EEECUL);
        // lw $6, 28($2)
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)))));
        // 75<<16 plus 19736 gives 0x4B4D18 in $5. The lw in the delay slot sets $6 to the word at
        // +28 of the object whose address is at obj+56.
        sub_003D1FB8(ctx, ram);
    }
    else
    {
        // lw $4, 180($16)
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 180)))));
        // bne $4, $0
        bool hasFirst = !(ctx->GetU64(4) == ctx->GetU64(0));
        // lui $18, 81
        ctx->SetS32(18, unchecked((int)(5308416)));
        // A nonzero word at obj+180 goes straight to sub_00261C50 in $4; otherwise the global at
        // 0x510000 - 120 = 0x50FF88 is used. The sum GetU32 + 4294967180UL, cast to uint, wraps to
        // 0x510000 - 116 = 0x50FF8C, the flag word 4 bytes past that address.
        if (!hasFirst)
        {
            // lw $2, -116($18)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294967180UL)))));
            // bne $2, $0
            bool firstReady = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lui $17, 81
            ctx->SetS32(17, unchecked((int)(5308416)));
            // Only while the flag is zero: sub_00261588 runs on 0x50FF88, the flag is set to 1 so
            // this block runs once, and sub_0047D090 gets 30<<16 - 24752 = 0x1D9F50.
            if (!firstReady)
            {
                // jal 0x00261588
                ctx->SetU64(31, 0x0019EF14UL);
                // daddiu $4, $17, -120
                ctx->SetS32(4, ctx->GetS32(17) + -120);
                sub_00261588(ctx, ram);
                // addiu $2, $0, 1
                ctx->SetS32(2, 1);
                // lui $4, 30
                ctx->SetS32(4, unchecked((int)(1966080)));
                // sw $2, -116($18)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294967180UL), ctx->GetU32(2));
                // jal 0x0047D090
                ctx->SetU64(31, 0x0019EF28UL);
                // addiu $4, $4, -24752
                ctx->SetS32(4, ctx->GetS32(4) + -24752);
                sub_0047D090(ctx, ram);
            }
            // daddiu $4, $17, -120
            ctx->SetS32(4, ctx->GetS32(17) + -120);
        }
        // jal 0x00261C50
        ctx->SetU64(31, 0x0019EF34UL);
        // $4 is either the nonzero word from obj+180 or 0x50FF88. The result goes to sub_003DFFA0
        // with the stack area at sp+0 and the size 32, which is set in the delay slot.
        sub_00261C50(ctx, ram);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu $5, $29, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // jal 0x003DFFA0
        ctx->SetU64(31, 0x0019EF44UL);
        // addiu $6, $0, 32
        ctx->SetS32(6, 32);
        sub_003DFFA0(ctx, ram);
        // lw $4, 184($16)
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 184)))));
        // bne $4, $0
        bool hasSecond = !(ctx->GetU64(4) == ctx->GetU64(0));
        // lui $17, 81
        ctx->SetS32(17, unchecked((int)(5308416)));
        // The same pattern applies to the word at obj+184, using the global at 0x50FF90, its flag
        // at 0x50FF94, and sub_0047D090 with 0x1DA040. $16 no longer needs the object address, so
        // it is reused.
        if (!hasSecond)
        {
            // lw $2, -108($17)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294967188UL)))));
            // bne $2, $0
            bool secondReady = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lui $16, 81
            ctx->SetS32(16, unchecked((int)(5308416)));
            if (!secondReady)
            {
                // jal 0x00261588
                ctx->SetU64(31, 0x0019EF64UL);
                // daddiu $4, $16, -112
                ctx->SetS32(4, ctx->GetS32(16) + -112);
                sub_00261588(ctx, ram);
                // addiu $2, $0, 1
                ctx->SetS32(2, 1);
                // lui $4, 30
                ctx->SetS32(4, unchecked((int)(1966080)));
                // sw $2, -108($17)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4294967188UL), ctx->GetU32(2));
                // jal 0x0047D090
                ctx->SetU64(31, 0x0019EF78UL);
                // addiu $4, $4, -24512
                ctx->SetS32(4, ctx->GetS32(4) + -24512);
                sub_0047D090(ctx, ram);
            }
            // daddiu $4, $16, -112
            ctx->SetS32(4, ctx->GetS32(16) + -112);
        }
        // jal 0x00261C50
        ctx->SetU64(31, 0x0019EF84UL);
        // The second area starts at sp+32, right after the first 32 bytes and below the saved $31
        // at sp+64.
        sub_00261C50(ctx, ram);
        // daddiu $16, $29, 32
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // jal 0x003DFFA0
        ctx->SetU64(31, 0x0019EF98UL);
        // addiu $6, $0, 32
        ctx->SetS32(6, 32);
        sub_003DFFA0(ctx, ram);
        // lui $5, 75
        ctx->SetS32(5, unchecked((int)(4915200)));
        // daddu $7, $16, $0
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        // addiu $5, $5, 19752
        ctx->SetS32(5, ctx->GetS32(5) + 19752);
        // daddu $4, $19, $0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // jal 0x003D1FB8
        ctx->SetU64(31, 0x0019EFB0UL);
        // daddu $6, $29, $0
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // The call gets ($19, 75<<16 + 19752 = 0x4B4D28, sp+0, sp+32) in $4..$7, with $6 set in
        // the delay slot.
        sub_003D1FB8(ctx, ram);
    }
    // jal 0x003DED30
    ctx->SetU64(31, 0x0019EFB8UL);
    // daddu $4, $19, $0
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    // Both branches meet here: sub_003DED30 gets the caller's $5 from $19, and the saved registers
    // are then restored from the frame.
    sub_003DED30(ctx, ram);
    // lq $16, 0x80($sp)
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
    // lq $17, 0x70($sp)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
    // lq $18, 0x60($sp)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
    // lq $19, 0x50($sp)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    // ld $31, 0x40($sp)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    // jr $31
    // addiu $sp, $sp, 0x90
    ctx->SetS32(29, ctx->GetS32(29) + 144);
    // The 144-byte frame is released, and the return address reloaded from sp+64 is passed to
    // OnReturn.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Maps the index in $5 to slot 0–4 or 7, each a word at obj+64+4*slot, and returns that slot's
/// word in $2. An empty slot is first filled via sub_00245F08 and a table call. The frame is 96
/// bytes, with $31 at sp+0 and $20 down to $16 stored from +16 to +80.
/// </summary>
public static void sub_0019EFD8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0019EFD8, ctx, ram)) return;

    // addiu sp, sp, -0x60
    ctx->SetS32(29, ctx->GetS32(29) + -96);
    // sq $18, 0x30($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
    // sq $16, 0x50($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
    // daddu $18, $4, $0
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    // sq $17, 0x40($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
    // sq $19, 0x20($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
    // sq $20, 0x10($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
    // bltz $5
    bool negative = ctx->GetS64(5) < 0;
    // sd $31, 0x0($sp)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    // A negative index uses slot 0, so $4 (the byte offset) is 0.
    if (negative)
    {
        // daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sll $4, $5, 2
        ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
    }
    else
    {
        // sltiu $2, $5, 5
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 5 ? 1 : 0));
        // bne $2, $0
        bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sll $4, $5, 2
        ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
        // Only non-negative values reach this test, since negatives took the other branch. Index 5
        // maps to slot 7 (offset 28, obj+92), and any larger value to slot 0; for example, 9 gives
        // offset 0.
        if (!inRange)
        {
            // addiu $2, $0, 5
            ctx->SetS32(2, 5);
            // bne $5, $2
            bool notFive = !(ctx->GetU64(5) == ctx->GetU64(2));
            // daddu $5, $0, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notFive)
            {
                // addiu $5, $0, 7
                ctx->SetS32(5, 7);
            }
            // sll $4, $5, 2
            ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
        }
    }
    // daddiu $3, $18, 64
    ctx->SetS32(3, ctx->GetS32(18) + 64);
    // addu $17, $3, $4
    ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(4));
    // daddu $20, $4, $0
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    // lw $2, 0($17)
    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))))));
    // bne $2, $0
    bool cached = !(ctx->GetU64(2) == ctx->GetU64(0));
    // daddu $19, $3, $0
    ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
    // For an empty slot, $16 becomes 129 + slot, sign-extended from 16 bits by the sll/sra pair;
    // the sra is the delay slot, so it finishes before the call. Slot 3 gives 132 and slot 7 gives
    // 136. $16 survives sub_00245F08 because it is preserved.
    if (!cached)
    {
        // addiu $16, $5, 129
        ctx->SetS32(16, ctx->GetS32(5) + 129);
        // sll $16, $16, 16
        ctx->SetS32(16, (int)ctx->GetU32(16) << 16);
        // jal 0x00245F08
        ctx->SetU64(31, 0x0019F04CUL);
        // sra $16, $16, 16
        ctx->SetS32(16, ctx->GetS32(16) >> 16);
        // The new object is stored into the slot at once, then called through its entries +16/+20
        // with (object plus offset, word at obj+4, 129 + slot).
        sub_00245F08(ctx, ram);
        // sw $2, 0($17)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
        // daddu $6, $16, $0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // lw $3, 0($2)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))))));
        // lw $5, 4($18)
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)))));
        // lh $4, 16($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        // lw $7, 20($3)
        ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)))));
        uint funcAddr = ctx->GetU32(7);
        ctx->SetU64(31, 0x0019F06CUL);
        // addu $4, $2, $4
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        // jalr $7
        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        // beq $2, $0
        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
        // daddu $3, $19, $20
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(20));
        // A nonzero call result passes the stored object to sub_00245F30 and writes 0 to the slot.
        // A zero result leaves the object in place.
        if (!failed)
        {
            // jal 0x00245F30
            ctx->SetU64(31, 0x0019F07CUL);
            // lw $4, 0($17)
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))))));
            sub_00245F30(ctx, ram);
            // sw $0, 0($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(0));
            // daddu $3, $19, $20
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(20));
        }
    }
    else
    {
        // daddu $3, $19, $20
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(20));
    }
    // lq $16, 0x50($sp)
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    // lw $2, 0($3)
    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
    // lq $17, 0x40($sp)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    // lq $18, 0x30($sp)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    // lq $19, 0x20($sp)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    // lq $20, 0x10($sp)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    // ld $31, 0x0($sp)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    // jr $31
    // addiu $sp, $sp, 0x60
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    // $2 was loaded from $19 + $20, the slot address, so the caller gets the cached, newly stored
    // or cleared word.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
