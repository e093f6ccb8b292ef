/*
 * Eight routines run against a register file (ctx) and a flat memory image (ram), taking arguments
 * in registers 4 and 5 and, where they produce one, returning a result in register 2. All but
 * sub_002BDC40 lower register 29 as a stack pointer on entry, save registers and the return
 * address (register 31) there, and restore them before RuntimeDispatcher.OnReturn continues at
 * that address; before each call register 31 is set to the address to resume at. Most routines
 * take an object pointer in register 4 and work on fixed word offsets in it. sub_002BD888 and
 * sub_002BD8C8 set the +448 word and call sub_002BD978, which clears +416, and then they set +416
 * to 3; sub_002BDA00 and sub_002BDAF8 branch on whether +416 is zero. Every routine first asks
 * RuntimeDispatcher.CheckEntry and skips its body when that returns true.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x002BD7F0
    public static unsafe void sub_002BD7F0(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in register 2 if either stack slot is nonzero after the two sub_0034F260
        // calls, or if sub_003DA158 and sub_003DA180 on 0x005311B0 both return nonzero; otherwise
        // it returns 0.
        if (RuntimeDispatcher.CheckEntry(0x002BD7F0u, ctx, ram)) return;
        // Reserves a 64-byte frame: the words at sp+0 and sp+4 receive results, sp+16 holds the
        // return address, and sp+32 and sp+48 hold registers 17 and 16.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-64)));
        // Register 4 = 0 and register 5 = sp are the arguments of the first sub_0034F260 call;
        // adding register 0 to itself clears a register, since register 0 is the MIPS zero
        // register.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 17 starts at 0 so it stays 0 when sub_003DA180 is skipped or returns 0.
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD814ul);
        // The slot is zeroed before the call, so a later read sees 0 unless the call writes it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        sub_0034F260(ctx, ram);
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        ctx->SetU64(31, 0x002BD824ul);
        // OR with 4 yields sp+4 only while bit 2 of sp is clear; this passes the second slot to
        // the call with argument 1.
        ctx->SetU64(5, (ctx->GetU64((int)29) | 4ul));
        sub_0034F260(ctx, ram);
        ctx->SetS32(3, 0x00530000);
        // 0x00530000 + 4528 = 0x005311B0, kept in register 16 so both following calls get the same
        // address even if a call changes register 4.
        ctx->SetS32(16, (int)(ctx->GetS32(3) + 4528));
        ctx->SetU64(31, 0x002BD834ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DA158(ctx, ram);
        // The sub_003DA158 result is tested here, before register 2 is overwritten by the load of
        // the first slot.
        bool noDevice = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));

        if (!noDevice)
        {
            ctx->SetU64(31, 0x002BD844ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DA180(ctx, ram);
            ctx->SetS32(3, 1);

            // Register 17 becomes 1 (from register 3) when sub_003DA180 returned nonzero.
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(17, ctx->GetU64(3));
            }
            // The slot is reloaded because the call returned its result in register 2.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        }

        bool firstSet = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool keepZero = false;

        // The result in register 3 stays 0 only if the sp slot is 0, the sp+4 slot is 0 and
        // register 17 is 0; any other case sets it to 1. Example: slots 0 and 0, with sub_003DA180
        // having returned 5, give register 17 = 1, keepZero false, result 1.
        if (!firstSet)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));

            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                keepZero = ctx->GetU64(17) == (ctx->GetU64(0));
                // Register 16 is restored here and again below when keepZero is false, so every
                // path restores it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
        }

        if (!keepZero)
        {
            ctx->SetS32(3, 1);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }

        // The result moves into register 2; then the saved registers and the return address are
        // reloaded and the frame is released.
        ctx->SetU64(2, ctx->GetU64(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BD888
    public static unsafe void sub_002BD888(CpuContext* ctx, byte* ram)
    {
        // Sets the global word at 0x005151A0 (0x00510000 + 20896) to 1, writes 34 to the object's
        // +448 word, runs sub_002BD978 on the object and then writes 3 to +416.
        if (RuntimeDispatcher.CheckEntry(0x002BD888u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20896, ctx->GetU32(2));
        // The object pointer is copied to register 16, which this routine saves and restores, so
        // it is still at hand after the call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, 34);
        ctx->SetU64(31, 0x002BD8B0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(2));
        sub_002BD978(ctx, ram);
        ctx->SetS32(2, 3);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Writing 3 must follow the call: sub_002BD978 stores 0 into +416 at its start, which
        // would overwrite an earlier value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BD8C8
    public static unsafe void sub_002BD8C8(CpuContext* ctx, byte* ram)
    {
        // Chooses a value for the object's +448 word, then, like sub_002BD888, calls sub_002BD978
        // and writes 3 to +416. If +296 is not 16, +448 becomes 35; otherwise a code from
        // sub_0027BD20 selects the outcome through a table.
        if (RuntimeDispatcher.CheckEntry(0x002BD8C8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        ctx->SetS32(3, 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296)));
        // Register 2 is set to 35 before the branch so the path where +296 is not 16 stores 35.
        bool differs = !(ctx->GetU64(2) == (ctx->GetU64(3)));
        ctx->SetS32(2, 35);
        bool storeState = true;

        if (!differs)
        {
            // sub_0027BD98 gets 0x004CC000 (0x004D0000 - 16384) and 0; sub_0027BD20 then gets
            // 0x004CBFD8 (0x004D0000 - 16424).
            ctx->SetS32(4, 0x004D0000);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002BD8F8ul);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (-16384)));
            sub_0027BD98(ctx, ram);
            ctx->SetS32(4, 0x004D0000);
            ctx->SetU64(31, 0x002BD904ul);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (-16424)));
            sub_0027BD20(ctx, ram);
            // Subtracting 2 and comparing unsigned against 9 accepts only results 2 through 10. A
            // result of 1 becomes -1, which as unsigned is far above 9, and 11 gives 9, so both
            // are rejected.
            ctx->SetS32(3, (int)(ctx->GetS32(2) + (-2)));
            ctx->SetU64(2, (ctx->GetU64(3) < 9ul ? 1ul : 0ul));
            bool outOfRange = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(2, 0x004D0000);

            if (outOfRange)
            {
                // Out-of-range results leave +448 unchanged.
                storeState = false;
            }
            else
            {
                // Index times 4 plus 0x004CE7A0 (0x004D0000 - 6240) addresses a table of 32-bit
                // code addresses; a result of 2 reads the entry at 0x004CE7A0.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (-6240)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));

                // Known entries map to one outcome each: 10 or 29 stored to +448, the global word
                // at 0x005151E8 set to 1 with 51 written to +448 directly, or no store at all.
                switch (ctx->GetU32(4))
                {
                    case 0x002BD92Cu:
                        ctx->SetS32(2, 10);
                        break;
                    case 0x002BD934u:
                        ctx->SetS32(2, 29);
                        break;
                    case 0x002BD93Cu:
                        ctx->SetS32(2, 0x00510000);
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20968, ctx->GetU32(3));
                        ctx->SetS32(4, 51);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(4));
                        storeState = false;
                        break;
                    case 0x002BD958u:
                        storeState = false;
                        break;
                    default:
                        // Any other table address is handed to RuntimeDispatcher.JumpIndirect, and
                        // this routine returns without releasing its frame or restoring registers.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }
        }

        if (storeState)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x002BD960ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002BD978(ctx, ram);
        ctx->SetS32(2, 3);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BD978
    public static unsafe void sub_002BD978(CpuContext* ctx, byte* ram)
    {
        // Clears the object's +416 word, then drives the sub-object at object+304 through
        // sub_0027D850, three sub_0027DA00 and sub_00276758 pairs, and sub_0027D910.
        if (RuntimeDispatcher.CheckEntry(0x002BD978u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds object+304 across all calls; register 4 is reloaded from it before
        // each call because a callee may change register 4.
        ctx->SetS32(16, (int)(ctx->GetS32(4) + 304));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 416, ctx->GetU32(0));
        ctx->SetU64(31, 0x002BD994ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD9A4ul);
        // The three sub_0027DA00 calls get 0x004CC4E0, 0x004CC4E8 and 0x004CC4F8 (0x004D0000 minus
        // 15136, 15128 and 15112); each is followed by sub_00276758 with 0 in register 5.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (-15136)));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD9B0ul);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00276758(ctx, ram);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD9C0ul);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (-15128)));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD9CCul);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00276758(ctx, ram);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD9DCul);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (-15112)));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BD9E8ul);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00276758(ctx, ram);
        ctx->SetU64(31, 0x002BD9F0ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BDA00
    public static unsafe void sub_002BDA00(CpuContext* ctx, byte* ram)
    {
        // Returns a value in register 2 for the object in register 4 and the number in register 5.
        // It is 0 when +416 is 0. When +284 is not 255, it is 1, unless +288 is 255 and +296 is
        // not 16; in that case sub_0034F340 gets a chance to fill sp+16 (preset to 1), and that
        // word is returned. When +284 is 255, register 5 selects the result: 1 or 0 query slot
        // +432 or +428, 2 gives 1, anything else gives 0.
        if (RuntimeDispatcher.CheckEntry(0x002BDA00u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416)));
        bool active = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        // Register 17 = 1 serves both as the default result and as the value sub_0034F260 must
        // return for a slot to be kept.
        ctx->SetS32(17, 1);

        if (!active)
        {
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284)));
            ctx->SetS32(3, 255);

            if (!(ctx->GetU64(4) == (ctx->GetU64(3))))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288)));
                bool differs = !(ctx->GetU64(2) == (ctx->GetU64(3)));
                ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));

                if (!differs)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296)));
                    ctx->SetS32(2, 16);
                    bool matches = ctx->GetU64(3) == (ctx->GetU64(2));
                    // sp+16 is preset to 1 and returned unchanged when +296 is 16 and sub_0034F340
                    // is not called.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));

                    if (!matches)
                    {
                        // sp holds the +284 value and sp+4 the caller's register 5; sub_0034F340
                        // gets sp in register 4 and sp+16 in register 5.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x002BDAD8ul);
                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
                        sub_0034F340(ctx, ram);
                    }
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)));
                }
            }
            else
            {
                // Register 3 is cleared first so that register 5 values other than 0, 1 and 2
                // yield 0. Example: 3 or -1 returns 0.
                bool isOne = ctx->GetU64(5) == (ctx->GetU64(17));
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));

                if (isOne)
                {
                    ctx->SetS32(4, 1);
                    ctx->SetU64(31, 0x002BDA90ul);
                    ctx->SetS32(5, (int)(ctx->GetS32(16) + 432));
                    // Slot +432 is passed to sub_0034F260 with argument 1; if the call does not
                    // return 1 the slot is cleared, so its content is returned only after a call
                    // that returns 1.
                    sub_0034F260(ctx, ram);

                    if (!(ctx->GetU64(2) == (ctx->GetU64(17))))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 432, ctx->GetU32(0));
                    }
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432)));
                }
                else
                {
                    // Signed test: register 5 below 2 covers 0 and negative values, and only 0
                    // reaches the slot query.
                    ctx->SetU64(2, (ctx->GetS64(5) < 2L ? 1ul : 0ul));
                    bool below = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetS32(2, 2);

                    if (below)
                    {
                        bool isZero = ctx->GetU64(5) == (ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));

                        if (isZero)
                        {
                            ctx->SetU64(31, 0x002BDA74ul);
                            ctx->SetS32(5, (int)(ctx->GetS32(16) + 428));
                            // Same as the +432 case, but with argument 0 (register 4 was cleared
                            // above) and slot +428.
                            sub_0034F260(ctx, ram);

                            if (!(ctx->GetU64(2) == (ctx->GetU64(17))))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 428, ctx->GetU32(0));
                            }
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428)));
                        }
                    }
                    else if (ctx->GetU64(5) == (ctx->GetU64(2)))
                    {
                        ctx->SetS32(3, 1);
                    }
                }

                ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
            }
        }

        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BDAF8
    public static unsafe void sub_002BDAF8(CpuContext* ctx, byte* ram)
    {
        // Stores a status code in the object's +440 word: 1 when +416 is 0. When +284 is 255, it
        // is 3 if sub_003DA158 and sub_003DA180 on 0x005311B0 both return nonzero, and 2
        // otherwise. When +284 is not 255, it is 8 if +288 is 255, and 0 otherwise.
        if (RuntimeDispatcher.CheckEntry(0x002BDAF8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416)));

        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284)));
            ctx->SetS32(2, 255);
            // Register 4 = object+284, so the other branch reads +288 as register 4 + 4.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 284));

            if (ctx->GetU64(3) == (ctx->GetU64(2)))
            {
                ctx->SetS32(2, 0x00530000);
                // Register 18 starts at 0, so it stays 0 when sub_003DA158 returns 0 and
                // sub_003DA180 is skipped.
                ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(17, (int)(ctx->GetS32(2) + 4528));
                ctx->SetU64(31, 0x002BDB48ul);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003DA158(ctx, ram);

                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(3, 2);
                }
                else
                {
                    ctx->SetU64(31, 0x002BDB58ul);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_003DA180(ctx, ram);
                    // The unsigned test 0 < result turns any nonzero return into 1.
                    ctx->SetU64(18, (ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul));
                    ctx->SetS32(3, 2);
                }

                // Register 3 is 2 on both paths here; it becomes 3 only when register 18 is 1.
                ctx->SetS32(2, 3);
                if (ctx->GetU64(18) != 0ul)
                {
                    ctx->SetU64(3, ctx->GetU64(2));
                }
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                ctx->SetS32(3, 8);
                // XOR with 255 is zero only when +288 holds 255, keeping 8; any other value sets
                // register 3 to 0.
                ctx->SetU64(2, ctx->GetU64(2) ^ 255ul);

                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440, ctx->GetU32(3));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BDB98
    public static unsafe void sub_002BDB98(CpuContext* ctx, byte* ram)
    {
        // Works on the object in register 4: calls through a handler reached from +292, clears
        // +292, runs sub_002BDC80, and calls sub_00277398 with the word at 0x00514F20 and 55. It
        // then passes the address of each of the nine words from +332 through +364 to
        // sub_0025EC88.
        if (RuntimeDispatcher.CheckEntry(0x002BDB98u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 292)));
        ctx->SetS32(5, 3);

        // When +292 holds a nonzero pointer P, the word at P+8 points to a record whose signed
        // 16-bit value at +8 is added to P to form register 4, and whose word at +12 is the
        // address called, with 3 in register 5.
        if (!(ctx->GetU64(6) == (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
            uint ctfnc_addr = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BDBD0ul);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctfnc_addr, ctx, ram);
        }
        // +292 is cleared whether or not the handler call was made.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 292, ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 336));
        ctx->SetU64(31, 0x002BDBE4ul);
        // Register 18 counts the loop calls and register 16 walks the word addresses; the loop
        // depends on callees leaving both registers unchanged, and this routine saves and restores
        // them for its own caller.
        ctx->SetS32(18, 7);
        sub_002BDC80(ctx, ram);
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(5, 55);
        ctx->SetU64(31, 0x002BDBF4ul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256)));
        sub_00277398(ctx, ram);
        // -65536 OR 65535 sets all low 32 bits; this is the third argument of each sub_0025EC88
        // call and is rebuilt before each call because a callee may change register 6.
        ctx->SetS32(6, (-65536));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 332));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002BDC08ul);
        ctx->SetU64(6, (ctx->GetU64(6) | 65535ul));
        // This first call covers +332 alone; the loop then starts at +336.
        sub_0025EC88(ctx, ram);

        do
        {
            ctx->SetS32(6, (-65536));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002BDC1Cul);
            ctx->SetU64(6, (ctx->GetU64(6) | 65535ul));
            sub_0025EC88(ctx, ram);
            // The counter goes 6, 5, ..., 0, -1 after each call, and the loop stops once it is
            // negative, so eight calls run, for +336, +340, ..., +364.
            ctx->SetS32(18, (int)(ctx->GetS32(18) + (-1)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
        }        while (ctx->GetS64(18) >= 0L);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x002BDC40
    public static unsafe void sub_002BDC40(CpuContext* ctx, byte* ram)
    {
        // Sets the word at +436 of the object in register 4 to 1, without touching the stack.
        if (RuntimeDispatcher.CheckEntry(0x002BDC40u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 436, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
