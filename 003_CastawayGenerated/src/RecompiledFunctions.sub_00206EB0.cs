/*
 * Makes sure a per-index entry exists in two word tables owned by the object passed in register 4.
 * It first checks the words at offsets 28 and 4 of that object. It then asks sub_00253200 for an
 * index and sub_002531C8 for a mode, and derives a required size from the mode. An entry whose
 * recorded size differs is passed to sub_003BD250 and sub_003BFF60 and cleared. An empty entry is
 * refilled through sub_003BFC60. With an entry present it calls sub_00463750 and returns 1;
 * otherwise it returns 0 and writes status 1 or 2 to offset 16.
 */
using Castaway.Core;
namespace Castaway.Generated {
public static partial class RecompiledFunctions {
    /// <summary>
    /// Registers 16–21 and the return address in 31 go to a 112-byte frame. Arguments in registers
    /// 4–8 are then copied into 17 (the object), 16, 21, 18 and 19 so they survive the calls. Each
    /// copy is written as an add with register 0, the MIPS zero register. The result is returned in
    /// register 2.
    /// </summary>
    public static unsafe void sub_00206EB0(CpuContext* ctx, byte* ram) {
        // 2125488 is 0x206EB0, this method's own address; when the dispatcher claims the call, the
        // method returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(2125488u, ctx, ram)) return;
        /* 00206eb0 */ ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        /* 00206eb4 */ Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        /* 00206eb8 */ Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        /* 00206ebc */ ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        /* 00206ec0 */ Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        /* 00206ec4 */ ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        /* 00206ec8 */ Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        /* 00206ecc */ ctx->SetU64(18, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        /* 00206ed0 */ Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        /* 00206ed4 */ ctx->SetU64(19, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        /* 00206ed8 */ Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        /* 00206edc */ Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* 00206ee0 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        /* 00206ee4 */ bool c = ctx->GetU64(2) == ctx->GetU64(0);
        /* 00206ee8 */ ctx->SetU64(21, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        /* 00206eec */ if (c) goto L_00206f00;
        /* 00206ef0 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00206ef4 */ bool d = !(ctx->GetU64(2) == ctx->GetU64(0));
        /* 00206ef8 */ ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        /* 00206efc */ if (d) goto L0;
    // Reached when the word at object offset 28 or offset 4 is zero. It stores 1 at offset 16 and
    // returns 0. The copy into register 4 at 00206ef8 runs on both paths but only matters for L0.
    L_00206f00:
        /* 00206f00 */ ctx->SetS32(3, 1);
        /* 00206f04 */ ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        /* 00206f08 */ bool e = true;
        /* 00206f0c */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, (uint)ctx->GetU32(3));
        /* 00206f10 */ if (e) goto L7;
    // Both calls receive register 16 in 4 and register 18 in 5. The first result is kept in
    // register 20 as the table index. The second result is the mode, compared unsigned against 6,
    // so any larger or negative value goes to L3. Modes 0–5 index 4-byte entries at 4980736 −
    // 25296 = 4955440; for example, mode 2 reads address 4955448.
    L0:
        /* 00206f14 */ ctx->SetU64(31, 2125584ul);
        /* 00206f18 */ ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        /* 00206f1c */ sub_00253200(ctx, ram);
        /* 00206f20 */ ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        /* 00206f24 */ ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        /* 00206f28 */ ctx->SetU64(31, 2125600ul);
        /* 00206f2c */ ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        /* 00206f30 */ sub_002531C8(ctx, ram);
        /* 00206f34 */ ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        /* 00206f38 */ ctx->SetU64(2, (ctx->GetU64(3) < (ulong)(6u)) ? 1ul : 0ul);
        /* 00206f3c */ bool f = ctx->GetU64(2) == ctx->GetU64(0);
        /* 00206f40 */ ctx->SetS32(2, (int)(4980736u));
        /* 00206f44 */ if (f) goto L3;
        /* 00206f48 */ ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        /* 00206f4c */ ctx->SetS32(2, (int)(ctx->GetS32(2) + -25296));
        /* 00206f50 */ ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        /* 00206f54 */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        /* 00206f58 */ switch (ctx->GetU32(4)) {
            case 2125640u: goto L1;
            case 2125652u: goto L2;
            case 2125668u: goto L3;
            // A table entry matching one of the three known targets jumps to its local label. Any
            // other value is handed to RuntimeDispatcher.JumpIndirect, and this method returns at
            // once without reaching L7.
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    // The size is the word at offset 60 of the structure addressed by the word at offset 4 of
    // register 16.
    L1:
        /* 00206f5c */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        /* 00206f60 */ bool g = true;
        /* 00206f64 */ ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        /* 00206f68 */ if (g) goto L4;
    // Rounds register 19 up to a multiple of 8192 with (x + 8191) & −8192. For example, 10000
    // becomes 18191 & −8192 = 16384, while 8192 stays 8192.
    L2:
        /* 00206f6c */ ctx->SetS32(3, (int)(ctx->GetS32(19) + 8191));
        /* 00206f70 */ ctx->SetS32(2, -8192);
        /* 00206f74 */ bool h = true;
        /* 00206f78 */ ctx->SetU64(18, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
        /* 00206f7c */ if (h) goto L4;
    // The size is register 19 unchanged; out-of-range modes land here too.
    L3:
        /* 00206f80 */ ctx->SetU64(18, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
    // Register 16 becomes the index times 4, so index 3 gives byte offset 12 into both tables. An
    // empty entry in the offset-4 table goes straight to L_00207024. If the offset-8 table already
    // records the required size in register 18, the entry is kept. Otherwise the result of
    // sub_003BD250 and the current entry are passed to sub_003BFF60, and both table entries are
    // zeroed.
    L4:
        /* 00206f84 */ ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
        /* 00206f88 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00206f8c */ ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        /* 00206f90 */ ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        /* 00206f94 */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        /* 00206f98 */ if (ctx->GetU64(4) == ctx->GetU64(0)) goto L_00207024;
        /* 00206f9c */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        /* 00206fa0 */ ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        /* 00206fa4 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        /* 00206fa8 */ if (ctx->GetU64(3) == ctx->GetU64(18)) goto L_00206fe4;
        /* 00206fac */ ctx->SetU64(31, 2125728ul);
        /* 00206fb0 */ sub_003BD250(ctx, ram);
        /* 00206fb4 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00206fb8 */ ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        /* 00206fbc */ ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
        /* 00206fc0 */ ctx->SetU64(31, 2125748ul);
        /* 00206fc4 */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        /* 00206fc8 */ sub_003BFF60(ctx, ram);
        /* 00206fcc */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00206fd0 */ ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        /* 00206fd4 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(0));
        /* 00206fd8 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        /* 00206fdc */ ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
        /* 00206fe0 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(0));
    // The entry is reloaded, so after the mismatch path it reads as zero and falls into the refill
    // below.
    L_00206fe4:
        /* 00206fe4 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00206fe8 */ ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        /* 00206fec */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        /* 00206ff0 */ if (!(ctx->GetU64(3) == ctx->GetU64(0))) goto L5;
    // The result of sub_003BD250 goes to sub_003BFC60 with the size in 5, 64 in 6 and zero in 7
    // and 8. The returned value is stored in the offset-4 table and the size in the offset-8
    // table. A zero result leads to L6.
    L_00207024:
        /* 00207024 */ ctx->SetU64(31, 2125800ul);
        /* 00207028 */ sub_003BD250(ctx, ram);
        /* 0020702c */ ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        /* 00207030 */ ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        /* 00207034 */ ctx->SetS32(6, (int)(64u));
        /* 00207038 */ ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        /* 0020703c */ ctx->SetU64(31, 2125824ul);
        /* 00207040 */ ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        /* 00207044 */ sub_003BFC60(ctx, ram);
        /* 00207048 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 0020704c */ ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
        /* 00207050 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(2));
        /* 00207054 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        /* 00207058 */ ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        /* 0020705c */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(18));
        /* 00207060 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00207064 */ ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
        /* 00207068 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        /* 0020706c */ if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L5;
        /* 00207070 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // Register 3 carries the offset-8 table base so L6 can clear the size just recorded.
        goto L6;
    // sub_00463750 receives the entry in 4, register 21 (argument register 6) in 5 and register 19
    // (argument register 8) in 6. The word at offset 20 is then set to 1 and 1 is returned.
    L5:
        /* 00207074 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        /* 00207078 */ ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        /* 0020707c */ ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        /* 00207080 */ ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        /* 00207084 */ ctx->SetU64(31, 2125892ul);
        /* 00207088 */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        /* 0020708c */ sub_00463750(ctx, ram);
        /* 00207090 */ ctx->SetS32(3, 1);
        /* 00207094 */ ctx->SetS32(2, 1);
        /* 00207098 */ bool i = true;
        /* 0020709c */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, (uint)ctx->GetU32(3));
        /* 002070a0 */ if (i) goto L7;
    // Clears the size entry written at L_00207024, so both tables are zero again for this index.
    // It stores status 2 at offset 16 and returns 0.
    L6:
        /* 002070a4 */ ctx->SetS32(4, (int)(2u));
        /* 002070a8 */ ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        /* 002070ac */ ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
        /* 002070b0 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(0));
        /* 002070b4 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, (uint)ctx->GetU32(4));
    // Registers are restored from the same offsets used at entry and the 112 bytes are released.
    // Control then continues at the return address in register 31 through OnReturn.
    L7:
        /* 002070b8 */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        /* 002070bc */ ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        /* 002070c0 */ ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        /* 002070c4 */ ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        /* 002070c8 */ ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        /* 002070cc */ ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        /* 002070d0 */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* 002070d4 */ ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        /* 002070d8 */ RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
}
