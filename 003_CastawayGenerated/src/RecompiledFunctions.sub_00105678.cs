/*
 * Runs a small state machine over the object whose address arrives in register 4 and is kept in
 * register 16. The current state is the word at object offset 164. The method first builds a
 * MIPS-style stack frame and prepares the shared values: a scale product in f21, plus two floats
 * that sub_0011E410 and sub_0011E318 compute into the stack slots at sp+0 and sp+4. It may then
 * force the state to 4 when object offset 160 is zero. Inside the loop, states 1 to 5 are mapped
 * through a word table to five handler blocks; each can rewrite offset 164, mask the flag word at
 * offset 1708 and call through code addresses held in the table that object offset 0 points to.
 * Register 17 carries the continue flag, and the loop repeats only while it equals 1; on exit
 * sub_001053D0 runs on the object, the saved registers are restored and control returns through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // sub_00105678 @ 0x00105678
    // Direct calls:   { 0x00403C28, 0x0011E410, 0x001054F0, 0x0011E318, 0x00104E20, 0x0011DF60, 0x00106A10, 0x00105040,
    //                   0x001053D0, 0x0035D6E8, 0x003F2340, 0x00215868, 0x0011E718, 0x00104BB8 }
    public static unsafe void sub_00105678(CpuContext* ctx, byte* ram)
    {
        // 1070712 equals 0x00105678, the address named above; when RuntimeDispatcher.CheckEntry
        // returns true the method returns before any of the code below runs.
        if (RuntimeDispatcher.CheckEntry(1070712u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 176-byte frame holds the two float results at sp+0
        // and sp+4, a float at sp+8 used by the 1071368 handler, register 31 at sp+16, registers
        // 16 to 22 as 128-bit values from sp+32 to sp+128, and f20, f21 and f22 at sp+144, sp+152
        // and sp+160. The epilogue reads each back from the same offset.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Register 2 gets 4849664 only to serve as the base address of the float read further
        // down.
        ctx->SetS32(2, 4849664);
        // Registers 16 to 22 are saved in full because this method keeps values in them across its
        // calls; each save has to stay matched with its restore in the epilogue.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Adding register 0, which reads zero under the MIPS register convention, is a plain copy:
        // register 16 keeps the object address for the whole method, and most callees below get it
        // back through register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        // Register 17 is the loop's continue flag and starts at zero, so a state outside 1 to 5 on
        // entry skips every handler and leaves the loop on its first pass.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(21));
        // Register 22 stays zero unless the 1071024 handler sets it to 1; the 1071368 handler
        // reads it to skip its float refresh and to force the loop to end.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        // Register 31 holds the return address that RuntimeDispatcher.OnReturn receives at the
        // end; it is overwritten before each call below, so it must be saved here.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        // Adding 4294966724 wraps around 32 bits, so this reads the float stored 572 bytes below
        // 4849664.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
        // Object offset 152 holds the address of a record whose first two words are read below as
        // a start address and an end address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // f1 becomes the fixed float times the float at object offset 424; it is then multiplied
        // by the float at offset 432.
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432u));
        ctx->SetS32(2, (ctx->GetS32(2)) - (ctx->GetS32(4)));
        // Object offset 160 is the gate for the setup block below; the 1071368 handler later uses
        // the same word as an index that it compares against the entry count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
        // f21 keeps this product for the rest of the method. It is passed in f12 to most calls
        // through the object's table and to sub_00104E20, and it seeds the float at sp+8.
        ctx->F[21] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // The setup block runs only when object offset 160 holds zero.
        bool flag = !(ctx->GetU64(3) == ctx->GetU64(0));
        // The byte distance between the record's end and start, shifted right by 3, is a count of
        // 8-byte entries; a start of 1000 and an end of 1024 give 3.
        ctx->SetS32(4, (ctx->GetS32(2)) >> 3);
        if (!flag)
        {
            // The word at offset 564, read as a signed value, must also be positive.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 564u));
            if (ctx->GetS64(2) > 0L)
            {
                // The byte at offset 1636 is sign-extended and must be zero for the setup to go
                // on; the 1071368 handler resets it to zero when it equals 2.
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636u)));
                bool flag2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 3);
                if (!flag2)
                {
                    // The last condition is that the record from offset 152 holds exactly 3
                    // entries; register 2 was loaded with 3 just before for this compare.
                    bool flag3 = !(ctx->GetU64(4) == ctx->GetU64(2));
                    // This 2 is the value the block stores at offset 160.
                    ctx->SetS32(4, 2);
                    if (!flag3)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        ctx->SetS32(2, -65536);
                        // -65536 with 65441 ORed in gives a mask whose bits 16 to 31 are all set
                        // and whose low 16 bits are 65441. ANDing the flag word from offset 1708
                        // with it clears the bits worth 2, 4, 8, 16 and 64 and keeps every other
                        // bit. Each handler that writes offset 1708 builds the same mask.
                        ctx->SetU64(2, ctx->GetU64(2) | 65441ul);
                        // The float at offset 200 is copied unchanged to offset 204.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        ctx->SetS32(2, 4);
                        // Offset 1720 is read before it is cleared, so the call further down
                        // happens only if it held a nonzero word.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                        // The block leaves offset 160 at 2 and the state word at offset 164 at 4,
                        // so the loop's first pass takes whichever handler the table assigns to
                        // state 4.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                        bool flag4 = ctx->GetU64(5) == ctx->GetU64(0);
                        // Offset 448 is zeroed first, and the call below reads it straight back as
                        // f12, so that argument is the float with all bits clear.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(0));
                        if (!flag4)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                            ctx->SetS32(2, 4849664);
                            // f13 comes from the fixed address 4849664 + 30928 and f14 from the
                            // constant bits built in register 1; neither depends on the object.
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448u));
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                            ctx->SetFpuBits(14, ctx->GetU32(1));
                            ctx->SetU64(31, 1070944);
                            // The first argument is the address 924 bytes past the pointer stored
                            // at object offset 148. Every call to sub_00403C28 and sub_003F2340 in
                            // this method uses this same first argument.
                            ctx->SetS32(4, (ctx->GetS32(4)) + 924);
                            sub_00403C28(ctx, ram);
                            // Offset 1720 is cleared after the call, so the call happens again
                            // only once something stores a nonzero word there.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
                        }
                    }
                }
            }
        }
        // With the state settled, the two floats are computed. sub_0011E410 runs on the object,
        // and its f0 result is stored at sp+0 and passed in f12 to sub_0011E318, whose f0 result
        // goes to sp+4. The same sequence recurs after most state changes below.
        ctx->SetU64(31, 1070956);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0011E410(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1070972);
        // The store comes before the second call, so sp+0 keeps the first result whatever that
        // call does with f0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        sub_0011E318(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // Register 2 holds the state from offset 164 at each loop top and is reread at the end of
        // every pass, so a handler that writes offset 164 chooses the next pass.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        while (true)
        {
            // Subtracting 1 and comparing unsigned with 5 accepts states 1 to 5 in one test: a
            // state of 0 becomes the largest unsigned value and fails, and a state of 6 gives 5
            // and fails.
            ctx->SetS32(4, (ctx->GetS32(2)) + -1);
            ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 5ul) ? 1 : 0));
            bool flag5 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!flag5)
            {
                // The index times 4 is added to 4849664 + 29392 to address a word table; state 3,
                // for example, reads the word at 4849664 + 29392 + 8.
                ctx->SetS32(3, (int)(ctx->GetU32(4)) << 2);
                ctx->SetS32(2, (ctx->GetS32(2)) + 29392);
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint num = ctx->GetU32(4);
                bool leave = false;
                bool finishState = false;
                // The table word is a code address, and each case below is the block that starts
                // at that address. Setting leave ends the loop at once, and finishState runs the
                // shared offset 448 and 1720 step after the switch.
                switch (num)
                {
                    case 1071024u:
                    {
                        ctx->SetU64(31, 1071032);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_001054F0 runs on the object first, and the byte at offset 1636 is
                        // read only after it returns.
                        sub_001054F0(ctx, ram);
                        ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636u)));
                        ctx->SetS32(2, 2);
                        bool flag6 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        // f12 is reloaded with the second float from sp+4 so it can be tested
                        // against zero.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        // When the byte at offset 1636 equals 2, the continue flag is set to 1 and
                        // nothing else happens.
                        if (!flag6)
                        {
                            ctx->SetS32(17, 1);
                        }
                        else
                        {
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                            // If the second float equals zero, the first float from sp+0 is stored
                            // at offset 200 and the flag becomes 1.
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                            bool flag7 = !ctx->Cop1Condition;
                            ctx->SetS32(17, 1);
                            if (!flag7)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                            }
                            else
                            {
                                // The condition is known to be false here, since this branch is
                                // reached only when the compare above failed, so the block below
                                // runs whenever the second float is nonzero.
                                bool flag8 = ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!flag8)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                                    // Bit 64 of the flag word at offset 1708 decides whether
                                    // sub_0011DF60 runs on the object before the table at offset 0
                                    // is read; the shared mask clears this bit when the flag word
                                    // is rewritten.
                                    ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 1071124);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_0011DF60(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                    }
                                    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                    // Object offset 0 points to a table. The signed 16-bit value
                                    // at +368 is added to the object address to form the first
                                    // argument, and the word at +372 is the code address called
                                    // through RuntimeDispatcher.CallIndirect. f12 carries f21, and
                                    // f13 and f14 carry the floats from sp+0 and sp+4. The later
                                    // calls through +368 and +372 use the same layout.
                                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                                    ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                    uint num2 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1071156);
                                    ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(num2, ctx, ram);
                                }
                                // The indirect call's register 2 result becomes the continue flag.
                                // Register 22 is set to 1, which later makes the 1071368 handler
                                // end the loop.
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(22, 1);
                            }
                        }
                        ctx->SetS32(2, 1);
                        // Any flag other than exactly 1 ends the loop here, before the state
                        // change below.
                        if (ctx->GetU64(17) != ctx->GetU64(2))
                        {
                            leave = true;
                            break;
                        }
                        // When the flag is 1, the two floats are refreshed, the flag word is
                        // masked and the state is set to 3. A second function from the object's
                        // table is then called on an adjusted object address.
                        ctx->SetU64(31, 1071184);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011E410(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 1071200);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                        sub_0011E318(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        ctx->SetS32(2, -65536);
                        ctx->SetU64(2, ctx->GetU64(2) | 65441ul);
                        ctx->SetS32(4, 3);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        // This call uses offsets 472 and 476 of the same table: the signed
                        // half-word at 472 adjusts the object address passed in register 4, and
                        // the word at 476 is the target.
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476u));
                        uint num3 = ctx->GetU32(3);
                        ctx->SetU64(31, 1071252);
                        ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(num3, ctx, ram);
                        // Register 17 was 1 at the test above; the loop bottom checks it again
                        // before the next pass.
                        ctx->SetS32(2, 1);
                        break;
                    }
                    case 1071260u:
                    {
                        // sub_00104E20 gets the object, the addresses of the two float slots at
                        // sp+0 and sp+4 in registers 5 and 6, and f21 in f12. Its register 2
                        // result becomes the continue flag.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // OR with 4 gives sp+4 as long as bit 2 of the stack pointer is clear.
                        ctx->SetU64(6, ctx->GetU64(29) | 4ul);
                        ctx->SetU64(31, 1071280);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                        sub_00104E20(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(17) != ctx->GetU64(2))
                        {
                            leave = true;
                            break;
                        }
                        // After a result of 1, the floats are refreshed, offset 200 is copied to
                        // 204, the flag word is masked and the state becomes 4. finishState then
                        // carries offset 1720, held in register 5, into the shared step after the
                        // switch.
                        ctx->SetU64(31, 1071304);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011E410(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 1071320);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                        sub_0011E318(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        ctx->SetS32(2, -65536);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                        ctx->SetU64(2, ctx->GetU64(2) | 65441ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        ctx->SetS32(4, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                        finishState = true;
                        break;
                    }
                    case 1071368u:
                    {
                        // The byte at offset 1636 is cleared when it equals 2, and offset 1644 is
                        // cleared every time this handler runs.
                        ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636u)));
                        ctx->SetS32(2, 2);
                        bool flag9 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1644u, ctx->GetU32(0));
                        if (!flag9)
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1636u, (byte)(ctx->GetU32(0)));
                        }
                        // The entry count of the record at offset 152 is recomputed into register
                        // 17, as at the start. Register 17 is reused as the continue flag once the
                        // count is no longer needed.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
                        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        ctx->SetS32(18, (ctx->GetS32(29)) + 4);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // Register 21 is the inverse of register 22: 0 when register 22 is 1 and 1
                        // when it is 0. It is tested after the refresh further down.
                        ctx->SetU64(21, ctx->GetU64(22) ^ 1ul);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        // The float at sp+8 starts as f21, and the stepping loop below runs only
                        // while it is positive.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(21));
                        ctx->SetS32(2, (ctx->GetS32(2)) - (ctx->GetS32(4)));
                        bool flag10 = !ctx->Cop1Condition;
                        ctx->SetS32(17, (ctx->GetS32(2)) >> 3);
                        if (!flag10)
                        {
                            // Register 19 keeps count - 1, the highest index, as the stop value
                            // for the loop.
                            ctx->SetS32(2, (ctx->GetS32(17)) + -1);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            // If offset 160 is already at or above count - 1 the loop is skipped;
                            // with 5 entries, for example, an index of 4 or more skips it.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                            }
                            else
                            {
                                // f22 receives a fixed constant that serves as the threshold for
                                // the result of sub_0035D6E8 inside the loop.
                                ctx->SetS32(1, 1053360128);
                                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                ctx->SetFpuBits(22, ctx->GetU32(1));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 564u));
                                // Each pass may call sub_00106A10 with the address of sp+8 when
                                // offset 564 is below offset 160, then tests the second float
                                // through sub_0035D6E8. While sp+8 is still positive, it advances
                                // offset 160 by one, refreshes both floats and calls sub_00105040
                                // with the entry count. The loop never stores to sp+8 itself, so
                                // it ends when a call leaves that value at zero or below, or when
                                // offset 160 reaches count - 1.
                                while (true)
                                {
                                    // Registers 2 and 3 hold offsets 564 and 160 here, and the
                                    // compare is signed.
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                                    bool flag11 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (!flag11)
                                    {
                                        ctx->SetU64(31, 1071500);
                                        ctx->SetS32(5, (ctx->GetS32(29)) + 8);
                                        sub_00106A10(ctx, ram);
                                    }
                                    ctx->SetU64(31, 1071508);
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                                    // sub_0035D6E8 receives the second float from sp+4 in f12; a
                                    // result below f22 triggers sub_003F2340, with 65536 in
                                    // register 5 and a fixed float in f12.
                                    sub_0035D6E8(ctx, ram);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                                    bool flag12 = !ctx->Cop1Condition;
                                    ctx->SetS32(5, 65536);
                                    if (!flag12)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                        ctx->SetS32(1, 953221120);
                                        ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
                                        ctx->SetFpuBits(12, ctx->GetU32(1));
                                        ctx->SetU64(31, 1071548);
                                        ctx->SetS32(4, (ctx->GetS32(4)) + 924);
                                        sub_003F2340(ctx, ram);
                                    }
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                    // f20 is set to zero for the positive test on sp+8, and it is
                                    // a saved register so the same zero can be reused after the
                                    // calls below.
                                    ctx->SetFpuBits(20, ctx->GetU32(0));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                    bool flag13 = !ctx->Cop1Condition;
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (!flag13)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                                        // The index at offset 160 is advanced before the floats
                                        // are refreshed and sub_00105040 runs, so those calls see
                                        // the new index.
                                        ctx->SetS32(2, (ctx->GetS32(2)) + 1);
                                        ctx->SetU64(31, 1071592);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(2));
                                        sub_0011E410(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                                        ctx->SetU64(31, 1071608);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0u, ctx->GetFpuBits(0));
                                        sub_0011E318(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetFpuBits(0));
                                        ctx->SetU64(31, 1071628);
                                        // sub_00105040 receives the entry count in register 5,
                                        // which register 17 still holds at this point.
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_00105040(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                    }
                                    // Cop1Condition is either the first test or the retest after
                                    // sub_00105040, so the loop stops as soon as sp+8 is no longer
                                    // positive, leaving offset 160 in register 2.
                                    if (!ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                                        break;
                                    }
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                                    // The loop also stops when offset 160 reaches the stop value
                                    // count - 1 kept in register 19.
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(19)) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 564u));
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                        }
                        // Register 17 becomes 1 when the index in register 2 is at or above count
                        // - 1, and 0 otherwise, so this handler keeps the loop going only after
                        // the last entry is reached. With 5 entries and an index of 4, the test 4
                        // < 4 is false, which gives 1.
                        ctx->SetS32(3, (ctx->GetS32(17)) + -1);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                        bool flag14 = !(ctx->GetU64(22) == ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(2) ^ 1ul);
                        // Only when register 22 is zero does the handler settle the floats. A
                        // nonzero second float calls the table function at 368 and 372, a zero one
                        // stores the first float at offset 200, and both floats are then
                        // refreshed.
                        if (!flag14)
                        {
                            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[14], ctx->F[0]);
                            bool flag15 = ctx->Cop1Condition;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            if (!flag15)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                                uint num4 = ctx->GetU32(2);
                                ctx->SetU64(31, 1071740);
                                ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(num4, ctx, ram);
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                            }
                            ctx->SetU64(31, 1071760);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0011E410(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                            ctx->SetU64(31, 1071776);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
                            sub_0011E318(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        }
                        // When register 22 was 1, register 21 is zero and the flag is forced to 0,
                        // so the loop ends even if the last entry was reached.
                        if ((ctx->GetU64(21)) == 0UL)
                        {
                            ctx->SetU64(17, ctx->GetU64(0));
                        }
                        ctx->SetS32(2, 1);
                        bool flag16 = !(ctx->GetU64(17) == ctx->GetU64(2));
                        // State 4 is what gets stored at offset 164 if the handler goes on.
                        ctx->SetS32(4, 4);
                        if (flag16)
                        {
                            leave = true;
                            break;
                        }
                        // This tail repeats the setup block from before the loop. It masks the
                        // flag word, copies offset 200 to 204, sets state 4 and clears offset 448.
                        // If offset 1720 was nonzero, it also calls sub_00403C28 and clears that
                        // word. Unlike the setup block, it leaves offset 160 alone.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        ctx->SetS32(2, -65536);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                        ctx->SetU64(2, ctx->GetU64(2) | 65441ul);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                        bool flag17 = ctx->GetU64(5) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(0));
                        if (!flag17)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                            ctx->SetS32(2, 4849664);
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448u));
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                            ctx->SetFpuBits(14, ctx->GetU32(1));
                            ctx->SetU64(31, 1071876);
                            ctx->SetS32(4, (ctx->GetS32(4)) + 924);
                            sub_00403C28(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
                        }
                        // The floats are refreshed last, so the next pass sees values computed
                        // after the state change.
                        ctx->SetU64(31, 1071888);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011E410(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 1071904);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
                        sub_0011E318(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        break;
                    }
                    case 1071912u:
                    {
                        // A zero second float ends this handler early, with the flag set to 1 and
                        // the first float stored at offset 200.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                        bool flag18 = !ctx->Cop1Condition;
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!flag18)
                        {
                            ctx->SetS32(17, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                            // Register 17 briefly holds the address of sp+0 and register 18 that
                            // of sp+4, for the f13 and f14 arguments of the table call below;
                            // register 17 turns back into the flag from that call's result.
                            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                            bool flag19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(18, (ctx->GetS32(29)) + 4);
                            // With bit 64 of offset 1708 clear, sub_0011DF60 runs on the object
                            // and sub_0035D6E8 runs on the second float; sub_0011E718 runs as well
                            // when that result is above a fixed constant.
                            if (!flag19)
                            {
                                ctx->SetU64(31, 1071980);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0011DF60(ctx, ram);
                                ctx->SetU64(31, 1071988);
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                sub_0035D6E8(ctx, ram);
                                ctx->SetS32(1, 1036779520);
                                ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetU64(31, 1072028);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0011E718(ctx, ram);
                                }
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                            uint num5 = ctx->GetU32(2);
                            ctx->SetU64(31, 1072060);
                            ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(num5, ctx, ram);
                            // The table call's register 2 result replaces the address in register
                            // 17 and becomes the flag.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        ctx->SetS32(2, 1);
                        bool flag20 = !(ctx->GetU64(17) == ctx->GetU64(2));
                        // State 5 is what the handler stores if the call returned 1.
                        ctx->SetS32(4, 5);
                        if (flag20)
                        {
                            leave = true;
                            break;
                        }
                        // The flag word is masked as in the other handlers and then gets the bit
                        // worth 32 set. Offset 1732 receives the flag value, which is 1 here, and
                        // register 5 carries offset 1720 to the shared step.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        ctx->SetS32(3, -65536);
                        ctx->SetU64(3, ctx->GetU64(3) | 65441ul);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                        ctx->SetU64(2, ctx->GetU64(2) | 32ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1732u, ctx->GetU32(17));
                        finishState = true;
                        break;
                    }
                    case 1072164u:
                    {
                        // sub_00215868 is called with the address 132 bytes past the pointer at
                        // offset 144 and with 1 in register 5. Its register 2 result is then used
                        // as the address of a signed 16-bit value.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 1072180);
                        ctx->SetS32(4, (ctx->GetS32(4)) + 132);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(1, 1073741824);
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        // That 16-bit value is converted to float, reduced by the constant in f3
                        // and scaled by the constant in f1.
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(1, -1085734912);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(1, -1068957696);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                        // If the result is below the constant in f2, it is raised by the constant
                        // built here. If it is above the constant built just after, it is lowered
                        // by the same amount. Each correction is applied at most once.
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(1, 1086914560);
                            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                        }
                        ctx->SetS32(1, 1078525952);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                        bool flag21 = !ctx->Cop1Condition;
                        ctx->SetFpuBits(12, ctx->GetFpuBits(3));
                        if (!flag21)
                        {
                            ctx->SetS32(1, 1086914560);
                            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(3));
                        }
                        // The adjusted value is stored at sp+0 as the first float and passed in
                        // f12 to sub_0011E318, whose result becomes the second float at sp+4; this
                        // handler does not call sub_0011E410.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
                        ctx->SetU64(31, 1072340);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011E318(ctx, ram);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                        bool flag22 = !ctx->Cop1Condition;
                        // A zero second float stores the first float at offset 200 and sets the
                        // flag to 1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(12));
                        if (!flag22)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(17, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                        }
                        else
                        {
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            // When the second float is above a fixed constant, the table function
                            // at 368 and 372 is called and its result becomes the flag;
                            // sub_0011DF60 runs first if bit 64 of offset 1708 is clear. Otherwise
                            // the first float goes to offset 200 and the flag is 1.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                            bool flag23 = !ctx->Cop1Condition;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (!flag23)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                                ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                }
                                else
                                {
                                    ctx->SetU64(31, 1072440);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0011DF60(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                }
                                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                uint num6 = ctx->GetU32(2);
                                ctx->SetU64(31, 1072472);
                                ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(num6, ctx, ram);
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                        }
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(17) != ctx->GetU64(2))
                        {
                            leave = true;
                            break;
                        }
                        ctx->SetU64(31, 1072512);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // After a flag of 1, sub_00104BB8 runs on the object, and its result alone
                        // decides at the loop bottom whether another pass follows; this handler
                        // writes no state word.
                        sub_00104BB8(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        break;
                    }
                    default:
                        // A table word that matches none of the handlers is passed to
                        // RuntimeDispatcher.JumpIndirect, and this method returns without running
                        // the epilogue, so the frame and the saved registers are not restored
                        // here.
                        RuntimeDispatcher.JumpIndirect(num, ctx, ram);
                        return;
                }
                // leave skips the shared step and ends the loop; the loop-bottom test would end it
                // too, since leave is set only when the flag is not 1.
                if (leave)
                {
                    break;
                }
                if (finishState)
                {
                    // This is the shared tail of the 1071260 and 1071912 handlers. Offset 448 is
                    // cleared. If the offset 1720 value that the handler loaded into register 5
                    // was nonzero, sub_00403C28 is called with the same arguments as before the
                    // loop, and offset 1720 is cleared.
                    bool flag24 = ctx->GetU64(5) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(0));
                    if (!flag24)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                        ctx->SetS32(2, 4849664);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448u));
                        ctx->SetS32(1, 1008926720);
                        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                        ctx->SetFpuBits(14, ctx->GetU32(1));
                        ctx->SetU64(31, 1072156);
                        ctx->SetS32(4, (ctx->GetS32(4)) + 924);
                        sub_00403C28(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
                    }
                }
            }
            // The loop repeats only while register 17 equals 1; a pass with a state outside 1 to 5
            // leaves register 17 as it was.
            ctx->SetS32(2, 1);
            if (!((ctx->GetU64(17)) == (ctx->GetU64(2))))
            {
                break;
            }
            // The state is reread from offset 164, so the next pass uses whatever the handler just
            // stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        }
        ctx->SetU64(31, 1072536);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001053D0 runs on the object once the loop ends, whichever handler or test ended it.
        sub_001053D0(ctx, ram);
        // The saved registers come back from the offsets they were stored at, and the stack
        // pointer is raised by 176 before OnReturn receives the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, (ctx->GetS32(29)) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
