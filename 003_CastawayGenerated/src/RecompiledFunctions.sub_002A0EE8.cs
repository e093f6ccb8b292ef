namespace Castaway.Generated
{
    using System.Numerics;
    using System.Runtime.Intrinsics;
    using System.Runtime.Intrinsics.X86;
    using Castaway.Core;

    /// <summary>Generated from sub_002A0EE8! Do not edit.
    /// </summary>
    public static partial class RecompiledFunctions
    {
	public static unsafe void sub_002A0EE8(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x2A0EE8, ctx, ram)) {
			return ;
		}
		ctx->SetS32((29), (ctx->GetS32((29)) + -160));
		ctx->SetS32((4), (((int)ctx->GetU32((4)) << 16)));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 144), (ctx->GetVec((16))));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 112), (ctx->GetVec((18))));
		ctx->SetS32((16), ((ctx->GetS32((4)) >> 16)));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 96), (ctx->GetVec((19))));
		ctx->SetU64((18), (ctx->GetU64((5)) + ctx->GetU64((0))));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 80), (ctx->GetVec((20))));
		ctx->SetU64((19), (ctx->GetU64((6)) + ctx->GetU64((0))));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 64), (ctx->GetVec((21))));
		ctx->SetU64((20), (ctx->GetU64((7)) + ctx->GetU64((0))));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 48), (ctx->GetVec((22))));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 128), (ctx->GetVec((17))));
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32((29)) + 32), (ctx->GetU64((31))));
		ctx->SetU64((31), 0x2A0F28);
		ctx->SetU64((21), (ctx->GetU64((8)) + ctx->GetU64((0))));
		sub_0024F688(ctx, ram);
		ctx->SetU64((22), (ctx->GetU64((2)) + ctx->GetU64((0))));
		bool bc1098i_local = (ctx->GetU64((22)) == ctx->GetU64((0)));
		ctx->SetS32((2), (0x510000));
		if (!bc1098i_local) {
			ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 0xFFFFA684))));
			bool bc1112i_local = (ctx->GetU64((4)) == ctx->GetU64((0)));
			ctx->SetU64((2), (ctx->GetU64((0)) + ctx->GetU64((0))));
			if (bc1112i_local) {
				goto L_0x2A0FA4;
			}
			ctx->SetU64((31), 0x2A0F48);
			ctx->SetU64((5), (ctx->GetU64((16)) + ctx->GetU64((0))));
			sub_00255750(ctx, ram);
			ctx->SetU64((17), (ctx->GetU64((2)) + ctx->GetU64((0))));
			bool bc1144i_local = (ctx->GetU64((17)) == ctx->GetU64((0)));
			ctx->SetS32((16), (ctx->GetS32((29)) + 16));
			if (!bc1144i_local) {
				Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29))), (ctx->GetU32((18))));
				ctx->SetU64((4), (ctx->GetU64((16)) + ctx->GetU64((0))));
				Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 4), (ctx->GetU32((19))));
				ctx->SetU64((5), (ctx->GetU64((0)) + ctx->GetU64((0))));
				Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 8), (ctx->GetU32((20))));
				ctx->SetS32((6), (8));
				ctx->SetU64((31), 0x2A0F74);
				Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 12), (ctx->GetU32((21))));
				sub_0047C480(ctx, ram);
				ctx->SetU64((4), (ctx->GetU64((0)) + ctx->GetU64((0))));
				ctx->SetU64((3), (ctx->GetU64((29)) + ctx->GetU64((0))));
				bool bc1212i_local;
				do {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((3))))));
					bool bc1182i_local = (ctx->GetU64((2)) == ctx->GetU64((0)));
					ctx->SetS32((4), (ctx->GetS32((4)) + 1));
					if (!bc1182i_local) {
						ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 4))));
						if (!(ctx->GetU64((2)) == ctx->GetU64((0)))) {
							ctx->SetZ32((2), ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((2))))));
							Ps2Memory.Write16(ctx, ram, (ctx->GetU32((16))), ((ushort)ctx->GetU32((2))));
						}
					}
					ctx->SetS32((16), (ctx->GetS32((16)) + 2));
					ctx->SetU64((2), ((ctx->GetU64((4)) < 4UL) ? 1UL : 0));
					bc1212i_local = (ctx->GetU64((2)) != ctx->GetU64((0)));
					ctx->SetS32((3), (ctx->GetS32((3)) + 4));
				} while (bc1212i_local);
				ctx->SetS32((6), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((29)) + 18))));
				ctx->SetU64((4), (ctx->GetU64((22)) + ctx->GetU64((0))));
				ctx->SetS32((5), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((29)) + 16))));
				ctx->SetS32((7), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((29)) + 20))));
				ctx->SetU64((31), 0x2A0FC8);
				ctx->SetS32((8), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((29)) + 22))));
				sub_001FC400(ctx, ram);
				ctx->SetU64((6), (ctx->GetU64((2)) + ctx->GetU64((0))));
				if (!(ctx->GetU64((6)) == ctx->GetU64((0)))) {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					goto L_0x2A1068;
				}
			}
		}
		bool bcTaken_local = true;
		ctx->SetU64((2), (ctx->GetU64((0)) + ctx->GetU64((0))));
		if (bcTaken_local) {
			goto L_0x2A0FA4;
		}
