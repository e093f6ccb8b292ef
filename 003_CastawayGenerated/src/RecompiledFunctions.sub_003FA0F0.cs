/*
 * Carries out one routine against a CPU register context and emulated RAM, using MIPS register
 * numbering in which 29 is the stack pointer, 31 the return address and 0 reads as zero. It saves
 * registers in a 112-byte frame and tests bit value 32 of a word in the object passed in register
 * 4. If that bit is set, it makes repeated calls through a table reached from the object in
 * register 5, and gets one or two results from sub_00412C50 that it stores in the structure passed
 * in register 6. Register 2 returns a word read from that structure.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003FA0F0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the whole body is
            // skipped, so no frame is pushed and no register changes here.
            if (RuntimeDispatcher.CheckEntry(0x003FA0F0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            // Adding register 0 is a plain move: the arguments in registers 6, 5 and 7 are copied
            // into saved registers 16, 17 and 20 so they survive the calls below.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
            ctx->SetU64(2, ctx->GetU64(2) & 32ul);
            // Only bit value 32 of the word at offset 16 of the register 4 object picks the path;
            // when that bit is clear, the else branch runs.
            bool cond_00400558 = ctx->GetU64(2) == ctx->GetU64(0);
            // This is loaded before the branch, so both paths see it; the clear-bit path returns
            // this offset-44 word unchanged.
            ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
            if (!cond_00400558)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                ctx->SetS32(5, ctx->GetS32(16) + 48);
                ctx->SetS32(6, 4);
                // Each indirect call reads the table pointer at offset 40 of register 17's object.
                // It adds the signed 16-bit value at table offset 24 to that object pointer to
                // form the first argument, then jumps to the address at table offset 28. Here the
                // other arguments are the address 48 bytes into register 16's structure and the
                // size 4.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                var callTarget0x00400588 = ctx->GetU32(2);
                // Register 31 is set to a fixed resume value before each call, as a MIPS call
                // expects.
                ctx->SetU64(31, 4170052ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget0x00400588, ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                // The second call passes the stack pointer and 1, so the lowest bytes of the frame
                // serve as scratch space.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                var callTarget0x004005b8 = ctx->GetU32(2);
                ctx->SetU64(31, 4170080ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget0x004005b8, ctx, ram);
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                ctx->SetS32(2, 5832704);
                // 5832704 - 16576 gives 5816128, which stays in register 19 as the first argument
                // to both sub_00412C50 calls.
                ctx->SetS32(19, ctx->GetS32(2) + -16576);
                ctx->SetS32(6, 16);
                // The word at offset 48 is doubled to form the size argument; for example, a value
                // of 10 passes 20, with 16 in register 6.
                ctx->SetS32(5, (int)ctx->GetU32(18) << 1);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 4170112ul);
                ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                sub_00412C50(ctx, ram);
                // The returned value is stored at offset 20 and then passed, with the doubled
                // word, as the arguments of the next table call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                var callTarget0x004005b4 = ctx->GetU32(2);
                ctx->SetU64(31, 4170148ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget0x004005b4, ctx, ram);
                // This is a signed compare on the original register 7 argument: values below 63
                // skip the second sub_00412C50 step, so 62 skips it and 63 runs it.
                ctx->SetU64(3, (ulong)(ctx->GetS64(20) < 63L ? 1 : 0));
                bool cond_0040066c = (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (!cond_0040066c)
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, 16);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 1);
                    ctx->SetU64(31, 4170184ul);
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    // The second result goes to offset 24 and is then handled the same way as the
                    // first.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                    var callTarget0x004005dc = ctx->GetU32(2);
                    ctx->SetU64(31, 4170220ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget0x004005dc, ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                }
            }
            else
            {
                // With the bit clear, offset 48 is zeroed and no call is made.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            }
            // Restores the saved registers from the same offsets used on entry, pops the 112-byte
            // frame and hands control back through the restored return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
