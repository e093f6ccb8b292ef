/*
 * Both routines run MIPS-style code against a CpuContext and a byte RAM image, and both set fields
 * of one object whose address arrives in register 4. sub_002DBF38 zeroes and seeds many words of
 * that object and runs sub_00261588 and sub_00261738 over the words at offsets 72 to 88. It then
 * sets two flag words by comparing the float result of sub_002E9578 against two thresholds.
 * sub_002DC100 fills offsets 72, 76 and 80 through lookups in sub_0034A810 and writes three
 * 16-byte records into offsets 120 to 167. It also makes sure a global word is filled, then ends
 * with sub_002BB5B8. Each routine stores a return address in register 31 before every call,
 * restores its saved registers from a 144-byte frame, and returns through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Wasm;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Initializes the object addressed by register 4 and leaves that same address in register 2.
    /// The object must be writable up to offset 175, because the highest word written is at offset
    /// 172.
    /// </summary>
    public static unsafe void sub_002DBF38(CpuContext* ctx, byte* ram)
    {
        // 2998072 is this routine's own address, 0x2DBF38, written in decimal. When the dispatcher
        // reports the entry as handled, nothing below runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(2998072, ctx, ram)) return;
        // Opens a 144-byte frame. Registers 16 to 23 are saved as 128-bit values at offsets 16 to
        // 128 and register 31 at offset 0, and the epilogue reads them back from the same offsets,
        // so both lists must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 2 becomes 5046272 - 6512 = 5039760. It is stored at register 16 + 144, which is
        // object offset 172.
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // Register 22 keeps the object address across every call; adding register 0, which reads
        // as zero under MIPS, is a plain copy. Registers 16 and 18 to 21 then point at offsets 28,
        // 72, 80, 84 and 88.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(22) + 28);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(22) + 72);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetS32(19, ctx->GetS32(22) + 80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        ctx->SetS32(20, ctx->GetS32(22) + 84);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 23 holds 1 for the whole routine and supplies both the offset 48 write and the
        // two flag writes after the float compare.
        ctx->SetS32(23, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
        ctx->SetS32(21, ctx->GetS32(22) + 88);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(0));
        // The words at offsets 32 to 44 and 56 to 68 are cleared, offset 48 gets 1 (register 16 +
        // 20) and offset 52 gets -1 (register 16 + 24).
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        // Each value put in register 31 is the address just after its call, inside this routine's
        // range. For example, 2998208 = 2998072 + 136.
        ctx->SetU64(31, 2998208u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        // sub_00261588 runs five times, on offsets 72, 76, 80, 84 and 88 in that order. The first
        // argument was copied from register 18 earlier, and each later argument is set after its
        // return address.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2998216u);
        ctx->SetS32(4, ctx->GetS32(22) + 76);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2998224u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2998232u);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2998240u);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // Clears the halfwords at offsets 116 and 118 and the words from 92 to 112.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)(ctx->GetU32(0)));
        ctx->SetS32(17, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        // Register 17 becomes 5046272 - 1896 = 5044376. It is the second argument of all four
        // sub_00261738 calls and is re-copied into register 5 before each one.
        ctx->SetS32(17, ctx->GetS32(17) + -1896);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)(ctx->GetU32(0)));
        // Clears the first word of each 8-byte half in offsets 120 to 167, the range where
        // sub_002DC100 writes its three 16-byte records.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 144, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 160, ctx->GetU32(0));
        ctx->SetU64(31, 2998316u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 152, ctx->GetU32(0));
        // sub_00261738 runs on offsets 72, 80, 84 and 88 only. Offset 76 is not included here;
        // sub_002DC100 passes its own value for it.
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2998328u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2998340u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 2998352u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Zeroes the words at offsets 0 to 24, including offsets 0 and 4, which the float compares
        // below may set to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(0));
        // Both globals share the upper half 4849664, so the two cleared words sit at 4824424 and
        // 4824428, next to each other.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-25240), ctx->GetU32(0));
        ctx->SetU64(31, 2998404u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-25236), ctx->GetU32(0));
        // Called with register 4 = 1. Its float result in F0 is moved to F1 so that F0 can hold
        // each threshold in turn.
        sub_002E9578(ctx, ram);
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        // The threshold's bit pattern is built in halves, upper 1061945344 OR lower 52429, and
        // moved into F0 bit for bit, with no integer-to-float conversion.
        ctx->SetS32(1, 1061945344);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Cop1Condition is true when the threshold is below the result. The bool stores its
        // negation, so the block runs only when the result exceeds the first threshold.
        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
        bool bc_c_10da8 = !(ctx->Cop1Condition);
        // Register 2 gets the object address on every path, and that is the routine's return
        // value.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        if (!bc_c_10da8)
        {
            // The second threshold has a larger upper half (1064501248 against 1061945344).
            // Because this compare runs only inside the first branch, offset 4 becomes 1 only when
            // offset 0 is also 1.
            ctx->SetS32(1, 1064501248);
            ctx->SetU64(1, ctx->GetU64(1) | 13107);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
            bool bc_c_10db8 = !(ctx->Cop1Condition);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(23));
            if (!bc_c_10db8)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(23));
                ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            }
        }
        // Restores the saved registers before register 29 is moved back, because they are read
        // from the frame. Control then passes to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the object at register 4, using register 5 as one lookup key, and builds three records
    /// in it. It also prepares a shared global and finishes by calling sub_002BB5B8 on offset 28.
    /// </summary>
    public static unsafe void sub_002DC100(CpuContext* ctx, byte* ram)
    {
        // 2998528 is 0x2DC100, this routine's own address. A handled entry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(2998528, ctx, ram)) return;
        // Opens a 144-byte frame that saves registers 16 to 20 at offsets 64 to 128 and register
        // 31 at offset 48. Offsets 0 to 47 serve as scratch space for the records built below.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // Register 6 = 0 is the third lookup argument. Register 16 keeps the object address and
        // register 18 keeps the caller's second argument.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // Register 19 becomes 5308416 + 19760 = 5328176, the first argument of all three
        // sub_0034A810 lookups. The first key is 5046272 + 11640 = 5057912.
        ctx->SetS32(19, ctx->GetS32(2) + 19760);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + 11640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2998600u);
        ctx->SetS32(17, ctx->GetS32(16) + 76);
        sub_0034A810(ctx, ram);
        // If the lookup returns nonzero, the word it points to becomes the value. A zero result
        // passes 0 instead and is not dereferenced.
        bool bc_c_10e68 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_c_10e68)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2998620u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00261738 receives offset 76 and the looked-up value.
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 72);
        // The second lookup uses the caller's register 5 as its key, and its value goes to offset
        // 72. Register 6 is set to 0 again because, under the MIPS calling convention, registers 4
        // to 7 do not survive a call.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2998640u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool bc_c_10e98 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_c_10e98)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2998660u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 80);
        // Register 2 becomes -1909129216 OR 60560 and is stored at offset 96, while offset 28 is
        // set to 1.
        ctx->SetS32(2, -1909129216);
        ctx->SetS32(3, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 60560);
        ctx->SetS32(5, 5046272);
        // The third key is 5046272 - 544 = 5045728, and its value goes to offset 80.
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(3));
        ctx->SetU64(31, 2998704u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool bc_c_10ee0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_c_10ee0)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2998724u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3080192);
        // Copies 8 bytes from 5046272 + 11664 = 5057936 to stack offset 16. Each left/right pair
        // reads or writes one doubleword without needing 8-byte alignment.
        ctx->SetS32(7, ctx->GetS32(2) + 11664);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // Register 18 is reused as a pointer to that stack copy, since the caller's second
        // argument is no longer needed.
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        // Register 17 becomes 3080192 - 26832 = 3053360, the value for word 12 of the first
        // record.
        ctx->SetS32(17, ctx->GetS32(3) + unchecked((int)-26832));
        // The record occupies stack offsets 0 to 15, with word 8 set to the object address. When
        // the object is nonzero, sub_00463750 gets the stack base, the copied bytes and length 8;
        // with a null object only word 0 is cleared.
        bool bc_eq_10f40 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!bc_eq_10f40)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2998784u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // Moves the 16-byte record into object offsets 120 to 135 as two unaligned doublewords.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 127);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 120);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 135);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 128);
        // For the second record, word 12 is 3080192 - 26792 = 3053400. Its source bytes come from
        // 5046272 + 11672 = 5057944 and are copied to stack offset 32.
        ctx->SetS32(17, ctx->GetS32(2) + unchecked((int)-26792));
        ctx->SetS32(6, ctx->GetS32(3) + 11672);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        bool bc_eq_11020 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!bc_eq_11020)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2998896u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        // The third record uses register 19, which still holds 3080192, to get the same word 12
        // value 3053400. It also reads the same source 5057944, copied to stack offset 16 and
        // passed through register 18.
        ctx->SetS32(17, ctx->GetS32(19) + unchecked((int)-26792));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8);
        // The second record goes to object offsets 136 to 151.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 143);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 136);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 151);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 144);
        ctx->SetS32(2, ctx->GetS32(20) + 11672);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        bool bc_eq_110d8 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!bc_eq_110d8)
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2998992u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(17, 4784128);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        // The third record goes to offsets 152 to 167, and offset 48 is then cleared.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 159);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 152);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 167);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 160);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
        // The global word at 4784128 + 10540 = 4794668 is filled once. When it reads zero,
        // sub_003C03B0 is called with 140 and its result is passed to sub_00273678. Whatever
        // register 2 then holds is stored back and reloaded; a nonzero word skips both calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        bool bc_c_11158 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        if (!bc_c_11158)
        {
            ctx->SetU64(31, 2999068u);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2999076u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        }
        // sub_002737C8 runs only when the global is nonzero. It receives the global and 939786240
        // OR 8607, and because that OR sits inside the branch, register 5 holds only the upper
        // half when the call is skipped.
        bool bc_c_11180 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, 939786240);
        if (!bc_c_11180)
        {
            ctx->SetU64(31, 2999100u);
            ctx->SetU64(5, ctx->GetU64(5) | 8607);
            sub_002737C8(ctx, ram);
        }
        // Offset 24 is set to 1 before sub_002BB5B8 receives the address of offset 28, the word
        // set to 1 earlier in this routine.
        ctx->SetS32(2, 1);
        ctx->SetS32(4, ctx->GetS32(16) + 28);
        ctx->SetU64(31, 2999116u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        sub_002BB5B8(ctx, ram);
        // Restores registers 16 to 20 and 31 from the frame, frees the 144 bytes and returns
        // through the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
