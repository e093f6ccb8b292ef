/*
 * Two routines run on an emulated register file and RAM. Each one first lets
 * RuntimeDispatcher.CheckEntry take the call, then grows the stack through register 29 and saves
 * the registers it uses. It passes arguments to helper subroutines in registers 4 to 8, restores
 * the saved registers and returns through OnReturn with register 31. sub_004402B8 looks up an
 * entry by index, rescales one byte in each of 256 four-byte entries of a table, and fills a
 * 12-byte block from helper results. sub_00440450 walks a list hanging off an object, runs a setup
 * sequence and updates fields of that object.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // FUN_004402b8 - 0x4402b8
    public static unsafe void sub_004402B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, none of the body runs, so no stack or registers are
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x4402b8u, ctx, ram))
        {
            return;
        }

        // Register 29 is the stack pointer. The 192-byte frame holds six saved 128-bit registers
        // at 96 to 176, register 31 at 80, and scratch words at 64, 68 and 72.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Register 5 carries an index, and shifting it left by 2 turns it into a byte offset into
        // a table of 32-bit pointers; index 3 gives offset 12.
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(29) + 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        // Adding register 0, which always reads zero, makes this a plain copy, so register 16
        // keeps the first argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(29) + 68);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        ctx->SetS32(21, ctx->GetS32(29) + 72);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // F1 receives a 32-bit pattern built from an upper value and an OR of low bits, and it
        // serves as the loop's unchanging scale factor.
        ctx->SetS32(1, 1056964608);
        ctx->SetU64(1, ctx->GetU64(1) | 32897ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The table base comes from offset 4 of the first argument, and the indexed slot supplies
        // the pointer kept in register 19.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The index is parked at sp+72, whose address register 21 later hands to sub_004641F0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(5));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(5, 255);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, ctx->GetS32(19) + 4);
        ctx->SetS32(18, ctx->GetS32(19) + 36);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        // LO is seeded with register 18, so the multiply-add leaves register 19 plus 36 plus the
        // product of the halfwords at offsets 20 and 22; halfwords 4 and 8 give pointer+68.
        ctx->LO = ctx->GetU64(18);
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
        Ps2Mmi.Madd(ctx, 0, 3, 4);
        ctx->SetU64(18, ctx->LO);
        ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
        // Register 5 counts down from 255, and the loop continues while it stays non-negative
        // after the decrement, so it runs 256 times. The pointer steps by 3 and then by 1, so only
        // the fourth byte of each 4-byte entry changes, from offset 3 to 1023.
        bool loopAgain;
        do
        {
            ctx->SetS32(3, ctx->GetS32(3) + 3);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            // Each byte is widened, converted to float, multiplied by F1 and converted back, and
            // only its low 8 bits are written back in place.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
            loopAgain = ctx->GetS64(5) >= 0;
            ctx->SetS32(3, ctx->GetS32(3) + 1);
        } while (loopAgain);
        // Skipping the 1024-byte table leaves register 18 on the words that follow it.
        ctx->SetS32(18, ctx->GetS32(18) + 1024);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        // sp+64 and sp+68 are zeroed before their addresses go to sub_00463750, together with the
        // next two words after the table and a size of 4; they are read back later as the block's
        // second and third words.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        // Before each call, register 31 is loaded with the return address, which is the same
        // register that OnReturn reads at the end.
        ctx->SetU64(31, 4457340ul);
        ctx->SetS32(6, 4);
        sub_00463750(ctx, ram);
        ctx->SetS32(17, 5242880);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 4);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 4457364ul);
        ctx->SetS32(17, ctx->GetS32(17) + 19224);
        sub_00463750(ctx, ram);
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, 24);
        ctx->SetS32(6, 8);
        ctx->SetU64(31, 4457384ul);
        ctx->SetS32(4, ctx->GetS32(4) + 7152);
        // The result of sub_00412C50 goes straight to sub_00456030, and that call's result stays
        // in register 18 across the later calls.
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 4457392ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00456030(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_004641F0 gets the dereferenced first argument itself, while register 16 moves on by
        // 24 to become the third argument of sub_003D6990.
        ctx->SetS32(16, ctx->GetS32(16) + 24);
        ctx->SetU64(31, 4457428ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004641F0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4457448ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 4457460ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_004562D8(ctx, ram);
        ctx->SetU64(31, 4457468ul);
        // The argument 12 matches the three words written into the returned block: register 18's
        // value, then the words from sp+64 and sp+68.
        ctx->SetS32(4, 12);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(4) + -23344);
        ctx->SetU64(31, 4457508ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        sub_00412CE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00440450 - 0x440450
    public static unsafe void sub_00440450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x440450u, ctx, ram))
        {
            return;
        }

        // The 112-byte frame saves registers 16 to 18 and 31. Register 17 keeps the object passed
        // in register 4, and register 18 keeps the second argument.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 16 walks a list whose head is at object+24, passing each node's first word to
        // sub_00405628 and reading the next node from offset 8. An empty list skips the loop.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            do
            {
                ctx->SetU64(31, 4457600ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                sub_00405628(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            } while (ctx->GetU64(16) != ctx->GetU64(0));
        }
        ctx->SetU64(31, 4457624ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9A80(ctx, ram);
        // sub_003C5DA8 receives the stack buffer, the second argument, a constant assembled from
        // an upper value and an OR of low bits, and 10 twice; its result in register 2 chooses the
        // branch.
        ctx->SetS32(6, 1179582464);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 20052ul);
        ctx->SetS32(7, 10);
        ctx->SetU64(31, 4457652ul);
        ctx->SetS32(8, 10);
        sub_003C5DA8(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4457668ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D9B48(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            // The word at object+16 keeps its top byte and takes its low 24 bits from sp+16, using
            // the masks 0x00FFFFFF and 0xFF000000; 0xAB000000 combined with 0x12345678 gives
            // 0xAB345678.
            ctx->SetS32(2, 16711680);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
            ctx->SetS32(5, -16777216);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(4));
        }
        else
        {
            ctx->SetU64(31, 4457716ul);
            // On this path a buffer at sp+32 is prepared and filled through sub_003D9C18 with the
            // second argument, then its first word is handed back with it to sub_003DE4A8.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_003DE498(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4457732ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003D9C18(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, 4457744ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 4457756ul);
        ctx->SetS32(5, ctx->GetS32(17) + 20);
        sub_003D9CD0(ctx, ram);
        // The list head is read again after the helper calls. Register 4 is set to the stack
        // buffer before the branch, so sub_003D9AB0 receives it on both paths.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Its first word goes to object+84. The integer at offset 4 of what that word points
            // to is converted to float in F0, and F0's bits are stored at object+76.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetFpuBits(0));
        }
        ctx->SetU64(31, 4457796ul);
        // sub_003D9AB0 receives the stack buffer and 2 before the saved registers and the frame
        // are restored.
        ctx->SetS32(5, 2);
        sub_003D9AB0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
