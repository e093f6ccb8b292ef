/*
 * Seven routines that work on an emulated register file (CpuContext) and byte-addressed memory.
 * Register 29 serves as the stack pointer, register 31 as the return address, and registers 4 to 6
 * are loaded just before each call to pass values. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, reserves a stack frame and saves the
 * registers it overwrites, then restores them and hands register 31 to RuntimeDispatcher.OnReturn.
 * sub_00197CC8 dispatches on a record's first word to sub_00197D18 or sub_00197D98, which, like
 * sub_00197BC8, walk six table entries and pass each to a helper. sub_00197E18 and sub_00197E40
 * reach a function address stored in a record through CallIndirect, and sub_00197EB8 branches on a
 * flag argument and an object field.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static System.Runtime.Intrinsics.X86.Sse;
using static System.Runtime.Intrinsics.X86.Sse2;
using static System.Runtime.Intrinsics.X86.Sse41;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// For the object in register 4, builds six three-float sums and passes each, with its
        /// index 0 to 5, to sub_003502E8 along with the address 32 bytes into the object. Each sum
        /// adds a triple from a 72-byte row, chosen by the word at offset 12, to one of two fixed
        /// triples.
        /// </summary>
        public static unsafe void sub_00197BC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197BC8, ctx, ram)) return;
            // The 160-byte frame holds saved registers 16 to 23 at 0x20 to 0x9F and register 31 at
            // 0x10. Bytes 0 to 11 are the scratch area for the summed triple.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
            // Register 16 keeps the object pointer across the calls below, since register 4 is
            // reused for arguments.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
            ctx->SetS32(4, ctx->GetS32(16) + 32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19));
            // Register 17 is the pass counter and register 18 the byte offset within a row; both
            // start at zero.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20));
            // This is the row stride: a row holds six 12-byte triples (6 × 12 = 72).
            ctx->SetS32(19, 72);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(21));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(22));
            ctx->SetS32(21, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(23));
            ctx->SetS32(22, 5308416);
            // Register 31 is saved before it is overwritten with the first continuation address,
            // and is reloaded at the end for OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            ctx->SetU64(31, 0x00197c14UL);
            ctx->SetS32(23, 2);
            // Called once, with register 4 = object + 32, before the per-index calls.
            sub_00350478(ctx, ram);
            ctx->SetS32(2, 5308416);
            // The base of the 72-byte rows is held in register 20, one of the registers saved in
            // the prologue, for the whole loop.
            ctx->SetS32(20, ctx->GetS32(2) + -16888);
            // Register 5 carries index 0 into the first pass; later passes get their index from
            // the end of the loop body.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            bool __loop__0;
            do {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                ctx->SetS32(4, ctx->GetS32(16) + 32);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(7, ctx->GetS32(21) + -17616);
                // By default the fixed triple is read at register 21 − 17616. The alternative at
                // register 22 − 17600, 16 bytes further on, is used only when the words at offsets
                // 0 and 8 both equal 2.
                bool __t__0 = !(ctx->GetU64(3) == ctx->GetU64(23));
                // The row selector is reread on every pass, so a change to it made during the
                // helper call affects later rows.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                if (!__t__0) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    if (ctx->GetU64(2) == ctx->GetU64(3)) {
                        ctx->SetS32(7, ctx->GetS32(22) + -17600);
                    }
                }
                { long __r = (long)ctx->GetS32(8) * (long)ctx->GetS32(19); ctx->LO = (ulong)(int)(__r); ctx->HI = (ulong)(int)(__r >> 32); ctx->SetS32(3, (int)(__r)); }
                // The fixed triple is loaded into F5, F3 and F4 from offsets +0, +4 and +8. The
                // adds below pair each with the row value from the same offset.
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                // The address of the row triple is selector × 72 (the low half of the signed
                // product, which is also split into LO and HI) + register 18 + row base. For
                // example, selector 2 on the second pass gives 144 + 12 = 156 bytes past the base.
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                ctx->SetS32(18, ctx->GetS32(18) + 12);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                // The three sums are written back to stack offsets 0, 4 and 8 in the same
                // component order as the source triples.
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x00197c8cUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
                // The helper receives register 4 = object + 32, register 5 = current index and
                // register 6 = the stack address of the summed triple.
                sub_003502E8(ctx, ram);
                // The unsigned compare on the incremented counter allows exactly six passes, with
                // indices 0 to 5.
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 6 ? 1 : 0));
                __loop__0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Sets the index for the next pass; on exit this leaves 6 in register 5.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            } while (__loop__0);
            // The registers are reloaded from the offsets they were saved at, and the 160-byte
            // frame is released before returning through register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Dispatches on the first word of the record in register 4. A value of 2 calls
        /// sub_00197D18, 3 calls sub_00197D98, and any other value returns without a call; register
        /// 4 is passed on unchanged.
        /// </summary>
        public static unsafe void sub_00197CC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197CC8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, 2);
            bool __t__1 = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 31 is saved in the 16-byte frame before either call replaces it with a
            // continuation address.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (__t__1) {
                ctx->SetU64(31, 0x00197cf8UL);
                sub_00197D18(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            } else {
                ctx->SetS32(2, 3);
                bool __t__2 = ctx->GetU64(3) == ctx->GetU64(2);
                // The saved register 31 is reloaded before the second test, so the path that makes
                // no call still returns through the right address.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (__t__2) {
                    ctx->SetU64(31, 0x00197d08UL);
                    sub_00197D98(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                }
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes six calls to sub_00350320 with register 4 = record + 32, register 5 = index 0 to 5
        /// and register 6 = a word from a fixed table. The table has 24-byte rows of six words; the
        /// row comes from the word at record offset 8, the column from the index.
        /// </summary>
        public static unsafe void sub_00197D18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197D18, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
            ctx->SetS32(18, 24);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The table base is held in a register saved in the prologue, so it stays valid across
            // the calls.
            ctx->SetS32(19, ctx->GetS32(2) + 8528);
            // The row selector is read before the loop and again after each call, so a change made
            // during a call applies from the next index.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            while (true) {
                ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(17) + 32);
                { long __r = (long)ctx->GetS32(3) * (long)ctx->GetS32(18); ctx->LO = (ulong)(int)(__r); ctx->HI = (ulong)(int)(__r >> 32); ctx->SetS32(3, (int)(__r)); }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // The word address is index × 4 + selector × 24 + base. For example, selector 3
                // and index 2 give 8 + 72 = 80 bytes past the base.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetU64(31, 0x00197d6cUL);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00350320(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 6 ? 1 : 0));
                // Stops after index 5, when the incremented counter reaches 6 and the unsigned
                // compare yields 0.
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Performs the same six-call walk as sub_00197D18, but takes the row selector from record
        /// offset 12. Its table base is 8696 past the shared constant instead of 8528, which is 168
        /// bytes further on.
        /// </summary>
        public static unsafe void sub_00197D98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197D98, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
            ctx->SetS32(18, 24);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(19, ctx->GetS32(2) + 8696);
            // Both reads of the selector, here and at the end of the loop, use offset 12 and must
            // stay in step.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            while (true) {
                ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(17) + 32);
                { long __r = (long)ctx->GetS32(3) * (long)ctx->GetS32(18); ctx->LO = (ulong)(int)(__r); ctx->HI = (ulong)(int)(__r >> 32); ctx->SetS32(3, (int)(__r)); }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetU64(31, 0x00197decUL);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00350320(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 6 ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls the function whose address is the word at record offset 4. Register 4 is set to
        /// the word at offset 8 plus the sign-extended 16-bit value at offset 0; for example, base
        /// 4096 with −16 gives 4080.
        /// </summary>
        public static unsafe void sub_00197E18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197E18, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // Sign extension lets the adjustment at offset 0 move the base downward.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetU64(31, 0x00197e34UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            // The saved register 31 is reloaded after the indirect call so OnReturn gets the
            // caller's address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Ends, like sub_00197E18, in an indirect call with register 4 = base (offset 8) +
        /// adjustment, but the signed halfword at offset 2 decides where the target comes from. If
        /// it is negative, the target is the word at offset 4 and the adjustment is the halfword at
        /// offset 0. Otherwise it indexes 8-byte entries in a table, whose address is stored in the
        /// base object at the halfword offset given at record offset 4. The entry's first halfword
        /// is added to the adjustment, and its second word is the target.
        /// </summary>
        public static unsafe void sub_00197E40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197E40, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
            bool __t__3 = ctx->GetS64(6) < 0;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            if (!__t__3) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                // The entry address is table + index × 8, but the loads below read the 8 bytes
                // that start 8 bytes earlier. For example, index 2 with a table at T copies bytes
                // T + 8 to T + 15.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 3));
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The left/right load pair fetches the 8 bytes whatever their alignment. The store
                // pair copies them to stack offsets 0 to 7, where they are read back as a halfword
                // at 0 and a word at 4.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            } else {
                // In the negative case, offset 4 is read as a full function address instead of a
                // 16-bit offset.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            }
            // Register 6 is unchanged since the first test, so this branch takes the same side as
            // the first one.
            bool __t__4 = ctx->GetS64(6) < 0;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
            if (!__t__4) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x00197ea8UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a flag in register 5, and does anything only when the
        /// word at object offset 232 equals 1. A nonzero flag calls sub_002FC5C0 with the address
        /// 236 bytes into the object. A zero flag clears 12 bytes in an object found through a
        /// fixed global word and calls sub_002A0268 with 1. It then handles the argument object's
        /// word at 0x4AC if it is nonzero, and writes halfword 1 to a fixed global.
        /// </summary>
        public static unsafe void sub_00197EB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00197EB8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            bool __t__5 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!__t__5) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) == ctx->GetU64(2)) {
                    ctx->SetS32(2, 5308416);
                    // Stack words 0, 4 and 8 are zeroed so the copy below writes 12 zero bytes.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
                    // The offset 4294944420 wraps in the 32-bit addition, so this reads the word
                    // 22876 bytes below the constant in register 2.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    // The unaligned store pair writes zero bytes 1188 to 1195 and the word store
                    // covers 1196 to 1199 (0x4AC). All of these go into the object just loaded,
                    // not the one in register 16.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 1195);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 1188);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x000004ac, ctx->GetU32(5));
                    ctx->SetU64(31, 0x00197f10UL);
                    ctx->SetS32(4, 1);
                    sub_002A0268(ctx, ram);
                    // The block below runs only when offset 0x4AC of the argument object is
                    // nonzero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000004ac));
                    bool __t__6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!__t__6) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
                        bool __t__7 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, 4849664);
                        if (!__t__7) {
                            ctx->SetU64(31, 0x00197f30UL);
                            ctx->SetS32(5, 75);
                            // Called with the global word in register 4 and 75 in register 5, and
                            // only when that word is nonzero.
                            sub_00277398(ctx, ram);
                            // Register 2 is set again after the call because the following load
                            // depends on it and the callee can overwrite it.
                            ctx->SetS32(2, 4849664);
                        }
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00197f40UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664));
                        sub_00411190(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000004ac));
                        ctx->SetU64(31, 0x00197f4cUL);
                        // sub_00462E08 receives the value sub_00411190 left in register 2, plus
                        // the object's word at 0x4AC. The field is then zeroed, so a later visit
                        // skips this block.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00462E08(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004ac, ctx->GetU32(0));
                    }
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, 1);
                    // This store runs whenever offset 232 equals 1, whether or not the 0x4AC block
                    // ran.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 10408, (ushort)(uint)ctx->GetU32(2));
                }
            } else {
                // With a nonzero flag, the same offset-232 test is the only guard before the call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) == ctx->GetU64(2)) {
                    ctx->SetU64(31, 0x00197f78UL);
                    ctx->SetS32(4, ctx->GetS32(16) + 236);
                    sub_002FC5C0(ctx, ram);
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
