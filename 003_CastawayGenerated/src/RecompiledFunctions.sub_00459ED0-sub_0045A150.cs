/*
 * Fills or resets a record whose address arrives in register 4, working on the register file in
 * CpuContext and on guest memory in ram. sub_00459ED0 clamps four float arguments and stores them
 * at fixed offsets of the record, along with two bytes derived from them. sub_0045A150 writes
 * fixed default values to the same fields. Both then run the same tail: when sub_0047C2F0 returns
 * nonzero, they get an object from sub_00411190 using a constant base and call through a function
 * address read from it. If sub_00479FD0 then returns 1, they copy the six bytes at record offsets
 * 55 to 60 into offsets 61 to 66. Each routine builds its frame through register 29, saves the
 * registers it reuses, and passes the saved register 31 to RuntimeDispatcher.OnReturn on exit.
 */
using System.Runtime.CompilerServices;

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record pointer in register 4 and four floats in f12 to f15. The clamped f12 goes
    /// to the word at +4 with a flag byte at +55, f14 to the word at +0, and the clamped f13 to +28
    /// with a scaled byte at +56. f15 goes to +24.
    /// </summary>
    public static void sub_00459ED0(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x0045_9ED0u, ctx, ram)) return;
        // Reserves a 96-byte frame; the saves below use offsets 0 to 88 of it, and the same
        // offsets are read back before the matching +96 at exit.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetS32(6, (int)6);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetFpuBits(23));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(22));
        // The float arguments move into f20 to f23 because f12, f0 and f1 are overwritten as
        // scratch below. The order is crossed: f21 takes f14 and f22 takes f13.
        ctx->SetFpuBits(23, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(21));
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(14));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the address execution resumes at after the call; the routines
        // here hand it to RuntimeDispatcher.OnReturn on exit.
        ctx->SetU64(31, (ulong)0x0045_9F18u);
        // Arguments to sub_0047C480 are the address of the record bytes at offsets 55 to 60 in
        // register 4, register 0 in register 5, and the count 6 in register 6.
        ctx->SetS32(4, (ctx->GetS32(16) + 55));
        sub_0047C480(ctx, ram);
        ctx->SetFpuBits(12, ctx->GetU32(0));
        // Clamp of f20: f12 starts from register 0's bits. Only when 0 <= f20 does it become the
        // smaller of f20 and the constant whose bits are built in register 1, so a negative f20
        // stores the starting value.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[20]);
        if (ctx->Cop1Condition) {
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Min(ctx->F[20], ctx->F[0]);
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
        // The flag byte written at +55 is 1 when the clamped value is above f0 (register 0's bits)
        // and comes from register 0 otherwise. The assignment of 1 runs first and is replaced only
        // on the non-positive path.
        bool firstPositive = ctx->Cop1Condition;
        ctx->SetS32(2, (int)1);
        if (!firstPositive) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Builds a fixed bit pattern in register 1 (upper half loaded, low bits ORed in) and moves
        // it to f1. If f21 equals it exactly, that pattern is stored unchanged at +0, bypassing
        // the clamp.
        ctx->SetS32(1, (int)-1068957696);
        ctx->SetU64(1, (ctx->GetU64(1) | 3670ul));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 55u), (byte)(ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[1]);
        bool firstIsDefault = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetFpuBits(12));
        if (!firstIsDefault) {
            // f0 still holds register 0's bits here, so this is the same lower-bound test as for
            // f20; the upper bound is the constant built on the next line.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[21]);
            if (ctx->Cop1Condition) {
                ctx->SetS32(1, (int)1092616192);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Min(ctx->F[21], ctx->F[0]);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
        }
        // Second clamp, of f22, uses the same bounds as the first and leaves the result in f12 for
        // the word at +28.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[22]);
        if (ctx->Cop1Condition) {
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Min(ctx->F[22], ctx->F[0]);
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(1, (int)1130102784);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
        bool secondNotPositive = !ctx->Cop1Condition;
        // The clamped value is multiplied by a constant. When it is positive, a second constant is
        // added before CvtWS converts the sum to a 32-bit integer; otherwise the product is
        // converted directly. Only the low 8 bits survive the mask, so the byte at +56 keeps the
        // converted integer modulo 256.
        ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        if (!secondNotPositive) {
            ctx->SetS32(1, (int)1108082688);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            ctx->SetU64(2, (ctx->GetU64(2) & 255ul));
        } else {
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetU64(2, (ctx->GetU64(2) & 255ul));
        }
        ctx->SetS32(1, (int)-1068957696);
        ctx->SetU64(1, (ctx->GetU64(1) | 3670ul));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 56u), (byte)(ctx->GetU32(2)));
        // Same exact-match test as for f21, now for f23: a match leaves the pattern in f0 and
        // writes it at +24; otherwise f0 is reset and clamped. The word at +28 is written before
        // the branch, so both paths store it.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[23], ctx->F[0]);
        bool thirdIsDefault = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetFpuBits(12));
        if (!thirdIsDefault) {
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[23]);
            if (ctx->Cop1Condition) {
                ctx->SetS32(1, (int)1092616192);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Min(ctx->F[23], ctx->F[0]);
            }
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetFpuBits(0));
        // Registers 18 and 17 keep record+61 and record+55 across the calls below; sub_0047C2F0
        // receives them as registers 4 and 5 with count 6.
        ctx->SetS32(18, (ctx->GetS32(16) + 61));
        ctx->SetS32(17, (ctx->GetS32(16) + 55));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)0x0045_A07Cu);
        ctx->SetS32(6, (int)6);
        sub_0047C2F0(ctx, ram);
        // Register 2 is overwritten with the constant right after the test, so the comparison has
        // to be captured first. The constant is the base for the word read at +1664.
        bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)4849664);
        if (!lookupFailed) {
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 52u)));
            ctx->SetU64(31, (ulong)0x0045_A090u);
            // sub_00411190 gets the word at base+1664 and the byte at record+52; the address it
            // returns in register 2 is used at once to read the word at +520.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1664u)));
            sub_00411190(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 520u)));
            // From the entry at +24 of that object, a signed 16-bit offset is added to
            // sub_00411190's result to form the first argument. The word at +28 is the target
            // passed to RuntimeDispatcher.CallIndirect.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
            uint target = ctx->GetU32(5);
            ctx->SetU64(31, (ulong)0x0045_A0A4u);
            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            bool callFailed = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 6 is loaded with record+55 before the test so it is ready as the third
            // argument to sub_00479FD0; the bytes at +52 and +53 go in registers 4 and 5.
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!callFailed) {
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 53u)));
                ctx->SetU64(31, (ulong)0x0045_A0B8u);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 52u)));
                sub_00479FD0(ctx, ram);
                ctx->SetS32(3, (int)1);
                // Only a return value of exactly 1 leads to the copy; any other value skips it.
                if (ctx->GetU64(2) == ctx->GetU64(3)) {
                    // The loop is chosen from the low two bits of destination | source | 6; a
                    // nonzero result selects the byte loop.
                    ctx->SetU64(2, (ctx->GetU64(18) | ctx->GetU64(17)));
                    ctx->SetU64(2, (ctx->GetU64(2) | 6ul));
                    ctx->SetU64(2, (ctx->GetU64(2) & 3ul));
                    bool unaligned = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)6);
                    if (!unaligned) {
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(3, (int)1);
                        bool more;
                        do {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                            ctx->SetS32(5, (ctx->GetS32(5) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                            more = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(4, (ctx->GetS32(4) + 4));
                        } while (more);
                    } else {
                        // Register 3 counts down from 6, set before the branch, so this copies
                        // record+55..+60 to record+61..+66 one byte per pass. The do-while runs
                        // its body before testing, so the count must start at 1 or more.
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        bool more;
                        do {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                            ctx->SetS32(5, (ctx->GetS32(5) + 1));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)(ctx->GetU32(2)));
                            more = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(4, (ctx->GetS32(4) + 1));
                        } while (more);
                    }
                }
            }
        }
        // Restores every saved register from the offsets used on entry, then releases the 96 bytes
        // and returns through RuntimeDispatcher.OnReturn with the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88u)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Resets the record in register 4, using a six-byte stack buffer at the frame base; the
    /// defaults are written only when sub_0047C2F0 returns nonzero.
    /// </summary>
    public static void sub_0045A150(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0045_A150u, ctx, ram)) return;
        // In the 64-byte frame the buffer occupies offsets 0 to 5, the return address sits at +16
        // and the two vector registers at +32 and +48, so the buffer does not overlap the saves.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetS32(6, (int)6);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x0045_A174u);
        // sub_0047C480 gets the stack buffer address, register 0 and the count 6, the same
        // argument pattern sub_00459ED0 uses on the record.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(17, (ctx->GetS32(16) + 55));
        // sub_0047C2F0 then gets record+55 and the stack buffer with count 6.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)0x0045_A188u);
        ctx->SetS32(6, (int)6);
        sub_0047C2F0(ctx, ram);
        bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)4849664);
        if (!lookupFailed) {
            // Defaults: the bytes at +55 and +56 and the words at +4 and +28 take register 0's
            // value. The words at +0 and +24 get the bit pattern that sub_00459ED0 stores
            // unclamped.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 55u), (byte)(ctx->GetU32(0)));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 56u), (byte)(ctx->GetU32(0)));
            ctx->SetS32(1, (int)-1068957696);
            ctx->SetU64(1, (ctx->GetU64(1) | 3670ul));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // From here the call sequence matches sub_00459ED0: base+1664 and the byte at +52 go
            // to sub_00411190, then the returned object's entry at +24 and +28 is called.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1664u)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 52u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetFpuBits(0));
            ctx->SetU64(31, (ulong)0x0045_A1C0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            sub_00411190(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 520u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
            uint target = ctx->GetU32(5);
            ctx->SetU64(31, (ulong)0x0045_A1D4u);
            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            bool callFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!callFailed) {
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 52u)));
                ctx->SetU64(31, (ulong)0x0045_A1E8u);
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 53u)));
                sub_00479FD0(ctx, ram);
                ctx->SetS32(3, (int)1);
                if (ctx->GetU64(2) == ctx->GetU64(3)) {
                    // Destination record+61 is built in register 4 and moved to register 3,
                    // because register 4 becomes the source pointer record+55 inside the loops.
                    ctx->SetS32(4, (ctx->GetS32(16) + 61));
                    ctx->SetU64(2, (ctx->GetU64(4) | ctx->GetU64(17)));
                    ctx->SetU64(2, (ctx->GetU64(2) | 6ul));
                    ctx->SetU64(2, (ctx->GetU64(2) & 3ul));
                    bool unaligned = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)6);
                    if (!unaligned) {
                        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                        ctx->SetS32(5, (int)1);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        bool more;
                        do {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(5, (ctx->GetS32(5) + -1));
                            ctx->SetS32(4, (ctx->GetS32(4) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            more = !(ctx->GetU64(5) == ctx->GetU64(0));
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                        } while (more);
                    } else {
                        // Register 5 counts down from 6, set before the branch, so this copies
                        // bytes +55..+60 to +61..+66 as in sub_00459ED0.
                        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        bool more;
                        do {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(5, (ctx->GetS32(5) + -1));
                            ctx->SetS32(4, (ctx->GetS32(4) + 1));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(2)));
                            more = !(ctx->GetU64(5) == ctx->GetU64(0));
                            ctx->SetS32(3, (ctx->GetS32(3) + 1));
                        } while (more);
                    }
                }
            }
        }
        // Restores the two vector registers and register 31 from their frame offsets, releases the
        // 64 bytes and returns through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
