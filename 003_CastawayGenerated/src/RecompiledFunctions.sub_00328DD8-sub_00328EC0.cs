/*
 * Two routines that work on guest registers held in a CpuContext and on guest memory reached
 * through Ps2Memory. Both follow one frame pattern: ask RuntimeDispatcher.CheckEntry whether to
 * run, move Sp down, save Ra, do the work, reload Ra, move Sp back and pass Ra to
 * RuntimeDispatcher.OnReturn. sub_00328DD8 looks at the object whose address is in A1. If bit
 * 0x800 is set, it builds a parameter record in its own stack frame and passes that record to one
 * of two routines. It returns 0 or 1 in V0. sub_00328EC0 fills in the fields of the object in A0,
 * sets two global words through several helper calls, and returns the object address in V0.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns its result in V0. It returns 1 when bit 0x800 of the word at +320 is clear. It
        /// returns 0 when the pointer chain through the global at 0x004a0000+1800 gives a zero word
        /// at +32. Otherwise it returns 1 after calling one of two routines. The record it passes
        /// lives in this frame and is released when Sp is restored at the end.
        /// </summary>
        public static unsafe void sub_00328DD8(CpuContext* ctx, byte* ram)
        {
            // onEntry
            if (RuntimeDispatcher.CheckEntry(0x00328DD8, ctx, ram)) return;
            // Reserves 80 bytes of guest stack. The record takes Sp+0 to Sp+59 and the saved Ra
            // sits at Sp+64, so exactly 80 must be added back before returning, or the caller's Sp
            // is wrong.
            ctx->SetS32(GprNames.Sp, ctx->GetS32(GprNames.Sp) + -80);
            // A2 keeps the object address for the rest of the method, because A1 is overwritten
            // later, first with the halfword at +64 and then with the frame address.
            ctx->SetU64(GprNames.A2, ctx->GetU64(GprNames.A1) + ctx->GetU64(GprNames.Zero));
            // Ra is saved because the nested calls below load Ra with their own return addresses;
            // it is read back from Sp+64 just before OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(GprNames.Sp) + 64, ctx->GetU64(GprNames.Ra));
            ctx->SetS32(GprNames.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprNames.A2) + 320));
            // Only bit 0x800 counts; all other bits of the word at +320 are ignored. For example,
            // a word of 0x00000C01 masks to 0x800 and the record is built, while 0x00000401 masks
            // to 0 and the method returns 1 at once.
            ctx->SetU64(GprNames.V0, ctx->GetU64(GprNames.V0) & 0x800);
            bool flagClear = ctx->GetU64(GprNames.V0) == ctx->GetU64(GprNames.Zero);
            // V0 gets 0x2000 on both paths, but only the set-bit path uses it, as the value stored
            // at Sp+4; the clear-bit path replaces it with 1.
            ctx->SetS32(GprNames.V0, 0x2000);
            if (!flagClear) {
                // 0x3f800000 is the IEEE-754 single-precision bit pattern of 1.0. It passes
                // through AT into FPU register 0 so it can be stored at Sp+36 without change.
                ctx->SetS32(GprNames.AT, 0x3f800000);
                ctx->SetFpuBits(0, ctx->GetU32(GprNames.AT));
                // The word at +76 is loaded here but tested only after the record's default values
                // are written; it decides where Sp+20 comes from.
                ctx->SetS32(GprNames.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprNames.A2) + 76));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 4, ctx->GetU32(GprNames.V0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 36, ctx->GetFpuBits(0));
                // Every record word except Sp+4, Sp+36 and Sp+44 starts at zero. Sp+8, Sp+20,
                // Sp+32 and Sp+40 are overwritten below, so their zero stores are only defaults.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 0, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 12, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 16, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 8, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 20, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 24, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 28, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 32, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 40, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 48, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 52, ctx->GetU32(GprNames.Zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 56, ctx->GetU32(GprNames.Zero));
                // Sp+44 holds the object address itself, so whoever reads the record can reach the
                // object.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 44, ctx->GetU32(GprNames.A2));
                // Sp+20 gets the word at +68 only when the word at +76 is zero and the word at +68
                // is nonzero. In every other case it gets the object address plus 192.
                if (ctx->GetU64(GprNames.V1) == ctx->GetU64(GprNames.Zero)) {
                    ctx->SetS32(GprNames.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprNames.A2) + 68));
                    if (ctx->GetU64(GprNames.V0) != ctx->GetU64(GprNames.Zero)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 20, ctx->GetU32(GprNames.V0));
                    } else {
                    ctx->SetS32(GprNames.V0, ctx->GetS32(GprNames.A2) + 192);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 20, ctx->GetU32(GprNames.V0));
                    }
                } else {
                    ctx->SetS32(GprNames.V0, ctx->GetS32(GprNames.A2) + 192);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 20, ctx->GetU32(GprNames.V0));
                }
                // The constants here are each built from an upper half and a signed lower half.
                // For example, 0x00350000 + (-24048) gives 0x0034A210, because the lower half is
                // negative; likewise 0x00510000 + 19632 gives 0x00514CB0.
                ctx->SetS32(GprNames.V0, 0x00510000);
                // The halfword at +64 is sign-extended before it goes to Sp+8, so 0xFFFF arrives
                // in the record as -1 (0xFFFFFFFF), not 65535.
                ctx->SetS32(GprNames.A1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprNames.A2) + 64));
                ctx->SetS32(GprNames.V0, ctx->GetS32(GprNames.V0) + 19632);
                ctx->SetS32(GprNames.V1, 0x00350000);
                ctx->SetS32(GprNames.A0, 0x004a0000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 32, ctx->GetU32(GprNames.V0));
                ctx->SetS32(GprNames.V1, ctx->GetS32(GprNames.V1) + -24048);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 8, ctx->GetU32(GprNames.A1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 40, ctx->GetU32(GprNames.V1));
                // These are two dependent loads. The word at 0x004a0000+1800 is used as an
                // address, and the word at +32 from it becomes A0, the first argument of either
                // call below.
                ctx->SetS32(GprNames.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprNames.A0) + 1800));
                ctx->SetS32(GprNames.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprNames.V0) + 32));
                // A zero A0 ends the method with V0 = 0. The record already written to the frame
                // is then just released with it.
                bool noTarget = ctx->GetU64(GprNames.A0) == ctx->GetU64(GprNames.Zero);
                ctx->SetU64(GprNames.V0, ctx->GetU64(GprNames.Zero) + ctx->GetU64(GprNames.Zero));
                if (!noTarget) {
                    ctx->SetS32(GprNames.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprNames.A2) + 72));
                    // The word at +72 is tested before V0 is reused for 0x8000, so the test sees
                    // the loaded word and not the constant.
                    bool noHandler = ctx->GetU64(GprNames.V0) == ctx->GetU64(GprNames.Zero);
                    ctx->SetU64(GprNames.V0, ctx->GetU64(GprNames.Zero) | 0x8000);
                    // When the word at +72 is nonzero, Sp+4 changes from 0x2000 to 0x8000 before
                    // sub_00196C18 is called. The other branch leaves 0x2000 in place for
                    // sub_00196AA8. Both calls get A0 from the pointer chain and A1 pointing at
                    // the record.
                    if (!noHandler) {
                        ctx->SetU64(GprNames.A1, ctx->GetU64(GprNames.Sp) + ctx->GetU64(GprNames.Zero));
                        // Ra is loaded with the guest address after this call site, which fits
                        // these methods' habit of passing Ra to OnReturn when they finish.
                        ctx->SetU64(GprNames.Ra, 0x00328EA0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.Sp) + 4, ctx->GetU32(GprNames.V0));
                        sub_00196C18(ctx, ram);
                    } else {
                        ctx->SetU64(GprNames.Ra, 0x00328EB0);
                        ctx->SetU64(GprNames.A1, ctx->GetU64(GprNames.Sp) + ctx->GetU64(GprNames.Zero));
                        sub_00196AA8(ctx, ram);
                    }
                    // V0 is set to 1 after either call, so whatever the callee left in V0 does not
                    // reach the caller.
                    ctx->SetS32(GprNames.V0, 1);
                }
            } else {
                ctx->SetS32(GprNames.V0, 1);
            }
            // All three paths that pass CheckEntry meet here. This reloads Ra, releases the 80
            // bytes and hands the return address to the dispatcher.
            ctx->SetU64(GprNames.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(GprNames.Sp) + 64));
            ctx->SetS32(GprNames.Sp, ctx->GetS32(GprNames.Sp) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(GprNames.Ra));
        }

        /// <summary>
        /// Sets up the fields of the object whose address arrives in A0 and returns that same
        /// address in V0. It calls sub_003DE498 on the part at +1144 and stores to two global
        /// words. It also clears many fields, calls sub_0047C480 and then sub_0047C954 five times
        /// on parts from +536 to +852. Finally it writes 1 to several words, 255 to three bytes and
        /// two float constants.
        /// </summary>
        public static unsafe void sub_00328EC0(CpuContext* ctx, byte* ram)
        {
            // onEntry
            if (RuntimeDispatcher.CheckEntry(0x00328EC0, ctx, ram)) return;
            // Reserves 64 bytes: Ra goes at Sp+0 and the full 128-bit contents of register slots
            // 16, 17 and 18 go at Sp+16 to Sp+63. S0 to S2 are overwritten here and must get the
            // caller's values back at the end.
            ctx->SetS32(GprNames.Sp, ctx->GetS32(GprNames.Sp) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprNames.Sp) + 48, ctx->GetVec(16));
            // S0 keeps the object address across every nested call, because A0 is reused as the
            // argument register.
            ctx->SetU64(GprNames.S0, ctx->GetU64(GprNames.A0) + ctx->GetU64(GprNames.Zero));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprNames.Sp) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprNames.Sp) + 16, ctx->GetVec(18));
            ctx->SetS32(GprNames.A0, ctx->GetS32(GprNames.S0) + 1144);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(GprNames.Sp) + 0, ctx->GetU64(GprNames.Ra));
            // S1 holds the constant 1 for the flag stores. It is set before the calls and read
            // after them, so it relies on the callees leaving S1 unchanged.
            ctx->SetS32(GprNames.S1, 1);
            // The word at +344 is the only field cleared before sub_003DE498 runs; all other field
            // clears come after that call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 344, ctx->GetU32(GprNames.Zero));
            ctx->SetU64(GprNames.Ra, 0x00328EEC);
            // S2 = S0+536 is A0 both for sub_0047C480 and for the first sub_0047C954 call.
            ctx->SetS32(GprNames.S2, ctx->GetS32(GprNames.S0) + 536);
            sub_003DE498(ctx, ram);
            // Stores 0x004e0000 + (-16344) = 0x004DC028 in a global. The offset 4294939816 is
            // -27480 as a 32-bit value. Both operands are uint, so the sum wraps to 0x00530000 -
            // 27480 = 0x005294A8.
            ctx->SetS32(GprNames.V0, 0x004e0000);
            ctx->SetS32(GprNames.V1, 0x00530000);
            ctx->SetS32(GprNames.V0, ctx->GetS32(GprNames.V0) + -16344);
            // The arguments of sub_0047C480 are set well before the call: A0 = S0+536, A1 = 0 and
            // A2 = 600. None of the stores in between touch these registers, but any call inserted
            // in between could change them.
            ctx->SetS32(GprNames.A2, 600);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.V1) + 4294939816, ctx->GetU32(GprNames.V0));
            ctx->SetU64(GprNames.A0, ctx->GetU64(GprNames.S2) + ctx->GetU64(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 524, ctx->GetU32(GprNames.S1));
            ctx->SetU64(GprNames.A1, ctx->GetU64(GprNames.Zero) + ctx->GetU64(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 384, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 372, ctx->GetU32(GprNames.Zero));
            // These are two single-byte clears of the adjacent bytes +368 and +369, not a word.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprNames.S0) + 368, (byte)ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprNames.S0) + 369, (byte)ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 376, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 356, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 404, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 408, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 416, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 432, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 436, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 440, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 444, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 448, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 452, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 456, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 460, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 464, ctx->GetU32(GprNames.Zero));
            // +1204 is cleared in this run, while the fields right after it (+1208 to +1224) are
            // cleared near the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1204, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 340, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 504, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 420, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 412, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 424, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 428, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 508, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 512, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 516, ctx->GetU32(GprNames.Zero));
            ctx->SetU64(GprNames.Ra, 0x00328F84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 528, ctx->GetU32(GprNames.Zero));
            // sub_0047C480 receives (S0+536, 0, 600) as set up above.
            sub_0047C480(ctx, ram);
            ctx->SetS32(GprNames.A1, 0x004e0000);
            ctx->SetU64(GprNames.A0, ctx->GetU64(GprNames.S2) + ctx->GetU64(GprNames.Zero));
            ctx->SetU64(GprNames.Ra, 0x00328F94);
            // Each sub_0047C954 call pairs a field of the object with an address made from
            // 0x004e0000 plus a negative offset; for example, 0x004e0000 + (-26888) = 0x004D96F8.
            // The five destinations are +536, +568, +576, +584 and +852.
            ctx->SetS32(GprNames.A1, ctx->GetS32(GprNames.A1) + -26888);
            sub_0047C954(ctx, ram);
            ctx->SetS32(GprNames.A1, 0x004e0000);
            ctx->SetS32(GprNames.A0, ctx->GetS32(GprNames.S0) + 568);
            ctx->SetU64(GprNames.Ra, 0x00328FA4);
            ctx->SetS32(GprNames.A1, ctx->GetS32(GprNames.A1) + -29048);
            sub_0047C954(ctx, ram);
            ctx->SetS32(GprNames.A1, 0x004e0000);
            ctx->SetS32(GprNames.A0, ctx->GetS32(GprNames.S0) + 576);
            ctx->SetU64(GprNames.Ra, 0x00328FB4);
            ctx->SetS32(GprNames.A1, ctx->GetS32(GprNames.A1) + -26864);
            sub_0047C954(ctx, ram);
            ctx->SetS32(GprNames.A1, 0x004e0000);
            ctx->SetS32(GprNames.A0, ctx->GetS32(GprNames.S0) + 584);
            ctx->SetU64(GprNames.Ra, 0x00328FC4);
            ctx->SetS32(GprNames.A1, ctx->GetS32(GprNames.A1) + -26856);
            sub_0047C954(ctx, ram);
            ctx->SetS32(GprNames.A1, 0x004e0000);
            ctx->SetS32(GprNames.A0, ctx->GetS32(GprNames.S0) + 852);
            ctx->SetU64(GprNames.Ra, 0x00328FD4);
            ctx->SetS32(GprNames.A1, ctx->GetS32(GprNames.A1) + -29032);
            sub_0047C954(ctx, ram);
            // V1 = 255 is written as a byte to +936, +860 and +861. Write8 keeps only the low 8
            // bits, so all three become 0xFF.
            ctx->SetS32(GprNames.V1, 255);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 876, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprNames.S0) + 936, (byte)ctx->GetU32(GprNames.V1));
            // A0 is loaded with 0x004a0000 here but used only much later, as the base of another
            // global store. Nothing in between changes A0.
            ctx->SetS32(GprNames.A0, 0x004a0000);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprNames.S0) + 860, (byte)ctx->GetU32(GprNames.V1));
            // V0 takes the object address as the return value. No later line writes V0, so the
            // caller gets its A0 back.
            ctx->SetU64(GprNames.V0, ctx->GetU64(GprNames.S0) + ctx->GetU64(GprNames.Zero));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprNames.S0) + 861, (byte)ctx->GetU32(GprNames.V1));
            // +1016, +932 and +876 get 1 from S1 while the fields around them are zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1016, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 932, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 864, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 868, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 872, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 880, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 884, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 888, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 892, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 896, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 900, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 904, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 944, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1020, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1024, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1028, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 908, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 912, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 916, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 920, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 924, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 928, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 940, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1032, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1036, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1040, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1044, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1052, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1048, ctx->GetU32(GprNames.Zero));
            // AT carries IEEE-754 single-precision bit patterns into FPU registers 0 and 1:
            // 0x42700000 is 60.0 and 0x44070000 is 540.0. They are stored unchanged at +964 and
            // +968.
            ctx->SetS32(GprNames.AT, 0x42700000);
            ctx->SetFpuBits(0, ctx->GetU32(GprNames.AT));
            ctx->SetS32(GprNames.AT, 0x44070000);
            ctx->SetFpuBits(1, ctx->GetU32(GprNames.AT));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1056, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 964, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 968, ctx->GetFpuBits(1));
            // More fields are set to 1 from S1: +984, +1100, +1104 and +1112 here, and +1160 and
            // +1188 further on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 984, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1100, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1104, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1112, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1060, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 948, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 952, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 956, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 960, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 972, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 976, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 980, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 988, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 992, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 996, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1064, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1068, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1072, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1076, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1084, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1096, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1080, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1088, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1092, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1108, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1116, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1120, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1124, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1128, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1000, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1004, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1008, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1160, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1012, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1132, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1140, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1148, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1152, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1164, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1168, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 520, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1172, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1180, ctx->GetU32(GprNames.Zero));
            // The offset 4294946264 is -21032 as a 32-bit value. With A0 = 0x004a0000, zero is
            // stored to the global word at 0x0049ADD8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.A0) + 4294946264, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1188, ctx->GetU32(GprNames.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1176, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1184, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1196, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1200, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 364, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 472, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 476, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 480, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 484, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 488, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 492, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 500, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1136, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 360, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1208, ctx->GetU32(GprNames.Zero));
            // +1224 is cleared as a 16-bit halfword only, so the bytes after it keep their values.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(GprNames.S0) + 1224, (ushort)ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1220, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1212, ctx->GetU32(GprNames.Zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprNames.S0) + 1216, ctx->GetU32(GprNames.Zero));
            // Restores the three 128-bit slots and Ra from the same offsets they were saved to,
            // releases the 64 bytes and passes Ra to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprNames.Sp) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprNames.Sp) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprNames.Sp) + 16));
            ctx->SetU64(GprNames.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(GprNames.Sp) + 0));
            ctx->SetS32(GprNames.Sp, ctx->GetS32(GprNames.Sp) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(GprNames.Ra));
        }
    }
}
