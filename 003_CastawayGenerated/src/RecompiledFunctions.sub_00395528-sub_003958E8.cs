/*
 * Seven routines that act on guest memory through a CpuContext of numbered registers and a byte
 * pointer to RAM. Each starts by returning at once if RuntimeDispatcher.CheckEntry returns true
 * for its own address. Otherwise it moves register 29 down to open a stack frame and saves
 * callee-kept registers and the return address in register 31. It takes arguments in registers 4
 * to 6 and finally restores everything and passes register 31 to RuntimeDispatcher.OnReturn.
 * Before every nested call, register 31 is loaded with the address that follows the call, and
 * register 0 is read as zero, so adding it is a plain register copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_0038D158 once for each object in a chain whose first pointer is the word at
        /// the address in register 4. Each object links to the next through the word at its offset
        /// 84, and register 5 is passed unchanged to every call.
        /// </summary>
        public static void sub_00395528(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, nothing below runs, so no frame is opened and no
            // registers are saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x00395528u, ctx, ram)) return;
            // Opens a 48-byte frame: register 31 goes at offset 0, register 17 at 16 and register
            // 16 at 32, each 128-bit save in its own 16-byte slot.
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            // Register 16 holds the current object; a zero head pointer skips the loop, so
            // sub_0038D158 is never called.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
            var b = ((ctx->GetU64(16) == ctx->GetU64(0)));
            // Register 5 is copied into register 17 because a nested call may overwrite argument
            // registers, and it is restored into register 5 before each call.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b) {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 4 always carries the current object into the call; the loop ends when the
            // link word read from offset 84 is zero.
            do {
            ctx->SetU64(31, 0x00395550UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0038D158(ctx, ram);
            // The link is read only after sub_0038D158 returns, so any change that call makes to
            // offset 84 decides which object comes next.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            b = ((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (!b);
            }
            // Restores registers 16, 17 and 31 from the frame and pops the 48 bytes before handing
            // control back.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Gets a new object from sub_003ACFC8, sets up its fields and flag words, stores its
        /// address through the pointer in register 4, and returns that pointer in register 2. The
        /// stores must stay in order, because later steps read back words written earlier, such as
        /// offset 8 and offset 92.
        /// </summary>
        public static void sub_00395570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00395570u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 64);
            ctx->SetS32(2, 0x00530000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // 0x00530000 plus the sign-extended offset 0xFFFF991C addresses 0x0052991C; the word
            // there becomes the first argument to sub_003ACFC8, with 100 as the second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF991Cu));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // Only the upper half is set here; the OR with 0xF00D after the call completes
            // register 17 as 0xBAACF00D, which is stored at offset 76.
            ctx->SetS32(17, unchecked((int)0xBAAC0000u));
            ctx->SetU64(31, 0x0039559CUL);
            ctx->SetS32(5, 0x0064);
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(17) | 0x0000F00DUL);
            // The result of sub_003ACFC8 in register 2 becomes the object address in register 16
            // for the rest of the routine.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0x002E);
            ctx->SetU64(31, 0x003955B4UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Passes the object, 0x2E and zero to sub_003ACC28.
            sub_003ACC28(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x004E0000u));
            ctx->SetS32(4, ctx->GetS32(16) + 12);
            // 0x004E0000 plus 13504 gives 0x004E34C0; it is stored at offset 8 and later read back
            // as the table behind the indirect call.
            ctx->SetS32(3, ctx->GetS32(3) + 13504);
            ctx->SetU64(31, 0x003955C8UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            // sub_00364268 receives the address twelve bytes into the object.
            sub_00364268(ctx, ram);
            // The three AND masks 0xFFFEFFFF, 0xFFFDFFFF and 0xFFF3FFFF clear bits 16 to 19 of the
            // word at offset 92 and keep the other bits.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(2, unchecked((int)0xFFFE0000u));
            ctx->SetU64(2, ctx->GetU64(2) | 0x0000FFFFUL);
            ctx->SetS32(4, unchecked((int)0xFFFD0000u));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(4) | 0x0000FFFFUL);
            ctx->SetS32(2, unchecked((int)0xFFF30000u));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(2) | 0x0000FFFFUL);
            // 0x3F800000 is the IEEE 754 single-precision bit pattern for 1.0; it passes through
            // FPU register 0 into the six float fields stored below.
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            ctx->SetS32(5, 0x0001);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
            // This 16-bit store comes after the 32-bit store to offset 92 and zeroes two of the
            // four bytes just written.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 92u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x0039564CUL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetFpuBits(0));
            // sub_003ACDE8 is called with the object in register 4 and 1 in register 5.
            sub_003ACDE8(ctx, ram);
            // The word at offset 92 gains bit 20 (0x00100000) and loses bit 21 (mask 0xFFDFFFFF).
            // The word at offset 88 gains bits 17 to 30 (0x7FFE0000), and the word at offset 0
            // loses bit 5 (0xFFFFFFDF).
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, unchecked((int)0x00100000u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(2, unchecked((int)0xFFDF0000u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) | 0x0000FFFFUL);
            ctx->SetS32(3, unchecked((int)0x7FFE0000u));
            ctx->SetS32(4, unchecked((int)0xFFFFFFDFu));
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(3));
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(4));
            ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(5));
            ctx->SetS32(3, unchecked((int)0xFFFFFFEFu));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(6));
            ctx->SetS32(4, unchecked((int)0xFF030000u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(7));
            ctx->SetU64(4, ctx->GetU64(4) | 0x0000FFFFUL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
            ctx->SetS32(8, 0x00040000);
            // The object address is stored through the pointer saved in register 18. Every later
            // access reloads the object from there instead of using register 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(16));
            ctx->SetS32(5, unchecked((int)0x004E0000u));
            ctx->SetS32(6, unchecked((int)0x004E0000u));
            ctx->SetS32(5, ctx->GetS32(5) + 20696);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(6, ctx->GetS32(6) + 20192);
            ctx->SetS32(7, 0x0886);
            // Clears bit 4 of the word at offset 0 with mask 0xFFFFFFEF.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            // The mask 0xFF03FFFF clears bits 18 to 23 and the OR with 0x00040000 sets bit 18, so
            // that six-bit field ends up holding 1.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
            // Reads the table pointer at offset 8, then a signed 16-bit adjustment at table offset
            // 8 and a target at table offset 12. Register 4 becomes the object address plus that
            // adjustment.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            var t7 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003956ECUL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // The target is called with 0x004E50D8 (0x004E0000 plus 20696) in register 5,
            // 0x004E4EE0 (0x004E0000 plus 20192) in register 6 and 0x0886 in register 7.
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
            // 65536 ORed with 0xFFFF gives 0x0001FFFF, which sets bits 0 to 16 of the word at
            // offset 88.
            ctx->SetS32(4, 65536);
            ctx->SetU64(4, ctx->GetU64(4) | 0x0000FFFFUL);
            // Register 2 returns the pointer that was passed in register 4.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 88u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 88u, ctx->GetU32(3));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
            // Zeroes offsets 84 and 80 last, each time reloading the object through register 18.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 80u, ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears the word at offset 76 of the object held at the address in register 4, then calls
        /// the routine named in the object's table at offsets 24 and 28. If bit 0 of register 5 is
        /// set, it finally calls sub_003AD7F8 with the word at 0x00529918, the pointer from
        /// register 4 and 4.
        /// </summary>
        public static void sub_00395730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00395730u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            // Register 17 holds the pointer to the object, so the object itself is read from the
            // word it points to.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetU32(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            // As in sub_00395570, the signed halfword is added to the object address to form
            // register 4 before the indirect call to the word at table offset 28.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            var t7 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00395768UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            // Only bit 0 of the saved register 5 is tested; when it is zero, sub_003AD7F8 is
            // skipped.
            ctx->SetU64(16, ctx->GetU64(16) & 0x00000001UL);
            var b = ((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetS32(2, 0x00530000);
            if (!b) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x00530000 plus sign-extended 0xFFFF9918 addresses 0x00529918.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x00395784UL);
            ctx->SetS32(6, 0x0004);
            sub_003AD7F8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores 0x004E2750 (0x004E0000 plus 10064) at offset 20 of the object in register 4. If
        /// the word at offset 12 is nonzero, it passes that word and 3 to sub_003A2478. If bit 0 of
        /// register 5 is set, it then calls sub_003AD7F8 with the word at 0x00529918, the object
        /// and 0x18.
        /// </summary>
        public static void sub_003957B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003957B0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            ctx->SetS32(2, unchecked((int)0x004E0000u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 10064);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            // A zero word at offset 12 skips sub_003A2478, and the flag test below still runs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            var b = ((ctx->GetU64(4) == ctx->GetU64(0)));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b) {
            ctx->SetU64(31, 0x003957E4UL);
            ctx->SetS32(5, 0x0003);
            sub_003A2478(ctx, ram);
            }
            // Register 17 carries the original register 5 across the call to sub_003A2478, because
            // argument registers are not kept.
            ctx->SetU64(2, ctx->GetU64(17) & 0x00000001UL);
            var b_1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 0x00530000);
            if (!b_1) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x00395800UL);
            ctx->SetS32(6, 0x0018);
            sub_003AD7F8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Repeats the steps of sub_003957B0 exactly, including the value stored at offset 20 and
        /// the third argument of 0x18; only the return addresses placed in register 31 differ.
        /// </summary>
        public static void sub_00395818(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00395818u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            ctx->SetS32(2, unchecked((int)0x004E0000u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 10064);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            var b = ((ctx->GetU64(4) == ctx->GetU64(0)));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b) {
            ctx->SetU64(31, 0x0039584CUL);
            ctx->SetS32(5, 0x0003);
            sub_003A2478(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(17) & 0x00000001UL);
            var b_1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 0x00530000);
            if (!b_1) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x00395868UL);
            ctx->SetS32(6, 0x0018);
            sub_003AD7F8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Follows the same steps as sub_003957B0, but passes 0x1C instead of 0x18 as the third
        /// argument to sub_003AD7F8.
        /// </summary>
        public static void sub_00395880(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00395880u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            ctx->SetS32(2, unchecked((int)0x004E0000u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 10064);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            var b = ((ctx->GetU64(4) == ctx->GetU64(0)));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b) {
            ctx->SetU64(31, 0x003958B4UL);
            ctx->SetS32(5, 0x0003);
            sub_003A2478(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(17) & 0x00000001UL);
            var b_1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 0x00530000);
            if (!b_1) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x003958D0UL);
            ctx->SetS32(6, 0x001C);
            sub_003AD7F8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00381C00 with the incoming register 4 and zero in register 5. If bit 0 of the
        /// incoming register 5 is set, it then calls sub_003AD7F8 with the word at 0x00529918, the
        /// incoming register 4 value and 0x30.
        /// </summary>
        public static void sub_003958E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003958E8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // Registers 16 and 17 keep the incoming arguments, because register 5 is zeroed for
            // the first call and both may change inside it.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            ctx->SetU64(31, 0x00395908UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00381C00(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(16) & 0x00000001UL);
            var b = ((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetS32(2, 0x00530000);
            if (!b) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x00395924UL);
            // 0x30 is 48, the largest third argument passed to sub_003AD7F8 in these routines.
            ctx->SetS32(6, 0x0030);
            sub_003AD7F8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            // The saved return address is read back from offset 0 of the frame before the 48 bytes
            // are popped, so OnReturn receives the caller's value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
