/*
 * Lays out a zero-terminated string of 8-bit or 16-bit character codes as a run of per-character
 * quads, working on the CPU state in ctx and the memory in ram. Drawing happens only when the text
 * pointer and two global floats are nonzero. The start position is scaled and may be
 * pixel-snapped, then the text is walked once per group pass: each code is looked up with
 * sub_003DAE30, a pair adjustment is added to the pen, and 32- or 64-byte entries are packed into
 * a stack buffer flushed in batches of 22 through table-driven calls on the object in register 20.
 * The final pen can be written through an output pointer.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.CompilerServices;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

public static unsafe partial class RecompiledFunctions
{
	// ================================================================
// Function: 0x004414a0
// ================================================================
	public static void sub_004414A0(CpuContext* ctx, byte* ram)
	{
		// When CheckEntry returns true the function returns at once, before register 29 is moved
		// or any register is saved, so nothing below runs.
		if (CheckEntry(0x004414a0u, ctx, ram)) return;
		// Holds the address computed for each CallIndirect; each one is loaded from a table just
		// before its call.
		uint target;
		// Opens a 2240-byte frame. Every stack offset below is relative to this new register 29,
		// so the caller's stacked arguments sit at sp+2240, 2248, 2256, 2264 and 2272. The
		// epilogue undoes this subtraction only after its last sp-relative read.
		ctx->SetS32(29, (ctx->GetS32(29) + -2240));
		// Each callee-saved register (16 to 23 and 30 as 128-bit values, 31 as 64-bit, FPU 20 to
		// 31) is stored before it is first overwritten. For example register 17 is saved here and
		// replaced with the incoming register 9 a few lines later.
		Write128(ctx, ram, (ctx->GetU32(29) + 2128u), ctx->GetVec(16));
		Write128(ctx, ram, (ctx->GetU32(29) + 2112u), ctx->GetVec(17));
		Write128(ctx, ram, (ctx->GetU32(29) + 2080u), ctx->GetVec(19));
		// The incoming position pointer (register 9) moves into register 17, which survives the
		// calls below. The moves that follow do the same for register 4 into 19, register 10 into
		// 20 and the text pointer in register 5 into 23.
		ctx->SetU64(17, (ctx->GetU64(9) + ctx->GetU64(0)));
		Write128(ctx, ram, (ctx->GetU32(29) + 2064u), ctx->GetVec(20));
		ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
		Write128(ctx, ram, (ctx->GetU32(29) + 2016u), ctx->GetVec(23));
		ctx->SetU64(20, (ctx->GetU64(10) + ctx->GetU64(0)));
		// Register 2 takes the fifth stacked argument (sp+2272). When it is nonzero, its first
		// four bytes are copied to sp+64 for use by sub_00442898 during the glyph walk.
		ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2272u)));
		ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
		Write128(ctx, ram, (ctx->GetU32(29) + 2096u), ctx->GetVec(18));
		Write128(ctx, ram, (ctx->GetU32(29) + 2048u), ctx->GetVec(21));
		Write128(ctx, ram, (ctx->GetU32(29) + 2032u), ctx->GetVec(22));
		Write128(ctx, ram, (ctx->GetU32(29) + 2000u), ctx->GetVec(30));
		// Register 31 holds the return address. It is saved here because every call below
		// overwrites it, and it is reloaded in the epilogue before OnReturn.
		Write64(ctx, ram, (ctx->GetU32(29) + 1984u), ctx->GetU64(31));
		Write32(ctx, ram, (ctx->GetU32(29) + 2232u), ctx->GetFpuBits(31));
		Write32(ctx, ram, (ctx->GetU32(29) + 2224u), ctx->GetFpuBits(30));
		Write32(ctx, ram, (ctx->GetU32(29) + 2216u), ctx->GetFpuBits(29));
		Write32(ctx, ram, (ctx->GetU32(29) + 2208u), ctx->GetFpuBits(28));
		Write32(ctx, ram, (ctx->GetU32(29) + 2200u), ctx->GetFpuBits(27));
		Write32(ctx, ram, (ctx->GetU32(29) + 2192u), ctx->GetFpuBits(26));
		Write32(ctx, ram, (ctx->GetU32(29) + 2184u), ctx->GetFpuBits(25));
		Write32(ctx, ram, (ctx->GetU32(29) + 2176u), ctx->GetFpuBits(24));
		Write32(ctx, ram, (ctx->GetU32(29) + 2168u), ctx->GetFpuBits(23));
		Write32(ctx, ram, (ctx->GetU32(29) + 2160u), ctx->GetFpuBits(22));
		Write32(ctx, ram, (ctx->GetU32(29) + 2152u), ctx->GetFpuBits(21));
		Write32(ctx, ram, (ctx->GetU32(29) + 2144u), ctx->GetFpuBits(20));
		// Registers 6, 7, 8 and 11 are not kept across calls, so their incoming values are
		// spilled. sp+1900 chooses 16-bit reads (nonzero) or 8-bit reads (zero) of the text.
		// sp+1904 and sp+1908 enable snapping of X and Y. sp+1912 is the optional two-float output
		// pointer.
		Write32(ctx, ram, (ctx->GetU32(29) + 1900u), ctx->GetU32(6));
		Write32(ctx, ram, (ctx->GetU32(29) + 1904u), ctx->GetU32(7));
		Write32(ctx, ram, (ctx->GetU32(29) + 1908u), ctx->GetU32(8));
		Write32(ctx, ram, (ctx->GetU32(29) + 1912u), ctx->GetU32(11));
		bool sourceIsNull = ctx->GetU64(2) == ctx->GetU64(0);
		// Register 16 takes the first stacked argument (sp+2240, the caller's sp+0). When it is
		// nonzero it supplies the X scale at +0 and the Y scale at +20. When it is zero, the
		// global fallbacks below are used.
		ctx->SetS32(16, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2240u)));
		if (!sourceIsNull)
		{
			// The Left/Right load pair at +3 and +0 reads one 32-bit word whatever its alignment.
			// The store pair writes that word to sp+64 to sp+67 the same way.
			LoadWordLeft(ctx, ram, 3, (ctx->GetU32(2) + 3u));
			LoadWordRight(ctx, ram, 3, (ctx->GetU32(2) + 0u));
			StoreWordLeft(ctx, ram, 3, (ctx->GetU32(29) + 67u));
			StoreWordRight(ctx, ram, 3, (ctx->GetU32(29) + 64u));
		}
		// Drawing needs a nonzero text pointer and two nonzero floats at a fixed global address.
		// If any of the three is zero, drawText stays false and only the output position is
		// cleared.
		bool textIsNull = ctx->GetU64(23) == ctx->GetU64(0);
		// 0x005B0000 plus the sign-extended offset 0xffff82f0 (-32016) gives 0x005A82F0. Register
		// 3 is set to the same address, so the second float is read from 0x005A82F4.
		ctx->SetS32(2, 0x005B0000);
		bool drawText = false;
		if (!textIsNull)
		{
			// Copying the zero register's bits makes F20 equal to 0.0. The comparisons here and
			// the row writes in the matrix copy below rely on F20 still being zero. That holds
			// until F20 is reused for the width of each found character.
			ctx->SetFpuBits(20, ctx->GetU32(0));
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(2) + 0xffff82f0u)));
			// CompareEq sets Cop1Condition. A first float equal to 0.0 skips the second read and
			// leaves drawText false.
			ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
			bool firstScaleIsZero = ctx->Cop1Condition;
			ctx->SetS32(3, (ctx->GetS32(2) + -32016));
			if (!firstScaleIsZero)
			{
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
				ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
				drawText = !ctx->Cop1Condition;
			}
		}
		if (!drawText)
		{
			// On the non-drawing path, a non-null output pointer from sp+1912 receives (0.0, 0.0):
			// both words at sp+80 are zeroed and then copied to it as one unaligned 8-byte move.
			ctx->SetS32(7, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1912u)));
			bool outputIsNull = ctx->GetU64(7) == ctx->GetU64(0);
			// Registers 16 and 17 were changed above, so their saved values are reloaded here. The
			// shared epilogue restores only registers 18 and up.
			ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 2128u)));
			if (outputIsNull)
			{
				ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 2128u)));
				ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 2112u)));
			}
			else
			{
				Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetU32(0));
				Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU32(0));
				LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 87u));
				LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 80u));
				StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(7) + 7u));
				StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(7) + 0u));
				ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 2112u)));
			}
		}
		else
		{
			// Before each direct or indirect call, register 31 is set to the address that call
			// returns to. sub_00453758 gets the object in register 19 as register 4.
			ctx->SetU64(31, 0x004415a0u);
			ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
			sub_00453758(ctx, ram);
			// The start position is read through register 17, X at +0 and Y at +4, into sp+80 and
			// sp+84. These two words act as the running pen for the rest of the function.
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
			ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
			ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
			Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetFpuBits(0));
			bool matrixIsNull = ctx->GetU64(6) == ctx->GetU64(0);
			Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(1));
			if (!matrixIsNull)
			{
				// A copy of the 4x4 matrix pointed to by the second stacked argument (sp+2248) is
				// built at sp+96 to sp+159. Its fourth 16-byte row is then replaced by (0, 0, 0,
				// 1.0), using F20 for the zeros and the bit pattern 0x3f800000 for 1.0. The
				// per-glyph transform receives this copy.
				ctx->SetS32(7, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
				ctx->SetVec(3, Read128(ctx, ram, (ctx->GetU32(6) + 0u)));
				ctx->SetVec(2, Read128(ctx, ram, (ctx->GetU32(7) + 48u)));
				ctx->SetS32(6, (ctx->GetS32(29) + 144));
				ctx->SetVec(4, Read128(ctx, ram, (ctx->GetU32(7) + 16u)));
				ctx->SetVec(5, Read128(ctx, ram, (ctx->GetU32(7) + 32u)));
				Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(2));
				Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(3));
				Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(4));
				Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(5));
				Write32(ctx, ram, (ctx->GetU32(6) + 8u), ctx->GetFpuBits(20));
				Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetFpuBits(20));
				ctx->SetS32(1, 0x3f800000);
				ctx->SetFpuBits(0, ctx->GetU32(1));
				Write32(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetFpuBits(20));
				Write32(ctx, ram, (ctx->GetU32(6) + 12u), ctx->GetFpuBits(0));
				// The third stacked argument points to a pair of floats, which is copied unaligned
				// to sp+160 and sp+164. This offset pair is scaled, snapped and shifted alongside
				// the pen, and it is added back after each matrix transform. It is only filled
				// when a matrix is present.
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2256u)));
				LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(2) + 7u));
				LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(2) + 0u));
				StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 167u));
				StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 160u));
			}
			// The X scale goes into F4: the float at register 16 + 0 when register 16 is set.
			if (ctx->GetU64(16) != ctx->GetU64(0))
			{
				ctx->SetFpuBits(4, Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
			}
			else
			{
				// With no scale object, the word at 0x0049FE38 (0x004A0000 plus -456) replaces
				// register 16. If that word is also zero, the integer at +24 of the object pointed
				// to by 0x004A0728 (0x004A0000 + 1832) is converted to a float instead.
				ctx->SetS32(2, 0x004A0000);
				ctx->SetS32(16, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0xfffffe38u)));
				bool defaultFontIsNull = ctx->GetU64(16) == ctx->GetU64(0);
				ctx->SetS32(2, 0x004A0000);
				if (!defaultFontIsNull)
				{
					ctx->SetFpuBits(4, Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
				}
				else
				{
					ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 1832u)));
					ctx->SetFpuBits(4, Read32(ctx, ram, (ctx->GetU32(3) + 24u)));
					ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
				}
			}
			// The same three-way choice gives the Y scale in F3: +20 from whichever object
			// register 16 now holds, or the integer at +28 of the global object. Register 16 may
			// be the global replacement chosen just above.
			bool fontIsNull = ctx->GetU64(16) == ctx->GetU64(0);
			ctx->SetS32(2, 0x004A0000);
			if (!fontIsNull)
			{
				ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(16) + 20u)));
			}
			else
			{
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 1832u)));
				ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
				ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
			}
			// The pen is converted into scaled units: X times F4 and Y times F3. The reciprocals
			// 1/F3 and 1/F4 are kept at sp+1920 and sp+1916 so emitted coordinates can be mapped
			// back. For example, pen X 10 with F4 = 2.0 becomes 20, and 0.5 is stored at sp+1916.
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
			ctx->SetS32(1, 0x3f800000);
			ctx->SetFpuBits(2, ctx->GetU32(1));
			ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
			ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
			ctx->F[0] = Ps2Float.Div(ctx->F[2], ctx->F[3]);
			ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
			ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
			ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
			Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(5));
			Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetFpuBits(1));
			Write32(ctx, ram, (ctx->GetU32(29) + 1920u), ctx->GetFpuBits(0));
			bool skipMatrixScale = ctx->GetU64(2) == ctx->GetU64(0);
			Write32(ctx, ram, (ctx->GetU32(29) + 1916u), ctx->GetFpuBits(2));
			// The offset pair is scaled by the same two factors, but only when a matrix was given,
			// since otherwise sp+160 was never filled.
			if (!skipMatrixScale)
			{
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
				ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
				ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
				ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
				Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetFpuBits(0));
				Write32(ctx, ram, (ctx->GetU32(29) + 164u), ctx->GetFpuBits(1));
			}
			// Snapping applies only when the word at +12 of M equals 1, where M is the object
			// whose address is at register 19 + 84. sp+1904 and sp+1908 then switch X and Y
			// independently.
			ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
			ctx->SetS32(4, 0x00000001);
			ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
			bool notPixelAligned = ctx->GetU64(3) != ctx->GetU64(4);
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
			if (!notPixelAligned)
			{
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1904u)));
				bool noRoundX = ctx->GetU64(3) == ctx->GetU64(0);
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1908u)));
				if (!noRoundX)
				{
					// X gets 0.5 added (bit pattern 0x3f000000), then is converted to an integer
					// and back. With a truncating conversion, 12.3 becomes 12 and 12.6 becomes 13.
					// When a matrix is present, the offset X at sp+160 is snapped the same way.
					ctx->SetS32(1, 0x3f000000);
					ctx->SetFpuBits(2, ctx->GetU32(1));
					ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
					ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
					ctx->SetS32(2, (int)ctx->GetFpuBits(1));
					ctx->SetFpuBits(1, ctx->GetU32(2));
					ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
					bool skipMatrixRoundX = ctx->GetU64(2) == ctx->GetU64(0);
					Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(1));
					if (!skipMatrixRoundX)
					{
						ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
						ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
						ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
						ctx->SetS32(2, (int)ctx->GetFpuBits(1));
						ctx->SetFpuBits(1, ctx->GetU32(2));
						ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
						Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetFpuBits(1));
					}
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1908u)));
				}
				// Y is snapped in the same way when sp+1908 is nonzero, along with the offset Y at
				// sp+164 when a matrix is present.
				bool noRoundY = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
				if (!noRoundY)
				{
					ctx->SetS32(1, 0x3f000000);
					ctx->SetFpuBits(2, ctx->GetU32(1));
					ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
					ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
					ctx->SetS32(2, (int)ctx->GetFpuBits(1));
					ctx->SetFpuBits(1, ctx->GetU32(2));
					ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
					bool skipMatrixRoundY = ctx->GetU64(2) == ctx->GetU64(0);
					Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetFpuBits(1));
					if (!skipMatrixRoundY)
					{
						ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
						ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
						ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
						ctx->SetS32(2, (int)ctx->GetFpuBits(1));
						ctx->SetFpuBits(1, ctx->GetU32(2));
						ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
						Write32(ctx, ram, (ctx->GetU32(29) + 164u), ctx->GetFpuBits(1));
					}
				}
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
			}
			// After any snapping, the pen and (with a matrix) the offset pair are shifted by -0.5
			// on both axes. F6 keeps the shifted Y for the layout values below.
			ctx->SetS32(1, 0x3f000000);
			ctx->SetFpuBits(2, ctx->GetU32(1));
			ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
			ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
			ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
			ctx->F[6] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
			Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(0));
			bool skipMatrixOffset = ctx->GetU64(2) == ctx->GetU64(0);
			Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetFpuBits(6));
			if (!skipMatrixOffset)
			{
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
				ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
				ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
				ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
				Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetFpuBits(0));
				Write32(ctx, ram, (ctx->GetU32(29) + 164u), ctx->GetFpuBits(1));
			}
			// Layout values come from register 19 and M. A = float(+76) / int(+52) goes to sp+1924
			// and B = float(+76) / M[+4] to sp+1928. sp+1932 = int(+36)·A + 1 and sp+1940 =
			// int(+56)·A·float(+80). F26 = shiftedY − (int(+40)·A + 1) and sp+1936 = F26 + M[+8]·B
			// − 1. For example, +76 = 16.0 with +52 = 8 gives A = 2.0.
			ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
			ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(19) + 52u)));
			ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
			ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(19) + 76u)));
			ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(19) + 40u)));
			ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
			ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 36u)));
			ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
			ctx->SetS32(1, 0x3f800000);
			ctx->SetFpuBits(4, ctx->GetU32(1));
			// M's word at +36 is saved at sp+1944 as N, the number of groups; each pass below
			// handles the group N divides the pass index into.
			Write32(ctx, ram, (ctx->GetU32(29) + 1944u), ctx->GetU32(3));
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
			ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
			ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
			Write32(ctx, ram, (ctx->GetU32(29) + 1924u), ctx->GetFpuBits(1));
			ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
			ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
			ctx->SetFpuBits(5, Read32(ctx, ram, (ctx->GetU32(19) + 80u)));
			// sp+176 and sp+180 are cleared here. When a target object exists they are overwritten
			// with the starting pen before any pass reads them.
			Write32(ctx, ram, (ctx->GetU32(29) + 180u), ctx->GetU32(0));
			ctx->SetFpuBits(7, Read32(ctx, ram, (ctx->GetU32(29) + 1924u)));
			Write32(ctx, ram, (ctx->GetU32(29) + 1928u), ctx->GetFpuBits(2));
			ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
			ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(19) + 36u)));
			ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
			Write32(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetU32(0));
			ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
			ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
			ctx->SetFpuBits(7, Read32(ctx, ram, (ctx->GetU32(29) + 1928u)));
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(19) + 56u)));
			ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
			ctx->F[26] = Ps2Float.Sub(ctx->F[6], ctx->F[3]);
			ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
			ctx->SetFpuBits(7, Read32(ctx, ram, (ctx->GetU32(29) + 1924u)));
			ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
			ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
			ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
			Write32(ctx, ram, (ctx->GetU32(29) + 1932u), ctx->GetFpuBits(2));
			ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
			ctx->F[1] = Ps2Float.Add(ctx->F[26], ctx->F[1]);
			Write32(ctx, ram, (ctx->GetU32(29) + 1940u), ctx->GetFpuBits(0));
			bool noTarget = ctx->GetU64(20) == ctx->GetU64(0);
			Write32(ctx, ram, (ctx->GetU32(29) + 1936u), ctx->GetFpuBits(1));
			// Each call on the object in register 20 loads the table at register 20 + 96, adds the
			// signed halfword at table offset N to register 20 to form register 4, and jumps to
			// the address at N + 4. These two calls use offset 328 and pass (0x8000, 0), then (64,
			// 0).
			if (!noTarget)
			{
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
				ctx->SetU64(5, (ctx->GetU64(0) | 0x00008000u));
				ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
				ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
				ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 328u)));
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 332u)));
				target = ctx->GetU32(2);
				ctx->SetU64(31, 0x00441890u);
				ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
				CallIndirect(target, ctx, ram);
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
				ctx->SetS32(5, 64);
				ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
				ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 328u)));
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 332u)));
				target = ctx->GetU32(2);
				ctx->SetU64(31, 0x004418acu);
				ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
				CallIndirect(target, ctx, ram);
				// Register 5 becomes 1 when N is below 2. The start group is register 19's word at
				// +112, unless that word is -1. In that case ~(-1) is 0 and register 18 keeps the
				// 0 set above. sp+1948 becomes start + N − 1, the last pass index.
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1944u)));
				ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(19) + 112u)));
				ctx->SetU64(5, (ctx->GetS64(2) < 2L ? 1UL : 0UL));
				// The pen (8 bytes at sp+80) is saved to sp+176, so each pass restarts the text
				// from the same position.
				LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 87u));
				LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 80u));
				StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 183u));
				StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 176u));
				ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
				if (ctx->GetU64(2) != 0)
				{
					ctx->SetU64(18, ctx->GetU64(4));
				}
				ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1944u)));
				ctx->SetS32(3, (ctx->GetS32(18) + ctx->GetS32(4)));
				ctx->SetS32(3, (ctx->GetS32(3) + -1));
				bool singleLine = ctx->GetU64(5) != ctx->GetU64(0);
				Write32(ctx, ram, (ctx->GetU32(29) + 1948u), ctx->GetU32(3));
				if (!singleLine)
				{
					// For N of 2 or more, one counter per group lives at sp+192. The first N words
					// are zeroed here, then filled by the counting walk below.
					bool noLines = ctx->GetS64(4) <= 0L;
					ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
					if (!noLines)
					{
						ctx->SetS32(3, (ctx->GetS32(29) + 192));
						ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
						bool moreToClear;
						do
						{
							Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(0));
							ctx->SetS32(2, (ctx->GetS32(2) + -1));
							moreToClear = ctx->GetU64(2) != ctx->GetU64(0);
							ctx->SetS32(3, (ctx->GetS32(3) + 4));
						} while (moreToClear);
						ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
					}
					// Register 17 counts characters. In 16-bit mode register 16 steps two bytes
					// per character; in 8-bit mode the address is rebuilt as text + count each
					// time.
					bool narrowCountChars = ctx->GetU64(5) == ctx->GetU64(0);
					ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
					if (!narrowCountChars)
					{
						ctx->SetZ32(5, (uint)Read16(ctx, ram, (ctx->GetU32(23) + 0u)));
					}
					else
					{
						ctx->SetZ32(5, (uint)Read8(ctx, ram, (ctx->GetU32(23) + 0u)));
					}
					bool countTextEmpty = ctx->GetU64(5) == ctx->GetU64(0);
					ctx->SetS32(2, (int)ctx->GetU32(17) << 1);
					if (!countTextEmpty)
					{
						ctx->SetS32(21, (ctx->GetS32(29) + 192));
						ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(23)));
						ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
						while (true)
						{
							// Each lookup passes the table at M + 16 in register 4, the character
							// code in register 5 and the result slot sp+1888 in register 6. A zero
							// return in register 2 means no record, and that character is not
							// counted.
							ctx->SetS32(6, (ctx->GetS32(29) + 1888));
							ctx->SetU64(31, 0x0044194cu);
							ctx->SetS32(4, (ctx->GetS32(4) + 16));
							sub_003DAE30(ctx, ram);
							bool countGlyphMissing = ctx->GetU64(2) == ctx->GetU64(0);
							ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1888u)));
							if (!countGlyphMissing)
							{
								// The record's halfword at +14 picks the counter at sp+192 +
								// 4·group. For example, two characters whose records hold 3 leave
								// 2 in sp+204.
								ctx->SetZ32(3, (uint)Read16(ctx, ram, (ctx->GetU32(2) + 14u)));
								ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
								ctx->SetS32(3, (ctx->GetS32(21) + ctx->GetS32(3)));
								ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
								ctx->SetS32(2, (ctx->GetS32(2) + 1));
								Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(2));
							}
							ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
							ctx->SetS32(16, (ctx->GetS32(16) + 2));
							bool countNarrow = ctx->GetU64(6) == ctx->GetU64(0);
							ctx->SetS32(17, (ctx->GetS32(17) + 1));
							if (!countNarrow)
							{
								ctx->SetZ32(5, (uint)Read16(ctx, ram, (ctx->GetU32(16) + 0u)));
							}
							else
							{
								ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(17)));
								ctx->SetZ32(5, (uint)Read8(ctx, ram, (ctx->GetU32(2) + 0u)));
							}
							if (ctx->GetU64(5) == ctx->GetU64(0))
							{
								break;
							}
							ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
						}
					}
				}
				else
				{
					// For N below 2, no per-group counts are needed. The text length is counted
					// into register 4 and stored as the single counter at sp+192. An empty string
					// stores 0, so the one pass below is skipped when a target exists.
					ctx->SetS32(7, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
					bool narrowMeasureChars = ctx->GetU64(7) == ctx->GetU64(0);
					ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
					if (!narrowMeasureChars)
					{
						ctx->SetZ32(2, (uint)Read16(ctx, ram, (ctx->GetU32(23) + 0u)));
					}
					else
					{
						ctx->SetZ32(2, (uint)Read8(ctx, ram, (ctx->GetU32(23) + 0u)));
					}
					bool measureTextEmpty = ctx->GetU64(2) == ctx->GetU64(0);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					if (!measureTextEmpty)
					{
						ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(23)));
						ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
						bool moreMeasureChars;
						do
						{
							ctx->SetS32(3, (ctx->GetS32(3) + 2));
							bool measureNarrow = ctx->GetU64(2) == ctx->GetU64(0);
							ctx->SetS32(4, (ctx->GetS32(4) + 1));
							if (!measureNarrow)
							{
								ctx->SetZ32(2, (uint)Read16(ctx, ram, (ctx->GetU32(3) + 0u)));
							}
							else
							{
								ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(4)));
								ctx->SetZ32(2, (uint)Read8(ctx, ram, (ctx->GetU32(2) + 0u)));
							}
							moreMeasureChars = ctx->GetU64(2) != ctx->GetU64(0);
							ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
						} while (moreMeasureChars);
					}
					Write32(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetU32(4));
				}
			}
			else
			{
				// Without a target object, the last pass index and the start are both 0, so the
				// pass loop runs once. That pass also skips the group-counter test.
				Write32(ctx, ram, (ctx->GetU32(29) + 1948u), ctx->GetU32(0));
				ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
			}
			// The pass loop continues while the pass index in register 18 does not exceed the last
			// index at sp+1948. Each pass handles group k = index mod N.
			while (true)
			{
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1948u)));
				ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL));
				bool lineInRange = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1944u)));
				if (!lineInRange)
				{
					break;
				}
				// Signed division writes LO and HI by register-level rules. A zero divisor gives
				// LO = 1 or -1 from the dividend's sign and HI = dividend. int.MinValue / -1 gives
				// LO = int.MinValue and HI = 0, where C# division would throw. HI is the group:
				// index 5 with N = 3 gives k = 2.
				int dividend = ctx->GetS32(18);
				int divisor = ctx->GetS32(2);
				if (divisor == 0)
				{
					ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
					ctx->HI = (ulong)dividend;
				}
				else if (dividend == int.MinValue && divisor == -1)
				{
					ctx->LO = 0xFFFFFFFF80000000ul;
					ctx->HI = 0ul;
				}
				else
				{
					ctx->LO = (ulong)(dividend / divisor);
					ctx->HI = (ulong)(dividend % divisor);
				}
				// When N is zero, Break is called with code 7 after LO and HI have been set as
				// above.
				if (ctx->GetU64(2) == ctx->GetU64(0))
				{
					Break(ctx, ram, 7u);
				}
				// The counter for group k sits at sp+192 + 4k. Register 4 keeps 4k for the
				// group-table lookup that follows.
				ctx->SetU64(17, ctx->HI);
				ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
				ctx->SetS32(2, (ctx->GetS32(29) + ctx->GetS32(4)));
				bool lineTargetIsNull = ctx->GetU64(20) == ctx->GetU64(0);
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(2) + 192u)));
				// With a target, a group whose counter is zero is skipped: the index is advanced
				// through sp+1976 and the next pass starts without walking the text.
				if (!lineTargetIsNull)
				{
					ctx->SetS32(3, (ctx->GetS32(18) + 1));
					bool lineIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
					Write32(ctx, ram, (ctx->GetU32(29) + 1976u), ctx->GetU32(3));
					if (lineIsEmpty)
					{
						ctx->SetS32(18, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1976u)));
						continue;
					}
				}
				// Per-pass setup: the reciprocals at sp+1952 and sp+1956 start at 0.0, the emit
				// cursor in register 16 starts at sp+448, and the batch count in register 21
				// starts at zero.
				Write32(ctx, ram, (ctx->GetU32(29) + 1952u), ctx->GetU32(0));
				ctx->SetS32(16, (ctx->GetS32(29) + 448));
				ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 1952u)));
				bool fontTargetIsNull = ctx->GetU64(20) == ctx->GetU64(0);
				Write32(ctx, ram, (ctx->GetU32(29) + 1956u), ctx->GetFpuBits(0));
				if (!fontTargetIsNull)
				{
					// Register 19's word at +112 records the group last selected. Only a change
					// issues the selection call below and updates the word, so consecutive passes
					// over one group skip the call.
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(19) + 112u)));
					if (ctx->GetU64(2) == ctx->GetU64(17))
					{
						ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
					}
					else
					{
						// The group entry is found at M[+32] + 4k. Its +8 field points to a record
						// whose +20 pointer is preferred; otherwise +20 of the record at +24 is
						// used, or 0 if that is missing too. The table at +76 of the chosen
						// pointer supplies the call at offsets 16/20, with register 20 passed in
						// register 5.
						Write32(ctx, ram, (ctx->GetU32(19) + 112u), ctx->GetU32(17));
						ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
						ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 32u)));
						ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
						ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
						ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
						ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
						bool hasGlyphOwner = ctx->GetU64(4) != ctx->GetU64(0);
						ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
						if (!hasGlyphOwner)
						{
							ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
							bool noAltOwner = ctx->GetU64(2) == ctx->GetU64(0);
							ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
							if (!noAltOwner)
							{
								ctx->SetS32(7, (int)Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
							}
						}
						ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(7) + 76u)));
						ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
						ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
						ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(2) + 16u)));
						ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
						target = ctx->GetU32(3);
						ctx->SetU64(31, 0x00441aa0u);
						ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
						CallIndirect(target, ctx, ram);
						ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
					}
					// The reciprocals of the group entry's integers at +16 and +12 go to sp+1956
					// and sp+1952 and scale the values emitted per character. The saved start pen
					// at sp+176 is copied back to sp+80 before the walk.
					ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
					ctx->SetS32(1, 0x3f800000);
					ctx->SetFpuBits(2, ctx->GetU32(1));
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 32u)));
					ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
					ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
					ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(3) + 16u)));
					ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
					ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(3) + 12u)));
					ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
					LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 183u));
					LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 176u));
					StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 87u));
					StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 80u));
					ctx->F[0] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
					ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
					Write32(ctx, ram, (ctx->GetU32(29) + 1956u), ctx->GetFpuBits(0));
					Write32(ctx, ram, (ctx->GetU32(29) + 1952u), ctx->GetFpuBits(1));
				}
				// The first character decides whether this pass walks the text at all. Register 18
				// is reused from here as the next character, and the following pass index is kept
				// only in sp+1976.
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
				bool narrowLineChars = ctx->GetU64(2) == ctx->GetU64(0);
				Write32(ctx, ram, (ctx->GetU32(29) + 1960u), ctx->GetU32(0));
				if (!narrowLineChars)
				{
					ctx->SetZ32(5, (uint)Read16(ctx, ram, (ctx->GetU32(23) + 0u)));
				}
				else
				{
					ctx->SetZ32(5, (uint)Read8(ctx, ram, (ctx->GetU32(23) + 0u)));
				}
				ctx->SetS32(18, (ctx->GetS32(18) + 1));
				ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
				bool lineTextEnded = ctx->GetU64(17) == ctx->GetU64(0);
				Write32(ctx, ram, (ctx->GetU32(29) + 1976u), ctx->GetU32(18));
				if (!lineTextEnded)
				{
					// Pointers to sp+96, sp+48 and sp+16 are parked at sp+1964, 1968 and 1972. F27
					// holds 0.5 for halving, register 30 points to the four-float scratch at
					// sp+1856, and register 22 keeps the buffer start sp+448 for flushes.
					ctx->SetS32(3, (ctx->GetS32(29) + 96));
					ctx->SetS32(4, (ctx->GetS32(29) + 48));
					ctx->SetS32(5, (ctx->GetS32(29) + 16));
					ctx->SetS32(1, 0x3f000000);
					ctx->SetFpuBits(27, ctx->GetU32(1));
					Write32(ctx, ram, (ctx->GetU32(29) + 1964u), ctx->GetU32(3));
					ctx->SetS32(30, (ctx->GetS32(29) + 1856));
					Write32(ctx, ram, (ctx->GetU32(29) + 1968u), ctx->GetU32(4));
					ctx->SetS32(22, (ctx->GetS32(29) + 448));
					Write32(ctx, ram, (ctx->GetU32(29) + 1972u), ctx->GetU32(5));
					ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1960u)));
					bool moreGlyphs;
					do
					{
						// Per-character loop: sp+1960 is incremented to the index one past the
						// current character. Register 17 holds the current code and register 18
						// the code at that index, read as 16-bit or 8-bit.
						ctx->SetS32(7, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1900u)));
						ctx->SetS32(6, (ctx->GetS32(6) + 1));
						bool narrowGlyphChar = ctx->GetU64(7) == ctx->GetU64(0);
						Write32(ctx, ram, (ctx->GetU32(29) + 1960u), ctx->GetU32(6));
						if (!narrowGlyphChar)
						{
							ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
							ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(23)));
							ctx->SetZ32(18, (uint)Read16(ctx, ram, (ctx->GetU32(2) + 0u)));
						}
						else
						{
							ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1960u)));
							ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(3)));
							ctx->SetZ32(18, (uint)Read8(ctx, ram, (ctx->GetU32(2) + 0u)));
						}
						ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
						ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
						ctx->SetS32(6, (ctx->GetS32(29) + 1892));
						ctx->SetU64(31, 0x00441b90u);
						ctx->SetS32(4, (ctx->GetS32(4) + 16));
						// The current code is looked up in the table at M + 16, with the record
						// address returned in sp+1892. A zero return selects the fixed advance
						// below.
						sub_003DAE30(ctx, ram);
						bool glyphMissing = ctx->GetU64(2) == ctx->GetU64(0);
						ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1892u)));
						if (!glyphMissing)
						{
							// For a found record R, the quad spans from pen − 1 to that value plus
							// the width (R[8] − R[4]) · float(register 19 + 80) · B. For pen 10,
							// R[4] = 0, R[8] = 8, factor 1 and B = 1, this gives F2 = 9 and F25 =
							// 17.
							ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
							ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
							ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
							ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(19) + 80u)));
							ctx->SetS32(2, (ctx->GetS32(6) - ctx->GetS32(5)));
							ctx->SetS32(1, 0x3f800000);
							ctx->SetFpuBits(4, ctx->GetU32(1));
							ctx->SetFpuBits(20, ctx->GetU32(2));
							ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
							ctx->F[2] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
							ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 1928u)));
							ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
							ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
							bool drawTargetIsNull = ctx->GetU64(20) == ctx->GetU64(0);
							ctx->F[25] = Ps2Float.Add(ctx->F[2], ctx->F[20]);
							if (!drawTargetIsNull)
							{
								ctx->SetZ32(3, (uint)Read16(ctx, ram, (ctx->GetU32(4) + 14u)));
								ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(19) + 112u)));
								// Only records whose halfword at +14 matches the group selected
								// for this pass are emitted. The others still advance the pen, so
								// each pass places its subset where a single pass would.
								bool otherPage = ctx->GetU64(3) != ctx->GetU64(2);
								ctx->SetFpuBits(23, ctx->GetFpuBits(2));
								if (!otherPage)
								{
									// The second set of four values: F30 and F31 are R[4] and R[8]
									// times sp+1952. With row = halfword R[12] and h = M[+8], F29
									// = row·h times sp+1956 and F28 = (row·h + h − 1) times
									// sp+1956. Row 3 and h 16 give 48 and 63 before scaling.
									ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
									ctx->SetFpuBits(0, ctx->GetU32(5));
									ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
									ctx->SetZ32(4, (uint)Read16(ctx, ram, (ctx->GetU32(4) + 12u)));
									ctx->SetFpuBits(1, ctx->GetU32(6));
									ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
									ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
									ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1952u)));
									// Without a transform, the quad's X edges are F23 (left) and
									// F24 = F25, and its Y values are F21 = F26 and F22 = the
									// value at sp+1936.
									ctx->SetFpuBits(21, ctx->GetFpuBits(26));
									// Both multiplies compute the same product and leave LO and HI
									// as the hardware multiply would. Register 5 receives row·h.
									long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
									ctx->LO = (ulong)(int)product;
									ctx->HI = (ulong)(int)(product >> 32);
									ctx->SetS32(5, (int)product);
									ctx->SetFpuBits(24, ctx->GetFpuBits(25));
									product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
									ctx->LO = (ulong)(int)product;
									ctx->HI = (ulong)(int)(product >> 32);
									ctx->SetS32(4, (int)product);
									ctx->F[30] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
									ctx->F[31] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
									ctx->SetFpuBits(22, Read32(ctx, ram, (ctx->GetU32(29) + 1936u)));
									ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1956u)));
									ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(2)));
									ctx->SetS32(3, (ctx->GetS32(3) + -1));
									ctx->SetFpuBits(0, ctx->GetU32(4));
									ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
									ctx->SetFpuBits(1, ctx->GetU32(3));
									ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
									ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
									ctx->F[29] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
									bool noDrawMatrix = ctx->GetU64(2) == ctx->GetU64(0);
									ctx->F[28] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
									if (!noDrawMatrix)
									{
										// The fourth stacked argument selects how the quad is
										// moved when a matrix exists. 1 runs a full transform of
										// its centre. 0 scales the centre by values derived from
										// the matrix copy. Any other value leaves the quad as laid
										// out.
										ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2264u)));
										ctx->SetS32(2, 0x00000001);
										bool notModeOne = ctx->GetU64(3) != ctx->GetU64(2);
										ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2264u)));
										if (!notModeOne)
										{
											// Mode 1 takes half extents F21 = (F22 − F26)·0.5 and
											// F20 = (F25 − F23)·0.5. The centre minus the offset
											// pair goes to sp+1856 as (x, y, 0, 1). Register 30 +
											// 12 is sp+1868, and F4 still holds 1.0 from the width
											// step.
											ctx->F[21] = Ps2Float.Sub(ctx->F[22], ctx->F[26]);
											ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
											ctx->F[20] = Ps2Float.Sub(ctx->F[25], ctx->F[23]);
											ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
											Write32(ctx, ram, (ctx->GetU32(29) + 1864u), ctx->GetU32(0));
											ctx->SetS32(4, (ctx->GetS32(29) + 1872));
											ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[27]);
											ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
											ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[27]);
											ctx->SetS32(6, (ctx->GetS32(29) + 96));
											ctx->F[0] = Ps2Float.Add(ctx->F[26], ctx->F[21]);
											ctx->F[1] = Ps2Float.Add(ctx->F[23], ctx->F[20]);
											ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
											ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
											Write32(ctx, ram, (ctx->GetU32(29) + 1860u), ctx->GetFpuBits(0));
											Write32(ctx, ram, (ctx->GetU32(29) + 1856u), ctx->GetFpuBits(1));
											ctx->SetU64(31, 0x00441cb8u);
											Write32(ctx, ram, (ctx->GetU32(30) + 12u), ctx->GetFpuBits(4));
											// sub_00342F68 gets the output slot sp+1872, the
											// vector at sp+1856 and the matrix copy at sp+96.
											sub_00342F68(ctx, ram);
											// The result at sp+1872 plus the offset pair is the
											// new centre. The edges are rebuilt as centre ± half
											// extent, so the quad moves but keeps its size. The
											// result's third and fourth values are left in sp+1864
											// and sp+1868.
											ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 1876u)));
											ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
											ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
											ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1872u)));
											ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
											ctx->SetFpuBits(4, Read32(ctx, ram, (ctx->GetU32(29) + 1880u)));
											ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
											ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 1884u)));
											ctx->F[22] = Ps2Float.Add(ctx->F[1], ctx->F[21]);
											Write32(ctx, ram, (ctx->GetU32(29) + 1864u), ctx->GetFpuBits(4));
											ctx->F[21] = Ps2Float.Sub(ctx->F[1], ctx->F[21]);
											ctx->F[24] = Ps2Float.Add(ctx->F[2], ctx->F[20]);
											Write32(ctx, ram, (ctx->GetU32(29) + 1868u), ctx->GetFpuBits(0));
											Write32(ctx, ram, (ctx->GetU32(29) + 1856u), ctx->GetFpuBits(2));
											ctx->F[23] = Ps2Float.Sub(ctx->F[2], ctx->F[20]);
											Write32(ctx, ram, (ctx->GetU32(29) + 1860u), ctx->GetFpuBits(1));
											ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
										}
										else
										{
											bool modeNonZero = ctx->GetU64(4) != ctx->GetU64(0);
											ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
											if (!modeNonZero)
											{
												// Mode 0 forms the same centre and half extents.
												// Instead of a full transform, it multiplies centre
												// X by the F0 returned from sub_003DB7A8 and centre
												// Y by the F0 returned from sub_003DB7F0; both calls
												// get the matrix copy at sp+96 through sp+1964.
												ctx->F[21] = Ps2Float.Sub(ctx->F[22], ctx->F[26]);
												ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
												ctx->F[20] = Ps2Float.Sub(ctx->F[25], ctx->F[23]);
												ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
												ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1964u)));
												ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[27]);
												Write32(ctx, ram, (ctx->GetU32(29) + 1864u), ctx->GetU32(0));
												ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[27]);
												ctx->F[0] = Ps2Float.Add(ctx->F[26], ctx->F[21]);
												ctx->F[1] = Ps2Float.Add(ctx->F[23], ctx->F[20]);
												ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
												ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
												Write32(ctx, ram, (ctx->GetU32(29) + 1860u), ctx->GetFpuBits(0));
												Write32(ctx, ram, (ctx->GetU32(29) + 1856u), ctx->GetFpuBits(1));
												ctx->SetU64(31, 0x00441d44u);
												Write32(ctx, ram, (ctx->GetU32(30) + 12u), ctx->GetFpuBits(4));
												sub_003DB7A8(ctx, ram);
												ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 1856u)));
												ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1964u)));
												ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
												ctx->SetU64(31, 0x00441d58u);
												Write32(ctx, ram, (ctx->GetU32(29) + 1856u), ctx->GetFpuBits(1));
												sub_003DB7F0(ctx, ram);
												ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 1860u)));
												ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 164u)));
												ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
												ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1856u)));
												ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
												ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
												ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
												ctx->F[22] = Ps2Float.Add(ctx->F[1], ctx->F[21]);
												Write32(ctx, ram, (ctx->GetU32(29) + 1860u), ctx->GetFpuBits(1));
												ctx->F[24] = Ps2Float.Add(ctx->F[2], ctx->F[20]);
												Write32(ctx, ram, (ctx->GetU32(29) + 1856u), ctx->GetFpuBits(2));
												ctx->F[21] = Ps2Float.Sub(ctx->F[1], ctx->F[21]);
												ctx->F[23] = Ps2Float.Sub(ctx->F[2], ctx->F[20]);
												ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
											}
										}
										// The whole 64-byte matrix from the second stacked
										// argument is copied to sp+0 to sp+63. Words from this
										// copy are emitted after the quad, and register 29 itself
										// is passed to sub_00442898.
										ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2272u)));
										ctx->SetVec(2, Read128(ctx, ram, (ctx->GetU32(5) + 0u)));
										ctx->SetVec(3, Read128(ctx, ram, (ctx->GetU32(5) + 16u)));
										ctx->SetVec(4, Read128(ctx, ram, (ctx->GetU32(5) + 32u)));
										ctx->SetVec(5, Read128(ctx, ram, (ctx->GetU32(5) + 48u)));
										Write128(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetVec(2));
										Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(3));
										Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(4));
										bool noClip = ctx->GetU64(6) == ctx->GetU64(0);
										Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(5));
										// sub_00442898 runs only when the fifth stacked argument
										// is non-null and its first byte is nonzero. It receives
										// register 19, the four bytes saved at sp+64, the matrix
										// copy at sp and the index from sp+1960.
										if (!noClip)
										{
											ctx->SetZ32(2, (uint)Read8(ctx, ram, (ctx->GetU32(6) + 0u)));
											bool clipEmpty = ctx->GetU64(2) == ctx->GetU64(0);
											ctx->SetS32(7, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1960u)));
											if (!clipEmpty)
											{
												ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
												ctx->SetS32(5, (ctx->GetS32(29) + 64));
												ctx->SetU64(31, 0x00441dd4u);
												ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
												sub_00442898(ctx, ram);
											}
										}
									}
									// Eight floats are emitted, advancing register 16 by 4 after
									// each: F23·invX, F21·invY, F24·invX, F22·invY, then F30, F28,
									// F31, F29. invX and invY are the reciprocals at sp+1916 and
									// sp+1920.
									ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 1916u)));
									ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1920u)));
									ctx->F[0] = Ps2Float.Mul(ctx->F[23], ctx->F[1]);
									ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 1916u)));
									ctx->F[1] = Ps2Float.Mul(ctx->F[21], ctx->F[2]);
									ctx->F[2] = Ps2Float.Mul(ctx->F[24], ctx->F[3]);
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									ctx->SetFpuBits(7, Read32(ctx, ram, (ctx->GetU32(29) + 1920u)));
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(1));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									ctx->F[3] = Ps2Float.Mul(ctx->F[22], ctx->F[7]);
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(2));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(3));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(30));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(28));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(31));
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(29));
									ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
									bool hasMatrix = ctx->GetU64(2) != ctx->GetU64(0);
									ctx->SetS32(16, (ctx->GetS32(16) + 4));
									if (!hasMatrix)
									{
										// Without a matrix, each entry is 32 bytes, so 22 entries
										// fill 704 bytes (sp+448 to sp+1152). A full batch is
										// handed over through the target's table at 424/428 with
										// the count, the buffer start from register 22, register
										// 19 + 96 and F12 = 0. The count and cursor are then
										// reset.
										ctx->SetS32(21, (ctx->GetS32(21) + 1));
										ctx->SetU64(2, (ctx->GetS64(21) < 22L ? 1UL : 0UL));
										bool batchNotFull = ctx->GetU64(2) != ctx->GetU64(0);
										ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
										if (!batchNotFull)
										{
											ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
											ctx->SetFpuBits(12, ctx->GetU32(0));
											ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
											ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(2) + 424u)));
											ctx->SetS32(7, (ctx->GetS32(19) + 96));
											ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 428u)));
											ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
											ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
											target = ctx->GetU32(3);
											ctx->SetU64(31, 0x00441e74u);
											ctx->SetU64(16, (ctx->GetU64(22) + ctx->GetU64(0)));
											CallIndirect(target, ctx, ram);
										}
									}
									else
									{
										// With a matrix, eight more words follow: matrix-copy
										// words +0, +4, +48, a zero, +16, +20, +52 and a zero,
										// making 64-byte entries. 22 of them fill sp+448 up to
										// sp+1856 exactly, where the scratch vector begins. Full
										// batches go through offsets 432/436.
										ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
										ctx->SetS32(21, (ctx->GetS32(21) + 1));
										ctx->SetU64(2, (ctx->GetS64(21) < 22L ? 1UL : 0UL));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1972u)));
										ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1968u)));
										ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(0));
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(0));
										bool matrixBatchNotFull = ctx->GetU64(2) != ctx->GetU64(0);
										ctx->SetS32(16, (ctx->GetS32(16) + 4));
										if (!matrixBatchNotFull)
										{
											ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
											ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
											ctx->SetFpuBits(12, ctx->GetU32(0));
											ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
											ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(2) + 432u)));
											ctx->SetS32(7, (ctx->GetS32(19) + 96));
											ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 436u)));
											ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
											ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
											target = ctx->GetU32(3);
											ctx->SetU64(31, 0x00441f14u);
											ctx->SetU64(16, (ctx->GetU64(22) + ctx->GetU64(0)));
											CallIndirect(target, ctx, ram);
										}
									}
								}
							}
							// After a found record, the pen becomes the right edge minus 1.0, so
							// it moves by width − 2: pen 10 with width 8 gives 16.
							ctx->SetS32(1, 0x3f800000);
							ctx->SetFpuBits(1, ctx->GetU32(1));
							ctx->F[0] = Ps2Float.Sub(ctx->F[25], ctx->F[1]);
						}
						else
						{
							// A character with no record advances the pen by the fixed amount at
							// sp+1940.
							ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
							ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1940u)));
							ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
						}
						bool noPreviousChar = ctx->GetU64(18) == ctx->GetU64(0);
						Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(0));
						if (!noPreviousChar)
						{
							// When another character follows, the pair key (current << 16) | next
							// is looked up in the table at register 19 + 60. For 0x41 then 0x42
							// the key is 0x00410042. sp+1856 and sp+1860 are reused as scratch for
							// the two codes; the matrix path refills them before its own use.
							ctx->SetS32(5, (int)ctx->GetU32(17) << 16);
							Write32(ctx, ram, (ctx->GetU32(29) + 1856u), ctx->GetU32(17));
							ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(18)));
							Write32(ctx, ram, (ctx->GetU32(29) + 1860u), ctx->GetU32(18));
							ctx->SetS32(4, (ctx->GetS32(19) + 60));
							ctx->SetU64(31, 0x00441f54u);
							ctx->SetS32(6, (ctx->GetS32(29) + 1896));
							sub_003DAE30(ctx, ram);
							// A missing pair entry falls back to register 19's word at +44 as the
							// integer adjustment.
							if (ctx->GetU64(2) == ctx->GetU64(0))
							{
								ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(19) + 44u)));
								Write32(ctx, ram, (ctx->GetU32(29) + 1896u), ctx->GetU32(2));
							}
							ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 1896u)));
							ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
							ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
							ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(19) + 80u)));
							ctx->SetS32(4, 0x00000001);
							ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 12u)));
							bool kerningNotAligned = ctx->GetU64(2) != ctx->GetU64(4);
							// The adjustment is scaled by register 19's float at +80. In snap mode
							// it is rounded half away from zero: 0.5 is added when it is not
							// negative and -0.5 (0xbf000000) when it is, so -2.3 becomes -2.8 and
							// then -2 under truncation.
							ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
							if (!kerningNotAligned)
							{
								ctx->SetFpuBits(0, ctx->GetU32(0));
								ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
								if (!ctx->Cop1Condition)
								{
									ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[27]);
								}
								else
								{
									ctx->SetS32(1, unchecked((int)0xbf000000));
									ctx->SetFpuBits(0, ctx->GetU32(1));
									ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
								}
								ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
								ctx->SetS32(2, (int)ctx->GetFpuBits(0));
								ctx->SetFpuBits(1, ctx->GetU32(2));
								ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
							}
							// The adjustment is then multiplied by A from sp+1924 and added to the
							// pen.
							ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1924u)));
							ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
							ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
							ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
							Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(0));
						}
						// The next character becomes current. A zero code ends the walk, so the
						// text must be zero-terminated in the width chosen by sp+1900.
						ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
						moreGlyphs = ctx->GetU64(17) != ctx->GetU64(0);
						ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1960u)));
					} while (moreGlyphs);
				}
				// At the end of a pass, any entries left in the batch are flushed through the
				// offsets used for full batches: 424/428 without a matrix, 432/436 with one.
				// Register 18 takes the next pass index from sp+1976.
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 2248u)));
				if (ctx->GetU64(2) == ctx->GetU64(0))
				{
					bool flushTargetIsNull = ctx->GetU64(20) == ctx->GetU64(0);
					ctx->SetS32(18, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1976u)));
					if (!flushTargetIsNull)
					{
						bool nothingToFlush = ctx->GetS64(21) <= 0L;
						ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
						if (!nothingToFlush)
						{
							ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
							ctx->SetFpuBits(12, ctx->GetU32(0));
							ctx->SetS32(6, (ctx->GetS32(29) + 448));
							ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 424u)));
							ctx->SetS32(7, (ctx->GetS32(19) + 96));
							ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 428u)));
							target = ctx->GetU32(2);
							ctx->SetU64(31, 0x0044201cu);
							ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
							CallIndirect(target, ctx, ram);
							ctx->SetS32(18, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1976u)));
						}
					}
				}
				else
				{
					bool finalTargetIsNull = ctx->GetU64(20) == ctx->GetU64(0);
					ctx->SetS32(18, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1976u)));
					if (!finalTargetIsNull)
					{
						bool nothingToDraw = ctx->GetS64(21) <= 0L;
						ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
						if (!nothingToDraw)
						{
							ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
							ctx->SetFpuBits(12, ctx->GetU32(0));
							ctx->SetS32(6, (ctx->GetS32(29) + 448));
							ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 432u)));
							ctx->SetS32(7, (ctx->GetS32(19) + 96));
							ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 436u)));
							target = ctx->GetU32(2);
							ctx->SetU64(31, 0x00442054u);
							ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
							CallIndirect(target, ctx, ram);
							ctx->SetS32(18, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1976u)));
						}
					}
				}
			}
			// When the output pointer is set, the final position is X = pen + 0.5 and Y = F26 +
			// sp+1932 + 0.5. Both are staged at sp+448 and sp+452, since the buffer is no longer
			// needed.
			ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1912u)));
			bool noCursorOutput = ctx->GetU64(4) == ctx->GetU64(0);
			ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 1932u)));
			if (!noCursorOutput)
			{
				ctx->SetS32(4, 0x00000001);
				ctx->SetS32(1, 0x3f000000);
				ctx->SetFpuBits(2, ctx->GetU32(1));
				ctx->F[1] = Ps2Float.Add(ctx->F[26], ctx->F[0]);
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(19) + 84u)));
				ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
				ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
				ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
				Write32(ctx, ram, (ctx->GetU32(29) + 452u), ctx->GetFpuBits(3));
				Write32(ctx, ram, (ctx->GetU32(29) + 448u), ctx->GetFpuBits(0));
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 12u)));
				// In snap mode, each enabled axis adds another 0.5 before the integer conversion,
				// so X converts from pen + 1.0 and Y from F3 + 0.5. For example, pen 11.7 converts
				// from 12.7.
				if (ctx->GetU64(2) != ctx->GetU64(4))
				{
					ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 448u)));
				}
				else
				{
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1904u)));
					bool noCursorRoundX = ctx->GetU64(2) == ctx->GetU64(0);
					ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1908u)));
					if (!noCursorRoundX)
					{
						ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
						ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
						ctx->SetS32(2, (int)ctx->GetFpuBits(1));
						ctx->SetFpuBits(1, ctx->GetU32(2));
						ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
						Write32(ctx, ram, (ctx->GetU32(29) + 448u), ctx->GetFpuBits(1));
						ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1908u)));
					}
					bool noCursorRoundY = ctx->GetU64(2) == ctx->GetU64(0);
					ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 448u)));
					if (!noCursorRoundY)
					{
						ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
						ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
						ctx->SetS32(2, (int)ctx->GetFpuBits(1));
						ctx->SetFpuBits(1, ctx->GetU32(2));
						ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
						Write32(ctx, ram, (ctx->GetU32(29) + 452u), ctx->GetFpuBits(1));
						ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 448u)));
					}
				}
				// Both values are mapped back by the reciprocal scales and written as two floats
				// through the pointer from sp+1912.
				ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 452u)));
				ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 1916u)));
				ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 1920u)));
				ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(29) + 1912u)));
				ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
				Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(0));
				Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
			}
			// A target object gets a closing call through table offsets 336/340 with (0x8000, 0).
			bool noEndTarget = ctx->GetU64(20) == ctx->GetU64(0);
			ctx->SetU64(5, (ctx->GetU64(0) | 0x00008000u));
			if (!noEndTarget)
			{
				ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(20) + 96u)));
				ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
				ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(2) + 336u)));
				ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 340u)));
				target = ctx->GetU32(3);
				ctx->SetU64(31, 0x0044213cu);
				ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
				CallIndirect(target, ctx, ram);
			}
			// This path changed registers 16 and 17, so they are restored here before the shared
			// epilogue.
			ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 2128u)));
			ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 2112u)));
		}
		// Shared epilogue: registers 18 to 23, 30 and 31 and FPU registers 20 to 31 are reloaded
		// from the slots filled on entry.
		ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 2096u)));
		ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 2080u)));
		ctx->SetVec(20, Read128(ctx, ram, (ctx->GetU32(29) + 2064u)));
		ctx->SetVec(21, Read128(ctx, ram, (ctx->GetU32(29) + 2048u)));
		ctx->SetVec(22, Read128(ctx, ram, (ctx->GetU32(29) + 2032u)));
		ctx->SetVec(23, Read128(ctx, ram, (ctx->GetU32(29) + 2016u)));
		ctx->SetVec(30, Read128(ctx, ram, (ctx->GetU32(29) + 2000u)));
		ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 1984u)));
		ctx->SetFpuBits(31, Read32(ctx, ram, (ctx->GetU32(29) + 2232u)));
		ctx->SetFpuBits(30, Read32(ctx, ram, (ctx->GetU32(29) + 2224u)));
		ctx->SetFpuBits(29, Read32(ctx, ram, (ctx->GetU32(29) + 2216u)));
		ctx->SetFpuBits(28, Read32(ctx, ram, (ctx->GetU32(29) + 2208u)));
		ctx->SetFpuBits(27, Read32(ctx, ram, (ctx->GetU32(29) + 2200u)));
		ctx->SetFpuBits(26, Read32(ctx, ram, (ctx->GetU32(29) + 2192u)));
		ctx->SetFpuBits(25, Read32(ctx, ram, (ctx->GetU32(29) + 2184u)));
		ctx->SetFpuBits(24, Read32(ctx, ram, (ctx->GetU32(29) + 2176u)));
		ctx->SetFpuBits(23, Read32(ctx, ram, (ctx->GetU32(29) + 2168u)));
		ctx->SetFpuBits(22, Read32(ctx, ram, (ctx->GetU32(29) + 2160u)));
		ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(29) + 2152u)));
		ctx->SetFpuBits(20, Read32(ctx, ram, (ctx->GetU32(29) + 2144u)));
		// The frame is popped only after the last sp-relative read. OnReturn then receives the
		// restored register 31.
		ctx->SetS32(29, (ctx->GetS32(29) + 2240));
		OnReturn(ctx, ctx->GetU32(31));
	}
}
