/*
 * Two routines run on an emulated register file (ctx) and guest memory (ram), following MIPS
 * conventions. Register 29 is the stack pointer and 31 the return address, registers 4 to 9 carry
 * arguments and register 2 a result. Registers 16 to 21 and FPU register 20 are saved on entry and
 * restored before returning. sub_0011B090 runs three similar stages. Each stage combines 64-byte
 * blocks of floats through sub_003DB2C8 in stack scratch space, copies a combined block to a
 * pointer returned by sub_00404108, and may run sub_003DB1D8 on it in place. sub_0011AFA0 is
 * called twice along the way to rewrite the first 48 bytes of a 64-byte scratch block while
 * keeping its last 16 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Treats a1 as a 64-byte block of four 16-byte rows of floats. It saves the row at offset
        /// 0x30 and replaces it with (0, 0, 0, 1.0). It calls sub_003DD280 with the caller's a2 and
        /// scratch at sp+0x20, then combines that scratch with the block through sub_003DB2C8 into
        /// sp+0x60. Finally it writes the first three result rows over the block and restores the
        /// saved row.
        /// </summary>
        public static void sub_0011AFA0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped before any frame is built, so no
            // stack or register state is touched here.
            if (RuntimeDispatcher.CheckEntry(0x0011afa0, ctx, ram))
            {
                return;
            }
            // Reserves a 0xE0-byte frame; every stack offset below is relative to this lowered
            // r29, and the same amount is added back just before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -0xe0);
            // 0x3f800000 is the IEEE-754 single-precision bit pattern of 1.0; it passes through r1
            // into FPU register 0 and is then stored at sp+0x1c.
            ctx->SetS32(1, 0x3f800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetVec(16));
            // Adding register 0, which is always zero on MIPS, makes these plain register copies:
            // a0 takes the caller's a2 and r16 keeps a1.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetFpuBits(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0, ctx->GetVec(18));
            // r17 points at the block's fourth row (a1 + 0x30) and r18 at scratch sp+0x20; both
            // are saved registers, so they survive the calls below.
            ctx->SetS32(17, ctx->GetS32(16) + 0x30);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xa0, ctx->GetU64(31));
            ctx->SetS32(18, ctx->GetS32(29) + 0x20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(0));
            // The row swap goes through FPU registers. F1 to F4 load the original words at
            // a1+0x30..0x3c, while F0, F5 and F6 load the zeros at sp+0x10..0x18 and F7 the 1.0 at
            // sp+0x1c. Every load comes before any store, so no original word is lost.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x30));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x1c));
            // Stores the replacement row (0, 0, 0, 1.0) into the block and parks the original row
            // at sp+0x0..0xc for restoring after the calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetFpuBits(6));
            // 1159204 is 0x11B024, 0x84 past this routine's entry, used as the guest return
            // address for the call; the caller's own r31 is already saved at sp+0xA0.
            ctx->SetU64(31, 1159204ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xc, ctx->GetFpuBits(7));
            sub_003DD280(ctx, ram);
            // sub_003DB2C8 gets a0 = sp+0x60, a1 = sp+0x20 and a2 = the block, so it sees the
            // modified fourth row; the four quadwords at sp+0x60..0x9f are read back afterwards.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x60);
            ctx->SetU64(31, 1159220ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            // Result rows from sp+0x60, 0x70 and 0x80 go to block offsets 0x0, 0x10 and 0x20, and
            // the parked words at sp+0x0..0xc are reloaded into F0, F2, F3 and F1.
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetVec(2));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xb0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xc));
            // These four word stores put every word of the fourth row back to its value from
            // before the calls, so only the first 48 bytes of the block change.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetFpuBits(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(3));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetVec(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetVec(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xc, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetFpuBits(3));
            // r16, r17 and r31 are reloaded before r29 is raised, because each load is addressed
            // through the current frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xd0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xc0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xa0));
            ctx->SetS32(29, ctx->GetS32(29) + 0xe0);
            // Control continues at the guest address in r31 through the dispatcher; register 2 is
            // not set in this routine.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Keeps a0 as a base record in r18 with 64-byte blocks at offsets 0x40, 0x80, 0xc0, 0x140,
        /// 0x1c0, 0x200 and 0x240, and words at 0x280, 0x284 and 0x288. a1 (r19) goes to
        /// sub_00404240 and sub_00404108 and supplies the float at +0x60. a2 (r17) and a3 (r21)
        /// feed the two sub_0011AFA0 calls.
        /// </summary>
        public static void sub_0011B090(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0011b090, ctx, ram))
            {
                return;
            }
            // Frame layout: 0x00..0x27f holds 64-byte scratch blocks at 0x40-byte steps, 0x280
            // holds r31, 0x290..0x2ef holds r16 to r21, and 0x2f0 holds FPU register 20.
            ctx->SetS32(29, ctx->GetS32(29) + -0x300);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2e0, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2d0, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2c0, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2b0, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x2a0, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x290, ctx->GetVec(21));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // FPU register 20 is callee-saved, so its bits are parked here before it becomes 1.0,
            // the reference value for the three equality tests.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x2f0, ctx->GetFpuBits(20));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x280, ctx->GetU64(31));
            ctx->SetS32(20, ctx->GetS32(18) + 0x1c0);
            ctx->SetS32(1, 0x3f800000);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // 1159388 is 0x11B0DC, 0x4C past this routine's entry; each later r31 value is
            // likewise a return address inside this routine.
            ctx->SetU64(31, 1159388ul);
            // The word at record+0x280 goes with the original a1 to sub_00404240. Its r2 result
            // becomes a1 of sub_003F4668, which receives the frame base sp as a2.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x280));
            sub_00404240(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1159404ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003F4668(ctx, ram);
            // sub_003C7878 gets a0 = sp+0x40 and a1 = sp, the block addressed by the previous
            // call.
            ctx->SetS32(4, ctx->GetS32(29) + 0x40);
            ctx->SetU64(31, 1159416ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            // First combine is sub_003DB2C8(sp+0x80, record+0x40, sp+0x40). Its block at sp+0x80
            // then goes to sub_0011AFA0 with the caller's a2, which rewrites its first three rows
            // in place.
            ctx->SetS32(4, ctx->GetS32(29) + 0x80);
            ctx->SetS32(6, ctx->GetS32(29) + 0x40);
            ctx->SetU64(31, 1159432ul);
            ctx->SetS32(5, ctx->GetS32(18) + 0x40);
            sub_003DB2C8(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 0x80);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1159452ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011AFA0(ctx, ram);
            // sub_003DB2C8(sp+0xC0, sp+0x80, sp); the block at sp+0xC0 is an operand in both the
            // first and second stages.
            ctx->SetS32(4, ctx->GetS32(29) + 0xc0);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1159468ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            // sub_00404108 with the original a1 and the word at record+0x280 returns the stage-one
            // destination pointer, moved into r16 so it survives the next call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x280));
            ctx->SetU64(31, 1159480ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00404108(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_003DB2C8(sp+0x100, record+0x1c0, sp+0xC0); the 64 bytes at sp+0x100 are then
            // copied to the destination as four 128-bit quadwords.
            ctx->SetS32(4, ctx->GetS32(29) + 0x100);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1159500ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0xc0);
            sub_003DB2C8(ctx, ram);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetVec(3));
            // Compares the float at original-a1+0x60 with 1.0. sub_003DB1D8 runs with the copied
            // block as both arguments only when they differ. Both branches leave a0 = sp+0x100, so
            // they rejoin identically.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x60));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[12], ref ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 0x100);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1159564ul);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 0x100);
            }
            // Second stage: sub_003DB2C8(sp+0x100, record+0x140, record+0x1c0) overwrites sp+0x100
            // after its copy was taken; r17 becomes record+0x200 for later use.
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 0x140);
            ctx->SetU64(31, 1159584ul);
            ctx->SetS32(17, ctx->GetS32(18) + 0x200);
            sub_003DB2C8(ctx, ram);
            // The caller's a3, kept in r21, is the a2 for this second sub_0011AFA0 call on
            // sp+0x100.
            ctx->SetS32(16, ctx->GetS32(29) + 0x100);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1159604ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011AFA0(ctx, ram);
            // sub_003DB2C8(sp+0x140, sp+0x100, sp+0xC0); sp+0x140 is reused as an operand in the
            // third stage.
            ctx->SetS32(4, ctx->GetS32(29) + 0x140);
            ctx->SetS32(6, ctx->GetS32(29) + 0xc0);
            ctx->SetU64(31, 1159620ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            // Same destination pattern as stage one, keyed by the word at record+0x284, with
            // record+0x200 as the middle operand of the combine into sp+0x180.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x284));
            ctx->SetU64(31, 1159632ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00404108(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x180);
            ctx->SetU64(31, 1159652ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x140);
            sub_003DB2C8(ctx, ram);
            // Copies sp+0x180 to the new destination; the same 1.0 test then decides whether
            // sub_003DB1D8 runs on it.
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x180));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1a0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1b0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetVec(3));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x60));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[12], ref ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(16, ctx->GetS32(29) + 0x180);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1159716ul);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 0x180);
            }
            // r16 holds sp+0x180 on both paths; sub_003C7878 gets it with record+0x80, and r17
            // moves to record+0xc0.
            ctx->SetS32(5, ctx->GetS32(18) + 0x80);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1159736ul);
            ctx->SetS32(17, ctx->GetS32(18) + 0xc0);
            sub_003C7878(ctx, ram);
            // Third stage: sub_003DB2C8(sp+0x1c0, record+0xc0, sp+0x180), then
            // sub_003DB2C8(sp+0x200, sp+0x1c0, sp+0x140).
            ctx->SetS32(20, ctx->GetS32(18) + 0x240);
            ctx->SetS32(4, ctx->GetS32(29) + 0x1c0);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1159756ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 0x200);
            ctx->SetS32(5, ctx->GetS32(29) + 0x1c0);
            ctx->SetU64(31, 1159772ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x140);
            sub_003DB2C8(ctx, ram);
            // The third destination comes from the word at record+0x288. sub_003DB2C8(sp+0x240,
            // record+0x240, sp+0x200) fills the block copied to it.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x288));
            ctx->SetU64(31, 1159784ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00404108(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x240);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1159804ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x200);
            sub_003DB2C8(ctx, ram);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x240));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x250));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x260));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x270));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetVec(3));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x60));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[12], ref ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(16, ctx->GetS32(29) + 0x240);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1159868ul);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 0x240);
            }
            // sub_003C7878(sp+0x240, record+0xc0) runs after the third equality test.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1159884ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            // sub_0011B310 gets a0 = record and a1 = the original a1. a2 = the word at
            // record+0x288, read through the a0 just set. a3 = sp+0x200, r8 = sp+0x240 and r9 =
            // record+0x240.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x288));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1159912ul);
            ctx->SetS32(7, ctx->GetS32(29) + 0x200);
            sub_0011B310(ctx, ram);
            // Restores r16 to r21, r31 and F20 from the frame; r29 is raised last because every
            // load is addressed through it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2e0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2d0));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2c0));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2b0));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x2a0));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x290));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x280));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x2f0));
            ctx->SetS32(29, ctx->GetS32(29) + 0x300);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
