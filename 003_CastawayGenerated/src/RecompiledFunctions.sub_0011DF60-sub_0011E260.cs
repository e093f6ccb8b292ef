/*
 * The method at 0x0011DF60 updates a game object whose address arrives in register 4 and stays in
 * register 16 throughout. It first calls sub_0011E260, which turns the float argument in F[12]
 * into a small signed integer index. It then picks a bit pair and a row of a table at offset 228
 * from flags read out of a related record. It sets those bits in the word at +224, possibly
 * refreshing table cells through helper calls, and derives two ratios that it stores at +316 and
 * +208. A flag word at +1708 is bracketed: bit value 64 is set on entry, and bit value 16 is
 * cleared on exit.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Recompiled from 0x0011DF60
    public static unsafe void sub_0011DF60(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true, the method returns at once and leaves
        // registers and memory untouched.
        if (RuntimeDispatcher.CheckEntry(0x0011DF60u, ctx, ram)) return;
        // Register 29 acts as the stack pointer. A 176-byte frame is taken here and given back at
        // the end, and it holds the saved vector registers 16–23, F[20], F[21] and the return
        // address.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29) + (-176))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(144)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(128)), ctx->GetVec(17));
        // Register 16 keeps the object pointer for the whole method, because calls below overwrite
        // register 4.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(168)), ctx->GetFpuBits(21));
        // Register 22 starts at 0 and becomes 1 only if the record checks below find a matching
        // bit. It selects bit offsets and the table row.
        ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(160)), ctx->GetFpuBits(20));
        // F[21] keeps the float argument across calls. It puts F[12] back after sub_0011E260 and
        // later serves as the minuend at 230.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(112)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(96)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetU64(31));
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(1708)))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)(64)));
        // Before each call, register 31 is given a return address, and the callee passes it to
        // RuntimeDispatcher.OnReturn. The caller's own value is saved at sp+16 and restored at
        // 249.
        ctx->SetU64(31, 1171372ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(1708)), ctx->GetU32(2));
        sub_0011E260(ctx, ram);
        // The integer returned by sub_0011E260 becomes register 17 and is stored at +452, where it
        // is read back at 226 as an argument to sub_0011EAA8.
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetU64(31, 1171388ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(452)), ctx->GetU32(17));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(196)))));
        ctx->SetS32(2, (int)(1));
        bool isModeOne = ctx->GetU64(3) == ctx->GetU64(2);
        // The float result of sub_0035D6E8 is kept in F[20] until the division at 186.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        // When the word at +196 equals 1, the record checks are skipped and register 22 stays 0.
        if (!isModeOne)
        {
            // The record header lies 924 bytes past the pointer stored at +148. Its word at +8 is
            // an entry index, and -1 means no entry.
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(148)))));
            ctx->SetS32(3, (int)(-1));
            ctx->SetS32(4, (int)((int)(ctx->GetS32(2) + (int)(924))));
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(8)))));
            bool firstIsEmpty = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (!firstIsEmpty)
            {
                ctx->SetS32(2, (int)(208));
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(76)))));
                { long r = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(2)); ctx->LO = (ulong)unchecked((int)r); ctx->HI = (ulong)unchecked((int)(r >> 32)); }
                ctx->SetS32(2, (int)(ctx->LO));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(56)))));
            }
            else
            {
                // With no entry, the value tested is 0, so neither flag test can succeed.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // The test passes if either bit value 1 or bit value 32 is set in the entry word.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)(33)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(22, (int)(1));
            }
            else
            {
                // Register 6 holds the header pointer copied at 48, so this reads the same entry
                // again and tests bit value 4 instead.
                ctx->SetS32(3, (int)((int)(ctx->GetS32(6) + (int)(924))));
                ctx->SetS32(2, (int)(-1));
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(8)))));
                bool secondIsEmpty = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(208));
                if (!secondIsEmpty)
                {
                    ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(76)))));
                    { long r = unchecked((long)ctx->GetS32(4) * (long)ctx->GetS32(2)); ctx->LO = (ulong)unchecked((int)r); ctx->HI = (ulong)unchecked((int)(r >> 32)); }
                    ctx->SetS32(2, (int)(ctx->LO));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(56)))));
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)(4)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(22, (int)(1));
                }
            }
        }
        bool flagSet = ctx->GetU64(22) != ctx->GetU64(0);
        // The bit position is register 17 plus 8 when the flag is set, otherwise plus 19. Only the
        // low five bits count as the shift. For example, index 2 with the flag clear gives 1<<21.
        ctx->SetS32(3, (int)((int)(ctx->GetS32(17) + (int)(8))));
        if (!flagSet)
        {
            ctx->SetS32(3, (int)((int)(ctx->GetS32(17) + (int)(19))));
        }
        ctx->SetS32(2, (int)(1));
        ctx->SetS32(18, (int)((int)((int)(ctx->GetU32(2)) << unchecked((int)(ctx->GetU32(3) & 31)))));
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(224)))));
        // Register 23 is index+5, the column used in the 44-byte table rows.
        ctx->SetS32(23, (int)((int)(ctx->GetS32(17) + (int)(5))));
        // Register 19 is the row, 1 − flag: row 1 when no record bit was found and row 0
        // otherwise.
        ctx->SetU64(19, (ulong)(ctx->GetU64(22) ^ 1ul));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(18)));
        bool bitAlreadySet = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 20 is the base of the table at +228. Each row is 44 bytes, and a cell lies at
        // row×44 + column×4.
        ctx->SetS32(20, (int)((int)(ctx->GetS32(16) + (int)(228))));
        // The helper calls and the bit update run only when the chosen bit is still clear in the
        // word at +224.
        if (!bitAlreadySet)
        {
            // sub_0011EB50 gets the object, the index and three stack addresses. The code
            // afterwards reads a pointer back from the first of these slots.
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(29) | (ulong)(4)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(8, (ulong)(ctx->GetU64(29) | (ulong)(8)));
            ctx->SetU64(31, 1171596ul);
            ctx->SetS32(17, (int)((int)(ctx->GetS32(0) - ctx->GetS32(17))));
            sub_0011EB50(ctx, ram);
            ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(2, (int)(5767168));
            // Register 21 holds a fixed address that serves as the first argument to both
            // sub_004127D8 and sub_0040DFA0.
            ctx->SetS32(21, (int)((int)(ctx->GetS32(2) + (int)(21856))));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(31, 1171628ul);
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero result from sub_004127D8 skips the cell update and only reloads the bit word.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(224)))));
            }
            else
            {
                // The rate is (word at +24 minus 1) divided by the float at +112. For example, 5
                // and 2.0 give 2.0.
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(24)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(112)))));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2) + (int)(-1))));
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(0)));
                ctx->SetFpuBits(2, (uint)(ctx->GetU32(2)));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
                // F[0] is loaded from register 0's bits for the compare, and a rate equal to it
                // leaves the table unchanged.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);
                bool isZeroRate = ctx->Cop1Condition;
                ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                if (!isZeroRate)
                {
                    ctx->SetS32(4, (int)(44));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(17) + (int)(5))));
                    { long r = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(4)); ctx->LO = (ulong)unchecked((int)r); ctx->HI = (ulong)unchecked((int)(r >> 32)); }
                    ctx->SetS32(4, (int)(ctx->LO));
                    // The rate is written to two cells of row register 19: column register 23 and
                    // column register 17 plus 5.
                    ctx->SetS32(3, (int)((int)((int)(ctx->GetU32(23)) << 2)));
                    ctx->SetS32(2, (int)((int)((int)(ctx->GetU32(2)) << 2)));
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + ctx->GetS32(4))));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(20) + ctx->GetS32(3))));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(20) + ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetFpuBits(2));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                }
                ctx->SetU64(31, 1171752ul);
                // sub_0040DFA0 receives the address in register 21, the result of sub_004127D8 and
                // the value 1.
                ctx->SetS32(6, (int)(1));
                sub_0040DFA0(ctx, ram);
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(224)))));
            }
            ctx->SetS32(3, (int)((int)(ctx->GetS32(17) + (int)(8))));
            // The bit tested at 105 is stored first. A second bit, at offset 8 or 19 from register
            // 17 chosen again by the flag, is then ORed in and stored.
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) | ctx->GetU64(18)));
            bool flagStillSet = ctx->GetU64(22) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(224)), ctx->GetU32(6));
            if (!flagStillSet)
            {
                ctx->SetS32(3, (int)((int)(ctx->GetS32(17) + (int)(19))));
            }
            ctx->SetS32(2, (int)(1));
            ctx->SetS32(2, (int)((int)((int)(ctx->GetU32(2)) << unchecked((int)(ctx->GetU32(3) & 31)))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) | ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(224)), ctx->GetU32(2));
        }
        // Register 17 now becomes column×4 so that it can be reused at 214.
        ctx->SetS32(3, (int)(44));
        ctx->SetS32(2, (int)((int)((int)(ctx->GetU32(23)) << 2)));
        { long r = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(3)); ctx->LO = (ulong)unchecked((int)r); ctx->HI = (ulong)unchecked((int)(r >> 32)); }
        ctx->SetS32(3, (int)(ctx->LO));
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(1));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2) + ctx->GetS32(3))));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(20) + ctx->GetS32(2))));
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
        // The value at +316 is F[20] divided by cell [row, column]. For example, flag 0 and index
        // 2 give row 1, column 7, cell offset 72, which is object+300.
        ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
        bool notFirstSet = ctx->GetU64(19) != ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(316)), ctx->GetFpuBits(0));
        // The override check runs only for row 1, so only when no record bit was set. It passes
        // the word at +144 to sub_001DD450.
        if (!notFirstSet)
        {
            ctx->SetU64(31, 1171844ul);
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(144)))));
            sub_001DD450(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // A nonzero answer replaces +316 with a fixed float built from the two halves of
                // the constant.
                ctx->SetS32(1, (int)(1086914560));
                ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)(4059)));
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(316)), ctx->GetFpuBits(0));
            }
        }
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(316)))));
        ctx->SetS32(1, (int)(1053360128));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)(4059)));
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        // Values at +316 below a second fixed float are raised to it, so that float acts as a
        // lower bound.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(316)), ctx->GetFpuBits(1));
        }
        ctx->SetS32(2, (int)(44));
        { long r = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(2)); ctx->LO = (ulong)unchecked((int)r); ctx->HI = (ulong)unchecked((int)(r >> 32)); }
        ctx->SetS32(3, (int)(ctx->LO));
        // The same table cell used at 185 is read again and kept in F[20] as the divisor below.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(3) + ctx->GetS32(17))));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(20) + ctx->GetS32(2))));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
        // +208 is zeroed first. Reading it back gives 0.0 for the compare, so +208 stays 0 unless
        // the cell is positive.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(208)), ctx->GetU32(0));
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(208)))));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(1708)))));
        }
        else
        {
            // sub_0011EAA8 gets the object and the index stored at +452. The result is (float
            // argument − its F[0] result) ÷ cell, for example (10 − 4) ÷ 2 = 3.0.
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(452)))));
            ctx->SetU64(31, 1171964ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0011EAA8(ctx, ram);
            ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(208)), ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(1708)))));
        }
        // The mask −65536 | 65519 has every bit set except bit value 16, so only that bit of the
        // flag word at +1708 is cleared.
        ctx->SetS32(3, (int)(-65536));
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(200)))));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | (ulong)(65519)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(128))));
        // The float at +200 is copied to +204.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(204)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(1708)), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(144))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(112))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(96))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)))));
        ctx->SetFpuBits(21, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(168)))));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(160)))));
        // The frame is released only after every saved register has been reloaded from it.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29) + (int)(176))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from 0x0011E260
    public static unsafe void sub_0011E260(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true, the function returns at once.
        if (RuntimeDispatcher.CheckEntry(0x0011E260u, ctx, ram)) return;
        // The constant's bits are assembled in register 1, moved to F[0] and multiplied by F[12].
        // Ps2Float.CvtWS converts the product to the integer in register 3.
        ctx->SetS32(1, (int)(-1079902208));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)(63875)));
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        ctx->SetS32(2, (int)(4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(3, (int)(ctx->GetFpuBits(1)));
        bool isPositiveLimit = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, (int)(-4));
        // When that integer is exactly 4 or −4, it is stepped by one: up if F[12] is below 0.0,
        // otherwise down. For example, 4 with a positive argument gives 3.
        if (isPositiveLimit || ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(0)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + (int)(1))));
            }
            else
            {
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + (int)(-1))));
            }
        }
        else
        {
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(0)));
            // An argument exactly equal to 0.0 returns the converted integer unchanged.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // A second constant scales F[12] again. A nonzero integer result moves register 3
                // by one in the direction of its sign, and zero leaves it alone.
                ctx->SetS32(1, (int)(-1071513600));
                ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)(63875)));
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
                ctx->SetS32(2, (int)(ctx->GetFpuBits(1)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    if (!(ctx->GetS64(2) > (long)0L))
                    {
                        ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + (int)(-1))));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + (int)(1))));
                    }
                }
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(0)));
                // Then register 3 is stepped once more: +1 for a negative argument, −1 otherwise.
                // For example, 1 with a second value of −2 and a negative argument gives 1 − 1 + 1
                // = 1.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + (int)(-1))));
                }
                else
                {
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(3) + (int)(1))));
                }
            }
        }
        // The result goes into register 2, which the caller copies into register 17.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
