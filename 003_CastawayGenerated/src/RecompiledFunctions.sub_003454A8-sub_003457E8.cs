/*
 * These routines work on a CpuContext register file and the ram byte block. They take arguments
 * mostly in registers 4 and 5 and return float results in FPU register 0. Each one first calls
 * RuntimeDispatcher.CheckEntry with its own address and skips its whole body when that returns
 * true. All but sub_003456F8 end by handing register 31 to RuntimeDispatcher.OnReturn. Before each
 * nested call, register 31 is loaded with the address to resume at, and routines that make calls
 * lower register 29 to reserve a frame that holds register 31 and any of registers 16–18 they
 * reuse. Several routines read a structure whose word at offset 440 picks between two sets of
 * float fields, and sub_003456F8 and sub_003457E8 share the words at offsets 1780 and 1784.
 */
#pragma warning disable CS8981

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores a fixed word, 0x4E0000 minus 18384, at offset 444 of the object in register 4, then
    /// calls sub_003C0480 only when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_003454A8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the method returns at once, so neither the frame adjustment
        // nor OnReturn below takes place.
        if (RuntimeDispatcher.CheckEntry(0x3454A8, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -16)));
        ctx->SetS32(2, unchecked((int)0x4E0000));
        // Register 31 is saved in the 16-byte frame because the call below overwrites it with its
        // own resume address; it is reloaded before OnReturn.
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -18384)));
        // Only bit 0 of register 5 counts: values 1 and 3 lead to the call, while 0 and 2 do not.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool b0 = ctx->GetU64(5) == ctx->GetU64(0);
        // This store comes before the branch, so offset 444 is written whether or not the call
        // happens, and register 4 still holds the caller's value when sub_003C0480 runs.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 444U)), ctx->GetU32(2));
        if (!b0) { ctx->SetU64(31, 0x3454CCUL); sub_003C0480(ctx, ram); }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in FPU register 0 the float at offset 48 of the object in register 4 when its word
    /// at 440 equals 1, and otherwise the float at offset 32. Any other selector value, including 0
    /// and 2, takes the offset-32 field.
    /// </summary>
    public static void sub_003454D8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3454D8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 440U)))));
        ctx->SetS32(3, unchecked((int)1));
        if (ctx->GetU64(2) == ctx->GetU64(3)) {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 48U))));
        } else {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 32U))));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes the same choice as sub_003454D8 on the word at offset 440, but between the floats at
    /// offsets 64 (selector 1) and 56 (any other value).
    /// </summary>
    public static void sub_003454F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3454F8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 440U)))));
        ctx->SetS32(3, unchecked((int)1));
        if (ctx->GetU64(2) == ctx->GetU64(3)) {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 64U))));
        } else {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 56U))));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x4E0000 minus 18440 at offset 1924 of the object in register 4. It then runs
    /// sub_00403390 and sub_00403270 (argument 2) on the part at offset 1360, clears word 0 between
    /// those two calls, and calls sub_0040B620 on the part at offset 512. When bit 0 of register 5
    /// is set, it also passes sub_003BD250's result and the object to sub_003BFF60.
    /// </summary>
    public static void sub_00345518(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x345518, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -64)));
        ctx->SetS32(2, unchecked((int)0x4E0000));
        // Registers 16–18 are saved because this body keeps the flag, the 1360 sub-object and the
        // object base in them across all the calls. Register 31 is saved at frame offset 0.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16U)), ctx->GetVec(18));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -18440)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 32U)), ctx->GetVec(17));
        // Register 18 holds the object base for the whole body and register 17 the address 1360
        // bytes past it, so later calls reuse them as arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 48U)), ctx->GetVec(16));
        ctx->SetS32(17, unchecked((int)(ctx->GetS32(18) + 1360)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // The caller's register 5 is copied to register 16 before any call, so its bit 0 can still
        // be tested after sub_0040B620.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(18) + 1924U)), ctx->GetU32(2));
        ctx->SetU64(31, 0x34554CUL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00403390(ctx, ram);
        // Word 0 of the object is cleared after sub_00403390 returns and before sub_00403270 is
        // called with the same sub-object.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(18) + 0U)), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x34555CUL);
        ctx->SetS32(5, unchecked((int)2));
        sub_00403270(ctx, ram);
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + 512)));
        ctx->SetU64(31, 0x345568UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0040B620(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool b2 = ctx->GetU64(16) == ctx->GetU64(0);
        // The test result is computed before register 16 is restored, so the early restore does
        // not affect the branch. The restore is repeated inside the branch after the two calls, so
        // both paths return with the saved value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 48U))));
        if (!b2) {
            ctx->SetU64(31, 0x34557CUL);
            sub_003BD250(ctx, ram);
            // The value sub_003BD250 returns in register 2 becomes the first argument of
            // sub_003BFF60, and the object base from register 18 becomes the second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x345588UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 48U))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 32U))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16U))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies 12 bytes from the address in register 5 into the object in register 4: eight bytes go
    /// to offsets 1788 through 1795 and one word goes to offset 1796.
    /// </summary>
    public static void sub_003455A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3455A0, ctx, ram)) return;
        // The left/right load pair with offsets 7 and 0 assembles the eight source bytes in
        // register 2 without needing 8-byte alignment. The matching store pair at 1795 and 1788
        // writes them the same way, which also works when r4+1788 is not 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(5) + 7U)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(5) + 0U)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 8U)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(4) + 1795U)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(4) + 1788U)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 1796U)), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the pointer in word 0 of the object in register 4 and returns, in FPU register 0,
    /// the float at offset 100 of the structure it points to.
    /// </summary>
    public static void sub_003455C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3455C0, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4))))));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 100U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Blends the floats at offsets 92 and 96 of the structure pointed to by word 0 of the object
    /// in register 4. The weight t is what sub_00308258 returns in FPU register 0, and the result
    /// is [96]·t + [92]·(1 − t). For example, t = 0.25 with 4 at offset 92 and 8 at offset 96 gives
    /// 8·0.25 + 4·0.75 = 5.
    /// </summary>
    public static void sub_003455D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3455D0, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16U)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, 0x3455E4UL);
        // Register 16 keeps the object pointer across sub_00308258, which receives the same object
        // in register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00308258(ctx, ram);
        // 0x3F800000 is the IEEE 754 single-precision bit pattern of 1.0; it is moved into FPU
        // register 3 through register 1 so that F3 becomes 1 − t.
        ctx->SetS32(1, unchecked((int)0x3F800000));
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        // Register 16 is restored right after its last use, the pointer load; the remaining steps
        // use only register 2 and FPU registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16U))));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 92U))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 96U))));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps an input x from FPU register 12 linearly from the range between the floats at offsets
    /// 92 and 96 of structure B onto a low/high pair of B. B is the pointer in word 0 of the object
    /// in register 4, and the result is stored at offset 1800 of that object. B's word at 440 picks
    /// the pair: 48 and 52 when it equals 1, otherwise 32 and 36. The result is lo + (x − [92])·(hi
    /// − lo) / ([96] − [92]).
    /// </summary>
    public static void sub_00345618(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x345618, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(6))))));
        ctx->SetS32(3, unchecked((int)1));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 440U)))));
        // x is copied to FPU register 3 first because FPU register 12 is reused below to hold the
        // width [96] − [92].
        ctx->SetFpuBits(3, ctx->GetFpuBits(12));
        if (ctx->GetU64(2) == ctx->GetU64(3)) {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 52U))));
        } else {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 36U))));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(6))))));
        ctx->SetS32(4, unchecked((int)1));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 440U)))));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(4)) {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 48U))));
        } else {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 32U))));
        }
        // F2 now holds hi − lo. B's pointer has been reloaded from the object and stays in
        // register 5 for the remaining reads.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 96U))));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 92U))));
        ctx->SetS32(3, unchecked((int)1));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 440U)))));
        ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // Both branches leave the offset-92 value in F0: it was loaded just above and, for
        // selector 1, is loaded again here, while F1 takes lo once more.
        if (ctx->GetU64(2) == ctx->GetU64(3)) {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 48U))));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 92U))));
        } else {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + 32U))));
        }
        // Worked case: [92] = 0, [96] = 10, lo = 2, hi = 6 and x = 5 give F1 = 2·10 = 20 and F0 =
        // (5 − 0)·4 = 20. Their sum, 40, divided by 10 gives 4.
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // Dividing by [96] − [92] cancels the earlier multiplication of lo by the same width. When
        // the two fields are equal, the divisor is zero and the result is whatever Ps2Float.Div
        // gives for that case.
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + 1800U)), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0030D578 with the caller's register 4, and with the part at offset 512 of that
    /// object in register 5. It then calls sub_00402E88 on that part with a pointer to a 16-byte
    /// stack record: two words from register 0 followed by two floats of 1.0.
    /// </summary>
    public static void sub_003456A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3456A8, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 32U)), ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)(ctx->GetS32(4) + 512)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16U)), ctx->GetU64(31));
        ctx->SetU64(31, 0x3456C0UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0030D578(ctx, ram);
        // 0x3F800000 is the IEEE 754 single-precision pattern of 1.0, stored at frame offsets 8
        // and 12.
        ctx->SetS32(1, unchecked((int)0x3F800000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(0));
        // Register 5 points at the record at frame offset 0, and all four of its words are written
        // before sub_00402E88 is reached.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 12U)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 4U)), ctx->GetU32(0));
        ctx->SetU64(31, 0x3456E4UL);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 8U)), ctx->GetFpuBits(0));
        sub_00402E88(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 32U))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16U))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 3 at offset 1780 of the object in register 4 and continues straight into
    /// sub_00345700 with the other registers unchanged, so that method's OnReturn also ends this
    /// one.
    /// </summary>
    public static void sub_003456F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3456F8, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 1780U)), ctx->GetU32(3));
        sub_00345700(ctx, ram);
    }

    /// <summary>
    /// First, sub_00307C28 fills a buffer at the bottom of a 480-byte frame, and four floats from
    /// it are copied into the structure in word 0 of the object in register 4. Next, several fields
    /// are cleared and four fixed floats are written into that structure. Finally, sub_0030B628 is
    /// called on the object with one more fixed float in FPU register 12.
    /// </summary>
    public static void sub_00345700(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x345700, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -480)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 464U)), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 448U)), ctx->GetU64(31));
        ctx->SetU64(31, 0x345718UL);
        // The buffer starts at the new stack pointer and can use up to 448 bytes, because saved
        // register 31 sits at frame offset 448 and register 16 at 464.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00307C28(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 96U))));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Word 0 of the object is read again before each store, so each copy (offsets 96, 92, 108,
        // 104) goes through the pointer as it stands at that moment.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 152)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 96U)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 92U))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 92U)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 108U))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 108U)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 104U))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 104U)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 52U)), ctx->GetU32(0));
        bool b3;
        // In this do-while, register 5 counts up from its value set before the copies, and
        // register 4 starts at object offset 152 and advances 48 bytes per pass. It stops once
        // register 5 is no longer below 6 (unsigned) and always runs at least once. From a start
        // of 0 it makes six passes, clearing object offsets 196, 244, 292, 340, 388 and 436.
        do {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 44U)), ctx->GetU32(0));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 6UL ? 1 : 0));
            b3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 48)));
        } while (!b3);
        ctx->SetS32(2, unchecked((int)0x4A0000));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        // Adding 4294946608 to a 32-bit unsigned value wraps, so this reads at 0x4A0000 minus
        // 20688. The later offsets 4294946612, 4294946624 and 4294946628 likewise subtract 20684,
        // 20672 and 20668.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4294946608U))));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 148U)), ctx->GetU32(0));
        ctx->SetS32(2, unchecked((int)0x4A0000));
        // The fixed floats go to offsets 32, 36, 48 and 52 of the structure in word 0, with the
        // pointer reloaded before each store. These are the same offsets that sub_003454D8 and
        // sub_00345618 read as selector-dependent values.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 32U)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4294946612U))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        ctx->SetS32(2, unchecked((int)0x4A0000));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4294946624U))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 36U)), ctx->GetFpuBits(0));
        ctx->SetS32(2, unchecked((int)0x4A0000));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4294946628U))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        ctx->SetS32(2, unchecked((int)0x4E0000));
        // 4294950456 wraps to 0x4E0000 minus 16840, and the float there becomes the FPU register
        // 12 argument of sub_0030B628, which receives the object in register 4.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4294950456U))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 48U)), ctx->GetFpuBits(1));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
        ctx->SetU64(31, 0x3457C4UL);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 52U)), ctx->GetFpuBits(0));
        sub_0030B628(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x4E0000));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 464U))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -18384)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 448U))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 444U)), ctx->GetU32(2));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 480)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Puts register 5 into offset 1780 of the object in register 4 and moves the old value to
    /// 1784. The word at 0x510000 plus 20224 gates this: the update happens when that word is zero,
    /// or when the word at offset 688 of what it points to is 0 or 8. Any other value skips it.
    /// </summary>
    public static void sub_003457E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3457E8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)0x510000));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 20224U)))));
        bool skip = false;
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, unchecked((int)4));
        } else {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 688U)))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
                // XOR with 8 gives zero only for 8; the unsigned test 0 < result then sets
                // register 3 for any other nonzero value, and that suppresses the update.
                ctx->SetU64(2, ctx->GetU64(2) ^ 8UL);
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            }
            skip = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)4));
        }
        if (!skip) {
            // Register 2 holds 4 here on every path. A register 5 of 4 is replaced by the previous
            // value from 1784, so the swap brings it back. For example, with 1780 = 2 and 1784 =
            // 3, passing 4 leaves 1780 = 3 and 1784 = 2, while passing 1 leaves 1780 = 1 and 1784
            // = 2.
            if (ctx->GetU64(5) == ctx->GetU64(2)) {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 1784U)))));
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 1780U)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 1780U)), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 1784U)), ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
