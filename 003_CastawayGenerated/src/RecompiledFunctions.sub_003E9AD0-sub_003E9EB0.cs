/*
 * Static routines that work on a CpuContext register file and a flat ram byte array, following
 * MIPS register conventions. Arguments arrive in registers 4–7 and float registers 12–14, and
 * results leave in register 2 or float register 0; register 29 is the stack pointer and register
 * 31 the return address. Each routine first asks RuntimeDispatcher.CheckEntry whether to run and
 * ends by handing register 31 to RuntimeDispatcher.OnReturn. sub_003E9AD0 and sub_003E9C68 fill
 * fields of a record passed in register 4, choosing their work from the record's mode word (2 or
 * 8) and calling sub_003EA018 and sub_003E8FA8; sub_003E9BB0 and sub_003E9D80 copy such ranges
 * further along a record. The rest compare or read single fields, release three pointer slots
 * through indirect calls, or store two fixed words.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record pointer in register 4 and a float in float register 12, and fills result
    /// fields according to the mode word at offset 12. Any mode other than 2 or 8 leaves the record
    /// unchanged.
    /// </summary>
    public static unsafe void sub_003E9AD0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, so no stack frame is built in that
        // case.
        if (RuntimeDispatcher.CheckEntry(0x003E_9AD0, ctx, ram)) return;
        // Opens a 48-byte frame, saving register 16 at sp+32 and the return address at sp+16,
        // because register 16 is reused for the record and the nested call overwrites register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 2 holds the mode constant for the first test and is reloaded with 8 before the
        // second test.
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 16 takes a copy of the record pointer (adding register 0, which reads as zero),
        // so the pointer is still usable after sub_003EA018 returns.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetS32(2, 8);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            else
            {
                // Mode 8: 0x3F80_0000 is the single-precision bit pattern of 1.0. It is stored at
                // sp+0, and that stack address is passed in register 5.
                ctx->SetS32(1, 0x3F80_0000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The caller's float 12 must move to float 14 before float 12 is cleared to 0.0
                // (register 0 bits) just below.
                ctx->SetFpuBits(14, ctx->GetFpuBits(12));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, ctx->GetS32(16) + 112);
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003E_9B9C);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                sub_003EA018(ctx, ram);
                // The float result of sub_003EA018 arrives in float 0 and is stored at offset 68
                // in both modes.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetFpuBits(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }
        else
        {
            // Mode 2 copies the word at offset 20 to offset 64, then calls sub_003EA018 with
            // register 4 = record+112, register 5 = record+24, float 12 = 0.0, float 13 = word at
            // offset 0 and float 14 = the caller's float 12.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            ctx->SetFpuBits(14, ctx->GetFpuBits(12));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 112);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, ctx->GetS32(16) + 24);
            ctx->SetU64(31, 0x003E_9B10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetFpuBits(0));
            sub_003EA018(ctx, ram);
            // After the call, the result goes to offset 68 and the word at offset 28 to offset 72.
            // Registers 7 and 6 become the source base (record+32) and destination base
            // (record+76) for the copy loop.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            ctx->SetS32(7, ctx->GetS32(16) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetFpuBits(0));
            ctx->SetS32(6, ctx->GetS32(16) + 76);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(1));
            // Register 3 is the row index, starting at 0, and register 2 is its byte offset, row ×
            // 8.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
            bool outerCondition;
            // Copies four rows of two words, from record+32..63 to record+76..107. Register 5
            // keeps row+1 because registers 3 and 2 are reused as the source and destination
            // pointers.
            do
            {
                ctx->SetS32(5, ctx->GetS32(3) + 1);
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(7));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                bool condition;
                // The inner counter starts at 1 and is tested against >= 0 after each decrement:
                // 1→0 continues and 0→−1 stops, so each row moves 8 bytes.
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    condition = ctx->GetS64(4) >= 0;
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                } while (condition);
                // The loop flag comes from row+1 < 4, computed before register 2 is overwritten
                // with the next byte offset. After row 3, row+1 = 4 ends the loop, having copied
                // 32 bytes.
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(3) < 4 ? 1u : 0);
                outerCondition = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
            } while (outerCondition);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        // Register 31 is restored and the frame closed after every path, including the one for
        // modes other than 2 and 8. Register 16 was already restored inside each branch.
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 5 holds 2 or 8, copies the 44 bytes at record offsets 64–107 to offsets
    /// 108–151; otherwise it writes nothing. Offsets 64–107 are the range sub_003E9AD0 fills in
    /// mode 2 for the same record.
    /// </summary>
    public static unsafe void sub_003E9BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9BB0, ctx, ram)) return;
        ctx->SetS32(2, 2);
        // The first comparison is taken before register 2 is reloaded with 8, so the test below
        // checks register 5 against both constants.
        bool condition = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 8);
        if (condition || ctx->GetU64(5) == ctx->GetU64(2))
        {
            // Each LoadDoubleLeft/LoadDoubleRight pair, at base+n+7 and base+n, assembles the
            // eight bytes starting at base+n into one register without needing 8-byte alignment.
            // The Store pairs write them back the same way, and all four doublewords are read
            // before any is stored.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 71);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 64);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 79);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 72);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 87);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 80);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 95);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 88);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 115);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 108);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 123);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 116);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 131);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 124);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 139);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 132);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 103);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 96);
            // The last 12 bytes move as one doubleword plus one word, ending at offset 151.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 147);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 140);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 148, ctx->GetU32(3));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the float at register 4's address compares less than or equal
    /// to float register 12 under Ps2Float.CompareLe, and 0 otherwise. Cop1Condition is left
    /// holding the same outcome.
    /// </summary>
    public static unsafe void sub_003E9C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9C28, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[12]);
        ctx->SetS32(2, ctx->Cop1Condition ? 1 : 0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same test as sub_003E9C28, but on the float at offset 4, the word that sub_003E9AD0 and
    /// sub_003E9C68 pass as float 13 in mode 8.
    /// </summary>
    public static unsafe void sub_003E9C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9C48, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[12]);
        ctx->SetS32(2, ctx->Cop1Condition ? 1 : 0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Mode-driven like sub_003E9AD0, but fills offsets 40–59. In mode 2 or 8 it calls sub_003E8FA8
    /// with a 12-byte stack buffer, copies that buffer to offset 44, then calls sub_003EA018 and
    /// stores its float result at offset 56.
    /// </summary>
    public static unsafe void sub_003E9C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9C68, ctx, ram)) return;
        // A 96-byte frame saves register 16, float registers 20 and 21 and the return address.
        // Floats 20 and 21 hold 0.0 and the caller's float 12 across both nested calls, which is
        // why they are saved and restored.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(21));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        // condition is true for any mode except 2. The else branch recomputes it against 8, and it
        // then decides whether the shared sub_003EA018 call runs, so that call happens exactly for
        // modes 2 and 8.
        bool condition = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        if (!condition)
        {
            // Mode 2 copies the word at offset 20 to offset 40. It calls sub_003E8FA8 with
            // register 4 = sp (output buffer), register 5 = record+64, register 6 = record+24,
            // float 12 = 0.0, float 13 = word at offset 0 and float 14 = the caller's float.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(16) + 64);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(6, ctx->GetS32(16) + 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(2));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x003E_9CB8);
            ctx->SetFpuBits(14, ctx->GetFpuBits(21));
            sub_003E8FA8(ctx, ram);
            // The 12 bytes that sub_003E8FA8 left at sp+0..11 are copied to record offsets 44–55
            // as a doubleword plus a word.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 51);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 44);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(3));
            // Sets up the shared sub_003EA018 call: register 4 = record+76, register 5 =
            // record+36, float 12 = 0.0, float 13 = word at offset 0, float 14 = the caller's
            // float.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetFpuBits(14, ctx->GetFpuBits(21));
            ctx->SetS32(4, ctx->GetS32(16) + 76);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, ctx->GetS32(16) + 36);
        }
        else
        {
            ctx->SetS32(2, 8);
            condition = ctx->GetU64(3) != ctx->GetU64(2);
            if (!condition)
            {
                // Mode 8 writes three copies of 1.0 (bit pattern 0x3F80_0000) at sp+16, +20 and
                // +24 and passes that address in register 6. The other arguments match mode 2,
                // except float 13 comes from offset 4 and nothing is written at offset 40.
                ctx->SetS32(1, 0x3F80_0000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(29) + 16);
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 64);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x003E_9D2C);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                sub_003E8FA8(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 51);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 44);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(3));
                // For the second call, 0.0 is stored at sp+32 and register 5 points there instead
                // of into the record.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                ctx->SetS32(4, ctx->GetS32(16) + 76);
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
        }
        // Runs for modes 2 and 8 only; its argument registers were set inside whichever branch
        // matched the mode.
        if (!condition)
        {
            ctx->SetU64(31, 0x003E_9D64);
            sub_003EA018(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetFpuBits(0));
        }
        // Every saved register is restored for all modes, including the one that skipped both
        // calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 5 is 2 or 8, copies the 20 bytes at record offsets 40–59 to offsets 60–79,
    /// using the same unaligned doubleword pairs as sub_003E9BB0. Offsets 44–59 are the ones
    /// sub_003E9C68 fills.
    /// </summary>
    public static unsafe void sub_003E9D80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9D80, ctx, ram)) return;
        ctx->SetS32(2, 2);
        bool condition = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 8);
        if (condition || ctx->GetU64(5) == ctx->GetU64(2))
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 47);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 40);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 55);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 48);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 67);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 60);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 75);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 68);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetU32(5));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same comparison as sub_003E9C28, on the float at offset 0, reached through its own entry
    /// address.
    /// </summary>
    public static unsafe void sub_003E9DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9DC8, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[12]);
        ctx->SetS32(2, ctx->Cop1Condition ? 1 : 0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same comparison as sub_003E9C48: the float at offset 4 against float register 12.
    /// </summary>
    public static unsafe void sub_003E9DE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9DE8, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[12]);
        ctx->SetS32(2, ctx->Cop1Condition ? 1 : 0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases three pointer slots at offsets 0, 4 and 8 of the record in register 4. For each
    /// non-null slot it reads a table pointer at offset 16 of the pointed-to object, then a signed
    /// 16-bit value at table+8 and a function address at table+12. It calls that function
    /// indirectly with register 4 = object + that value and register 5 = 3, and zeroes every slot
    /// afterwards, null or not.
    /// </summary>
    public static unsafe void sub_003E9E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9E08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The record base stays in register 16 so it is still valid after each indirect call.
        // Register 5 is likewise reloaded with 3 before each later call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool condition = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));
            // For example, a halfword of 0xFFF8 sign-extends to −8, making register 4 the object
            // address minus 8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint funcAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x003E_9E38);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        }
        // The next slot is read before the previous one is cleared, and both happen after the
        // indirect call returns, so the called function still sees the old slot value.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        condition = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        if (!condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint funcAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x003E_9E5C);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        condition = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        if (!condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint funcAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x003E_9E80);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the first of the three slots that sub_003E9E08 releases, the word at
    /// register 4 + 0. The next two routines return the words at +4 and +8.
    /// </summary>
    public static unsafe void sub_003E9E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9E98, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003E9EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9EA0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003E9EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9EA8, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores two fixed words and returns nothing in register 2.
    /// </summary>
    public static unsafe void sub_003E9EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E_9EB0, ctx, ram)) return;
        ctx->SetS32(5, 0x004A_0000);
        ctx->SetS32(3, 73);
        ctx->SetS32(4, 0x004A_0000);
        ctx->SetS32(2, 293);
        // 0x004A_0000 + 0xFFFF_FE20 wraps in 32-bit arithmetic to 0x0049_FE20, so 73 lands at
        // 0x0049_FE20 and 293 at 0x0049_FE24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xFFFF_FE20, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFF_FE24, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