L_0x2A1068:
		ctx->SetU64((5), (ctx->GetU64((29)) + ctx->GetU64((0))));
		ctx->SetS32((4), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6))))));
		ctx->SetS32((7), (3));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 28), ((ushort)ctx->GetU32((4))));
		ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((2))), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 2), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((2)) + 4), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 6), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((2)) + 14), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 16), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((2)) + 18), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 20), ((ushort)ctx->GetU32((0))));
		ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((2)) + 24), ((ushort)ctx->GetU32((0))));
		bool bc1518i_local;
		do {
			ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
			if ((ctx->GetU64((2)) == ctx->GetU64((0)))) {
				ctx->SetS32((7), (ctx->GetS32((7)) + -1));
			} else {
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 12))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 16))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)))))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3))), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
					ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 16))));
				}
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 2)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 2), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 20))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 4)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 4), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 24))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 6)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 6), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 44))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 14)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 14), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 48))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 16)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 16), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 32))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 18)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 18), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 40))));
				if ((ctx->GetU64((4)) == ctx->GetU64((0)))) {
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				} else {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 20)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 20), ((ushort)ctx->GetU32((2))));
					ctx->SetS32((2), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((5))))));
				}
				ctx->SetS32((4), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((2)) + 36))));
				bool bc2646i_local = (ctx->GetU64((4)) == ctx->GetU64((0)));
				ctx->SetS32((7), (ctx->GetS32((7)) + -1));
				if (!bc2646i_local) {
					ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
					ctx->SetS32((2), ((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((3)) + 24)))));
					ctx->SetS32((2), (ctx->GetS32((2)) + ctx->GetS32((4))));
					Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 24), ((ushort)ctx->GetU32((2))));
				}
			}
			bc1518i_local = (ctx->GetS64((7)) >= 0L);
			ctx->SetS32((5), (ctx->GetS32((5)) + 4));
		} while (bc1518i_local);
		ctx->SetS32((5), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 20))));
		ctx->SetS32((2), (1));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 30), ((ushort)ctx->GetU32((5))));
		ctx->SetS32((4), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 22))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 34), ((ushort)ctx->GetU32((4))));
		ctx->SetS32((5), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 24))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 38), ((ushort)ctx->GetU32((5))));
		ctx->SetS32((4), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 26))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 42), ((ushort)ctx->GetU32((4))));
		ctx->SetS32((5), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 28))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 46), ((ushort)ctx->GetU32((5))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		ctx->SetS32((4), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 30))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 50), ((ushort)ctx->GetU32((4))));
		ctx->SetS32((5), ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32((6)) + 32))));
		ctx->SetS32((3), ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32((17)) + 84))));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32((3)) + 54), ((ushort)ctx->GetU32((5))));
L_0x2A0FA4:
		ctx->SetVec((16), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 144))));
		ctx->SetVec((17), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 128))));
		ctx->SetVec((18), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 112))));
		ctx->SetVec((19), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 96))));
		ctx->SetVec((20), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 80))));
		ctx->SetVec((21), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 64))));
		ctx->SetVec((22), (Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 48))));
		ctx->SetU64((31), (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)));
		ctx->SetS32((29), (ctx->GetS32((29)) + 160));
		RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32((31))));
	}
    }
}
