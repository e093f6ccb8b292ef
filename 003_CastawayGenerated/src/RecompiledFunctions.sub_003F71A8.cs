using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003F71A8(CpuContext* ctx, byte* ram)
        {
            // 4157864 is 0x3F71A8, this routine's own address. When the dispatcher takes over the
            // entry, none of the body runs, not even the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(4157864, ctx, ram)) return;
            // The 64-byte frame holds ra at 0 (8 bytes) and s2, s1 and s0 at 16, 32 and 48 (16
            // bytes each). The restore and the +64 at the end must mirror this layout.
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -64))); // 003f71a8 (92) addiu sp (29), sp (29), -64
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // 003f71ac (92) addu a2 (6), zero (0), zero (0)
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(16)); // 003f71b0 (92) sq s0 (16), 0030 (29)
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // 003f71b4 (92) addu a1 (5), zero (0), zero (0)
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(17)); // 003f71b8 (92) sq s1 (17), 0020 (29)
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))); // 003f71bc (92) addu s0 (16), a0 (4), zero (0)
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(18)); // 003f71c0 (92) sq s2 (18), 0010 (29)
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31)); // 003f71c4 (88) sd ra (31), 0000 (29)
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 96u)))); // 003f71c8 (35) lw v0 (2), 0060 (16)
            // Each handler slot at the table in v0 is a signed 16-bit offset followed by a 32-bit
            // function pointer (704/708, 712/716, 720/724). The offset is sign-extended and added
            // to s0 to form the handler's a0.
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 712u)))); // 003f71cc (35) lh a0 (4), 02c8 (2)
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 716u)))); // 003f71d0 (35) lw v1 (3), 02cc (2)
            {
                uint target = (uint)((uint)ctx->GetU32(3));
                // The return address is the jump address plus 8, skipping the paired instruction:
                // 0x3F71D4 + 8 = 0x3F71DC = 4157916. The a0 set on the next line is visible to the
                // handler because it runs before the call.
                ctx->SetU64(31, 4157916ul); // 003f71d4 (50) jalr zero (0), v1 (3)
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)))); // 003f71d4 (52) addu a0 (4), s0 (16), a0 (4)
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // The table pointer at s0+96 is reloaded after every handler call. The handler may
            // change v0, v1 and a0 to a3, while s0 to s2 survive because they are saved in this
            // frame.
            ctx->SetS32(6, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 96u)))); // 003f71d8 (35) lw a2 (6), 0060 (16)
            ctx->SetS32(5, (int)(1)); // 003f71dc (51) addiu a1 (5), zero (0), 0x1
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 704u)))); // 003f71e0 (35) lh a0 (4), 02c0 (6)
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 708u)))); // 003f71e4 (35) lw v0 (2), 02c4 (6)
            {
                uint target = (uint)((uint)ctx->GetU32(2));
                ctx->SetU64(31, 4157940ul); // 003f71e8 (50) jalr zero (0), v0 (2)
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)))); // 003f71e8 (52) addu a0 (4), s0 (16), a0 (4)
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(3, (int)(8)); // 003f71ec (51) addiu v1 (3), zero (0), 0x8
            ctx->SetS32(4, (int)(1)); // 003f71f0 (51) addiu a0 (4), zero (0), 0x1
            // The second handler's return value in v0 is used directly as a byte address here. A
            // zero or invalid return is written to as-is.
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), (byte)ctx->GetU32(3)); // 003f71f4 (37) sb v1 (3), 0000 (2)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 16u, ctx->GetU32(4)); // 003f71f8 (40) sw a0 (4), 0010 (16)
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f71fc (35) lw v1 (3), 0000 (16)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 76u, ctx->GetU32(4)); // 003f7200 (40) sw a0 (4), 004c (3)
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 68u)))); // 003f7204 (35) lw v0 (2), 0044 (16)
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f7208 (35) lw v1 (3), 0000 (16)
            // [s0]+108 gets the word at s0+68 plus 1, wrapping without an overflow check.
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + 1))); // 003f720c (51) addiu v0 (2), v0 (2), 0x1
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 108u, ctx->GetU32(2)); // 003f7210 (40) sw v0 (2), 006c (3)
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u)))); // 003f7214 (35) lw v1 (3), 000c (16)
            // The block below runs only when the words at s0+12 and s0+32 both equal 1. The 1
            // still held in v1 is what the second test compares against.
            if(!(ctx->GetU64(3) == ctx->GetU64(4)))
            {
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 96u)))); // 003f7218 (35) lw v0 (2), 0060 (16)
            }
            else
            {
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32u)))); // 003f7220 (35) lw v0 (2), 0020 (16)
                if(!(ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 96u)))); // 003f7228 (35) lw v0 (2), 0060 (16)
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u)))); // 003f722c (35) lw v0 (2), 0004 (16)
                    // a2 is cleared on both sides of the s0+4 test, so it is zero if that word is
                    // zero, and s2 otherwise.
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // 003f7238 (92) addu a2 (6), zero (0), zero (0)
                    if(!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f73fc (35) lw v0 (2), 0000 (16)
                        ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u)))); // 003f7404 (35) lw a1 (5), 0008 (16)
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 72u)))); // 003f7408 (35) lw v1 (3), 0048 (2)
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12u)))); // 003f740c (35) lw a0 (4), 000c (2)
                        // s2 = word at s0+8 minus word at [s0]+72, for example 0x2000 - 0x1800 =
                        // 0x800. It is kept in a saved register because it is passed again to the
                        // later calls.
                        ctx->SetS32(18, unchecked((int)((int)ctx->GetS32(5) - (int)ctx->GetS32(3)))); // 003f7410 (47) subu s2 (18), a1 (5), v1 (3)
                        ctx->SetU64(31, 4158044ul); // 003f7414 (49) jal zero (0), 003bfb58
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // 003f7414 (92) addu a1 (5), s2 (18), zero (0)
                        sub_003BFB58(ctx, ram);
                        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))); // 003f7418 (92) addu s1 (17), v0 (2), zero (0)
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // 003f741c (92) addu a2 (6), s2 (18), zero (0)
                        // When sub_003BFB58 returns zero, the rest of the block is skipped and
                        // [s0]+72 is left unchanged.
                        if(!(ctx->GetU64(17) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f7424 (35) lw v0 (2), 0000 (16)
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // 003f7428 (92) addu a0 (4), s1 (17), zero (0)
                            ctx->SetU64(31, 4158072ul); // 003f742c (49) jal zero (0), 00463750
                            ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 72u)))); // 003f742c (35) lw a1 (5), 0048 (2)
                            sub_00463750(ctx, ram);
                            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f7430 (35) lw a0 (4), 0000 (16)
                            ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 72u)))); // 003f7434 (35) lw a1 (5), 0048 (4)
                            ctx->SetU64(31, 4158088ul); // 003f7438 (49) jal zero (0), 003be490
                            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 24))); // 003f7438 (51) addiu a0 (4), a0 (4), 24
                            sub_003BE490(ctx, ram);
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f743c (35) lw v0 (2), 0000 (16)
                            ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 72u)))); // 003f7440 (35) lw a1 (5), 0048 (2)
                            ctx->SetU64(31, 4158104ul); // 003f7444 (49) jal zero (0), 003bff60
                            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12u)))); // 003f7444 (35) lw a0 (4), 000c (2)
                            sub_003BFF60(ctx, ram);
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))))); // 003f7448 (35) lw v0 (2), 0000 (16)
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // 003f7450 (92) addu a1 (5), s1 (17), zero (0)
                            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // 003f7454 (92) addu a2 (6), s2 (18), zero (0)
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // 003f7458 (92) addu a0 (4), s0 (16), zero (0)
                            ctx->SetU64(31, 4158128ul); // 003f745c (49) jal zero (0), 00409530
                            // This store replaces the word at [s0]+72 only after its old value has
                            // been passed as a1 to sub_00463750, sub_003BE490 and sub_003BFF60.
                            // Moving it earlier would hand them s1 instead. It runs before
                            // sub_00409530 is entered.
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 72u, ctx->GetU32(17)); // 003f745c (40) sw s1 (17), 0048 (2)
                            sub_00409530(ctx, ram);
                        }
                    }
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 96u)))); // 003f7460 (35) lw v0 (2), 0060 (16)
                }
            }
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 720u)))); // 003f7464 (35) lh a0 (4), 02d0 (2)
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 724u)))); // 003f7468 (35) lw v1 (3), 02d4 (2)
            {
                uint target = (uint)((uint)ctx->GetU32(3));
                ctx->SetU64(31, 4158148ul); // 003f746c (50) jalr zero (0), v1 (3)
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)))); // 003f746c (52) addu a0 (4), s0 (16), a0 (4)
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u)); // 003f7470 (35) lq s0 (16), 0030 (29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u)); // 003f7474 (35) lq s1 (17), 0020 (29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u)); // 003f7478 (35) lq s2 (18), 0010 (29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))); // 003f747c (35) ld ra (31), 0000 (29)
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 64))); // 003f7480 (51) addiu sp (29), sp (29), 64
            // Control goes back through the dispatcher using the restored ra, not a plain return
            // to the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
