/*
 * Three routines that each take an object pointer in register 4, read a table address from offset
 * 96 of that object and use its entries to fill fixed-layout records. Each table entry is a signed
 * halfword adjustment followed by a target address, and RuntimeDispatcher.CallIndirect runs the
 * target with register 4 set to the object pointer plus that adjustment. Entries 712/716, 704/708
 * and 720/724 are called in that order: the 704/708 call returns in register 2 the address the
 * record fields are written to, and 720/724 runs after the record is filled. sub_00408338 writes
 * two records typed 30 and 31. sub_00408408 and sub_004084F0 first call sub_00409550 with a size
 * derived from their register-5 value, then write one record typed 58 or 59, and do nothing when
 * that value is zero. Each routine builds a 96-byte stack frame for the registers it uses and
 * restores them before handing its return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: sub_00408338
        // Address range: 0x00408338 - 0x004083EC
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
        public static void sub_00408338(CpuContext* ctx, byte* ram)
        {
            // Dispatch entry (breakpoint / re-entrancy check)
            if (RuntimeDispatcher.CheckEntry(0x00408338u, ctx, ram))
            {
                // Returning here skips the prologue, so registers and the stack stay exactly as
                // they were on entry.
                return;
            }

            // Adding 2^64 − 96 wraps around, so after the cast to int the stack pointer (register
            // 29) drops by 96 bytes, e.g. 0x01F00000 becomes 0x01EFFFA0. The frame holds registers
            // 16–20 as 128-bit values at offsets 80 down to 16 and the return address at offset 0,
            // and the epilogue reads them back from the same offsets.
            ctx->SetS32(29, (int)((ulong)ctx->GetS32(29) + 18446744073709551520UL));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80UL), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64UL), ctx->GetVec(17));
            // Register 0 reads as zero in MIPS, so this addition is a plain copy; register 16
            // keeps the object pointer because register 4 is reused as the argument for every call
            // below.
            ctx->SetU64(16,(ulong)((ulong)ctx->GetU64(4)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48UL), ctx->GetVec(18));
            // Only the low byte of register 8 is kept; it becomes byte 1 of the first record.
            ctx->SetU64(17,(ulong)((ulong)ctx->GetU64(8)&(ulong)255UL));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32UL), ctx->GetVec(19));
            // Low 16 bits of register 7, stored later as the halfword at offset 2 of the first
            // record.
            ctx->SetU64(18,(ulong)((ulong)ctx->GetU64(7)&(ulong)65535UL));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16UL), ctx->GetVec(20));
            // Registers 6 and 5 are parked in 19 and 20 to become the word at offset 4 of the
            // first and second record respectively.
            ctx->SetU64(19,(ulong)((ulong)ctx->GetU64(6)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(20,(ulong)((ulong)ctx->GetU64(5)+(ulong)ctx->GetU64(0)));
            // Registers 6 and 5 are zeroed as the extra arguments of the 712/716 table call.
            ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(0)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The table address is reloaded from object offset 96 before every table call because
            // register 3 is not kept across the calls.
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            // The halfword at 712 is sign-extended, so a stored −8 becomes 0xFFFFFFF8 and, added
            // to register 16 in the call block, moves the object pointer back 8 bytes.
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 712UL)))));
            // The call block reads the target from register 2 into _t, sets register 31 to 4227972
            // (0x00408384, 0x4C past this routine's entry) and only then forms register 4 from the
            // object pointer and the adjustment.
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 716UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4227972ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            // Register 5 is 1 for the 704/708 call, whose register-2 result is used as the address
            // of the record written next.
            ctx->SetS32(5,1);
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 704UL)))));
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 708UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4227996ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            // Type byte 30 is staged in register 3 and stored at record offset 0 after the other
            // fields.
            ctx->SetS32(3, (int)30);
            Ps2Memory.Write8(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 1UL), (byte)((uint)ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4UL), (uint)ctx->GetU32(19));
            // Register 5 is set to 1 again for the next 704/708 call; nothing before that call
            // changes it.
            ctx->SetS32(5,1);
            Ps2Memory.Write16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 2UL), (ushort)((uint)ctx->GetU32(18)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)((uint)ctx->GetU32(3)));
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 704UL)))));
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 708UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4228040ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            // The second record gets type 31 and only the word at offset 4, taken from the
            // register-5 value parked in register 20; bytes 1–3 are not written.
            ctx->SetS32(3, (int)31);
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4UL), (uint)ctx->GetU32(20));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)((uint)ctx->GetU32(3)));
            // For the 720/724 call the table address goes in register 2 and the target in register
            // 3, the reverse of the earlier calls.
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 720UL)))));
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 724UL)));
            { uint _t=ctx->GetU32(3); ctx->SetU64(31,4228072ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            // Restore registers 16–20 from the prologue offsets, then the return address, before
            // releasing the 96 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80UL)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64UL)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48UL)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32UL)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16UL)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)((ulong)ctx->GetS32(29) + 96UL));
            // OnReturn gets the restored register 31, so control resumes at whatever return
            // address the caller set.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Function: sub_00408408
        // Address range: 0x00408408 - 0x004084EC
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
        public static void sub_00408408(CpuContext* ctx, byte* ram)
        {
            // Dispatch entry (breakpoint / re-entrancy check)
            if (RuntimeDispatcher.CheckEntry(0x00408408u, ctx, ram))
            {
                return;
            }

            // Same 96-byte frame, but registers 16–19 sit at offsets 64 down to 16 and the raw
            // bits of FPU register 20 at offset 80.
            ctx->SetS32(29, (int)((ulong)ctx->GetS32(29) + 18446744073709551520UL));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64UL), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48UL), ctx->GetVec(17));
            // Register 16 keeps the object pointer, 17 the value from register 6, 18 the
            // register-5 value that gates the body and 19 the pointer from register 7.
            ctx->SetU64(16,(ulong)((ulong)ctx->GetU64(4)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32UL), ctx->GetVec(18));
            ctx->SetU64(17,(ulong)((ulong)ctx->GetU64(6)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16UL), ctx->GetVec(19));
            ctx->SetU64(18,(ulong)((ulong)ctx->GetU64(5)+(ulong)ctx->GetU64(0)));
            // FPU register 20 is saved because the body overwrites it with FPU register 12 and the
            // epilogue must hand the old bits back.
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80UL), ctx->GetFpuBits(20));
            ctx->SetU64(19,(ulong)((ulong)ctx->GetU64(7)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // With a zero register-5 value nothing is called or written; only the frame is
            // restored.
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
            // The float argument from FPU register 12 moves to register 20 so it survives the
            // calls; it ends up at record offset 24.
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(17)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(31,4228168ul);
            // Register 6 for sub_00409550 is the register-5 value shifted left by 5, so 3 becomes
            // 96; register 5 carries the original register-6 value, register 4 the object pointer,
            // and register 31 is 4228168 (0x00408448).
            ctx->SetS32(6,(int)(uint)((uint)ctx->GetU32(18) << 5));
            sub_00409550(ctx, ram);
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            // The result of sub_00409550 replaces register 17 and becomes the word at record
            // offset 4.
            ctx->SetU64(17,(ulong)((ulong)ctx->GetU64(2)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(0)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(0)+(ulong)ctx->GetU64(0)));
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 712UL)))));
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 716UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4228200ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            // Register 5 is 4 for this 704/708 call, where sub_00408338 passes 1.
            ctx->SetS32(5,4);
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 704UL)))));
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 708UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4228224ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            // Type 58 record: halfword 2 is the register-5 value truncated to 16 bits, byte 1 is
            // zero from register 0, word 4 is the sub_00409550 result.
            ctx->SetS32(3, (int)58);
            Ps2Memory.Write16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 2UL), (ushort)((uint)ctx->GetU32(18)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)((uint)ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4UL), (uint)ctx->GetU32(17));
            Ps2Memory.Write8(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 1UL), (byte)((uint)ctx->GetU32(0)));
            // Four words from the register-7 pointer are copied to record offsets 8, 12, 16 and 20
            // through FPU registers 0 and 1; only raw bits move, so no float conversion happens.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 0UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 8UL), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 4UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 12UL), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 8UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 16UL), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 12UL)));
            // Offset 24 gets the saved float bits; it is written before offset 20, but the two
            // stores touch different words.
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 24UL), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20UL), ctx->GetFpuBits(1));
            // The 720/724 table call runs only after every record field is written.
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 720UL)))));
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 724UL)));
            { uint _t=ctx->GetU32(3); ctx->SetU64(31,4228300ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            }
            // Both paths reach this epilogue, which restores registers 16–19, register 31 and FPU
            // register 20 from the prologue offsets.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64UL)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48UL)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32UL)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16UL)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80UL)));
            ctx->SetS32(29, (int)((ulong)ctx->GetS32(29) + 96UL));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Function: sub_004084F0
        // Address range: 0x004084F0 - 0x004085D4
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
        public static void sub_004084F0(CpuContext* ctx, byte* ram)
        {
            // Dispatch entry (breakpoint / re-entrancy check)
            if (RuntimeDispatcher.CheckEntry(0x004084F0u, ctx, ram))
            {
                return;
            }

            ctx->SetS32(29, (int)((ulong)ctx->GetS32(29) + 18446744073709551520UL));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64UL), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48UL), ctx->GetVec(17));
            // Unlike sub_00408408, register 17 keeps register 6, 18 the pointer from register 7
            // and 19 the register-5 value that gates the body.
            ctx->SetU64(16,(ulong)((ulong)ctx->GetU64(4)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32UL), ctx->GetVec(18));
            ctx->SetU64(17,(ulong)((ulong)ctx->GetU64(6)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16UL), ctx->GetVec(19));
            ctx->SetU64(18,(ulong)((ulong)ctx->GetU64(7)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80UL), ctx->GetFpuBits(20));
            ctx->SetU64(19,(ulong)((ulong)ctx->GetU64(5)+(ulong)ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A zero register-5 value skips every call and write.
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(17)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(31,4228400ul);
            // The size for sub_00409550 uses a shift by 6, twice the factor in sub_00408408, so 3
            // becomes 192; register 31 is 4228400 (0x00408530).
            ctx->SetS32(6,(int)(uint)((uint)ctx->GetU32(19) << 6));
            sub_00409550(ctx, ram);
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            ctx->SetU64(17,(ulong)((ulong)ctx->GetU64(2)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(0)+(ulong)ctx->GetU64(0)));
            ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(0)+(ulong)ctx->GetU64(0)));
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 712UL)))));
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 716UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4228432ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            // Register 5 is again 4 for the 704/708 call.
            ctx->SetS32(5,4);
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 704UL)))));
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 708UL)));
            { uint _t=ctx->GetU32(2); ctx->SetU64(31,4228456ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            // Type 59 record with the type-58 layout, except that byte 1 is not written here.
            ctx->SetS32(3, (int)59);
            Ps2Memory.Write16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 2UL), (ushort)((uint)ctx->GetU32(19)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)((uint)ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4UL), (uint)ctx->GetU32(17));
            // Four words from the register-7 pointer, now held in register 18, are copied bit for
            // bit to offsets 8–20.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 0UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 8UL), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 4UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 12UL), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 8UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 16UL), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 12UL)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 24UL), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20UL), ctx->GetFpuBits(1));
            // The 720/724 table call follows the completed record.
            ctx->SetS32(2,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 96UL)));
            ctx->SetS32(4,(int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 720UL)))));
            ctx->SetS32(3,(int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 724UL)));
            { uint _t=ctx->GetU32(3); ctx->SetU64(31,4228528ul); ctx->SetS32(4,(int)((ulong)ctx->GetS32(16) + (ulong)ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
            }
            // The epilogue matches sub_00408408: registers 16–19, register 31 and FPU register 20
            // come back from the same frame offsets.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64UL)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48UL)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32UL)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16UL)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80UL)));
            ctx->SetS32(29, (int)((ulong)ctx->GetS32(29) + 96UL));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
