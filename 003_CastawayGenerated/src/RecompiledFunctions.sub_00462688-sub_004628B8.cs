/*
 * Each method runs one guest routine on the emulated CPU state in ctx and the guest memory in ram.
 * Arguments arrive in register 4 and float registers 12 and up, and results leave in register 2.
 * Every method first lets RuntimeDispatcher.CheckEntry take over and ends by passing the saved
 * return address to RuntimeDispatcher.OnReturn. Most of them work on one object whose word at
 * offset 520 points to a table of pairs: a signed 16-bit adjustment followed by a function
 * address. They call through that table with register 4 set to the object plus the adjustment.
 * Together they keep two float fields at 484 and 488 that count down toward zero and fire table
 * callbacks, copy bytes 476–491 to 492–507 for a four-float call, and update records reached
 * through the pointer at object offset 508.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: 0x462688
    // Stack frame: 32 bytes
    // Prologue saves: ra=$31
    public static void sub_00462688(CpuContext* ctx, byte* ram)
    {
        // Returns 1 and zeroes the words at object offsets 480 and 488 when the table callback at
        // 24/28 returns nonzero, and returns 0 otherwise; when CheckEntry returns true the method
        // returns at once.
        if (RuntimeDispatcher.CheckEntry(0x462688, ctx, ram)) return;

        // Reserves 32 bytes of guest stack: all 128 bits of register 16 go to sp+16 and the return
        // address to sp+0, and both are read back before OnReturn.
        ctx->S32[29] = ctx->S32[29] + -32;  // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 16u, ctx->Vec(16));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        // Register 16 keeps the object pointer across the call, because register 4 is overwritten
        // with the adjusted pointer.
        ctx->U64[16] = ctx->U64[4] + ctx->U64[0];  // daddu
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 520u);  // lw
        // The halfword at table+24 is sign-extended, so a negative adjustment moves the pointer
        // below the object; e.g. -8 on object 0x1000 passes 0x0FF8.
        ctx->S32[4] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 24u));  // lh
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 28u);  // lw
        var fptr_00000004 = ctx->U32[2];  // move
        // The return address is set before the call, but the add that builds register 4 on the
        // next line must still run before CallIndirect.
        ctx->U64[31] = 0x004626AC;  // nal
        ctx->S32[4] = ctx->S32[16] + ctx->S32[4];  // addu
        RuntimeDispatcher.CallIndirect(fptr_00000004, ctx, ram);
        // The callee's result has to be tested here, before register 2 is overwritten with the
        // default 1.
        var isZero = ctx->U64[2] == ctx->U64[0];  // beq
        ctx->S32[2] = 1;  // addiu
        if (!isZero)  // bne
        {
            // Both stores write the zero register, clearing offsets 480 and 488 only on the
            // nonzero path.
            Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 480u, ctx->U32[0]);  // sw
            Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 488u, ctx->U32[0]);  // sw
        }
        else
        {
            // The result becomes 0 when the callback returned 0, and the two fields keep their
            // values.
            ctx->U64[2] = ctx->U64[0] + ctx->U64[0];  // daddu
        }
        ctx->Vec(16, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 16u));  // lq
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        ctx->S32[29] = ctx->S32[29] + 32;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x4626D8
    // Stack frame: 0 bytes
    // No prologue (leaf or tail-call)
    public static void sub_004626D8(CpuContext* ctx, byte* ram)
    {
        // Leaf routine: stores the raw bits of float register 12 into the word at register 4 + 488
        // and returns 1. It uses no stack, so sp and the return address pass straight through to
        // OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x4626D8, ctx, ram)) return;

        Ps2Memory.Write32(ctx, ram, ctx->U32[4] + 488u, ctx->FpuBits(12));  // swc1
        ctx->S32[2] = 1;  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x4626E8
    // Stack frame: 48 bytes
    // Prologue saves: ra=$31
    public static void sub_004626E8(CpuContext* ctx, byte* ram)
    {
        // Returns 1 only when the table callbacks at 88/92 and then 104/108 both return nonzero. A
        // zero from the first skips the second and yields 0.
        if (RuntimeDispatcher.CheckEntry(0x4626E8, ctx, ram)) return;

        // The 48-byte frame holds registers 16 and 17 (128 bits each) and the return address.
        ctx->S32[29] = ctx->S32[29] + -48;  // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 32u, ctx->Vec(16));  // sq
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 16u, ctx->Vec(17));  // sq
        ctx->U64[16] = ctx->U64[4] + ctx->U64[0];  // daddu
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        // Register 17 starts at 0 and becomes the result on every path where the second call does
        // not run.
        ctx->U64[17] = ctx->U64[0] + ctx->U64[0];  // daddu
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 520u);  // lw
        ctx->S32[4] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 88u));  // lh
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 92u);  // lw
        var fptr_00000004 = ctx->U32[2];  // move
        ctx->U64[31] = 0x00462714;  // nal
        ctx->S32[4] = ctx->S32[16] + ctx->S32[4];  // addu
        RuntimeDispatcher.CallIndirect(fptr_00000004, ctx, ram);
        // isZero is taken before register 2 is replaced by register 17, which is still 0.
        var isZero = ctx->U64[2] == ctx->U64[0];  // beq
        ctx->U64[2] = ctx->U64[17] + ctx->U64[0];  // daddu
        if (!isZero)  // bne
        {
            ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 520u);  // lw
            ctx->S32[4] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 104u));  // lh
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 108u);  // lw
            var fptr_00000004_1 = ctx->U32[2];  // move
            ctx->U64[31] = 0x00462730;  // nal
            ctx->S32[4] = ctx->S32[16] + ctx->S32[4];  // addu
            RuntimeDispatcher.CallIndirect(fptr_00000004_1, ctx, ram);
            // The unsigned compare with zero turns any nonzero return into 1, including values
            // with the top bit set; e.g. 0xFFFFFFFF gives 1, and 0 gives 0.
            ctx->U64[17] = ctx->U64[0] < ctx->U64[2] ? 1 : 0u;  // sltu
            ctx->U64[2] = ctx->U64[17] + ctx->U64[0];  // daddu
        }
        ctx->Vec(16, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 32u));  // lq
        ctx->Vec(17, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 16u));  // lq
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        ctx->S32[29] = ctx->S32[29] + 48;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x462750
    // Stack frame: 32 bytes
    // Prologue saves: ra=$31
    public static void sub_00462750(CpuContext* ctx, byte* ram)
    {
        // Steps the float fields at 484 and 488 toward zero by one constant k each and always
        // returns 1. A field holding exactly 0.0 is skipped. Otherwise k is subtracted, and if the
        // result is at or below 0 the field is set to 0 and its callback runs: 88/92 for 484 and
        // 104/108 for 488. A field at 3k reads 2k, then k, then 0 on the third call, which is also
        // the call that fires the callback.
        if (RuntimeDispatcher.CheckEntry(0x462750, ctx, ram)) return;

        ctx->S32[29] = ctx->S32[29] + -32;  // daddiu
        // Float register 2 holds 0.0, the zero register's bits, as the comparison value.
        ctx->SetFpuBits(2, ctx->U32[0]);  // mtc1
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 16u, ctx->Vec(16));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        ctx->U64[16] = ctx->U64[4] + ctx->U64[0];  // daddu
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 484u));  // lwc1
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);  // c.eq.s
        // When the first field is idle, only the second field is loaded for the next test.
        if (ctx->Cop1Condition)  // bc1tl
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 488u));  // lwc1
        }
        else
        {
            // The constant is read from 0x004A0000 + 4294966724; the unsigned sum wraps at 32
            // bits, so the address is 0x004A0000 - 572.
            ctx->S32[2] = unchecked((int)0x004A0000);  // lui
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 4294966724u));  // lwc1
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);  // sub.s
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);  // c.le.s
            // The difference is stored before the test; when it is at or below zero the next block
            // overwrites it with 0, so a negative value never stays in the field.
            Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 484u, ctx->FpuBits(0));  // swc1
            if (ctx->Cop1Condition)  // bc1tl
            {
                Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 484u, ctx->FpuBits(2));  // swc1
                ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 520u);  // lw
                ctx->S32[4] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 88u));  // lh
                ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 92u);  // lw
                var fptr_00000004 = ctx->U32[2];  // move
                ctx->U64[31] = 0x004627AC;  // nal
                ctx->S32[4] = ctx->S32[16] + ctx->S32[4];  // addu
                // The callback runs after the field is already 0, so it sees the cleared value.
                RuntimeDispatcher.CallIndirect(fptr_00000004, ctx, ram);
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 488u));  // lwc1
            // 0.0 is loaded into float register 2 again so the next comparison does not depend on
            // what the callback left there.
            ctx->SetFpuBits(2, ctx->U32[0]);  // mtc1
        }
        // Second field: the same steps as the first, on offset 488 with callback 104/108.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);  // c.eq.s
        if (ctx->Cop1Condition)  // bc1tl
        {
            ctx->Vec(16, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 16u));  // lq
        }
        else
        {
            ctx->S32[2] = unchecked((int)0x004A0000);  // lui
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 4294966724u));  // lwc1
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);  // sub.s
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);  // c.le.s
            Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 488u, ctx->FpuBits(0));  // swc1
            if (ctx->Cop1Condition)  // bc1tl
            {
                Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 488u, ctx->FpuBits(2));  // swc1
                ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 520u);  // lw
                ctx->S32[4] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 104u));  // lh
                ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 108u);  // lw
                var fptr_00000004_1 = ctx->U32[2];  // move
                ctx->U64[31] = 0x004627FC;  // nal
                ctx->S32[4] = ctx->S32[16] + ctx->S32[4];  // addu
                RuntimeDispatcher.CallIndirect(fptr_00000004_1, ctx, ram);
            }
            ctx->Vec(16, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 16u));  // lq
        }
        ctx->S32[2] = 1;  // addiu
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        ctx->S32[29] = ctx->S32[29] + 32;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x462810
    // Stack frame: 16 bytes
    // Prologue saves: ra=$31
    public static void sub_00462810(CpuContext* ctx, byte* ram)
    {
        // Copies the 16 bytes at object offsets 476–491 to 492–507, then calls table entry 120/124
        // and returns whatever that callee leaves in register 2.
        if (RuntimeDispatcher.CheckEntry(0x462810, ctx, ram)) return;

        ctx->S32[29] = ctx->S32[29] + -16;  // daddiu
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        // Each ldl/ldr pair builds one 64-bit value from the eight bytes starting at the lower
        // offset, whatever the alignment: offset 476 into register 2 and offset 484 into register
        // 3. That source range includes both countdown fields.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->U32[4] + 483u);  // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->U32[4] + 476u);  // ldr
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->U32[4] + 491u);  // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->U32[4] + 484u);  // ldr
        // The sdl/sdr pairs write the two values back unaligned at 492 and 500; sub_00462858 later
        // reads this copy as four floats.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->U32[4] + 499u);  // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->U32[4] + 492u);  // sdr
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->U32[4] + 507u);  // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->U32[4] + 500u);  // sdr
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[4] + 520u);  // lw
        // Register 5 carries the adjustment because register 4 still holds the object and is
        // adjusted in place just before the call.
        ctx->S32[5] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 120u));  // lh
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 124u);  // lw
        var fptr_00000004 = ctx->U32[2];  // move
        ctx->U64[31] = 0x0046284C;  // nal
        ctx->S32[4] = ctx->S32[4] + ctx->S32[5];  // addu
        RuntimeDispatcher.CallIndirect(fptr_00000004, ctx, ram);
        // Register 2 is not touched after the call, so the callee's result is returned.
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        ctx->S32[29] = ctx->S32[29] + 16;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x462858
    // Stack frame: 16 bytes
    // Prologue saves: ra=$31
    public static void sub_00462858(CpuContext* ctx, byte* ram)
    {
        // Passes the floats at 492, 496, 500 and 504 in float registers 12–15 to table entry
        // 80/84, with register 4 set to the object plus the adjustment. It returns the callee's
        // register 2.
        if (RuntimeDispatcher.CheckEntry(0x462858, ctx, ram)) return;

        ctx->S32[29] = ctx->S32[29] + -16;  // daddiu
        // Register 3 keeps the object pointer, so register 4 can be replaced while the float loads
        // are still pending.
        ctx->U64[3] = ctx->U64[4] + ctx->U64[0];  // daddu
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        ctx->S32[5] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 520u);  // lw
        ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 504u));  // lwc1
        ctx->S32[4] = unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->U32[5] + 80u));  // lh
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[5] + 84u);  // lw
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 492u));  // lwc1
        ctx->S32[4] = ctx->S32[3] + ctx->S32[4];  // addu
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 496u));  // lwc1
        var fptr_00000004 = ctx->U32[2];  // move
        ctx->U64[31] = 0x00462888;  // nal
        // This last argument load comes after the return address is set but still runs before
        // CallIndirect, so all four floats are in place.
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 500u));  // lwc1
        RuntimeDispatcher.CallIndirect(fptr_00000004, ctx, ram);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        ctx->S32[29] = ctx->S32[29] + 16;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x462898
    // Stack frame: 16 bytes
    // Prologue saves: ra=$31
    public static void sub_00462898(CpuContext* ctx, byte* ram)
    {
        // Passes the word at object offset 508 to sub_00458DB8 in register 4 and returns whatever
        // that routine leaves in register 2.
        if (RuntimeDispatcher.CheckEntry(0x462898, ctx, ram)) return;

        ctx->S32[29] = ctx->S32[29] + -16;  // daddiu
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        ctx->U64[31] = 0x004628A8;  // nal
        ctx->S32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[4] + 508u);  // lw
        sub_00458DB8(ctx, ram);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        ctx->S32[29] = ctx->S32[29] + 16;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    // Function: 0x4628B8
    // Stack frame: 64 bytes
    // Prologue saves: ra=$31
    public static void sub_004628B8(CpuContext* ctx, byte* ram)
    {
        // Updates one record at base + offset, where the base is the pointer at object offset 508,
        // using float register 12 as the value v. It applies sub_0035D6E8 to (record+40 minus
        // record+56) and to (v minus record+56). Only when the first result is smaller does it
        // store v at +40 and v minus record+56 at +72. It then sets the word at +104 to 1 when
        // record+56 times v is at or below 0, and it never clears that word.
        if (RuntimeDispatcher.CheckEntry(0x4628B8, ctx, ram)) return;

        ctx->S32[29] = ctx->S32[29] + -64;  // daddiu
        // The record offset is register 5 × 8 + register 6 × 4, computed with 32-bit shifts that
        // wrap; e.g. register 5 = 2 and register 6 = 3 give 16 + 12 = 28.
        ctx->S32[6] = unchecked((int)ctx->U32[6] << 2);  // sll
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 32u, ctx->Vec(16));  // sq
        ctx->S32[5] = unchecked((int)ctx->U32[5] << 3);  // sll
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 16u, ctx->Vec(17));  // sq
        ctx->S32[16] = ctx->S32[6] + ctx->S32[5];  // addu
        // Float registers 21 and 20 are saved at sp+56 and sp+48 because they carry v and the
        // first result across the calls.
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 56u, ctx->FpuBits(21));  // swc1
        ctx->U64[17] = ctx->U64[4] + ctx->U64[0];  // daddu
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 48u, ctx->FpuBits(20));  // swc1
        ctx->SetFpuBits(21, ctx->FpuBits(12));  // mov.s
        Ps2Memory.Write64(ctx, ram, ctx->U32[29], ctx->U64[31]);  // sd
        // The base pointer is read from the object again after each call instead of being kept in
        // a register.
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 508u);  // lw
        ctx->S32[3] = ctx->S32[2] + ctx->S32[16];  // addu
        ctx->U64[2] = ctx->U64[3] + ctx->U64[0];  // daddu
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 56u));  // lwc1
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 40u));  // lwc1
        ctx->U64[31] = 0x00462900;  // nal
        // The first argument is record+40 minus record+56.
        ctx->F[12] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);  // sub.s
        sub_0035D6E8(ctx, ram);
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 508u);  // lw
        // The first result moves to float register 20 so the second call can return its own result
        // in float register 0.
        ctx->SetFpuBits(20, ctx->FpuBits(0));  // mov.s
        ctx->S32[2] = ctx->S32[2] + ctx->S32[16];  // addu
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 56u));  // lwc1
        ctx->U64[31] = 0x00462918;  // nal
        ctx->F[12] = Ps2Float.Sub(ctx->F[21], ctx->F[12]);  // sub.s
        sub_0035D6E8(ctx, ram);
        // The test is strict less-than, so equal results leave the record unchanged.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);  // c.lt.s
        if (!ctx->Cop1Condition)  // bc1tl
        {
            ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 508u);  // lw
        }
        else
        {
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 508u);  // lw
            ctx->S32[2] = ctx->S32[2] + ctx->S32[16];  // addu
            // v replaces record+40, and record+72 receives v minus record+56, the same difference
            // passed to the second call.
            Ps2Memory.Write32(ctx, ram, ctx->U32[2] + 40u, ctx->FpuBits(21));  // swc1
            ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 508u);  // lw
            ctx->S32[2] = ctx->S32[3] + ctx->S32[16];  // addu
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 56u));  // lwc1
            ctx->U64[3] = ctx->U64[2] + ctx->U64[0];  // daddu
            ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);  // sub.s
            Ps2Memory.Write32(ctx, ram, ctx->U32[3] + 72u, ctx->FpuBits(0));  // swc1
            ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 508u);  // lw
        }
        // Zero is placed in float register 1 for the sign test.
        ctx->SetFpuBits(1, ctx->U32[0]);  // mtc1
        ctx->S32[2] = ctx->S32[3] + ctx->S32[16];  // addu
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 56u));  // lwc1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);  // mul.s
        // The product is at or below zero when record+56 and v have opposite signs or either is
        // zero; e.g. 2.0 × -1.5 = -3.0 sets the word, while 2.0 × 1.5 does not.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);  // c.le.s
        ctx->U64[3] = ctx->U64[2] + ctx->U64[0];  // daddu
        if (ctx->Cop1Condition)  // bc1tl
        {
            ctx->S32[2] = 1;  // addiu
            Ps2Memory.Write32(ctx, ram, ctx->U32[3] + 104u, ctx->U32[2]);  // sw
        }
        ctx->Vec(16, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 32u));  // lq
        ctx->Vec(17, Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 16u));  // lq
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29]);  // ld
        // Float registers 21 and 20 are read back from the frame before sp is released.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->U32[29] + 56u));  // lwc1
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->U32[29] + 48u));  // lwc1
        ctx->S32[29] = ctx->S32[29] + 64;  // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

}
