/*
 * Each routine works on guest CPU state in ctx and guest memory in ram. Register 29 serves as the
 * stack pointer, register 31 as the return address, and register 0 is read as zero. Each non-empty
 * routine follows one sequence: it saves the registers it reuses in a stack frame, copies incoming
 * argument registers into them, and then makes three indirect calls through entries of a table
 * whose pointer sits at offset 96 of the object passed in register 4. Between the second and third
 * calls it fills a small record at the address the second call leaves in register 2, starting with
 * a constant tag byte followed by argument-derived fields. It then restores the saved registers
 * from the same frame offsets, pops the frame and hands register 31 to RuntimeDispatcher.OnReturn;
 * four routines do only that last step.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Writes a record tagged 44. Bytes 1 and 2 take the low bytes of registers 5 and 6, the
        /// word at +4 takes register 7, and byte 3 takes the float in F12 multiplied by a constant
        /// and converted to an integer. F20 carries that float across the calls, so the caller's
        /// F20 is saved at frame offset 80 and reloaded before return.
        /// </summary>
        public static unsafe void sub_00408CD8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped, so no frame is pushed and
            // no call is made.
            if (RuntimeDispatcher.CheckEntry(0x408CD8u, ctx, ram)) return;
            // Opens a 96-byte frame: registers 16 to 19 go at 64, 48, 32 and 16, register 31 at 0
            // and F20 at 80. The epilogue must read back these same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -96);  // 0x00408cd8
            // Full 128-bit register values are stored, so each slot needs 16 bytes, which is why
            // these offsets are 16 apart.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));  // 0x00408cdc
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));  // 0x00408ce0
            // Register 16 keeps the object from register 4; adding register 0 makes this a plain
            // move. Registers 17, 18 and 19 likewise keep 7, 6 and 5, because those argument
            // registers are overwritten before their values are stored.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // 0x00408ce4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));  // 0x00408ce8
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));  // 0x00408cec
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));  // 0x00408cf0
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // 0x00408cf4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));  // 0x00408cf8
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // 0x00408cfc
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20));  // 0x00408d00
            // Argument registers 5 and 6 are zeroed for the first indirect call.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408d04
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));  // 0x00408d08
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408d0c
            // The table pointer is reloaded from offset 96 of the object before every call rather
            // than kept in a register, so a change to that field made during a call is seen by the
            // next lookup.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408d10
            // Each call site reads a signed 16-bit adjustment and a 32-bit target from adjacent
            // table slots, here 712 and 716. The sign-extended adjustment is added to the object
            // to form register 4; an adjustment of -8 on object 0x1000 passes 0xFF8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));  // 0x00408d14
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));  // 0x00408d18
            uint t9 = ctx->GetU32(2);  // 0x00408d1c
            // Register 31 gets the address after the call so the called code comes back here. The
            // next line, which fills register 4, belongs to the same call step, so both must stay
            // ahead of CallIndirect.
            ctx->SetU64(31, 0x408d24ul);  // 0x00408d1c
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408d20
            // The result of this first call is not used, because register 2 is overwritten by the
            // next table read.
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);  // 0x00408d1c
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408d24
            // The second call, through slots 704 and 708, gets 1 in register 5; register 6 is not
            // set again after the first call.
            ctx->SetS32(5, 1);  // 0x00408d28
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));  // 0x00408d2c
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));  // 0x00408d30
            uint t9_2 = ctx->GetU32(2);  // 0x00408d34
            ctx->SetU64(31, 0x408d3cul);  // 0x00408d34
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408d38
            // The second call leaves in register 2 the address where the record fields below are
            // stored.
            RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);  // 0x00408d34
            // This integer is moved bit for bit into F0 through register 1 to serve as a float
            // constant. F0 is scratch and is overwritten again by the conversion below.
            ctx->SetS32(1, 1123942400);  // 0x00408d3c
            ctx->SetFpuBits(0, ctx->GetU32(1));  // 0x00408d40
            ctx->SetS32(3, 44);  // 0x00408d44
            // Offset 0 of the record takes the constant tag 44.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0, (byte)ctx->GetU32(3));  // 0x00408d48
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);  // 0x00408d4c
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));  // 0x00408d50
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(19));  // 0x00408d54
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2, (byte)ctx->GetU32(18));  // 0x00408d58
            // CvtWS turns the product into a 32-bit integer whose bits pass through F0 into
            // register 3. Only its low byte is stored, so a result of 300 is written as 44.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));  // 0x00408d5c
            ctx->SetS32(3, (int)ctx->GetFpuBits(0));  // 0x00408d60
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 3, (byte)ctx->GetU32(3));  // 0x00408d64
            // Register 2 is reloaded only after the last record store, so the record address is
            // held just long enough for all four fields.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408d68
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));  // 0x00408d6c
            // The third call uses slots 720 and 724 and, like the others, passes the adjusted
            // object in register 4. Registers 5 and 6 are not set for it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));  // 0x00408d70
            uint t9_3 = ctx->GetU32(3);  // 0x00408d74
            ctx->SetU64(31, 0x408d7cul);  // 0x00408d74
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408d78
            RuntimeDispatcher.CallIndirect(t9_3, ctx, ram);  // 0x00408d74
            // The epilogue reads each register back from the offset the prologue used, and only
            // then releases the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // 0x00408d7c
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // 0x00408d80
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // 0x00408d84
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // 0x00408d88
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));  // 0x00408d8c
            // F20 is restored from offset 80, so the caller sees the same value it had before the
            // scaling.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));  // 0x00408d90
            ctx->SetS32(29, ctx->GetS32(29) + 96);  // 0x00408d94
            // Control returns through the dispatcher to the address just restored into register
            // 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same three-call sequence with an 80-byte frame and no float work. The record gets tag 65
        /// at byte 0 and the low bytes of registers 5, 6 and 7 at bytes 1, 2 and 3; nothing is
        /// written at offset 4.
        /// </summary>
        public static unsafe void sub_00408DA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408DA0u, ctx, ram)) return;
            // Frame layout: registers 16 to 19 at 64, 48, 32 and 16, and register 31 at 0. F20 is
            // not touched, so no float slot is reserved.
            ctx->SetS32(29, ctx->GetS32(29) + -80);  // 0x00408da0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));  // 0x00408da4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));  // 0x00408da8
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // 0x00408dac
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));  // 0x00408db0
            // Register 17 keeps argument 7, 18 keeps 6 and 19 keeps 5, because 5 and 6 are cleared
            // just below for the first call.
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));  // 0x00408db4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));  // 0x00408db8
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // 0x00408dbc
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));  // 0x00408dc0
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // 0x00408dc4
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408dc8
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408dcc
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408dd0
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));  // 0x00408dd4
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));  // 0x00408dd8
            uint t9 = ctx->GetU32(2);  // 0x00408ddc
            ctx->SetU64(31, 0x408de4ul);  // 0x00408ddc
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408de0
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);  // 0x00408ddc
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408de4
            ctx->SetS32(5, 1);  // 0x00408de8
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));  // 0x00408dec
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));  // 0x00408df0
            uint t9_2 = ctx->GetU32(2);  // 0x00408df4
            ctx->SetU64(31, 0x408dfcul);  // 0x00408df4
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408df8
            RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);  // 0x00408df4
            ctx->SetS32(3, 65);  // 0x00408dfc
            // Only the low byte of each register survives, so 0x1234 in register 7 is stored as
            // 0x34.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 3, (byte)ctx->GetU32(17));  // 0x00408e00
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(19));  // 0x00408e04
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2, (byte)ctx->GetU32(18));  // 0x00408e08
            // The tag is written last; the four byte offsets are distinct, so the store order does
            // not change the result.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0, (byte)ctx->GetU32(3));  // 0x00408e0c
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408e10
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));  // 0x00408e14
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));  // 0x00408e18
            uint t9_3 = ctx->GetU32(3);  // 0x00408e1c
            ctx->SetU64(31, 0x408e24ul);  // 0x00408e1c
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408e20
            RuntimeDispatcher.CallIndirect(t9_3, ctx, ram);  // 0x00408e1c
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // 0x00408e24
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // 0x00408e28
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // 0x00408e2c
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // 0x00408e30
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));  // 0x00408e34
            // The 80 added here must match the -80 used when the frame was opened.
            ctx->SetS32(29, ctx->GetS32(29) + 80);  // 0x00408e38
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Does no work of its own and only passes register 31 to OnReturn.
        /// </summary>
        public static unsafe void sub_00408E40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408E40u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0x00408e40
        }
        /// <summary>
        /// Does no work of its own and only passes register 31 to OnReturn.
        /// </summary>
        public static unsafe void sub_00408E48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408E48u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0x00408e48
        }
        /// <summary>
        /// Builds a record tagged 52. Its halfword at +2 is the low 16 bits of register 9, and its
        /// word at +4 packs registers 5, 6, 7 and 8 with a scaled float. With 5 = 1, 6 = 2, 7 = 3,
        /// 8 = 0 and a scaled byte of 0x80, the word is 1 | 2&lt;&lt;2 | 3&lt;&lt;4 | 0&lt;&lt;6 |
        /// 0x80&lt;&lt;8 = 0x8039.
        /// </summary>
        public static unsafe void sub_00408E50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408E50u, ctx, ram)) return;
            // Opens a 128-byte frame that holds registers 16 to 22 at offsets 112 down to 16, and
            // register 31 at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -128);  // 0x00408e50
            ctx->SetS32(1, 1123942400);  // 0x00408e54
            ctx->SetFpuBits(0, ctx->GetU32(1));  // 0x00408e58
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));  // 0x00408e5c
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));  // 0x00408e60
            // F12 is scaled before any call, and the integer result is then held in register 17
            // across the calls, so unlike sub_00408CD8 no float register is saved.
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);  // 0x00408e64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));  // 0x00408e68
            // Argument copies: 16 keeps 5, 18 keeps 7, 19 keeps 8, 20 keeps 6, 21 keeps the object
            // from 4, and 22 keeps 9.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // 0x00408e6c
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));  // 0x00408e70
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));  // 0x00408e74
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));  // 0x00408e78
            ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));  // 0x00408e7c
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));  // 0x00408e80
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));  // 0x00408e84
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));  // 0x00408e88
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));  // 0x00408e8c
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));  // 0x00408e90
            ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));  // 0x00408e94
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408e98
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408e9c
            // Here the object sits in register 21, so the table lookups and the register 4
            // adjustment use 21 rather than 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96));  // 0x00408ea0
            // The first target is read into register 10 rather than 2; the call works the same
            // way.
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 716));  // 0x00408ea4
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 712));  // 0x00408ea8
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));  // 0x00408eac
            ctx->SetS32(17, (int)ctx->GetFpuBits(0));  // 0x00408eb0
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));  // 0x00408eb4
            uint t9 = ctx->GetU32(10);  // 0x00408eb8
            ctx->SetU64(31, 0x408ec0ul);  // 0x00408eb8
            // The mask is applied before the call, together with setting register 31. It keeps
            // only the low byte of the converted integer, so the field shifted by 8 below stays
            // within bits 8 to 15.
            ctx->SetU64(17, ctx->GetU64(17) & 255u);  // 0x00408ebc
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);  // 0x00408eb8
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96));  // 0x00408ec0
            ctx->SetS32(5, 1);  // 0x00408ec4
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));  // 0x00408ec8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));  // 0x00408ecc
            uint t9_2 = ctx->GetU32(2);  // 0x00408ed0
            ctx->SetU64(31, 0x408ed8ul);  // 0x00408ed0
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));  // 0x00408ed4
            RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);  // 0x00408ed0
            // The fields are shifted by 2, 4, 6 and 8 and ORed into register 16, with register 5
            // as the lowest field. Nothing masks registers 5 to 8, so a value wider than the 2-bit
            // spacing overlaps the next field. Each shift is a 32-bit result stored sign-extended
            // in the 64-bit register, and only the low 32 bits reach memory.
            ctx->SetS32(20, (int)ctx->GetU32(20) << 2);  // 0x00408ed8
            ctx->SetS32(18, (int)ctx->GetU32(18) << 4);  // 0x00408edc
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(20));  // 0x00408ee0
            ctx->SetS32(19, (int)ctx->GetU32(19) << 6);  // 0x00408ee4
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(18));  // 0x00408ee8
            ctx->SetS32(17, (int)ctx->GetU32(17) << 8);  // 0x00408eec
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(19));  // 0x00408ef0
            ctx->SetS32(3, 52);  // 0x00408ef4
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(17));  // 0x00408ef8
            // The halfword at +2 takes the low 16 bits of register 9, the word at +4 takes the
            // packed value, and byte 0 takes tag 52.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2, (ushort)ctx->GetU32(22));  // 0x00408efc
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(16));  // 0x00408f00
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0, (byte)ctx->GetU32(3));  // 0x00408f04
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96));  // 0x00408f08
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));  // 0x00408f0c
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));  // 0x00408f10
            uint t9_3 = ctx->GetU32(3);  // 0x00408f14
            ctx->SetU64(31, 0x408f1cul);  // 0x00408f14
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));  // 0x00408f18
            RuntimeDispatcher.CallIndirect(t9_3, ctx, ram);  // 0x00408f14
            // The restore mirrors the prologue offsets 112 through 0 before the 128 bytes are
            // released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // 0x00408f1c
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // 0x00408f20
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // 0x00408f24
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // 0x00408f28
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // 0x00408f2c
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // 0x00408f30
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // 0x00408f34
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));  // 0x00408f38
            ctx->SetS32(29, ctx->GetS32(29) + 128);  // 0x00408f3c
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Does no work of its own and only passes register 31 to OnReturn.
        /// </summary>
        public static unsafe void sub_00408F48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408F48u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0x00408f48
        }
        /// <summary>
        /// Does no work of its own and only passes register 31 to OnReturn.
        /// </summary>
        public static unsafe void sub_00408F50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408F50u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 0x00408f50
        }
        /// <summary>
        /// Record tagged 51: the word at +4 is register 5 and the halfword at +2 is the low 16 bits
        /// of register 6; byte 1 is not written.
        /// </summary>
        public static unsafe void sub_00408F58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408F58u, ctx, ram)) return;
            // Opens a 64-byte frame: registers 16, 17 and 18 at 48, 32 and 16, and register 31 at
            // 0.
            ctx->SetS32(29, ctx->GetS32(29) + -64);  // 0x00408f58
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));  // 0x00408f5c
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));  // 0x00408f60
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // 0x00408f64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));  // 0x00408f68
            // Register 17 keeps argument 5 and 18 keeps argument 6, since both are cleared for the
            // first call.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // 0x00408f6c
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));  // 0x00408f70
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // 0x00408f74
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408f78
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00408f7c
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408f80
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));  // 0x00408f84
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));  // 0x00408f88
            uint t9 = ctx->GetU32(2);  // 0x00408f8c
            ctx->SetU64(31, 0x408f94ul);  // 0x00408f8c
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408f90
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);  // 0x00408f8c
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408f94
            ctx->SetS32(5, 1);  // 0x00408f98
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));  // 0x00408f9c
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));  // 0x00408fa0
            uint t9_2 = ctx->GetU32(2);  // 0x00408fa4
            ctx->SetU64(31, 0x408facul);  // 0x00408fa4
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408fa8
            RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);  // 0x00408fa4
            // Tag 51 is written last, after the two data fields.
            ctx->SetS32(3, 51);  // 0x00408fac
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));  // 0x00408fb0
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2, (ushort)ctx->GetU32(18));  // 0x00408fb4
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0, (byte)ctx->GetU32(3));  // 0x00408fb8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00408fbc
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));  // 0x00408fc0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));  // 0x00408fc4
            uint t9_3 = ctx->GetU32(3);  // 0x00408fc8
            ctx->SetU64(31, 0x408fd0ul);  // 0x00408fc8
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00408fcc
            RuntimeDispatcher.CallIndirect(t9_3, ctx, ram);  // 0x00408fc8
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // 0x00408fd0
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // 0x00408fd4
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // 0x00408fd8
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));  // 0x00408fdc
            ctx->SetS32(29, ctx->GetS32(29) + 64);  // 0x00408fe0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Record tagged 45: the word at +4 comes from register 5 and byte 1 from the low byte of
        /// register 6. Bytes 2 and 3 are not written.
        /// </summary>
        public static unsafe void sub_00408FE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x408FE8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);  // 0x00408fe8
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));  // 0x00408fec
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));  // 0x00408ff0
            // Register 16 keeps the object, while 17 and 18 keep arguments 5 and 6 before those
            // are cleared.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // 0x00408ff4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));  // 0x00408ff8
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // 0x00408ffc
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));  // 0x00409000
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // 0x00409004
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // 0x00409008
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 0x0040900c
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00409010
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));  // 0x00409014
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));  // 0x00409018
            uint t9 = ctx->GetU32(2);  // 0x0040901c
            ctx->SetU64(31, 0x409024ul);  // 0x0040901c
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00409020
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);  // 0x0040901c
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x00409024
            ctx->SetS32(5, 1);  // 0x00409028
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));  // 0x0040902c
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));  // 0x00409030
            uint t9_2 = ctx->GetU32(2);  // 0x00409034
            ctx->SetU64(31, 0x40903cul);  // 0x00409034
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x00409038
            RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);  // 0x00409034
            // Here register 6 goes into a single byte at offset 1, unlike sub_00408F58, which
            // stores 16 bits at offset 2.
            ctx->SetS32(3, 45);  // 0x0040903c
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));  // 0x00409040
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(18));  // 0x00409044
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0, (byte)ctx->GetU32(3));  // 0x00409048
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));  // 0x0040904c
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));  // 0x00409050
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));  // 0x00409054
            uint t9_3 = ctx->GetU32(3);  // 0x00409058
            ctx->SetU64(31, 0x409060ul);  // 0x00409058
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // 0x0040905c
            // The third call, through slots 720 and 724, uses the same signed adjustment rule as
            // the first two.
            RuntimeDispatcher.CallIndirect(t9_3, ctx, ram);  // 0x00409058
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // 0x00409060
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // 0x00409064
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // 0x00409068
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));  // 0x0040906c
            // Releases the 64-byte frame opened at entry, after register 31 has been restored for
            // the return.
            ctx->SetS32(29, ctx->GetS32(29) + 64);  // 0x00409070
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
