/*
 * Implements a block of routines for a PS2-style MIPS program as static methods that work on a
 * CpuContext register file and a byte pointer to RAM. Every method first asks
 * RuntimeDispatcher.CheckEntry whether to run its body, and ends by passing the return address in
 * $31 to RuntimeDispatcher.OnReturn. Arguments arrive in $4–$9, results leave in $2, $29 is the
 * stack pointer, and $0 reads as zero. Five wrapper routines load a fixed global word, pass it to
 * sub_0021D8E8, and forward that call's result as the second argument to a builder routine. Two of
 * those builders are shown here: sub_00263AE0 and sub_00263B50 fill a destination record from a
 * table reached through a source object. The rest are an index lookup with a fallback value and
 * small stubs that return zero or nothing.
 */
#pragma warning disable CS0219
#pragma warning disable CS1591

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns in $2 the element at 1-based index $5 of a word array, or the word at $4+12 when
        /// that is not possible. The array is reached through the object pointer at $4+4, and its
        /// count is the word just before the array. Example: with index 3 and count 5, the element
        /// at byte offset 8 is returned; with index 6 or index 0, the fallback is returned.
        /// </summary>
        public static void sub_00263848(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this address, the whole body is skipped and $31 is
            // not handed to OnReturn here.
            if (RuntimeDispatcher.CheckEntry(0x00263848, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4)))); // lw $2, 0x00000004($4)
            // A zero inner-object pointer skips all the checks and goes straight to the fallback
            // read at the end.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                bool useElement = false;
                // The comparison is a signed 64-bit one, so an index of zero or a negative index
                // never reaches the array and takes the fallback.
                if (ctx->GetS64(5) > 0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)))); // lw $2, 0x00000000($2)
                    // A null array pointer counts as length 0. A positive index is then never
                    // below the count, so the lookup falls back.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0)))); // addu $2, $0, $0
                    }
                    else
                    {
                        // Reads the element count from the word just before the first array
                        // element.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294967292)))); // lw $2, 0xFFFFFFFC($2)
                    }
                    // $2 becomes 1 when the count is less than the index, which means the index is
                    // out of range; 0 means the element exists.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0)); // slt $2, $2, $5
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // $4 is replaced by the inner-object pointer. From here on, the original
                        // object is reachable only through that pointer, and the element read
                        // below uses the replaced $4.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4)))); // lw $4, 0x00000004($4)
                        useElement = true;
                    }
                }
                // Reached both when the index was not positive and when it exceeded the count; $4
                // still holds the original object in both cases.
                if (!useElement)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 12)))); // lw $2, 0x0000000C($4)
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Converts the 1-based index into a byte offset. Example: index 3 gives (3-1)<<2 =
                // 8.
                ctx->SetS32(2, ctx->GetS32(5) + -1); // addiu $2, $5, -1
                ctx->SetS32(2, ((int)ctx->GetU32(2) << 2)); // sll $2, $2, 2
                // Reloads the array pointer from word 0 of the inner object; it is the same word
                // read earlier into $2.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4)))); // lw $3, 0x00000000($4)
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)))); // lw $2, 0x00000000($3)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Fallback read from the original object, taken when the pointer at $4+4 is zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 12)))); // lw $2, 0x0000000C($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns zero in $2 by adding the zero register to itself.
        /// </summary>
        public static void sub_002638A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638A0, ctx, ram)) return;
            ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0)))); // addu $2, $0, $0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only returns. $2 and every other register are left as the caller set them.
        /// </summary>
        public static void sub_002638A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638A8, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only returns, without touching any register.
        /// </summary>
        public static void sub_002638B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638B0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only returns, without touching any register.
        /// </summary>
        public static void sub_002638B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638B8, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only returns, without touching any register.
        /// </summary>
        public static void sub_002638C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638C0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns zero in $2, in the same way as sub_002638A0.
        /// </summary>
        public static void sub_002638C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638C8, ctx, ram)) return;
            ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0)))); // addu $2, $0, $0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only returns, without touching any register.
        /// </summary>
        public static void sub_002638D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638D0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores a single zero byte at the address held in the word that $5 points to. $2 is left
        /// holding that address.
        /// </summary>
        public static void sub_002638D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638D8, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5)))); // lw $2, 0x00000000($5)
            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2)), (byte)ctx->GetU32(0)); // sb $0, 0x00000000($2)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Only returns, without touching any register.
        /// </summary>
        public static void sub_002638E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638E8, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes arguments $4 and $6–$9, calls sub_0021D8E8 with a global word, then calls
        /// sub_00263AE0. That call receives the same arguments, with sub_0021D8E8's result inserted
        /// as $5 and $6 and $9 narrowed to 16 and 8 signed bits.
        /// </summary>
        public static void sub_002638F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002638F0, ctx, ram)) return;
            // Opens a 96-byte frame: $31 sits at offset 0, and $20, $19, $18, $17 and $16 sit at
            // offsets 16, 32, 48, 64 and 80 as full 128-bit values.
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $29, $29, -96
            // Loads only the high half of the global's address; the negative offset added at the
            // load completes it as 0x00510000 - 0x5964 = 0x0050A69C.
            ctx->SetS32(2, 5308416); // lui $2, 81
            // Saved registers are spilled before they are overwritten, because the two calls below
            // may clobber them and the caller expects them back unchanged.
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(20)); // sq $20, 16($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(16)); // sq $16, 80($29)
            // Keeps the first argument in a saved register before $4 is reused for the global
            // word.
            ctx->SetU64(20, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $20, $4, $0
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(17)); // sq $17, 64($29)
            // The shift left here and the arithmetic shift right later sign-extend the low 16 bits
            // of $6. Example: 0x0001FFFF becomes 0xFFFF0000 and then -1.
            ctx->SetS32(16, ((int)ctx->GetU32(6) << 16)); // sll $16, $6, 16
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(18)); // sq $18, 48($29)
            // Together with the later right shift by 24, this keeps only the low byte of $9 as a
            // signed value. Example: 0x180 becomes 0x80000000 and then -128.
            ctx->SetS32(17, ((int)ctx->GetU32(9) << 24)); // sll $17, $9, 24
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(19)); // sq $19, 32($29)
            ctx->SetU64(18, (ulong)((long)(ctx->GetU64(7) + ctx->GetU64(0)))); // daddu $18, $7, $0
            // Reads the global word into $4, which becomes the only argument passed to
            // sub_0021D8E8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294944412)))); // lw $4, 0xFFFFA69C($2)
            ctx->SetU64(19, (ulong)((long)(ctx->GetU64(8) + ctx->GetU64(0)))); // daddu $19, $8, $0
            // The incoming return address is kept on the stack, because $31 is overwritten for
            // each call.
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetS32(16, (ctx->GetS32(16) >> 16)); // sra $16, $16, 16
            // Sets the return address that the callee hands to OnReturn.
            ctx->SetU64(31, 2505012ul); // daddiu $31, $0, 0x00263934
            ctx->SetS32(17, (ctx->GetS32(17) >> 24)); // sra $17, $17, 24
            sub_0021D8E8(ctx, ram); // jal 0x0021D8E8
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(20) + ctx->GetU64(0)))); // daddu $4, $20, $0
            ctx->SetU64(6, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0)))); // daddu $6, $16, $0
            ctx->SetU64(7, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $7, $18, $0
            ctx->SetU64(8, (ulong)((long)(ctx->GetU64(19) + ctx->GetU64(0)))); // daddu $8, $19, $0
            ctx->SetU64(9, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0)))); // daddu $9, $17, $0
            ctx->SetU64(31, 2505040ul); // daddiu $31, $0, 0x00263950
            // The result of sub_0021D8E8 becomes the second argument of the builder call.
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0)))); // daddu $5, $2, $0
            sub_00263AE0(ctx, ram); // jal 0x00263AE0
            // Restores the saved registers and $31 from the same offsets used at entry, then
            // releases the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))); // lq $16, 80($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $17, 64($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)))); // lq $18, 48($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq $19, 32($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $20, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Identical to sub_002638F0 except for its return-address constants and for forwarding to
        /// sub_00263B50 instead of sub_00263AE0.
        /// </summary>
        public static void sub_00263970(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00263970, ctx, ram)) return;
            // Uses the same 96-byte frame layout as sub_002638F0.
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $29, $29, -96
            ctx->SetS32(2, 5308416); // lui $2, 81
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(20)); // sq $20, 16($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(16)); // sq $16, 80($29)
            ctx->SetU64(20, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $20, $4, $0
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(17)); // sq $17, 64($29)
            // Sign-extends the low 16 bits of $6 and, a few lines below, the low 8 bits of $9,
            // exactly as in sub_002638F0.
            ctx->SetS32(16, ((int)ctx->GetU32(6) << 16)); // sll $16, $6, 16
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(18)); // sq $18, 48($29)
            ctx->SetS32(17, ((int)ctx->GetU32(9) << 24)); // sll $17, $9, 24
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(19)); // sq $19, 32($29)
            ctx->SetU64(18, (ulong)((long)(ctx->GetU64(7) + ctx->GetU64(0)))); // daddu $18, $7, $0
            // Loads the same global word at 0x0050A69C that the other wrappers use.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294944412)))); // lw $4, 0xFFFFA69C($2)
            ctx->SetU64(19, (ulong)((long)(ctx->GetU64(8) + ctx->GetU64(0)))); // daddu $19, $8, $0
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetS32(16, (ctx->GetS32(16) >> 16)); // sra $16, $16, 16
            ctx->SetU64(31, 2505140ul); // daddiu $31, $0, 0x002639B4
            ctx->SetS32(17, (ctx->GetS32(17) >> 24)); // sra $17, $17, 24
            sub_0021D8E8(ctx, ram); // jal 0x0021D8E8
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(20) + ctx->GetU64(0)))); // daddu $4, $20, $0
            ctx->SetU64(6, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0)))); // daddu $6, $16, $0
            ctx->SetU64(7, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $7, $18, $0
            ctx->SetU64(8, (ulong)((long)(ctx->GetU64(19) + ctx->GetU64(0)))); // daddu $8, $19, $0
            ctx->SetU64(9, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0)))); // daddu $9, $17, $0
            ctx->SetU64(31, 2505168ul); // daddiu $31, $0, 0x002639D0
            // Passes sub_0021D8E8's result on as $5.
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0)))); // daddu $5, $2, $0
            sub_00263B50(ctx, ram); // jal 0x00263B50
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))); // lq $16, 80($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $17, 64($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)))); // lq $18, 48($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq $19, 32($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $20, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// A smaller wrapper: it keeps $4 and a sign-extended 16-bit $6, gets $5 from sub_0021D8E8
        /// called with the global word, and forwards all three to sub_00263BC0.
        /// </summary>
        public static void sub_002639F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002639F0, ctx, ram)) return;
            // Opens a 48-byte frame holding $31 at offset 0, $17 at offset 16 and $16 at offset
            // 32.
            ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
            ctx->SetS32(2, 5308416); // lui $2, 81
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17)); // sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16)); // sq $16, 32($29)
            ctx->SetU64(17, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $17, $4, $0
            // Sign-extends the low 16 bits of $6 through the shift pair, as in the larger
            // wrappers.
            ctx->SetS32(16, ((int)ctx->GetU32(6) << 16)); // sll $16, $6, 16
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294944412)))); // lw $4, 0xFFFFA69C($2)
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetU64(31, 2505240ul); // daddiu $31, $0, 0x00263A18
            ctx->SetS32(16, (ctx->GetS32(16) >> 16)); // sra $16, $16, 16
            sub_0021D8E8(ctx, ram); // jal 0x0021D8E8
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0)))); // daddu $4, $17, $0
            ctx->SetU64(6, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0)))); // daddu $6, $16, $0
            ctx->SetU64(31, 2505256ul); // daddiu $31, $0, 0x00263A28
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0)))); // daddu $5, $2, $0
            // $7–$9 are not set in this method before this call.
            sub_00263BC0(ctx, ram); // jal 0x00263BC0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq $16, 32($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $17, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// The same sequence as sub_002639F0, with different return addresses, forwarding to
        /// sub_00263CD0.
        /// </summary>
        public static void sub_00263A40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00263A40, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
            ctx->SetS32(2, 5308416); // lui $2, 81
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17)); // sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16)); // sq $16, 32($29)
            ctx->SetU64(17, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $17, $4, $0
            ctx->SetS32(16, ((int)ctx->GetU32(6) << 16)); // sll $16, $6, 16
            // Loads the same global word as the other wrappers.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294944412)))); // lw $4, 0xFFFFA69C($2)
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetU64(31, 2505320ul); // daddiu $31, $0, 0x00263A68
            ctx->SetS32(16, (ctx->GetS32(16) >> 16)); // sra $16, $16, 16
            sub_0021D8E8(ctx, ram); // jal 0x0021D8E8
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0)))); // daddu $4, $17, $0
            ctx->SetU64(6, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0)))); // daddu $6, $16, $0
            ctx->SetU64(31, 2505336ul); // daddiu $31, $0, 0x00263A78
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0)))); // daddu $5, $2, $0
            sub_00263CD0(ctx, ram); // jal 0x00263CD0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq $16, 32($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $17, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// The same sequence as sub_002639F0, with different return addresses, forwarding to
        /// sub_00263D48.
        /// </summary>
        public static void sub_00263A90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00263A90, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
            ctx->SetS32(2, 5308416); // lui $2, 81
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17)); // sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16)); // sq $16, 32($29)
            ctx->SetU64(17, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $17, $4, $0
            ctx->SetS32(16, ((int)ctx->GetU32(6) << 16)); // sll $16, $6, 16
            // Loads the same global word as the other wrappers.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294944412)))); // lw $4, 0xFFFFA69C($2)
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetU64(31, 2505400ul); // daddiu $31, $0, 0x00263AB8
            ctx->SetS32(16, (ctx->GetS32(16) >> 16)); // sra $16, $16, 16
            sub_0021D8E8(ctx, ram); // jal 0x0021D8E8
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0)))); // daddu $4, $17, $0
            ctx->SetU64(6, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0)))); // daddu $6, $16, $0
            ctx->SetU64(31, 2505416ul); // daddiu $31, $0, 0x00263AC8
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0)))); // daddu $5, $2, $0
            sub_00263D48(ctx, ram); // jal 0x00263D48
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq $16, 32($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $17, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears the words at $4+4 and $4+8 of the destination record. When the source $5 has a
        /// nonzero object at offset 8, it stores at $4+8 the result of sub_001E5FF0. That call is
        /// given the start and end of a table of 12-byte entries, whose pointer is at that object's
        /// offset 16.
        /// </summary>
        public static void sub_00263AE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00263AE0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $29, $29, -32
            // Narrows $6 to a signed 16-bit value. Nothing here changes $6 again, so this value is
            // what sub_001E5FF0 sees as its third argument.
            ctx->SetS32(6, ((int)ctx->GetU32(6) << 16)); // sll $6, $6, 16
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16)); // sq $16, 16($29)
            ctx->SetS32(6, (ctx->GetS32(6) >> 16)); // sra $6, $6, 16
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            ctx->SetU64(16, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $16, $4, $0
            // Both destination fields are cleared before the source is examined, so a null source
            // or a null source object leaves them zero.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(0)); // sw $0, 4($16)
            bool noSource = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(0)); // sw $0, 8($16)
            if (!noSource)
            {
                // Fetches the object pointer held at offset 8 of the source.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8)))); // lw $2, 8($5)
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // $4 gets the table pointer and $2 the address of the field that holds it.
                    // Both end up holding the same pointer, as $4 stays the table start passed to
                    // the callee.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 16)))); // lw $4, 16($2)
                    ctx->SetS32(2, ctx->GetS32(2) + 16); // addiu $2, $2, 16
                    bool noTable = ctx->GetU64(4) == ctx->GetU64(0);
                    // The count defaults to zero, so a null table gives a start and end of zero.
                    ctx->SetU64(3, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0)))); // addu $3, $0, $0
                    if (!noTable)
                    {
                        // The entry count is stored in the word just before the first entry.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4294967292)))); // lw $3, -4($4)
                    }
                    ctx->SetS32(5, 12); // addiu $5, $0, 12
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)))); // lw $2, 0($2)
                    { long t = (long)ctx->GetS32(3) * ctx->GetS32(5); ctx->LO = (ulong)(int)t; ctx->HI = (ulong)(int)(t >> 32); ctx->SetS32(5, (int)t); } // mult $5, $3, $5
                    ctx->SetU64(31, 2505528ul); // daddiu $31, $0, 0x00263B38
                    // Makes $5 the end of the table, one past its last entry. Example: 3 entries
                    // at 0x1000 give 0x1000 + 36 = 0x1024.
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5)); // addu $5, $2, $5
                    sub_001E5FF0(ctx, ram); // jal 0x001E5FF0
                    // Only this field receives the callee's result; the field at $4+4 stays zero.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(2)); // sw $2, 8($16)
                }
            }
            // Restores $16 and $31 before releasing the 32-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $16, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $29, $29, 32
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// The counterpart of sub_00263AE0. It reads the table pointer at offset 20 of the source
        /// object, calls sub_002641A8, and stores the result in the destination's $4+4 field.
        /// </summary>
        public static void sub_00263B50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00263B50, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $29, $29, -32
            ctx->SetS32(6, ((int)ctx->GetU32(6) << 16)); // sll $6, $6, 16
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16)); // sq $16, 16($29)
            ctx->SetS32(6, (ctx->GetS32(6) >> 16)); // sra $6, $6, 16
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
            // Unlike sub_00263AE0, a null source returns without clearing either destination
            // field.
            bool noSource = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(16, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu $16, $4, $0
            if (!noSource)
            {
                // With a valid source, both fields are cleared first, so a null source object
                // still leaves them zero.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(0)); // sw $0, 4($16)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(0)); // sw $0, 8($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8)))); // lw $2, 8($5)
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Reads the table pointer from offset 20, where sub_00263AE0 uses offset 16.
                    // The same count-before-table rule applies.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20)))); // lw $4, 20($2)
                    ctx->SetS32(2, ctx->GetS32(2) + 20); // addiu $2, $2, 20
                    bool noTable = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0)))); // addu $3, $0, $0
                    if (!noTable)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4294967292)))); // lw $3, -4($4)
                    }
                    ctx->SetS32(5, 12); // addiu $5, $0, 12
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2)))); // lw $2, 0($2)
                    { long t = (long)ctx->GetS32(3) * ctx->GetS32(5); ctx->LO = (ulong)(int)t; ctx->HI = (ulong)(int)(t >> 32); ctx->SetS32(5, (int)t); } // mult $5, $3, $5
                    ctx->SetU64(31, 2505640ul); // daddiu $31, $0, 0x00263BA8
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5)); // addu $5, $2, $5
                    sub_002641A8(ctx, ram); // jal 0x002641A8
                    // The result goes to offset 4, and the field at offset 8 stays zero.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(2)); // sw $2, 4($16)
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $16, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29)))); // ld $31, 0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $29, $29, 32
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
