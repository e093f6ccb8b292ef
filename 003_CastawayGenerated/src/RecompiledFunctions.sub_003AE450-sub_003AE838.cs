/*
 * Two guest routines run on the emulated CPU context and RAM. sub_003AE450 takes a record pointer
 * in A2 and compares the record's first word with four words from a table near 0x530000 - 21480.
 * For the first match it returns that entry's object from a global slot, building and registering
 * the object the first time; with no match it returns 0. sub_003AE838 takes an object in A0 and
 * follows its field at +36. If that field is non-null, it writes three bytes of a packed value
 * from sub_003A8700 into the target as floats, then returns a global word. Both routines spill
 * callee-saved registers to the guest stack and restore them before RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Checks the keys in the order of table offsets 544, 276, 292 and 556. Each check first
    /// compares the two words directly. Only when they differ does it call sub_0047DE90 on each
    /// word plus 8, and a zero result from that call also counts as a match. The result in V0 is
    /// the cached or newly built object for the matching key, or 0 when no key matches.
    /// </summary>
    public static void sub_003AE450(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body must not run,
        // so nothing is pushed on the guest stack.
        if (RuntimeDispatcher.CheckEntry(0x003AE450u, ctx, ram)) return;
        // Opens a 64-byte frame: RA goes at +0 and the full 128-bit S2, S1 and S0 at +16, +32 and
        // +48, matching the restores in the shared exit.
        ctx->SetS32(Cpu.SP, ctx->GetS32(Cpu.SP) + -64);
        ctx->SetS32(Cpu.V0, 5439488);
        Write128(ctx, ram, ctx->GetU32(Cpu.SP) + 32, ctx->GetVec(Cpu.S1));
        Write128(ctx, ram, ctx->GetU32(Cpu.SP) + 48, ctx->GetVec(Cpu.S0));
        // S1 keeps 0x530000 so that each failed check can rebuild the table base as S1 - 21480
        // without reloading it.
        ctx->SetU64(Cpu.S1, ctx->GetU64(Cpu.V0) + ctx->GetU64(Cpu.ZERO));
        Write128(ctx, ram, ctx->GetU32(Cpu.SP) + 16, ctx->GetVec(Cpu.S2));
        // S0 holds the record from A2. It stays the same through every key check and is replaced
        // only on a path that builds a new object and then exits.
        ctx->SetU64(Cpu.S0, ctx->GetU64(Cpu.A2) + ctx->GetU64(Cpu.ZERO));
        Write64(ctx, ram, ctx->GetU32(Cpu.SP) + 0, ctx->GetU64(Cpu.RA));

        ctx->SetS32(Cpu.V0, ctx->GetS32(Cpu.V0) + -21480);
        ctx->SetS32(Cpu.A1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 544));
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        {
            // The addition to A0 below sits in the branch delay slot, so it runs whether or not
            // the words match. On an exact match V0 is forced to 0, so the test after the call
            // treats it like a zero comparison result.
            bool temp = ctx->GetU64(Cpu.A0) != ctx->GetU64(Cpu.A1);
            ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.A0) + 8);
            if (!temp)
            {
                bool ____branch = true;
                ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
                if (____branch) goto L_003AE4A4;
            }
        }
        ctx->SetU64(Cpu.RA, 0x003AE494u);
        // Both words are advanced by 8 before sub_0047DE90 compares them. A nonzero V0 afterwards
        // means this key did not match.
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 8);
        sub_0047DE90(ctx, ram);
        L_003AE4A4:
        {
            // A nonzero V0 sends control to the next key. In the delay slot V0 is reset to the
            // table base, which the next check indexes.
            bool temp = ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO);
            ctx->SetS32(Cpu.V0, ctx->GetS32(Cpu.S1) + -21480);
            if (temp) goto L_003AE58C;
        }
        // The word at 0x4A0000 - 2608 is the cache slot for this key; the next three keys use
        // slots 4, 8 and 12 bytes higher.
        ctx->SetS32(Cpu.S2, 4849664);
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964688));
        ctx->SetS32(Cpu.A1, 40);
        // An already cached object is returned as is, because V0 holds it when the shared exit
        // runs.
        if (ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO)) goto L_003AE800;
        ctx->SetS32(Cpu.V0, 5439488);
        ctx->SetU64(Cpu.RA, 0x003AE4B8u);
        // Builds a new object by calling sub_003ACFC8 with the word at 0x530000 - 26340 and 40 in
        // A1. Its result becomes S0, and every field written below lies in the object's first 40
        // bytes.
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 4294940956));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(Cpu.S0, ctx->GetU64(Cpu.V0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetS32(Cpu.S1, 3866624);
        // 0x3B0000 - 6088 = 0x3AE838, the entry address of sub_003AE838 in this file, which is
        // stored at +36 of the new object. The other three keys store 0x3AE928, 0x3AEA50 and
        // 0x3AF138 there instead.
        ctx->SetS32(Cpu.S1, ctx->GetS32(Cpu.S1) + -6088);
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetU64(Cpu.RA, 0x003AE4D0u);
        ctx->SetS32(Cpu.A1, 9);
        // sub_003ACB48 runs on the new object with 9 in A1.
        sub_003ACB48(ctx, ram);
        ctx->SetS32(Cpu.V1, 5177344);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + 12);
        ctx->SetS32(Cpu.V1, ctx->GetS32(Cpu.V1) + 4928);
        ctx->SetS32(Cpu.A1, 8);
        ctx->SetU64(Cpu.RA, 0x003AE4E8u);
        // Field +8 first gets 0x4F0000 + 4928 while sub_003A2418 runs with A0 = object + 12 and A1
        // = 8. After that call it is overwritten with 0x4F0000 + 5584.
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.V1));
        sub_003A2418(ctx, ram);
        // The byte store and the two AND masks act on the word at +32: -257 clears bit 8 and -513
        // clears bit 9.
        Write8(ctx, ram, ctx->GetU32(Cpu.S0) + 32, (byte)ctx->GetU32(Cpu.ZERO));
        ctx->SetS32(Cpu.A1, -257);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.V0, -16580608);
        ctx->SetS32(Cpu.V1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 32));
        ctx->SetS32(Cpu.A2, -513);
        // V0 becomes 0xFF03FFFF when sign-extended, so the AND clears bits 18-23 of the header
        // word at +0. The later OR with 0x40000 sets that 6-bit field to 1. For example, a header
        // of 0x00FC1234 becomes 0x00041234.
        ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.V0) | 0xFFFFu);
        ctx->SetS32(Cpu.T0, 5111808);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A1));
        ctx->SetS32(Cpu.T0, ctx->GetS32(Cpu.T0) + 5584);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A2));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) & ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 32, ctx->GetU32(Cpu.V1));
        ctx->SetS32(Cpu.V0, 262144);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 36, ctx->GetU32(Cpu.S1));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) | ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.T0));
        ctx->SetS32(Cpu.A1, 5177344);
        // The cache slot is filled before the header is stored and before the indirect call. The
        // exit later reloads the slot into V0 as the result.
        Write32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964688, ctx->GetU32(Cpu.S0));
        ctx->SetS32(Cpu.A2, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 0, ctx->GetU32(Cpu.A0));
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 20328);
        ctx->SetS32(Cpu.A2, ctx->GetS32(Cpu.A2) + 20168);
        // A1 and A2 carry the same two addresses for every key. Only A3 changes: it is 141 here
        // and 145, 149 and 153 in the later copies.
        ctx->SetS32(Cpu.A3, 141);
        // Dispatch goes through the block at 0x4F0000 + 5584 just stored at +8. Its signed
        // halfword at +8 is added to the object pointer to form A0, and its word at +12 is the
        // function that is called.
        ctx->SetS32(Cpu.A0, (int)(short)Read16(ctx, ram, ctx->GetU32(Cpu.T0) + 8));
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.T0) + 12));
        uint t9val = ctx->GetU32(Cpu.V0);
        ctx->SetU64(Cpu.RA, 0x003AE558u);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + (int)ctx->GetU32(Cpu.A0));
        RuntimeDispatcher.CallIndirect(t9val, ctx, ram);
        {
            // V0 is reloaded from the cache slot in the delay slot of this jump, which makes the
            // new object the return value.
            bool ____branch = true;
            ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964688));
            if (____branch) goto L_003AE800;
        }
        // The second key is at table offset 276. This block repeats the first key's steps with the
        // next cache slot.
        L_003AE58C:
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.A1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 276));
        {
            bool temp = ctx->GetU64(Cpu.A0) != ctx->GetU64(Cpu.A1);
            ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.A0) + 8);
            if (!temp)
            {
                bool ____branch = true;
                ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
                if (____branch) goto L_003AE5E4;
            }
        }
        ctx->SetU64(Cpu.RA, 0x003AE580u);
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 8);
        sub_0047DE90(ctx, ram);
        L_003AE5E4:
        {
            bool temp = ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO);
            ctx->SetS32(Cpu.V0, ctx->GetS32(Cpu.S1) + -21480);
            if (temp) goto L_003AE6CC;
        }
        // The cache slot for the second key is 0x4A0000 - 2604.
        ctx->SetS32(Cpu.S2, 4849664);
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964692));
        ctx->SetS32(Cpu.A1, 40);
        if (ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO)) goto L_003AE800;
        ctx->SetS32(Cpu.V0, 5439488);
        ctx->SetU64(Cpu.RA, 0x003AE5A4u);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 4294940956));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(Cpu.S0, ctx->GetU64(Cpu.V0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetS32(Cpu.S1, 3866624);
        // Objects built for this key get 0x3AE928 at +36.
        ctx->SetS32(Cpu.S1, ctx->GetS32(Cpu.S1) + -5848);
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetU64(Cpu.RA, 0x003AE5BCu);
        ctx->SetS32(Cpu.A1, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(Cpu.V1, 5177344);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + 12);
        ctx->SetS32(Cpu.V1, ctx->GetS32(Cpu.V1) + 4928);
        ctx->SetS32(Cpu.A1, 8);
        ctx->SetU64(Cpu.RA, 0x003AE5D4u);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.V1));
        sub_003A2418(ctx, ram);
        Write8(ctx, ram, ctx->GetU32(Cpu.S0) + 32, (byte)ctx->GetU32(Cpu.ZERO));
        ctx->SetS32(Cpu.A1, -257);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.V0, -16580608);
        ctx->SetS32(Cpu.V1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 32));
        ctx->SetS32(Cpu.A2, -513);
        ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.V0) | 0xFFFFu);
        ctx->SetS32(Cpu.T0, 5111808);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A1));
        ctx->SetS32(Cpu.T0, ctx->GetS32(Cpu.T0) + 5584);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A2));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) & ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 32, ctx->GetU32(Cpu.V1));
        ctx->SetS32(Cpu.V0, 262144);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 36, ctx->GetU32(Cpu.S1));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) | ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.T0));
        ctx->SetS32(Cpu.A1, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964692, ctx->GetU32(Cpu.S0));
        ctx->SetS32(Cpu.A2, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 0, ctx->GetU32(Cpu.A0));
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 20328);
        ctx->SetS32(Cpu.A2, ctx->GetS32(Cpu.A2) + 20168);
        // A3 is 145 for this key.
        ctx->SetS32(Cpu.A3, 145);
        ctx->SetS32(Cpu.A0, (int)(short)Read16(ctx, ram, ctx->GetU32(Cpu.T0) + 8));
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.T0) + 12));
        t9val = ctx->GetU32(Cpu.V0);
        ctx->SetU64(Cpu.RA, 0x003AE644u);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + (int)ctx->GetU32(Cpu.A0));
        RuntimeDispatcher.CallIndirect(t9val, ctx, ram);
        {
            bool ____branch = true;
            ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964692));
            if (____branch) goto L_003AE800;
        }
        // The third key is at table offset 292, with its cache slot at 0x4A0000 - 2600.
        L_003AE6CC:
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.A1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 292));
        {
            bool temp = ctx->GetU64(Cpu.A0) != ctx->GetU64(Cpu.A1);
            ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.A0) + 8);
            if (!temp)
            {
                bool ____branch = true;
                ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
                if (____branch) goto L_003AE728;
            }
        }
        ctx->SetU64(Cpu.RA, 0x003AE66Cu);
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 8);
        sub_0047DE90(ctx, ram);
        L_003AE728:
        {
            bool temp = ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO);
            ctx->SetS32(Cpu.V0, ctx->GetS32(Cpu.S1) + -21480);
            if (temp) goto L_003AE810;
        }
        ctx->SetS32(Cpu.S2, 4849664);
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964696));
        ctx->SetS32(Cpu.A1, 40);
        if (ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO)) goto L_003AE800;
        ctx->SetS32(Cpu.V0, 5439488);
        ctx->SetU64(Cpu.RA, 0x003AE690u);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 4294940956));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(Cpu.S0, ctx->GetU64(Cpu.V0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetS32(Cpu.S1, 3866624);
        // Objects built for this key get 0x3AEA50 at +36.
        ctx->SetS32(Cpu.S1, ctx->GetS32(Cpu.S1) + -5552);
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetU64(Cpu.RA, 0x003AE6A8u);
        ctx->SetS32(Cpu.A1, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(Cpu.V1, 5177344);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + 12);
        ctx->SetS32(Cpu.V1, ctx->GetS32(Cpu.V1) + 4928);
        ctx->SetS32(Cpu.A1, 8);
        ctx->SetU64(Cpu.RA, 0x003AE6C0u);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.V1));
        sub_003A2418(ctx, ram);
        Write8(ctx, ram, ctx->GetU32(Cpu.S0) + 32, (byte)ctx->GetU32(Cpu.ZERO));
        ctx->SetS32(Cpu.A1, -257);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.V0, -16580608);
        ctx->SetS32(Cpu.V1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 32));
        ctx->SetS32(Cpu.A2, -513);
        ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.V0) | 0xFFFFu);
        ctx->SetS32(Cpu.T0, 5111808);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A1));
        ctx->SetS32(Cpu.T0, ctx->GetS32(Cpu.T0) + 5584);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A2));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) & ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 32, ctx->GetU32(Cpu.V1));
        ctx->SetS32(Cpu.V0, 262144);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 36, ctx->GetU32(Cpu.S1));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) | ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.T0));
        ctx->SetS32(Cpu.A1, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964696, ctx->GetU32(Cpu.S0));
        ctx->SetS32(Cpu.A2, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 0, ctx->GetU32(Cpu.A0));
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 20328);
        ctx->SetS32(Cpu.A2, ctx->GetS32(Cpu.A2) + 20168);
        // A3 is 149 for this key.
        ctx->SetS32(Cpu.A3, 149);
        ctx->SetS32(Cpu.A0, (int)(short)Read16(ctx, ram, ctx->GetU32(Cpu.T0) + 8));
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.T0) + 12));
        t9val = ctx->GetU32(Cpu.V0);
        ctx->SetU64(Cpu.RA, 0x003AE730u);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + (int)ctx->GetU32(Cpu.A0));
        RuntimeDispatcher.CallIndirect(t9val, ctx, ram);
        {
            bool ____branch = true;
            ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964696));
            if (____branch) goto L_003AE800;
        }
        // The fourth key is at table offset 556. Here the key is held in V0 rather than A1, so the
        // exact-match path overwrites it with 0.
        L_003AE810:
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 556));
        {
            bool temp = ctx->GetU64(Cpu.A0) != ctx->GetU64(Cpu.V0);
            ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.A0) + 8);
            if (!temp)
            {
                bool ____branch = true;
                ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
                if (____branch) goto L_003AE87C;
            }
        }
        ctx->SetU64(Cpu.RA, 0x003AE758u);
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.V0) + 8);
        sub_0047DE90(ctx, ram);
        L_003AE87C:
        {
            // A failed fourth check ends the search. V0 is cleared in the delay slot, so the
            // function returns 0.
            bool temp = ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO);
            ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
            if (temp) goto L_003AE9A4;
        }
        // The cache slot for the fourth key is 0x4A0000 - 2596.
        ctx->SetS32(Cpu.S2, 4849664);
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964700));
        ctx->SetS32(Cpu.A1, 40);
        if (ctx->GetU64(Cpu.V0) != ctx->GetU64(Cpu.ZERO)) goto L_003AE800;
        ctx->SetS32(Cpu.V0, 5439488);
        ctx->SetU64(Cpu.RA, 0x003AE77Cu);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 4294940956));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(Cpu.S0, ctx->GetU64(Cpu.V0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetS32(Cpu.S1, 3866624);
        // Objects built for this key get 0x3AF138 at +36.
        ctx->SetS32(Cpu.S1, ctx->GetS32(Cpu.S1) + -3784);
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetU64(Cpu.RA, 0x003AE794u);
        ctx->SetS32(Cpu.A1, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(Cpu.V1, 5177344);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + 12);
        ctx->SetS32(Cpu.V1, ctx->GetS32(Cpu.V1) + 4928);
        ctx->SetS32(Cpu.A1, 8);
        ctx->SetU64(Cpu.RA, 0x003AE7ACu);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.V1));
        sub_003A2418(ctx, ram);
        Write8(ctx, ram, ctx->GetU32(Cpu.S0) + 32, (byte)ctx->GetU32(Cpu.ZERO));
        ctx->SetS32(Cpu.A1, -257);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 0));
        ctx->SetS32(Cpu.V0, -16580608);
        ctx->SetS32(Cpu.V1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 32));
        ctx->SetS32(Cpu.A2, -513);
        ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.V0) | 0xFFFFu);
        ctx->SetS32(Cpu.T0, 5111808);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A1));
        ctx->SetS32(Cpu.T0, ctx->GetS32(Cpu.T0) + 5584);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.A2));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) & ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 32, ctx->GetU32(Cpu.V1));
        ctx->SetS32(Cpu.V0, 262144);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 36, ctx->GetU32(Cpu.S1));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.A0) | ctx->GetU64(Cpu.V0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 8, ctx->GetU32(Cpu.T0));
        ctx->SetS32(Cpu.A1, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964700, ctx->GetU32(Cpu.S0));
        ctx->SetS32(Cpu.A2, 5177344);
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 0, ctx->GetU32(Cpu.A0));
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) + 20328);
        ctx->SetS32(Cpu.A2, ctx->GetS32(Cpu.A2) + 20168);
        ctx->SetS32(Cpu.A3, 153);
        ctx->SetS32(Cpu.A0, (int)(short)Read16(ctx, ram, ctx->GetU32(Cpu.T0) + 8));
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.T0) + 12));
        t9val = ctx->GetU32(Cpu.V0);
        ctx->SetU64(Cpu.RA, 0x003AE81Cu);
        ctx->SetS32(Cpu.A0, ctx->GetS32(Cpu.S0) + (int)ctx->GetU32(Cpu.A0));
        RuntimeDispatcher.CallIndirect(t9val, ctx, ram);
        // No jump is needed here: the reload falls straight into the shared exit with the object
        // in V0.
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S2) + 4294964700));
        L_003AE9A4:
        L_003AE800:
        ctx->SetVec(Cpu.S0, Read128(ctx, ram, ctx->GetU32(Cpu.SP) + 48));
        ctx->SetVec(Cpu.S1, Read128(ctx, ram, ctx->GetU32(Cpu.SP) + 32));
        ctx->SetVec(Cpu.S2, Read128(ctx, ram, ctx->GetU32(Cpu.SP) + 16));
        ctx->SetU64(Cpu.RA, Read64(ctx, ram, ctx->GetU32(Cpu.SP) + 0));
        ctx->SetS32(Cpu.SP, ctx->GetS32(Cpu.SP) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Cpu.RA));
    }

    /// <summary>
    /// Reads field +36 of the object in A0 into S0. When S0 is non-null, the three low bytes of
    /// sub_003A8700's result go to sub_0038B5F8 as floats with A1 = 8, 9 and 10. It then sets bit
    /// 16 of the word at S0 + 92 and zeroes +44, +48 and +52. Either way it returns the word at
    /// 0x530000 - 21764.
    /// </summary>
    public static void sub_003AE838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE838u, ctx, ram)) return;
        // Opens a 48-byte frame holding RA at +0, the 128-bit S0 at +16, and the raw bits of F20
        // and F21 at +32 and +40. These two float registers are saved because they carry values
        // across the calls below.
        ctx->SetS32(Cpu.SP, ctx->GetS32(Cpu.SP) + -48);
        ctx->SetS32(Cpu.V0, 5439488);
        Write64(ctx, ram, ctx->GetU32(Cpu.SP) + 0, ctx->GetU64(Cpu.RA));
        Write32(ctx, ram, ctx->GetU32(Cpu.SP) + 40, ctx->GetFpuBits(Cpu.F21));
        Write32(ctx, ram, ctx->GetU32(Cpu.SP) + 32, ctx->GetFpuBits(Cpu.F20));
        Write128(ctx, ram, ctx->GetU32(Cpu.SP) + 16, ctx->GetVec(Cpu.S0));

        // V1 is the word at 0x530000 - 26280 and A0 is the word 8 bytes past it. The shift and add
        // form A0 + 4*V1, and the load at -4 takes element V1 - 1 of the word array at A0. For
        // example, V1 = 3 with an array at 0x1000 reads 0x1008.
        ctx->SetS32(Cpu.V1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 4294941016));
        ctx->SetS32(Cpu.S0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.A0) + 36));
        ctx->SetS32(Cpu.V0, ctx->GetS32(Cpu.V0) + -26280);
        ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V0) + 8));
        ctx->SetS32(Cpu.V1, (int)((uint)ctx->GetS32(Cpu.V1) << 2));
        ctx->SetS32(Cpu.V1, ctx->GetS32(Cpu.V1) + ctx->GetS32(Cpu.A0));
        {
            bool temp = ctx->GetU64(Cpu.S0) == ctx->GetU64(Cpu.ZERO);
            // This load sits in the delay slot, so it happens even when S0 is null. Its value is
            // used only as sub_003A8700's argument on the non-null path.
            ctx->SetS32(Cpu.A0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V1) + 4294967292));
            if (!temp) goto L_003AE8F8;
        }
        // Common exit: it loads the return value from 0x530000 - 21764 and restores S0, RA, F21,
        // F20 and SP.
        L_003AE93C:
        ctx->SetS32(Cpu.V1, 5439488);
        ctx->SetVec(Cpu.S0, Read128(ctx, ram, ctx->GetU32(Cpu.SP) + 16));
        ctx->SetS32(Cpu.V0, (int)Read32(ctx, ram, ctx->GetU32(Cpu.V1) + 4294945772));
        ctx->SetU64(Cpu.RA, Read64(ctx, ram, ctx->GetU32(Cpu.SP) + 0));
        ctx->SetFpuBits(Cpu.F21, Read32(ctx, ram, ctx->GetU32(Cpu.SP) + 40));
        ctx->SetFpuBits(Cpu.F20, Read32(ctx, ram, ctx->GetU32(Cpu.SP) + 32));
        ctx->SetS32(Cpu.SP, ctx->GetS32(Cpu.SP) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Cpu.RA));
        return;

        L_003AE8F8:
        ctx->SetU64(Cpu.RA, 0x003AE878u);
        sub_003A8700(ctx, ram);
        // The packed result is split into bytes: bits 16-23 go to F12, bits 8-15 to F20 and bits
        // 0-7 to F21, each converted from integer to float. For example, 0x00804020 gives F12 =
        // 128.0, F20 = 64.0 and F21 = 32.0.
        ctx->SetS32(Cpu.V1, (int)(ctx->GetU32(Cpu.V0) >> 16));
        ctx->SetU64(Cpu.A1, ctx->GetU64(Cpu.V0) & 0xFF00u);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & 0xFFu);
        // The value is masked to 0xFF00 first, so the arithmetic shift right by 8 cannot bring in
        // sign bits.
        ctx->SetS32(Cpu.A1, ctx->GetS32(Cpu.A1) >> 8);
        ctx->SetFpuBits(Cpu.F12, ctx->GetU32(Cpu.V1));
        ctx->SetFpu(Cpu.F12, CvtSW((int)ctx->GetFpuBits(Cpu.F12)));  // cvt.s.w
        ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.V0) & 0xFFu);
        ctx->SetFpuBits(Cpu.F20, ctx->GetU32(Cpu.A1));
        ctx->SetFpu(Cpu.F20, CvtSW((int)ctx->GetFpuBits(Cpu.F20)));  // cvt.s.w
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetFpuBits(Cpu.F21, ctx->GetU32(Cpu.V0));
        ctx->SetFpu(Cpu.F21, CvtSW((int)ctx->GetFpuBits(Cpu.F21)));  // cvt.s.w
        ctx->SetS32(Cpu.A1, 8);
        ctx->SetU64(Cpu.RA, 0x003AE8B4u);
        ctx->SetU64(Cpu.A2, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
        // The first call uses F12 directly with A0 = S0, A1 = 8 and A2 = 0. The next two calls
        // move F20 and F21 into F12 with A1 = 9 and 10, which is why those bytes are kept in
        // callee-saved registers.
        sub_0038B5F8(ctx, ram);
        ctx->SetFpuBits(Cpu.F12, ctx->GetFpuBits(Cpu.F20));
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetS32(Cpu.A1, 9);
        ctx->SetU64(Cpu.RA, 0x003AE8C8u);
        ctx->SetU64(Cpu.A2, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
        sub_0038B5F8(ctx, ram);
        ctx->SetU64(Cpu.A0, ctx->GetU64(Cpu.S0) + ctx->GetU64(Cpu.ZERO));
        ctx->SetFpuBits(Cpu.F12, ctx->GetFpuBits(Cpu.F21));
        ctx->SetS32(Cpu.A1, 10);
        ctx->SetU64(Cpu.RA, 0x003AE8DCu);
        ctx->SetU64(Cpu.A2, ctx->GetU64(Cpu.ZERO) + ctx->GetU64(Cpu.ZERO));
        sub_0038B5F8(ctx, ram);
        // -131072 | 0xFFFF gives the mask 0xFFFEFFFF. The AND followed by the OR with 0x10000
        // therefore sets bit 16 of the word at +92 and leaves every other bit as it was.
        ctx->SetS32(Cpu.V1, (int)Read32(ctx, ram, ctx->GetU32(Cpu.S0) + 92));
        ctx->SetS32(Cpu.V0, -131072);
        ctx->SetU64(Cpu.V0, ctx->GetU64(Cpu.V0) | 0xFFFFu);
        ctx->SetS32(Cpu.A0, 65536);
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) & ctx->GetU64(Cpu.V0));
        // Fields +44, +48 and +52 are zeroed around the store of the updated word at +92, which
        // was computed from its old value.
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 44, ctx->GetU32(Cpu.ZERO));
        ctx->SetU64(Cpu.V1, ctx->GetU64(Cpu.V1) | ctx->GetU64(Cpu.A0));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 48, ctx->GetU32(Cpu.ZERO));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 92, ctx->GetU32(Cpu.V1));
        Write32(ctx, ram, ctx->GetU32(Cpu.S0) + 52, ctx->GetU32(Cpu.ZERO));
        // Jumps back to the common exit, so both paths return the same global word.
        goto L_003AE93C;
    }
}
