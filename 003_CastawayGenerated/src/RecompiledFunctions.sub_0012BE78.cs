// Auto-generated PS2 recompiled code

using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
    // Function: sub_0012BE78
        public static unsafe void sub_0012BE78(CpuContext* ctx, byte* ram)
        {
            // Function entry check
            if (RuntimeDispatcher.CheckEntry(0x0012BE78, ctx, ram)) return;
            // Checks and repairs fields of the record whose address arrives in register 4;
            // register 20 keeps that address for the whole call. Two arrays of 32 halfwords, at
            // offsets 0 and 64, must each hold a zero entry, or they are refilled by sub_003DFCD0
            // and their last entry is zeroed. Bytes at offsets 250, 251 and 249, the five bytes at
            // 244 and two groups of four floats at 208 and 224 are range-checked. Each failed
            // check passes the record and a pointer (a constant address, or the stack buffer first
            // given to sub_003D6990) to sub_00143D80 before the value is reset. Between the
            // checks, one table slot is called on each of the fifteen objects listed at offset
            // 148.
            ctx->SetS32(29, ctx->GetS32(29) + -656);
            // Register 5 starts at zero, meaning no zero halfword has been seen yet; it becomes 1
            // only after the scan below reaches one.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ;  // sq $20, 0x230($29)
            // Offsets 0 to 511 of the 656-byte frame stay free for the buffer given to
            // sub_003D6990. Offset 512 holds register 31, 528 to 624 hold seven 128-bit registers
            // and 640 holds f20, and all of them are reloaded near the end.
            Write128(ctx, ram, ctx->GetU32(29) + 560U, ctx->GetVec(20));
            ;  // sq $16, 0x270($29)
            Write128(ctx, ram, ctx->GetU32(29) + 624U, ctx->GetVec(16));
            // The record address is copied out of register 4 because register 4 is reused as the
            // first argument of every call that follows.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            ;  // sq $17, 0x260($29)
            Write128(ctx, ram, ctx->GetU32(29) + 608U, ctx->GetVec(17));
            ;  // sq $18, 0x250($29)
            Write128(ctx, ram, ctx->GetU32(29) + 592U, ctx->GetVec(18));
            ;  // sq $19, 0x240($29)
            Write128(ctx, ram, ctx->GetU32(29) + 576U, ctx->GetVec(19));
            ;  // sq $21, 0x220($29)
            Write128(ctx, ram, ctx->GetU32(29) + 544U, ctx->GetVec(21));
            ;  // sq $22, 0x210($29)
            Write128(ctx, ram, ctx->GetU32(29) + 528U, ctx->GetVec(22));
            ;  // sd $31, 0x200($29)
            Write64(ctx, ram, ctx->GetU32(29) + 512U, ctx->GetU64(31));
            ;  // swc1 $f20, 0x280($29)
            Write32(ctx, ram, ctx->GetU32(29) + 640U, ctx->GetFpuBits(20));
            // When the first halfword is zero, the loop is skipped and register 5 becomes 1 right
            // away.
            ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(20)));
            bool _b_L0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_b_L0) {
                // The scan resumes at index 1 because index 0 was read above.
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                do {
                // Index 32 lies past the array. Reaching it jumps to L0 with register 5 still
                // zero, meaning none of the 32 halfwords was zero; for example, indices 0 to 31
                // all nonzero leave register 4 at 32 and take this exit.
                ctx->SetU64(2, ctx->GetU64(4) < 32UL ? 1UL : 0UL);
                bool _b_L1 = ctx->GetU64(2) == ctx->GetU64(0);
                // Entries are halfwords, so the byte offset is the index times 2; index 5 reads
                // the record at offset 10.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                if (_b_L1) goto L0;
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
            }
            // Reached only when a zero halfword was found, either through the loop's normal exit
            // or through the check before the loop.
            ctx->SetS32(5, 1);
            L0:
            if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
                // The first array is valid, so the first halfword of the second array, at offset
                // 64, is loaded for its scan.
                ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(20) + 64U));
            } else {
                // No zero was found in the first array. The record and a constant address go to
                // sub_00143D80, and then sub_0034A810 is called with two constant addresses and a
                // zero third argument.
                ctx->SetS32(5, 4915200);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // Before each call, register 31 is set to the address that follows the call,
                // serving as the callee's return address.
                ctx->SetU64(31, 0x12BEF0UL);
                ctx->SetS32(5, ctx->GetS32(5) + -26216);
                sub_00143D80(ctx, ram);
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + -26280);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 0x12BF08UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                // If sub_0034A810 returns zero, register 5 stays zero; otherwise the word at the
                // returned address becomes the second argument of sub_003DFCD0.
                bool _b_L2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_b_L2) {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12BF20UL);
                ctx->SetS32(6, 32);
                // sub_003DFCD0 receives the array start, that value and a count of 32.
                sub_003DFCD0(ctx, ram);
                // Offset 62 is entry 31, the last one, so the array is terminated within its 32
                // entries whatever sub_003DFCD0 stored.
                Write16(ctx, ram, ctx->GetU32(20) + 62U, (ushort)ctx->GetU32(0));
                ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(20) + 64U));
            }
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 17 points at the fifteen object pointers at offset 148, register 18 at the
            // four floats at 208 and register 22 at the four floats at 224. All three are
            // preserved across the calls below.
            ctx->SetS32(17, ctx->GetS32(20) + 148);
            ctx->SetS32(18, ctx->GetS32(20) + 208);
            bool _b_L3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(22, ctx->GetS32(20) + 224);
            // This is the same scan over the 32 halfwords at offset 64. Here the loop exits by
            // break on a zero entry, and running past index 31 jumps to L1 with register 5 still
            // zero.
            if (!_b_L3) {
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                while (true) {
                ctx->SetU64(2, ctx->GetU64(4) < 32UL ? 1UL : 0UL);
                bool _b_L4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                if (_b_L4) goto L1;
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(2) + 64U));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) { break; }  // nop
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                }
            }
            ctx->SetS32(5, 1);
            L1:
            if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
                // Both arrays are terminated, so checking moves on to the byte at offset 250.
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(20) + 250U));
            } else {
                // The repair mirrors the first array's, with different constant addresses,
                // register 16 holding the array start at offset 64, and the forced zero at offset
                // 126, which is entry 31 of this array.
                ctx->SetS32(5, 4915200);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -26176);
                ctx->SetU64(31, 0x12BF84UL);
                ctx->SetS32(16, ctx->GetS32(20) + 64);
                sub_00143D80(ctx, ram);
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + -26248);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 0x12BF9CUL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                bool _b_L5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_b_L5) {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12BFB4UL);
                ctx->SetS32(6, 32);
                sub_003DFCD0(ctx, ram);
                Write16(ctx, ram, ctx->GetU32(20) + 126U, (ushort)ctx->GetU32(0));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(20) + 250U));
            }
            // The byte at offset 250 passes when it is 0 or 1; a value of 2 or more takes the
            // failure path.
            ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(20) + 251U));
            } else {
                // The failing value goes to sub_003D6990 in register 6, with 0, 1 and 0 in
                // registers 7 to 9 and the stack buffer as first argument. That buffer then goes
                // to sub_00143D80 together with the record.
                ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(20) + 250U));
                ctx->SetS32(5, 4915200);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12BFE8UL);
                ctx->SetS32(5, ctx->GetS32(5) + -26136);
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12BFF4UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00143D80(ctx, ram);
                // The call goes through the table whose address is stored at record offset 816.
                // The signed halfword at table offset 280 is added to the record address to form
                // register 4, and the word at offset 284 is the function called.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 816U));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 280U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 284U));
                var _fp_L6 = ctx->GetU32(2);
                ctx->SetU64(31, 0x12C008UL);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_fp_L6, ctx, ram);
                // Zero is stored in the byte at the address that the call returns in register 2.
                Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(20) + 251U));
            }
            // The byte at offset 251 passes when below 5. Otherwise the same failure pattern runs,
            // with the value in register 6, zero in register 7, and table slot offsets 296 and
            // 300.
            ctx->SetU64(2, ctx->GetU64(2) < 5UL ? 1UL : 0UL);
            bool _b_L7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 starts at 26 for the object walk below, which uses counter minus 26 as
            // the index.
            ctx->SetS32(16, 26);
            if (!_b_L7) {
                ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(20) + 251U));
                ctx->SetS32(5, 4915200);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C034UL);
                ctx->SetS32(5, ctx->GetS32(5) + -26072);
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C040UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00143D80(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 816U));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 296U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 300U));
                var _fp_L8 = ctx->GetU32(2);
                ctx->SetU64(31, 0x12C054UL);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_fp_L8, ctx, ram);
                Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                ctx->SetS32(16, 26);
            }
            // The first index is 26 − 26 = 0.
            ctx->SetS32(2, ctx->GetS32(16) + -26);
            do {
                // Each pass loads the object pointer at record offset 148 + 4·index and reads the
                // object's table pointer from its offset 32. It adds the signed halfword at table
                // offset 88 to the object address to form register 4, then calls the word at table
                // offset 92. For example, index 3 uses the pointer at offset 160.
                ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 32U));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 88U));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 92U));
                var _fp_L9 = ctx->GetU32(5);
                ctx->SetU64(31, 0x12C088UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_fp_L9, ctx, ram);
                ctx->SetS32(2, ctx->GetS32(16) + 1);
                // The counter is kept to 8 bits, and the loop continues while it is below 41.
                // Counters 26 to 40 give fifteen calls, covering the pointers at offsets 148 to
                // 204.
                ctx->SetU64(16, ctx->GetU64(2) & 255UL);
                ctx->SetU64(3, ctx->GetU64(16) < 41UL ? 1UL : 0UL);
                ctx->SetS32(2, ctx->GetS32(16) + -26);
            } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
            // This is another call through the table at offset 816, using slot offsets 16 and 20.
            // Its result stays in register 16 and is the second argument of every limit call in
            // both float loops.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 816U));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(21, 4915200);
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20U));
            var _fp_L10 = ctx->GetU32(2);
            ctx->SetU64(31, 0x12C0B8UL);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_fp_L10, ctx, ram);
            ctx->SetU64(31, 0x12C0C0UL);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // The result of sub_00133C98 becomes the first argument of the three helpers used in
            // the first float loop.
            sub_00133C98(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // For each i from 0 to 3, the float at offset 208 + 4·i is compared with the value
            // sub_00146A08 returns in f0 for the arguments (register 17, register 16, i).
            do {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C0D8UL);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00146A08(ctx, ram);
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(18)));
                // A stored float below the first value is repaired at once. Otherwise sub_00146B18
                // supplies a second value, and the float is repaired only if it lies above that
                // value; otherwise control jumps to L2 unchanged. For example, with values 0 and
                // 10, a stored 12 is repaired and a stored 10 is not.
                ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                bool _b_L11 = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!_b_L11) {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x12C0F8UL);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00146B18(ctx, ram);
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
                    bool _b_L12 = !ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (_b_L12) goto L2;
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C118UL);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                // Both values are fetched again because f0 was overwritten. The first one is kept
                // in f20, which survives the calls, and this is why f20 was saved on entry.
                sub_00146A08(ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C12CUL);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00146B18(ctx, ram);
                // f12 holds the stored float, f13 the first value and f14 the second. Together
                // with i in register 6 and the stack buffer, they are the arguments of
                // sub_003D6990.
                ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetFpuBits(14, ctx->GetFpuBits(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C148UL);
                ctx->SetS32(5, ctx->GetS32(21) + -26032);
                sub_003D6990(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C154UL);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00143D80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C164UL);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                // The value written back into the slot is whatever sub_00146A60 returns in f0 for
                // the same three arguments.
                sub_00146A60(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetFpuBits(0));
                L2:
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, ctx->GetS64(19) < 4L ? 1UL : 0UL);
                // Register 18 advances one float per pass, so after four passes it points at
                // offset 224.
                ctx->SetS32(18, ctx->GetS32(18) + 4);
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(31, 0x12C180UL);
            // The second loop runs the same compare-and-replace over the four floats at offset
            // 224. It uses sub_001339D8's result as first argument, with sub_001468B8,
            // sub_00146918 and sub_001468E8 taking the roles of the three helpers above.
            ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
            sub_001339D8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(21, 4915200);
            do {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C1A0UL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001468B8(ctx, ram);
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(18)));
                ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                bool _b_L13 = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!_b_L13) {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x12C1C0UL);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00146918(ctx, ram);
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
                    bool _b_L14 = !ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (_b_L14) goto L3;
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C1E0UL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001468B8(ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C1F4UL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00146918(ctx, ram);
                ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetFpuBits(14, ctx->GetFpuBits(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C210UL);
                ctx->SetS32(5, ctx->GetS32(21) + -25960);
                sub_003D6990(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C21CUL);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00143D80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C22CUL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001468E8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetFpuBits(0));
                L3:
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < 4L ? 1UL : 0UL);
                ctx->SetS32(18, ctx->GetS32(18) + 4);
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, 1);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 4915200);
            // This branch is always taken, so the scan starts at L5 with index 0 instead of
            // incrementing first. Register 4 equal to 1 means every byte passed.
            int _uv__b_L15 = 1;
            ctx->SetS32(3, ctx->GetS32(20) + 244);
            if (_uv__b_L15 != 0) goto L5;
            L4:
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            L5:
            ctx->SetU64(2, ctx->GetU64(7) < 5UL ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) < 11UL ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    goto L4;
                }
                ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -25888);
                ctx->SetU64(31, 0x12C28CUL);
                ctx->SetS32(8, 10);
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C298UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00143D80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // At most one failing byte goes to sub_00143D80, but a single failure replaces all
            // five bytes.
            if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(20) + 249U));
            } else {
                ctx->SetS32(2, 4915200);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // The five replacement bytes are copied in order from the constant address in
                // register 6 to offsets 244 to 248, and the copy stops when register 7 reaches 5.
                ctx->SetS32(6, ctx->GetS32(2) + -2112);
                ctx->SetS32(5, ctx->GetS32(20) + 244);
                do {
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(6));
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(7));
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetU64(2, ctx->GetU64(7) < 5UL ? 1UL : 0UL);
                    Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(20) + 249U));
            }
            // The byte at offset 249 passes when below 12. A value of 12 or more goes to the
            // failure path with 11 in register 7 and is then set to zero.
            ctx->SetU64(2, ctx->GetU64(2) < 12UL ? 1UL : 0UL);
            bool _b_L16 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is reloaded here and reloaded again after the calls in the branch, so it
            // holds its saved value on both paths.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 624U));
            if (!_b_L16) {
                ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(20) + 249U));
                ctx->SetS32(5, 4915200);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -25824);
                ctx->SetU64(31, 0x12C2FCUL);
                ctx->SetS32(7, 11);
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x12C308UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00143D80(ctx, ram);
                Write8(ctx, ram, ctx->GetU32(20) + 249U, (byte)ctx->GetU32(0));
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 624U));
            }
            // The remaining saved registers are restored from the same frame offsets used on
            // entry, before the frame is released.
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 608U));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 592U));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 576U));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 560U));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 544U));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 528U));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 512U));
            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 640U));
            // Releases the 656 bytes reserved on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 656);
            // Control returns through the address just reloaded into register 31 from frame offset
            // 512.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
            return;
        }

    }
}
