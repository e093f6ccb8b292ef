/*
 * Each method runs one MIPS routine over a shared CpuContext and RAM. Arguments arrive in
 * registers 4 to 6, results leave in register 2 or FPU register 0, register 29 is the stack
 * pointer and register 31 the return address. Every method starts by asking
 * RuntimeDispatcher.CheckEntry whether to skip its body, and all but sub_0017A238 finish by
 * handing register 31 to RuntimeDispatcher.OnReturn. Several methods work on fields of an object
 * passed in register 4: a word at +236 is cleared by sub_0017A250 and set by sub_0017A470, and a
 * word at +192 that gates the result of sub_0017A2F8 is cleared by sub_0017A368. Four methods
 * share a lookup chain: sub_00346710, then sub_00346758 on its result, where a zero from the
 * second means nothing was found.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Clears fields of the object whose address arrives in register 4. It then passes the integers
    /// at +392 and +396 (offsets 32 and 36 of the sub-block at +360) to sub_00280180, along with
    /// the value sub_002800F0 returns. A 48-byte frame holds the saved register 16 and the return
    /// address.
    /// </summary>
    public static unsafe void sub_0017A1B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A1B0u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu
        ctx->SetS32(2, unchecked(1)); // addiu
        // The two zero words at sp and sp+4 form an 8-byte zero source that the unaligned ldl/ldr
        // pair below reads back into register 3.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0)); // sw
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        ctx->SetS32(16, ctx->GetS32(4) + 360); // daddiu
        // ldl at +7 and ldr at +0 together fetch bytes sp..sp+7 whatever their alignment, so
        // register 3 becomes zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7)); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 0)); // ldr
        // sdl at +67 and sdr at +60 cover bytes 60 through 67 of the object; reading them back and
        // storing at +52..+59 zeroes a second 8-byte field with the same value.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 67)); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 60)); // sdr
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 67)); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 60)); // ldr
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 59)); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 52)); // sdr
        // Register 2 still holds 1 from the addiu above, so offsets 68 and 72 become 1 while 48
        // and 120 become zero.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 68), ctx->GetU32(2)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 72), ctx->GetU32(2)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 48), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 120), ctx->GetU32(0)); // sw
        // Register 31 gets the return address before the call. The store on the next line is the
        // jump's delay slot and runs first, so the word at +368 is already zero when sub_002800F0
        // runs.
        ctx->SetU64(31, unchecked(1548804)); // jal
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0)); // sw
        sub_002800F0(ctx, ram); // call
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))); // lw
        // The value returned in register 2 becomes the first argument. The loads around the jal
        // supply the third and second arguments, and the lw at +32 is the delay slot that runs
        // before the call.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, unchecked(1548820)); // jal
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))); // lw
        sub_00280180(ctx, ram); // call
        // Registers 16 and 31 come back from the frame before the stack pointer is released, so
        // OnReturn dispatches to the caller's address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads its own inputs: FPU register 1 gets the bit pattern of 0.5, and FPU registers 0 and 2
    /// get the floats at offsets 8304 and 8300 of the base that lui builds.
    /// </summary>
    public static unsafe void sub_0017A238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A238u, ctx, ram)) return; // returned from callee
        ctx->SetS32(3, unchecked(4784128)); // lui
        ctx->SetS32(1, unchecked(1056964608)); // lui
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8304))); // lwc1
        ctx->SetS32(2, unchecked(4784128)); // lui
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8300))); // lwc1
        // Control continues into sub_0017A250 with those three FPU registers set; callers entering
        // sub_0017A250 directly must set FPU registers 0, 1 and 2 themselves.
        sub_0017A250(ctx, ram); // j
    }
    /// <summary>
    /// Scales FPU registers 0 and 2 by FPU register 1 and converts both to integers. It stores them
    /// at +36 and +32 of the sub-block at +360 in the object from register 4, then runs two rounds
    /// of sub_002800F0 followed by sub_00280180. The 80-byte frame saves registers 16 to 19 and the
    /// return address.
    /// </summary>
    public static unsafe void sub_0017A250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A250u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu
        ctx->SetFpuF(0, Ps2Float.Mul(ctx->GetFpuF(0), ctx->GetFpuF(1))); // mul.s
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq
        ctx->SetFpuF(2, Ps2Float.Mul(ctx->GetFpuF(2), ctx->GetFpuF(1))); // mul.s
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19)); // sq
        // Example: with the 0.5 from sub_0017A238 and FPU register 0 at 640.0, the product is
        // 320.0 and register 18 receives 320. Register 17 takes the scaled FPU register 2 the same
        // way. Rounding of non-integral products is up to Ps2Float.CvtWS.
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->GetFpuF(0))); // cvt.w.s
        ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->GetFpuF(2))); // cvt.w.s
        ctx->SetS32(17, (int)ctx->GetFpuBits(0)); // mfc1
        // Register 19 keeps the object address across the calls, since register 4 is overwritten
        // by each callee result.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetS32(16, ctx->GetS32(19) + 360); // daddiu
        // The store at +32 on the jal's delay slot runs before the call, so both integers are in
        // place when sub_002800F0 runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(18)); // sw
        ctx->SetU64(31, unchecked(1548948)); // jal
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(17)); // sw
        sub_002800F0(ctx, ram); // call
        // The first sub_00280180 call takes the integers straight from registers 17 and 18; the
        // second, after +368 is zeroed, rereads them from +32 and +36.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // move
        ctx->SetU64(31, unchecked(1548964)); // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        sub_00280180(ctx, ram); // call
        // Clears the word at +236 of the object; sub_0017A470 sets the same offset to 1.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 236), ctx->GetU32(0)); // sw
        ctx->SetU64(31, unchecked(1548976)); // jal
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0)); // sw
        sub_002800F0(ctx, ram); // call
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))); // lw
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, unchecked(1548992)); // jal
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))); // lw
        sub_00280180(ctx, ram); // call
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores the raw bits of the float at offset 14796 of the lui base into +116 of the object in
    /// register 4, and zeroes +136. It makes no calls and uses no stack frame.
    /// </summary>
    public static unsafe void sub_0017A2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A2E0u, ctx, ram)) return; // returned from callee
        ctx->SetS32(2, unchecked(5308416)); // lui
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 14796))); // lwc1
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 116), ctx->GetFpuBits(0)); // swc1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns a float in FPU register 0 for the object in register 4. The result is 0.0 if the
    /// lookup chain finds nothing or the word at +192 is zero; otherwise it is the float from
    /// sub_00308258, remapped by a multiply-add.
    /// </summary>
    public static unsafe void sub_0017A2F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A2F8u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetU64(31, unchecked(1549068)); // jal
        // Register 16 keeps the object address; this move is the jal's delay slot, so it happens
        // before sub_00346710 runs.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        sub_00346710(ctx, ram); // call
        ctx->SetU64(31, unchecked(1549076)); // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        sub_00346758(ctx, ram); // call
        // A zero result from sub_00346758 skips the float call and forces FPU register 0 to 0.0
        // through an mfc1 of register 0.
        if (ctx->GetU64(2) != ctx->GetU64(0)) // beqz
        {
            ctx->SetU64(31, unchecked(1549092)); // jal
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
            sub_00308258(ctx, ram); // call
            // lui plus ori build the bit patterns of about 0.65 and about 0.35, so the result is
            // f0 * 0.65 + 0.35. An input of 0.0 gives about 0.35, and 1.0 gives about 1.0.
            ctx->SetS32(1, unchecked(1059454976)); // lui
            ctx->SetU64(1, ctx->GetU64(1) | 26214); // ori
            ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
            ctx->SetS32(1, unchecked(1051918336)); // lui
            ctx->SetU64(1, ctx->GetU64(1) | 13107); // ori
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1
            ctx->SetFpuF(0, Ps2Float.Mul(ctx->GetFpuF(0), ctx->GetFpuF(1))); // mul.s
            ctx->SetFpuF(0, Ps2Float.Add(ctx->GetFpuF(0), ctx->GetFpuF(2))); // add.s
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetU32(0)); // mfc1
        }
        // The word at +192 is read before register 16 is restored, and register 2 is left holding
        // it on return. Once sub_0017A368 clears this word, the method yields 0.0 even when the
        // lookup succeeds.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 192))); // lw
        // The test is taken before the lq because that lq sits in the branch delay slot and runs
        // on both paths.
        var branch_taken_1 = ctx->GetU64(2) != ctx->GetU64(0); // nop
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
        if (!branch_taken_1)
        {
            ctx->SetFpuBits(0, ctx->GetU32(0)); // mfc1
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears the word at +192 of the object in register 4, which makes sub_0017A2F8 return 0.0 for
    /// that object.
    /// </summary>
    public static unsafe void sub_0017A368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A368u, ctx, ram)) return; // returned from callee
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 192), ctx->GetU32(0)); // sw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 when the float at +152 of the structure pointed to by a global word
    /// equals 0.0, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_0017A370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A370u, ctx, ram)) return; // returned from callee
        ctx->SetS32(2, unchecked(5308416)); // lui
        ctx->SetFpuBits(1, ctx->GetU32(0)); // mtc1
        // The large unsigned offset wraps modulo 2^32 in the uint arithmetic, so it acts as a
        // displacement of -22912 from the lui base. Register 3 receives a pointer, and the float
        // is read 152 bytes past it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384))); // lw
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 152))); // lwc1
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->GetFpuF(0), ctx->GetFpuF(1)); // c.eq.s
        var branch_taken_2 = ctx->Cop1Condition; // nop
        // The addiu is the branch delay slot, so 1 is written on both paths; only the not-equal
        // path then overwrites it with zero.
        ctx->SetS32(2, unchecked(1)); // addiu
        if (!branch_taken_2)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Saves the return address in a 16-byte frame and calls sub_00160F00 with the argument
    /// registers unchanged. Its result registers pass back as they are.
    /// </summary>
    public static unsafe void sub_0017A3A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A3A0u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetU64(31, unchecked(1549232)); // jal
        sub_00160F00(ctx, ram); // call
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs the lookup chain and, when sub_00346758 returns nonzero, calls sub_003457E8 with that
    /// value and 2. Register 2 then holds that call's result, or zero if the lookup failed.
    /// </summary>
    public static unsafe void sub_0017A3C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A3C0u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetU64(31, unchecked(1549264)); // jal
        sub_00346710(ctx, ram); // call
        ctx->SetU64(31, unchecked(1549272)); // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        sub_00346758(ctx, ram); // call
        var branch_taken_3 = ctx->GetU64(2) == ctx->GetU64(0); // beq
        // This move is the delay slot of the beq, so register 4 receives the lookup result on both
        // paths.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
        if (!branch_taken_3)
        {
            ctx->SetU64(31, unchecked(1549288)); // jal
            ctx->SetS32(5, unchecked(2)); // addiu
            sub_003457E8(ctx, ram); // call
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns zero in register 2 when register 5 is zero or when sub_0024D728 on it returns zero.
    /// Otherwise it calls sub_0024D728 a second time and passes that result, with the original
    /// register 5, to sub_001AE2E0, whose result it returns.
    /// </summary>
    public static unsafe void sub_0017A3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A3F8u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16)); // sq
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move
        // The branch test is computed before the sd because that store is the delay slot and must
        // run whether or not the branch is taken.
        var branch_taken_4 = ctx->GetU64(16) == ctx->GetU64(0); // beq
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        if (!branch_taken_4)
        {
            ctx->SetU64(31, unchecked(1549332)); // jal
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
            sub_0024D728(ctx, ram); // call
            // The beqz result reuses the same flag, so a zero argument and a zero result from
            // sub_0024D728 both reach the single return-zero path below.
            branch_taken_4 = ctx->GetU64(2) == ctx->GetU64(0); // beqz
        }
        if (branch_taken_4)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
        }
        else
        {
            ctx->SetU64(31, unchecked(1549356)); // jal
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
            sub_0024D728(ctx, ram); // call
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
            ctx->SetU64(31, unchecked(1549368)); // jal
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move
            sub_001AE2E0(ctx, ram); // call
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies the 8 bytes at +208..+215 of the object in register 4 to +8..+15. The unaligned
    /// ldl/ldr and sdl/sdr pairs mean neither offset needs 8-byte alignment.
    /// </summary>
    public static unsafe void sub_0017A448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A448u, ctx, ram)) return; // returned from callee
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 215)); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 208)); // ldr
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 216))); // lw
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 15)); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 8)); // sdr
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(5)); // sw
        // Register 2 is the return value, 1 on the only path.
        ctx->SetS32(2, unchecked(1)); // addiu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(0)); // sw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and a pointer to three floats in register 5, and runs the
    /// lookup chain on the object. On success it copies the floats to the stack, calls sub_00161DB0
    /// with them, passes the lookup result and that buffer to sub_003455A0, and sets +236 of the
    /// object to 1.
    /// </summary>
    public static unsafe void sub_0017A470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A470u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        ctx->SetU64(31, unchecked(1549456)); // jal
        // Register 18 keeps the object and register 16 the float pointer, both set before the
        // first call runs.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move
        sub_00346710(ctx, ram); // call
        ctx->SetU64(31, unchecked(1549464)); // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        sub_00346758(ctx, ram); // call
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // move
        var branch_taken_5 = ctx->GetU64(17) == ctx->GetU64(0); // beq
        // This is the delay slot of the beq: register 4 gets the object back on both paths, ready
        // as the first argument of sub_00161DB0.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move
        if (!branch_taken_5)
        {
            // The floats at +0, +4 and +8 land at sp, sp+4 and sp+8, a 12-byte buffer below the
            // saved return address at sp+16. Register 5 points to the buffer and register 6 is
            // zero for the call.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))); // lwc1
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lwc1
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))); // lwc1
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1)); // swc1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0)); // swc1
            ctx->SetU64(31, unchecked(1549512)); // jal
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2)); // swc1
            sub_00161DB0(ctx, ram); // call
            // The lookup result kept in register 17 becomes the first argument, and the same stack
            // buffer the second.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
            ctx->SetU64(31, unchecked(1549524)); // jal
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move
            sub_003455A0(ctx, ram); // call
            // Writes 1 at +236 of the object; sub_0017A250 writes zero there.
            ctx->SetS32(2, unchecked(1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 236), ctx->GetU32(2)); // sw
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes the sub_00346758 result straight to sub_00308258 with no zero test. It maps the
    /// returned FPU register 0 value x to ((x + 1.0) * 0.5) * w, where w is the float at offset
    /// 8296 of the lui base. Example: x = -1.0 gives 0.0, x = 0.0 gives 0.5w, and x = 1.0 gives w.
    /// </summary>
    public static unsafe void sub_0017A4F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17A4F8u, ctx, ram)) return; // returned from callee
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetU64(31, unchecked(1549576)); // jal
        sub_00346710(ctx, ram); // call
        ctx->SetU64(31, unchecked(1549584)); // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        sub_00346758(ctx, ram); // call
        ctx->SetU64(31, unchecked(1549592)); // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
        sub_00308258(ctx, ram); // call
        // lui alone builds the bit patterns of 1.0 and 0.5, since their low halves are zero.
        ctx->SetS32(1, unchecked(1065353216)); // lui
        ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1
        ctx->SetS32(2, unchecked(4784128)); // lui
        ctx->SetS32(1, unchecked(1056964608)); // lui
        ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1
        ctx->SetFpuF(0, Ps2Float.Add(ctx->GetFpuF(0), ctx->GetFpuF(2))); // add.s
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8296))); // lwc1
        // Register 31 is reloaded between the float operations; no call follows, so this ordering
        // does not change the result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetFpuF(0, Ps2Float.Mul(ctx->GetFpuF(0), ctx->GetFpuF(3))); // mul.s
        ctx->SetFpuF(0, Ps2Float.Mul(ctx->GetFpuF(1), ctx->GetFpuF(0))); // mul.s
        ctx->SetS32(29, ctx->GetS32(29) + 16); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
