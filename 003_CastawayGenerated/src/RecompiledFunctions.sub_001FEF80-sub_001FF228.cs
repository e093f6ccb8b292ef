/*
 * Three routines work on guest CPU state: registers are read and written through the CpuContext
 * and guest memory through Ps2Memory, with register 29 as the stack pointer, 31 as the return
 * address, 0 read as zero, register 4 upward carrying arguments and 2 the result. Each routine
 * first lets RuntimeDispatcher.CheckEntry skip its body, then saves the saved registers it
 * overwrites and the return address in a stack frame. On its normal path each routine restores
 * them and hands the return address to RuntimeDispatcher.OnReturn. Before each direct call,
 * register 31 is loaded with the guest address that call returns to. sub_001FEF80 fills 16 floats
 * from weighted tables, sub_001FF120 walks a list of 20-byte records and calls through per-object
 * function tables, and sub_001FF228 builds an 11-record list inside a structure and initializes
 * each record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 16 floats to the buffer passed in register 4. It follows the word at buffer+64 to an
    /// object, and that object's word at +1424 to a record whose signed halfwords at +112, +116,
    /// +118 and +120 serve as four integer weights. A selector of 0, 1 or 2 picks a 64-byte row in
    /// each of five tables. Each output is the first table's entry plus the other four entries,
    /// each multiplied by its weight and by the constant in F[6].
    /// </summary>
    public static unsafe void sub_001FEF80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this routine's own entry address, the body is skipped
        // and no registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(2092928u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // The 48-byte frame keeps the 128-bit registers 16 and 17 at sp+32 and sp+16 and the
        // return address at sp+0, and every path that reaches the end reloads them from these
        // slots.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 64u));
        // A zero word at buffer+64 exits early with the buffer untouched; only register 16 needs
        // reloading here because register 17 has not been changed yet.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 1424u));
            // A zero pointer at +1424 of that object also exits early with the buffer unchanged.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            }
            else
            {
                (*ctx).SetU64(31, 2092980ul);
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // The call's result in register 2 becomes the selector in register 3. Register 17
                // is zeroed just before the call, and for a selector of 6 or more the lookup below
                // is skipped, leaving register 17 as it stands.
                sub_001DD428(ctx, ram);
                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(3) < 6ul ? 1ul : 0ul);
                // The comparison is unsigned, so a negative result also counts as 6 or more. The
                // outcome is captured here because the next line reuses register 2 for a table
                // base.
                bool shouldJump_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4980736);
                // For selectors 0 to 5, a word is loaded from an address table at selector*4; for
                // example, selector 2 reads the word 8 bytes past the table base.
                if (!shouldJump_2)
                {
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -26032);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    uint indirectTarget = unchecked((uint)((*ctx).GetU32(4)));
                    // The loaded address is mapped to a row number, and the three known targets
                    // set register 17 to 0, 1 or 2.
                    switch (indirectTarget)
                    {
                        case 2093020:
                            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            break;
                        case 2093028:
                            (*ctx).SetS32(17, 1);
                            break;
                        case 2093036:
                            (*ctx).SetS32(17, 2);
                            break;
                        default:
                            // Any other address goes to JumpIndirect and the routine returns at
                            // once, so neither the float loop nor the register reloads below run
                            // on this path.
                            RuntimeDispatcher.JumpIndirect(indirectTarget, ctx, ram);
                            return;
                    }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 64u));
                (*ctx).SetS32(5, 4980736);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -26992);
                (*ctx).SetS32(6, 4980736);
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1424u));
                (*ctx).SetS32(4, 4980736);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(17) << 6);
                (*ctx).SetS32(3, 4980736);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + -26608);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -26416);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -26224);
                (*ctx).SetS32(7, 4980736);
                (*ctx).SetS32(11, (*ctx).GetS32(2) + (*ctx).GetS32(5));
                (*ctx).SetS32(7, (*ctx).GetS32(7) + -26800);
                (*ctx).SetS32(10, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetS32(9, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                (*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(6));
                (*ctx).SetS32(1, 981663744);
                (*ctx).SetU64(1, (*ctx).GetU64(1) | 4719ul);
                (*ctx).SetFpuBits(6, (*ctx).GetU32(1));
                (*ctx).SetS32(3, (*ctx).GetS32(2) + (*ctx).GetS32(7));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 15);
                // Register 2 holds row*64, so each of the five table pointers starts at the chosen
                // row; row 1 moves every pointer 64 bytes, which is one row of 16 floats. The
                // bases lie 192 bytes apart, giving each table three rows. Register 8 is the
                // record pointer reloaded via buffer+64 and +1424, and register 4 walks the output
                // from its start.
                bool shouldContinue_2;
                // Register 6 starts at 15 and is decremented before the test, so the body runs 16
                // times, once per float. Each pass reads entry i from the tables at registers 11,
                // 3, 5, 9 and 10 and converts each record halfword to float with CvtSW.
                do
                {
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11)));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + -1);
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    (*ctx).SetS32(11, (*ctx).GetS32(11) + 4);
                    // The base entry from register 11's table is stored first. Each later term is
                    // added to F[1] and stored again to the same slot, so the store after the
                    // fourth term holds the final sum.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(1));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 112u)));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9)));
                    (*ctx).SetFpuBits(3, (*ctx).GetU32(2));
                    (*ctx).F[3] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(3));
                    (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10)));
                    (*ctx).SetS32(10, (*ctx).GetS32(10) + 4);
                    (*ctx).SetS32(9, (*ctx).GetS32(9) + 4);
                    (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
                    (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[6]);
                    (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                    // This adds the entry from register 3's table times halfword +112 times F[6],
                    // computed as (entry*weight)*F[6]. For example, an entry of 2.0 and a weight
                    // of 3 add 6.0*F[6] to the base.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(1));
                    (*ctx).SetS32(2, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 116u)));
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                    (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                    (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
                    (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[6]);
                    (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
                    // The same pattern applies to the entry from register 5's table, weighted by
                    // halfword +116.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(1));
                    (*ctx).SetS32(2, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 118u)));
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                    (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                    (*ctx).F[4] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[0]);
                    (*ctx).F[4] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[6]);
                    (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[4]);
                    // Register 9's table entry is weighted by halfword +118.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(1));
                    (*ctx).SetS32(2, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 120u)));
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                    (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                    (*ctx).F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[0]);
                    (*ctx).F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[6]);
                    (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[5]);
                    // Register 10's table entry is weighted by halfword +120, and this store
                    // leaves the complete sum in output i.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(1));
                    // The test is captured before register 4 advances to the next float, so the
                    // advance on the last pass does not affect it.
                    shouldContinue_2 = (*ctx).GetS64(6) >= 0L;
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                }
                while (shouldContinue_2);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Both early exits and the loop path share these reloads of register 17 and the return
        // address from the frame.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Takes a list in register 4, whose word at +0 points to 20-byte records and whose word at +4
    /// holds their count, plus a value in register 5 and a 16-bit value in register 6. It gets an
    /// object from sub_00263F18 and calls entries from that object's function table. For each
    /// record it calls sub_001DDC78 and, when the per-index entry returns nonzero, also
    /// sub_001B1B20. It calls sub_00263F48 with zero before this work and with the object after it.
    /// </summary>
    public static unsafe void sub_001FF120(CpuContext* ctx, byte* ram)
    {
        // The whole body is skipped when CheckEntry reports true for this entry address.
        if (RuntimeDispatcher.CheckEntry(2093344u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        // The 96-byte frame holds registers 16 to 19 in 128-bit slots at +80, +64, +48 and +32 and
        // the return address at +16. The word at sp+0 keeps the object pointer between calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
        (*ctx).SetS32(16, (int)(*ctx).GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 2093396ul);
        (*ctx).SetS32(16, (*ctx).GetS32(16) >> 16);
        // Shifting register 6 left and then arithmetically right by 16 sign-extends its low
        // halfword; for example, 0x0001FFFF becomes -1. sub_00263F48 is called here with register
        // 4 set to zero.
        sub_00263F48(ctx, ram);
        (*ctx).SetS32(18, 1);
        (*ctx).SetU64(31, 2093408ul);
        // sp+0 is zeroed before the call and then receives the object pointer returned in register
        // 2, and every later use reloads the object from there.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
        sub_00263F18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetS32(4, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 232u)));
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 236u));
        // The object's first word points to a table in which each slot holds a signed halfword,
        // added to the object pointer to form register 4, and, four bytes later, a function
        // address. This call uses the slot at +232/+236, with register 5 carrying the caller's
        // register 5 value and register 6 the sign-extended halfword.
        uint indirectTarget_58 = unchecked((uint)((*ctx).GetU32(7)));
        (*ctx).SetU64(31, 2093440ul);
        (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(indirectTarget_58, ctx, ram);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(5, -1);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 112u)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 116u));
        // The second call uses the slot at +112/+116, with register 5 set to -1 and register 6
        // holding the object pointer reloaded from sp+0.
        uint indirectTarget_62 = unchecked((uint)((*ctx).GetU32(2)));
        (*ctx).SetU64(31, 2093468ul);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(indirectTarget_62, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
        // A count of zero or less at list+4 skips the loop. Register 17 becomes the byte offset of
        // the current record, and register 18, set to 1 earlier, becomes the 1-based index.
        bool shouldJump_65 = (*ctx).GetS64(3) <= 0L;
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!shouldJump_65)
        {
            bool shouldContinue_18;
            // Each pass forms the record address from the list base re-read at +0. The count is
            // re-read at +4 after each pass, so a changed base or count takes effect on the next
            // pass.
            do
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(17));
                (*ctx).SetU64(31, 2093496ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_001DDC78(ctx, ram);
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, -1);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                (*ctx).SetS32(4, (int)unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 128u)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 132u));
                // The slot at +128/+132 is called with the 1-based index in register 5 and -1 in
                // register 6.
                uint indirectTarget_144 = unchecked((uint)((*ctx).GetU32(2)));
                (*ctx).SetU64(31, 2093528ul);
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget_144, ctx, ram);
                // A nonzero result in register 2 is passed, together with the record address, to
                // sub_001B1B20; a zero result skips that call.
                bool shouldJump_146 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (!shouldJump_146)
                {
                    (*ctx).SetU64(31, 2093544ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_001B1B20(ctx, ram);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
                (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                (*ctx).SetU64(2, (*ctx).GetS64(2) < (*ctx).GetS64(18) ? 1ul : 0ul);
                // The loop repeats while the incremented index does not exceed the count, so
                // indices 1 to count are visited. For example, a count of 3 gives passes with
                // indices 1, 2 and 3 at offsets 0, 20 and 40.
                shouldContinue_18 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 20);
            }
            while (shouldContinue_18);
        }
        (*ctx).SetU64(31, 2093572ul);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // sub_00263F48 is called again, this time with the object pointer from sp+0 as its
        // argument.
        sub_00263F48(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // sp+0 is zeroed after the saved registers are reloaded and before the frame is released.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Sets up the structure in register 4 as an 11-record list. Its +0 points to the records
    /// stored inline from +8, +4 holds the count, +228 stores register 5, and +232 stores register
    /// 5 plus 316. Each of the 11 records goes through sub_001DDC18 and gets -1 at +16. A second
    /// pass over count records then stores a table word at +16 and calls sub_001DDC80 and
    /// sub_001B19C8 twice. The structure pointer is returned in register 2.
    /// </summary>
    public static unsafe void sub_001FF228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2093608u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        (*ctx).SetS32(2, 11);
        // The 128-bit frame slots at +112 down to +48 keep registers 16 to 20, and the return
        // address is at +32. sp+0 to sp+23 holds two float pairs whose addresses are passed below.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 8);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
        (*ctx).SetU64(16, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
        (*ctx).SetS32(18, 10);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // The count 11 is stored at +4 and the records pointer at +0 before the first loop. The 11
        // records of 20 bytes span +8 to +227, directly below the fields at +228 and +232.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
        (*ctx).SetS32(19, -1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(3));
        bool shouldContinue_70;
        // Register 18 starts at 10 and is decremented before each call, and the loop stops once it
        // equals -1, so it runs 11 times while register 16 steps 20 bytes per record.
        do
        {
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2093684ul);
            (*ctx).SetS32(18, (*ctx).GetS32(18) + -1);
            sub_001DDC18(ctx, ram);
            // -1 is written to +16 of each record after sub_001DDC18 returns.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(19));
            shouldContinue_70 = !((*ctx).GetU64(18) == (*ctx).GetU64(19));
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 20);
        }
        while (shouldContinue_70);
        (*ctx).SetS32(1, -1027080192);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetS32(2, (*ctx).GetS32(20) + 316);
        (*ctx).SetS32(1, 1120403456);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        // Two float constants are built through register 1 into F[1] and F[0]. +232 receives
        // register 5 plus 316.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 232u, (*ctx).GetU32(2));
        // F[1] is stored at sp+4 and sp+0, and F[0] at sp+20 and sp+16, forming the two pairs
        // passed by address to sub_001B19C8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 228u, (*ctx).GetU32(20));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(1));
        // The count is re-read from +4, and a value of zero or less skips the second pass.
        bool shouldJump_72 = (*ctx).GetS64(3) <= 0L;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(0));
        if (!shouldJump_72)
        {
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(19, (*ctx).GetS32(2) + -14072);
            bool shouldContinue_33;
            // Register 16 is the record's byte offset, register 18 counts passes from 1, and
            // register 19 walks a word table one entry per record; for example, the third record
            // gets the word 8 bytes past the table base.
            do
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(5, 4);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(16));
                (*ctx).SetS32(19, (*ctx).GetS32(19) + 4);
                // The table word replaces the -1 written to +16 by the first loop.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(3));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetU64(31, 2093808ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                // sub_001DDC80 receives the record address and the value 4.
                sub_001DDC80(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2093824ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                // sub_001B19C8 receives the record and the address of the float pair at sp+0.
                sub_001B19C8(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                (*ctx).SetU64(31, 2093840ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                // The second sub_001B19C8 call receives the pair at sp+16 instead.
                sub_001B19C8(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                (*ctx).SetU64(2, (*ctx).GetS64(18) < (*ctx).GetS64(2) ? 1ul : 0ul);
                // The loop continues while the incremented pass number is below the count re-read
                // from +4, so records 0 to count-1 are visited.
                shouldContinue_33 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 20);
            }
            while (shouldContinue_33);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // Register 2 was set to the structure pointer from register 17 as the result, and the
        // saved registers and return address are reloaded before returning.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
