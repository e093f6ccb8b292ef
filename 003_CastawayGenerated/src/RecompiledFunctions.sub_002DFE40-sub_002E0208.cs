/*
 * Works on records reached through a pointer argument, reading and writing fields at fixed byte
 * offsets inside the ram image. sub_002DFFB0 prepares a record: it passes the sub-objects at +4
 * and +68 to calls and clears the word at +0 and the words at +72 to +92. sub_002E0060 fills the
 * record, and sub_002E0000 passes both sub-objects to further calls. Three functions use the words
 * at +88 and +92 as links: one splices a node in, one steps along +92 a given number of times, and
 * one searches recursively for a key. Two others build small stack buffers from record fields and
 * pass them on, one of them in a 12-pass loop. All state moves through CpuContext registers:
 * arguments in r4 to r10, the result in r2, r29 as stack pointer and r31 as return address; each
 * function that sets up a frame saves the registers it reuses and r31, then restores them before
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x002DFE40:
    public static void sub_002DFE40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no stack space is taken
        // and no register changes here; the same guard opens every function below.
        if (RuntimeDispatcher.CheckEntry(0x002DFE40, ctx, ram)) return;
        // Reserves a 144-byte frame. Offsets 0 and 16 become two scratch buffers, 32 holds r31,
        // and 48 to 128 hold r21 down to r16 as 128-bit values.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // r2 was set to -1, so the signed compare yields 1 exactly when r16 is 0 or more; a 0
        // result replaces r16 with register 0, which reads as zero. The net effect is r16 = max(r5
        // - 6, 0): r5 = 3 gives 0, r5 = 10 gives 4.
        ctx->SetS32(16, ctx->GetS32(5) + -6);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(2, (ctx->GetS64(2) < (long)ctx->GetS64(16)) ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // r17 walks the words starting at offset 372 of the record in r4, advancing 4 bytes per
        // pass.
        ctx->SetS32(17, ctx->GetS32(4) + 372);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        if (ctx->GetU64(2) == 0) { ctx->SetU64(16, ctx->GetU64(0)); }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        // r20 and r21 hold the same base, 5046272; each pass derives two fixed addresses from it
        // (minus 816 and minus 808) and passes them in r5.
        ctx->SetS32(20, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(21, 5046272);
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        // r19 counts passes. It is decremented in each pass and the loop repeats while it is still
        // 0 or more, so its values run 10 down to -1 and the loop makes 12 passes, one per word
        // read through r17.
        ctx->SetS32(19, 11);
        // r4 must point at the buffer at r29 when a pass begins; it is set here for the first pass
        // and at the end of the body for the rest.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        bool b;
        do
        {
            // Before each call r31 gets the address after the call site; this is why r31 was saved
            // at entry and must be reloaded before returning.
            ctx->SetU64(31, 0x002DFE90UL);
            ctx->SetS32(5, ctx->GetS32(21) + -816);
            sub_0047C954(ctx, ram);
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            // r6 takes r16 before the increment, so the first pass hands sub_003D6990 max(r5 - 6,
            // 0) and each later pass one more, with the buffer at r29+16 in r4.
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(20) + -808);
            ctx->SetU64(31, 0x002DFEA8UL);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002DFEB4UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_0047C538 gets both stack buffers: r29 in r4 and r29+16 in r5.
            sub_0047C538(ctx, ram);
            // The current record word goes in r4 and the buffer at r29 in r5, the reverse of the
            // first call in the pass; r17 then steps to the next word.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002DFEC4UL);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_0047C954(ctx, ram);
            b = ctx->GetS64(19) >= 0L;
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        } while (b);
        // Reloads r16 to r21 and r31 from the slots written at entry; every call in the loop
        // overwrote r31, so the saved copy is what leads back to the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002DFEF0:
    public static void sub_002DFEF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFEF0, ctx, ram)) return;
        // Frame of 144 bytes: three buffers at r29, r29+16 and r29+32, r31 at 48, and r20 down to
        // r16 at 64 to 128.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetS32(16, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // r16 holds one fixed address, 5046272 - 1008, reused as r5 for all three sub_003D6990
        // calls.
        ctx->SetS32(16, ctx->GetS32(16) + -1008);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // The incoming r4, r5 and r6 are copied into r20, r17 and r19, which this function saves
        // and restores, so they are still at hand after the calls overwrite r4 to r6.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002DFF30UL);
        // The first buffer (r29) is built from the word at offset 136 of the record, the second
        // (r29+16) from the incoming r5 and the third (r29+32) from the incoming r6.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 136)));
        sub_003D6990(ctx, ram);
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002DFF44UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        // r17 is reused for the third buffer address only after its earlier value, the incoming
        // r5, has been passed on in r6.
        ctx->SetS32(17, ctx->GetS32(29) + 32);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002DFF58UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        ctx->SetS32(3, 5373952);
        ctx->SetS32(5, 5046272);
        // r4 is the word at 5373952 + 22284 and r5 a second fixed address, 5046272 - 1000.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22284)));
        ctx->SetU64(10, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1000);
        // Register 0 added to itself gives zero, so r6 and r7 are cleared; r8 is 3, and the three
        // buffers go in r9, r10 and r11.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, 3);
        ctx->SetU64(31, 0x002DFF84UL);
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00306610(ctx, ram);
        // After the call the word at offset 356 of the record is cleared, using r20, which kept
        // the record pointer across every call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 356, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002DFFA8:
    public static void sub_002DFFA8(CpuContext* ctx, byte* ram)
    {
        // Loads the word at offset 372 of the record in r3 into r2, then runs sub_002DFFB0 with
        // the same context. sub_002DFFB0 does its own CheckEntry and issues the OnReturn through
        // the caller's r31, so this function has no frame or return of its own.
        if (RuntimeDispatcher.CheckEntry(0x002DFFA8, ctx, ram)) return;
        // lw r2,372(r3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372)));
        // j 0x2dffb0
        sub_002DFFB0(ctx, ram);
    }

    // 0x002DFFB0:
    public static void sub_002DFFB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002DFFB0, ctx, ram)) return;
        // SD r16,16(r29) ; ADDIU r29,r29,-32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // A 32-byte frame: r31 at r29 and r16 at r29+16.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // r16 keeps the record pointer across both calls. sub_0024D338 receives record+4 and
        // sub_00261588 receives record+68, the same offsets that sub_002E0000 and sub_002E0060
        // later pass on.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002DFFC8UL);
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        sub_0024D338(ctx, ram);
        ctx->SetU64(31, 0x002DFFD0UL);
        ctx->SetS32(4, ctx->GetS32(16) + 68);
        sub_00261588(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // The record pointer is returned in r2, and the words at 0 and 72 to 92 are zeroed, so the
        // +88 and +92 links used by the functions below start empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002E0000:
    public static void sub_002E0000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0000, ctx, ram)) return;
        // SD r17,16(r29) ; ADDIU r29,r29,-48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 48-byte frame: r31 at r29, r17 at 16 and r16 at 32.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // r17 keeps the record (r4) and r16 keeps r5 so both survive sub_002E0280, which is
        // entered with the caller's r4 and r5 unchanged.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E001CUL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_002E0280(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 68);
        ctx->SetU64(31, 0x002E0028UL);
        // sub_00261698 and sub_0024D488 each get 2 in r5 and act on the sub-objects at +68 and +4,
        // the reverse of the order used in sub_002DFFB0.
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        ctx->SetU64(31, 0x002E0034UL);
        ctx->SetS32(5, 2);
        sub_0024D488(ctx, ram);
        // Only bit 0 of the original r5 decides the last step: for r5 = 3 the bit is set and
        // sub_003C0480 is called with the record; for r5 = 2 it is clear and nothing more happens.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // r16 is reloaded as soon as the test result is held in b, because the mask has consumed
        // its value; the branch reloads it again after its call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!b)
        {
            ctx->SetU64(31, 0x002E0048UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002E0060:
    public static void sub_002E0060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0060, ctx, ram)) return;
        // SD r17,80(r29) ; ADDIU r29,r29,-112
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 112-byte frame: r31 at r29, r21, r20, r19, r18, r17 and r16 at 16 through 96.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Arguments: r4 record, r5 stored at +0, r6 optional value for +4, r7 for +68, r8 stored
        // at +76, r9 stored at +80, r10 stored at +84. Those needed after calls go to saved
        // registers: r17 = r4, r16 = r7, r20 = r8, r19 = r9, r21 = r10.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The r6 test is taken before the store to +0; a zero r6 skips sub_0024D270 and leaves the
        // sub-object at +4 untouched.
        bool b = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
        if (!b)
        {
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E00A8UL);
            ctx->SetS32(4, ctx->GetS32(17) + 4);
            sub_0024D270(ctx, ram);
        }
        // r18 = record+68 is the r4 for the next several calls.
        ctx->SetS32(18, ctx->GetS32(17) + 68);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E00B8UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        ctx->SetU64(31, 0x002E00C0UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // The value returned by sub_00261F98, plus one, is kept in r16 and multiplied by 4 for
        // sub_00344028; a return of 5 gives r16 = 6 and r4 = 24. The r2 from sub_00344028 is
        // stored at +72.
        ctx->SetS32(16, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002E00CCUL);
        ctx->SetS32(4, (int)((uint)ctx->GetU32(16) << 2));
        sub_00344028(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E00D8UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));
        sub_00261C50(ctx, ram);
        // sub_002E1018 receives the r2 from sub_00261C50 in r4, r16 (returned value plus one) in
        // r5 and the word just stored at +72 in r6.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72)));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E00E8UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_002E1018(ctx, ram);
        ctx->SetU64(31, 0x002E00F0UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261C50(ctx, ram);
        // sub_00261C50 is called again on +68, and its r2 goes to sub_003DFDB0 with the fixed
        // address 5046272 - 792.
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E0100UL);
        ctx->SetS32(5, ctx->GetS32(5) + -792);
        sub_003DFDB0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result from sub_003DFDB0 skips both following calls. Otherwise sub_003DFC40 is
        // called on it, and sub_00261A70 runs only when that returns 2 or more (unsigned): 1 skips
        // it, while 5 calls it with +68 and the sub_003DFDB0 result plus 2.
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x002E0114UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(2) < 2UL) ? 1UL : 0UL);
            bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetU64(31, 0x002E0128UL);
                ctx->SetS32(5, ctx->GetS32(16) + 2);
                sub_00261A70(ctx, ram);
            }
        }
        // The r9 test is taken before r8 is written to +76; a nonzero r9 is passed to sub_00452638
        // before it is stored.
        bool d = (ctx->GetU64(19) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(20));
        if (!d)
        {
            ctx->SetU64(31, 0x002E0138UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00452638(ctx, ram);
        }
        // lw r4,80 (r17)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)));
        // The previous word at +80 is read before it is replaced, and if nonzero it goes to
        // sub_004525B8; so the new value reaches sub_00452638 before the old one reaches
        // sub_004525B8. Both paths then store r10 at +84.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84, ctx->GetU32(21));
        }
        else
        {
            ctx->SetU64(31, 0x002E014CUL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84, ctx->GetU32(21));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(19));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002E0178:
    public static void sub_002E0178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0178, ctx, ram)) return;
        // SD r17,16(r29) ; ADDIU r29,r29,-48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r4 is the record and r5 the node to add, moved to r17 so it survives the calls. When the
        // word at +88 is zero the node is stored there and nothing else changes.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88)));
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88, ctx->GetU32(17));
        }
        else
        {
            bool more;
            do
            {
                // r16 is the node being examined. sub_002E0348 is called on it; a nonzero r2 calls
                // it again on the same node and that second r2 becomes the next r16, while a zero
                // r2 ends the loop with r16 as the insertion point.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002E01B4UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0348(ctx, ram);
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (more)
                {
                    ctx->SetU64(31, 0x002E01A8UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002E0348(ctx, ram);
                }
            } while (more);
            // Splices the new node in after r16: the old +92 of r16 is copied into the new node's
            // +92 first, then r16's +92 is set to the new node. Reversing these stores would drop
            // the rest of the chain.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(17));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002E01E0:
    public static void sub_002E01E0(CpuContext* ctx, byte* ram)
    {
        // Follows the +92 link r5 times from the node in r4 and returns the node reached in r2: r5
        // = 0 returns r4 itself, r5 = 3 the node three links on. With no calls, there is no frame
        // and r31 is used as it came in.
        if (RuntimeDispatcher.CheckEntry(0x002E01E0, ctx, ram)) return;
        // beqz r5,0x002e0204 ; daddu r2,r4,r0
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b)
        {
            bool c;
            do
            {
                // The count is decremented before the read and tested after it, so a positive r5
                // gives exactly r5 reads.
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                c = !(ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92)));
            } while (c);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x002E0208:
    public static void sub_002E0208(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in r2 if the word at +0 of the node in r4, or of any node reachable through
        // +92 and +88 links, equals r5, and 0 otherwise. The +92 link is searched first, and a hit
        // there returns without looking at +88. Each recursion level, including every step along a
        // +92 chain, takes a 48-byte frame.
        if (RuntimeDispatcher.CheckEntry(0x002E0208, ctx, ram)) return;
        // SD r16,32(r29) ; ADDIU r29,r29,-48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // r16 keeps the node and r17 the key; each recursive call saves and restores them in its
        // own frame, so both are unchanged when it returns.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool b = ctx->GetU64(2) == ctx->GetU64(17);
        // r2 is preset to 1 so a match at this node returns 1 at once.
        ctx->SetS32(2, 1);
        if (!b)
        {
            bool c = false;
            // With a zero +92 link the search goes straight to +88.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
            }
            else
            {
                ctx->SetU64(31, 0x002E0240UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E0208(ctx, ram);
                // c records a hit in the +92 search; on a miss, +88 is loaded into r4 for the
                // second search.
                c = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!c)
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                }
            }
            if (!c)
            {
                // With no hit so far, a zero +88 link gives 0. Example: node A with key 7 links
                // through +92 to B with key 9 and has no +88; searching A for 9 recurses into B,
                // which matches, so A returns 1.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 0x002E025CUL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E0208(ctx, ram);
                    // The +88 search decides the answer: 1 if it found the key, 0 otherwise.
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bool d = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!d)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
