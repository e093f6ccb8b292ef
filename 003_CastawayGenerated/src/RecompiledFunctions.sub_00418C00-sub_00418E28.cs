/*
 * Two routines that work on a MIPS-style register file in CpuContext and on emulated memory: $0
 * reads as zero, $29 is the stack pointer, $31 holds the return address, arguments go in $4-$11
 * and results come back in $2. sub_00418C00 takes one argument in $4 and runs a fixed series of
 * calls. It polls two routines until they report nonzero and checks the argument twice with
 * sub_00432EF8. It then calls sub_00418E28 with that argument and a chain of four sub_00419900
 * calls, returning 1 in $2 only if all four return nonzero, otherwise 0. sub_00418E28 fills the
 * word at offset 100 of the object in $4 once, builds a value on its stack and passes it to
 * sub_00486C80, and when that result is not negative it fills a buffer and walks the records in
 * it. Each routine saves the registers it uses in its own frame and restores them before handing
 * $31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: sub_00418C00 @ 0x418C00
        public static void sub_00418C00(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the routine does nothing further: no frame is built and
            // no register, $2 included, is changed here.
            if (RuntimeDispatcher.CheckEntry(0x00418C00u, ctx, ram)) return;

            // Opens a 96-byte frame; the saves below use offsets 16 to 95, and offset 0 is left
            // for the value built by sub_003DE540. The same 96 is added back just before
            // returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
            // $16-$19 are saved in full 128 bits because this routine overwrites them and needs
            // them across its calls; $31 is saved because every call below reloads it.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); // sq $17, 0x0040($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); // sq $16, 0x0050($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); // sq $18, 0x0030($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); // sq $19, 0x0020($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd $31, 0x0010($29)
            // Every call is preceded by loading $31 with the address that follows it; the routines
            // in this file save $31 on entry and pass the restored value to
            // RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, 0x00418C20u);
            // The incoming argument is kept in $17 because it is needed again after many calls: by
            // both sub_00432EF8 checks, by sub_00418E28 and by each sub_00419900 call.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00432FB0(ctx, ram);
            ctx->SetU64(31, 0x00418C28u);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004853F0(ctx, ram);
            ctx->SetU64(31, 0x00418C30u);
            // $16 is set before sub_00488C50 and finished after it, so the code relies on it
            // holding across that call; it ends as 0x500000 + 9144 = 0x5023B8.
            ctx->SetS32(16, 0x00500000);
            sub_00488C50(ctx, ram);
            ctx->SetU64(31, 0x00418C38u);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 9144));
            sub_00486C48(ctx, ram);
            ctx->SetU64(31, 0x00418C40u);
            sub_004887D0(ctx, ram);
            ctx->SetU64(31, 0x00418C48u);
            sub_00488A40(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00418C54u);
            // The result of sub_00488A40 is shifted right logically by 10 before going to
            // sub_003D7090, so 1048576 becomes 1024.
            ctx->SetS32(5, (int)((uint)ctx->GetU32(2) >> 10));
            sub_003D7090(ctx, ram);
            ctx->SetU64(31, 0x00418C5Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00432EF8(ctx, ram);
            // A zero result from sub_00432EF8 on the saved argument skips everything below,
            // including the stack value setup, and the routine returns 0.
            bool l418C5Cbf = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 0x00500000);
            bool returnsOne = false;
            if (!l418C5Cbf) {
                // $4 points at frame offset 0, where sub_003DE540 builds a value from address
                // 0x500000 + 9176. Its first word is read back below, and the same slot is handed
                // to sub_003DE4A8 on every exit path past this point.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00418C70u);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 9176));
                sub_003DE540(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0x0000($29)
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00418C80u);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 9200));
                sub_003D7090(ctx, ram);
                ctx->SetU64(31, 0x00418C88u);
                ctx->SetS32(16, 0x00500000);
                sub_00484F40(ctx, ram);
                // $18 and $19 hold base addresses across the waits; $16 was set to 0x500000 before
                // sub_00484F40 for the same reason.
                ctx->SetS32(18, 0x00500000);
                ctx->SetS32(19, 0x00530000);
                // Calls sub_004893E0 with the first word of the stack value until it returns
                // nonzero. Each zero result leads to a sub_003D7090 call at 0x500000 + 9232 with
                // that word before retrying, and there is no limit on retries.
                while (true) {
                    ctx->SetU64(31, 0x00418CACu);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $4, 0x0000($29)
                    sub_004893E0(ctx, ram);
                    bool l418CBCbf = (ctx->GetU64(2) == ctx->GetU64(0));
                    // $4 is loaded before the test so that the loop body only needs to add 9232 to
                    // it.
                    ctx->SetS32(4, 0x00500000);
                    if (!l418CBCbf) {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0x0000($29)
                    ctx->SetU64(31, 0x00418CA4u);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 9232));
                    sub_003D7090(ctx, ram);
                }
                ctx->SetU64(31, 0x00418CBCu);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 9288));
                sub_003D7090(ctx, ram);
                // Polls sub_00489390 until it returns nonzero, with no limit on the number of
                // calls.
                do {
                    ctx->SetU64(31, 0x00418CC8u);
                    sub_00489390(ctx, ram);
                } while ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(31, 0x00418CE0u);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + 9336));
                sub_003D7090(ctx, ram);
                ctx->SetU64(31, 0x00418CE8u);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004853F0(ctx, ram);
                // The word at 0x530000 + 0x12A4 = 0x5312A4 is set to 1 before the second run of
                // the sub_004853F0, sub_00488C50, sub_00486C48, sub_004887D0 sequence, which
                // leaves out sub_00488A40.
                ctx->SetS32(2, 0x00000001);
                ctx->SetU64(31, 0x00418CF4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4772u, ctx->GetU32(2)); // sw $2, 0x12A4($19)
                sub_00488C50(ctx, ram);
                ctx->SetU64(31, 0x00418CFCu);
                sub_00486C48(ctx, ram);
                ctx->SetU64(31, 0x00418D04u);
                sub_004887D0(ctx, ram);
                ctx->SetU64(31, 0x00418D0Cu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00432EF8(ctx, ram);
                // The argument is checked again after the waits. Zero here takes the path that
                // hands the stack value to sub_003DE4A8 and returns 0.
                bool l418D20bf = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 0x00590000);
                if (!l418D20bf) {
                    ctx->SetU64(31, 0x00418D1Cu);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 20432));
                    // sub_00419FF0 is called with 0x590000 + 20432, then the saved argument goes
                    // to sub_00418E28 before the sub_00419900 chain.
                    sub_00419FF0(ctx, ram);
                    ctx->SetU64(31, 0x00418D24u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00418E28(ctx, ram);
                    ctx->SetS32(4, 0x00500000);
                    ctx->SetU64(31, 0x00418D30u);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 9360));
                    sub_003D7090(ctx, ram);
                    // $16 is set to 0x500000 + 8144 once and is not reset between the four
                    // sub_00419900 calls. Each call passes the argument, 0, $16, -1, -1, 0 and 1
                    // in $4 and $6-$11, and only the address in $5 changes: 9384, 9392, 9400 and
                    // 9408 past 0x500000.
                    ctx->SetS32(2, 0x00500000);
                    ctx->SetS32(5, 0x00500000);
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + 8144));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 9384));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(8, -1);
                    ctx->SetS32(9, -1);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418D60u);
                    ctx->SetS32(11, 1);
                    sub_00419900(ctx, ram);
                    // Each sub_00419900 result gates the next call; the first zero result skips
                    // the rest of the chain and leads to the return-0 path.
                    bool l418D90bf = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 0x00500000);
                    if (!l418D90bf) {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 9392));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(8, -1);
                        ctx->SetS32(9, -1);
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00418D8Cu);
                        ctx->SetS32(11, 1);
                        sub_00419900(ctx, ram);
                        bool l418DDCbf = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 0x00500000);
                        if (!l418DDCbf) {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 9400));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(8, -1);
                            ctx->SetS32(9, -1);
                            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00418DB8u);
                            ctx->SetS32(11, 1);
                            sub_00419900(ctx, ram);
                            bool l418E28bf = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, 0x00500000);
                            if (!l418E28bf) {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 9408));
                                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(8, -1);
                                ctx->SetS32(9, -1);
                                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00418DE4u);
                                ctx->SetS32(11, 1);
                                sub_00419900(ctx, ram);
                                bool l418E64bf = (ctx->GetU64(2) == ctx->GetU64(0));
                                // $5 is loaded with the stack value's first word before the test,
                                // so the success branch can pass it straight to sub_003DE4A8.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0x0000($29)
                                if (!l418E64bf) {
                                    ctx->SetU64(31, 0x00418DF4u);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_003DE4A8(ctx, ram);
                                    // Success returns 1 only after sub_003DE4A8 has been called on
                                    // the stack value; returnsOne keeps the shared cleanup and the
                                    // zeroing of $2 below from running as well.
                                    ctx->SetS32(2, 0x00000001);
                                    returnsOne = true;
                                }
                            }
                        }
                    }
                }
                // Reached when the second sub_00432EF8 check or any of the four sub_00419900 calls
                // returned zero after sub_003DE540 ran; the stack value goes to sub_003DE4A8
                // exactly once on this path too.
                if (!returnsOne) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0x0000($29)
                    ctx->SetU64(31, 0x00418E08u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DE4A8(ctx, ram);
                }
            }
            // Covers both failure paths, including the early exit at the first sub_00432EF8 check,
            // where sub_003DE4A8 is never called.
            if (!returnsOne) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Restores the saved registers from the offsets used on entry; $29 is moved back only
            // after these loads, since they read through it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $16, 0x0050($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $17, 0x0040($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $18, 0x0030($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $19, 0x0020($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld $31, 0x0010($29)
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00418E28 @ 0x418E28
        public static void sub_00418E28(CpuContext* ctx, byte* ram)
        {
            // An early true from CheckEntry returns without opening the 256-byte frame.
            if (RuntimeDispatcher.CheckEntry(0x00418E28u, ctx, ram)) return;

            // The 256-byte frame holds the saved registers from offset 96 upward and six
            // word-sized working slots at offsets 0, 16, 32, 48, 64 and 80.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -256));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30)); // sq $30, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16)); // sq $16, 0x00F0($29)
            // The object pointer from $4 is kept in $30 for the whole routine; its words at
            // offsets 56, 100 and 104 are read below.
            ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17)); // sq $17, 0x00E0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18)); // sq $18, 0x00D0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19)); // sq $19, 0x00C0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20)); // sq $20, 0x00B0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21)); // sq $21, 0x00A0($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22)); // sq $22, 0x0090($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23)); // sq $23, 0x0080($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31)); // sd $31, 0x0060($29)
            // The word at offset 100 acts as a once-only guard. When it is nonzero nothing besides
            // the register save and restore happens, and when it is zero the body fills it, so a
            // second call on the same object skips the work.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 100u)); // lw $2, 0x0064($30)
            bool l418E70bf = !(ctx->GetU64(2) == ctx->GetU64(0));
            // $16 is reloaded before the branch because the skip path relies on this load. The
            // body reloads it again at its end because it uses $16 as scratch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u)); // lq $16, 0x00F0($29)
            if (!l418E70bf) {
                ctx->SetU64(31, 0x00418E6Cu);
                // sub_003C03B0 is called with 12 and its result goes through sub_003DEF50; that
                // second result is stored at offset 100 and later passed to sub_003D23A8 for every
                // record.
                ctx->SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00418E74u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003DEF50(ctx, ram);
                // Builds the working values in order: sp+48 from 0x500000 + 9584, sp+32 from the
                // object's word at 56 and sp+48, sp+64 through sub_003DE498 and sub_003DE9E8 with
                // 1, sp+16 from sp+32 and sp+64, sp+80 from 0x500000 + 9592, and finally sp+0 from
                // sp+16 and sp+80. Each sub_003DE3C8 call takes its destination slot in $4 and two
                // first words in $5 and $6.
                ctx->SetS32(5, 0x00500000);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 100u, ctx->GetU32(2)); // sw $2, 0x0064($30)
                ctx->SetU64(31, 0x00418E88u);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 9584));
                sub_003DE540(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)); // lw $6, 0x0030($29)
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                ctx->SetU64(31, 0x00418E98u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 56u)); // lw $5, 0x0038($30)
                sub_003DE3C8(ctx, ram);
                ctx->SetU64(31, 0x00418EA0u);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                sub_003DE498(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                ctx->SetU64(31, 0x00418EACu);
                ctx->SetS32(5, 0x00000001);
                sub_003DE9E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lw $5, 0x0020($29)
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(31, 0x00418EBCu);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)); // lw $6, 0x0040($29)
                sub_003DE3C8(ctx, ram);
                ctx->SetS32(5, 0x00500000);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                ctx->SetU64(31, 0x00418ECCu);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 9592));
                sub_003DE540(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $5, 0x0010($29)
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00418EDCu);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u)); // lw $6, 0x0050($29)
                sub_003DE3C8(ctx, ram);
                // The five intermediate slots are handed to sub_003DE4A8 with their own first
                // words in the order 80, 16, 64, 32, 48; only the value at offset 0 is kept.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u)); // lw $5, 0x0050($29)
                ctx->SetU64(31, 0x00418EE8u);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $5, 0x0010($29)
                ctx->SetU64(31, 0x00418EF4u);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)); // lw $5, 0x0040($29)
                ctx->SetU64(31, 0x00418F00u);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lw $5, 0x0020($29)
                ctx->SetU64(31, 0x00418F0Cu);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)); // lw $5, 0x0030($29)
                ctx->SetU64(31, 0x00418F18u);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                sub_003DE4A8(ctx, ram);
                // When the object's word at 104 is zero, sub_003DE970 with 0x500000 + 9600 and
                // then sub_003DEDC0 are applied to the value at offset 0 first. Its first word is
                // read only after those calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 104u)); // lw $2, 0x0068($30)
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $4, 0x0000($29)
                } else {
                    ctx->SetS32(5, 0x00500000);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418F34u);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 9600));
                    sub_003DE970(ctx, ram);
                    ctx->SetU64(31, 0x00418F3Cu);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DEDC0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $4, 0x0000($29)
                }
                ctx->SetU64(31, 0x00418F48u);
                ctx->SetS32(5, 0x00000001);
                // The first word of the offset-0 value goes to sub_00486C80 with 1. A negative
                // result skips the reading below and leads straight to sub_003DE4A8 on the
                // offset-0 value.
                sub_00486C80(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool l418FC8bf = (ctx->GetS64(17) < (long)(0));
                ctx->SetS32(4, 0x00500000);
                bool readWhole = false;
                if (!l418FC8bf) {
                    ctx->SetU64(31, 0x00418F5Cu);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 9608));
                    sub_003D7090(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418F6Cu);
                    ctx->SetS32(6, 0x00000002);
                    // sub_00487088 is called twice on the same result, first with 0 and 2, then
                    // with 0 and 0. Only the first call's result is kept, in $22, and it is the
                    // byte count for the buffer, for the sub_004872C8 call and for the record
                    // walk.
                    sub_00487088(ctx, ram);
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418F80u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00487088(ctx, ram);
                    ctx->SetU64(31, 0x00418F88u);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(6, 0x00000040);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418FA0u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // The buffer from sub_003BFC60, requested with $22 and 0x40 along with the
                    // result of sub_003BD250, is kept in $23. On both paths it is later passed to
                    // sub_003BFF60 together with a fresh sub_003BD250 result.
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418FB4u);
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // sub_004872C8 gets the value in $17, the buffer and the count. Its result
                    // must equal $22 exactly for the records to be walked, and sub_00486F10 is
                    // called on $17 either way.
                    sub_004872C8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00418FC0u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00486F10(ctx, ram);
                    readWhole = ctx->GetU64(16) == ctx->GetU64(22);
                    // On any result other than $22 the buffer goes back through sub_003BFF60
                    // without being walked.
                    if (!readWhole) {
                        ctx->SetU64(31, 0x00418FD0u);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00418FDCu);
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                }
                if (!readWhole) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0x0000($29)
                    ctx->SetU64(31, 0x00418FE8u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u)); // lq $16, 0x00F0($29)
                } else {
                    // A count of zero or less skips the walk, but the buffer is still passed to
                    // sub_003BFF60 below.
                    bool l4191C0bf = ctx->GetS64(22) <= 0L;
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!l4191C0bf) {
                        // $21 is the offset of the current record in the buffer and $17 is its
                        // address. A record has a 64-byte header whose first word, $19, is the
                        // length of what follows, and the address 32 bytes into the record is
                        // passed on in $5.
                        ctx->SetS32(17, (int)(ctx->GetS32(23) + (int)ctx->GetU32(21)));
                        do {
                            ctx->SetS32(2, 0x00500000);
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $19, 0x0000($17)
                            ctx->SetS32(20, (int)(ctx->GetS32(17) + 32));
                            ctx->SetS32(4, (int)(ctx->GetS32(2) + 9640));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00419020u);
                            // $18 = $19 + 64 is the full record size. It is the size requested
                            // from sub_003BFC60 and the third argument to sub_00463750, which also
                            // gets the new block and the record start.
                            ctx->SetS32(18, (int)(ctx->GetS32(19) + 64));
                            sub_003D7090(ctx, ram);
                            ctx->SetU64(31, 0x00419028u);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00419040u);
                            ctx->SetS32(6, 0x00000040);
                            sub_003BFC60(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00419054u);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00463750(ctx, ram);
                            // The new block goes to sub_003D23A8 together with the word at offset
                            // 100 and the record's +32 address, and this routine does not pass it
                            // to sub_003BFF60.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 100u)); // lw $4, 0x0064($30)
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00419068u);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003D23A8(ctx, ram);
                            // Advances by header plus length and repeats while the offset is below
                            // $22. For example, a record at offset 0 with $19 = 100 puts the next
                            // one at 164.
                            ctx->SetS32(3, (int)(ctx->GetS32(21) + 64));
                            ctx->SetS32(21, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
                            ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(22)) ? 1UL : 0UL);
                            ctx->SetS32(17, (int)(ctx->GetS32(23) + ctx->GetS32(21)));
                        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                    ctx->SetU64(31, 0x00419084u);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00419090u);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    // The offset-0 value goes to sub_003DE4A8 with its first word on this path as
                    // on the other, and $16 is reloaded because the loop reused it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0x0000($29)
                    ctx->SetU64(31, 0x0041909Cu);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u)); // lq $16, 0x00F0($29)
                }
            }
            // Both paths meet here, and $16 has already been restored on each, so only the other
            // saved registers, $30 and $31 are loaded before the frame is released.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u)); // lq $17, 0x00E0($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u)); // lq $18, 0x00D0($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lq $19, 0x00C0($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)); // lq $20, 0x00B0($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq $21, 0x00A0($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $22, 0x0090($29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $23, 0x0080($29)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $30, 0x0070($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u)); // ld $31, 0x0060($29)
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 256));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
