/*
 * Runs a guest routine against the emulated CPU context and memory. It opens a 192-byte stack
 * frame and saves registers 16–23, 30 and 31 there, then copies its incoming arguments from
 * registers 4–10 into those saved registers so they remain available across its calls. If the
 * object pointer in register 6 or the value in register 5 is zero, or sub_0047CA6C returns zero
 * for register 5, it returns 0. Otherwise it runs a fixed sequence of function-table calls on the
 * object and direct calls on the register 4 target, copying fields from one to the other, and
 * returns 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel through ctx registers, and ram is the guest memory; register 2
    /// holds the 0 or 1 result on return.
    /// </summary>
    public static void sub_004600D0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry address as handled, the method returns before
        // building its frame, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x004600D0, ctx, ram)) return;
        // Register 29 is the stack pointer. The 192 bytes are used as saves at 48–176, the return
        // address at 32, and scratch words at 0, 16, 20 and 24.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        // Interleaved with the saves, arguments are moved into saved registers: 17 from 6 (the
        // object), 18 from 4 (the target), 19 from 5, 21 from 10, 22 from 9, 23 from 7 and 30 from
        // 8. Adding register 0, which reads as zero, makes each of these a plain copy.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        // A null object skips straight to the else branch, which returns 0.
        var const1 = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        bool l1 = !const1;
        bool l2 = false;
        if (l1)
        {
            // A zero register 5 leaves l2 false, so the function returns 0 without calling
            // sub_0047CA6C.
            var const2 = (ctx->GetU64(19) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!const2)
            {
                // Register 31 is loaded with the resume address before every call in this method.
                ctx->SetU64(31, 0x0046012c);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                // A zero result from sub_0047CA6C also ends in the 0 path.
                var const4 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (!const4)
                {
                    // Loads the object's word at offset 8. Only bit 7 of it (mask 128) is tested
                    // below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    l2 = true;
                }
            }
        }
        if (l2)
        {
            ctx->SetU64(2, ctx->GetU64(2) & 128);
            var const5 = (ctx->GetU64(2) == ctx->GetU64(0));
            // The stack word at offset 24 records whether the bit-7 call ran. It is read back
            // after the 112/116 call to decide whether to make the matching 104/108 call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            bool l4 = !const5;
            if (l4)
            {
                // Offset 36 of the object holds a table pointer. Each entry used is a signed
                // 16-bit offset followed 4 bytes later by a code address. The offset plus the
                // object address becomes register 4, and the code address is called indirectly;
                // this entry uses offsets 96 and 100.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                var val0 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00460164);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(val0, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            ctx->SetS32(5, 1);
            // The byte at object offset 25 becomes a 0/1 flag in register 16 (7 gives 1, 0 gives
            // 0). The flag is tested after the 56/60 call.
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 25));
            // Register 20 defaults to 0 and is later written to target offset 24.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            ctx->SetU64(16, (ctx->GetU64(0) < ctx->GetU64(16)) ? 1UL : 0UL);
            var val1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00460188);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(val1, ctx, ram);
            var const6 = (ctx->GetU64(16) == ctx->GetU64(0));
            // The table pointer is reloaded from the object after each call rather than reused.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            bool l6 = !const6;
            if (l6)
            {
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                var val4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x004601a0);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(val4, ctx, ram);
                // The result of the 72/76 call replaces the 0 in register 20.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            }
            // Registers 6 and 7 point to stack words 16 and 20, which are zeroed first, and
            // register 5 is 0. The 64/68 call receives these values.
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(29) + 20);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            var val5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x004601cc);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(val5, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // The 64/68 result goes to register 16, replacing the byte flag, and is later passed
            // as register 5 to sub_004602D8.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004601dc);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_003DE5E0 and then sub_003DE700 each receive the target in register 4.
            sub_003DE5E0(ctx, ram);
            ctx->SetU64(31, 0x004601e4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DE700(ctx, ram);
            // Stores register 20 into the target at offset 24, then copies the object halfwords at
            // 16 and 18 to target offsets 18 and 20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(20));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 16));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 18, (ushort)(ctx->GetU32(2)));
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18));
            ctx->SetU64(31, 0x00460200);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 20, (ushort)(ctx->GetU32(3)));
            // Receives the frame base in register 4. The later sub_003DE4A8 call receives the same
            // base along with the word then at stack offset 0.
            sub_003DE498(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // Register 5 is built as 5242880 + 24432 = 5267312, and register 6 is the target's
            // word at offset 0.
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00460214);
            ctx->SetS32(5, ctx->GetS32(5) + 24432);
            sub_003D1FB8(ctx, ram);
            // Passes the word at stack offset 0 as register 5, the target as register 4, and the
            // target address + 4 as register 6.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00460224);
            ctx->SetS32(6, ctx->GetS32(18) + 4);
            sub_00464478(ctx, ram);
            // Passes the target, the 64/68 result, and the two halfwords just copied to target
            // offsets 18 and 20.
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 18));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 20));
            ctx->SetU64(31, 0x00460238);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_004602D8(ctx, ram);
            ctx->SetU64(31, 0x00460240);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00460568(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
            var val6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00460254);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(val6, ctx, ram);
            // A nonzero word at offset 24 means the 96/100 call ran, so the 104/108 entry is
            // called as its counterpart.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            var const7 = (ctx->GetU64(2) == ctx->GetU64(0));
            bool l7 = !const7;
            if (l7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
                var val8 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00460274);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(val8, ctx, ram);
            }
            // Register 5 is loaded before the test, so it changes either way. A nonzero original
            // register 7 calls sub_004606A8 with the target, the original register 9 and the
            // original register 10.
            var const8 = (ctx->GetU64(23) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            bool l8 = !const8;
            if (l8)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00460288);
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                sub_004606A8(ctx, ram);
            }
            // A nonzero original register 8 calls sub_00461000 with the target and the original
            // register 10.
            var const9 = (ctx->GetU64(30) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            bool l9 = !const9;
            if (l9)
            {
                ctx->SetU64(31, 0x00460298);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00461000(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 0x004602a4);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            // The success path returns 1.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores each register from the offset it was saved to, frees the 192 bytes, and passes
        // the restored register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
