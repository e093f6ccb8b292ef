/*
 * Small routines that run against a CPU register context and a flat ram buffer: they take inputs
 * in registers 4 to 7, leave results in register 2, use register 29 as the stack pointer for saved
 * registers, and use register 0 as the constant zero. Every method first calls
 * RuntimeDispatcher.CheckEntry with a number equal to the hex address in its own name and returns
 * at once when that reports true. All but sub_0024D7A8 finish with OnReturn on register 31, and
 * callers load register 31 before each call so the callee's OnReturn sees it. Several methods take
 * an object pointer in register 4 and use fixed offsets from it: a word at 4 that is overwritten
 * before optional calls, small fields at 8, 10 and 12, and a growable array of 16-bit values whose
 * start, end and capacity words sit at 20, 24 and 28. The remaining methods return a constant or
 * do nothing beyond the entry check.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns in register 2 the address 5309944 (5308416 + 1528), and before the first return
        /// runs a one-time setup guarded by the word at 5309948 (5308416 + 1532), where 0 means not
        /// yet done. Trace: the first call reads 0, makes both setup calls and stores 1; each later
        /// call reads a nonzero word and goes straight to loading the result.
        /// </summary>
        public static unsafe void sub_0024D740(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, including the frame
            // setup, so nothing is saved or restored.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414400u, ctx, ram)) { return; }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-48));
            // Opens a 48-byte frame: registers 17 and 16 are saved as 128-bit values at offsets 16
            // and 32 and register 31 at offset 0, and all three are reloaded before returning.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
            (*ctx).SetS32(17, 5308416);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1532u));
            (*ctx).SetS32(16, 5308416);
            // The flag is compared against register 0, so any nonzero word counts as already set
            // up.
            bool flagSet = (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            if (!flagSet)
            {
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 12u));
                (*ctx).SetU64(31, 2414444);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + 1528);
                // Register 4 is the returned block's own address 5309944, and register 5 is the
                // word at offset 12 of the object the caller passed in register 4.
                sub_00253ED0(ctx, ram);
                (*ctx).SetS32(2, 1);
                (*ctx).SetS32(4, 2424832);
                // Writing 1 to the flag after the first setup call is what makes later entries
                // skip this branch; nothing here ever clears it.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1532u, (*ctx).GetU32(2));
                (*ctx).SetU64(31, 2414464);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 31176);
                // Second setup step, given 2424832 + 31176 = 2456008 in register 4.
                sub_0047D090(ctx, ram);
            }
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 1528);
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Extracts bits 12 to 14 of the word at offset 52 of the object in register 4, giving a
        /// value from 0 to 7: mask with 28672 (0x7000), then shift right by 12. Example: a word of
        /// 20480 gives 20480 &amp; 28672 = 20480, shifted to 5; bits outside that range never
        /// affect the result.
        /// </summary>
        public static unsafe void sub_0024D798(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414488u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 52u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 28672UL);
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >> 12);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Stores register 2 into the word at offset 52, the same word sub_0024D798 reads bits
        /// from. It then continues directly into sub_0024D7B0 with registers 4, 5 and 31 unchanged,
        /// so that method's OnReturn completes this one.
        /// </summary>
        public static unsafe void sub_0024D7A8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414504u, ctx, ram)) { return; }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 52u, (*ctx).GetU32(2));
            sub_0024D7B0(ctx, ram);
        }

        /// <summary>
        /// Writes 4967608 (4980736 - 13128) into the word at offset 4 of the object in register 4.
        /// The same object then goes to sub_003C0480 only when bit 0 of register 5 is set; other
        /// bits are ignored, so register 5 = 3 makes the call and register 5 = 2 does not.
        /// </summary>
        public static unsafe void sub_0024D7B0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414512u, ctx, ram)) { return; }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-16));
            (*ctx).SetS32(2, 4980736);
            // The 16-byte frame exists only to keep register 31 across the optional call.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (-13128));
            (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
            bool lowBitClear = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
            // The store happens on both paths and before the call, so sub_003C0480 already sees
            // the new word at offset 4.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(2));
            if (!lowBitClear)
            {
                (*ctx).SetU64(31, 2414548);
                sub_003C0480(ctx, ram);
            }
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the 16-bit field at offset 8, sign-extended, so 0xFFFF reads as -1.
        /// </summary>
        public static unsafe void sub_0024D7E0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414560u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 8u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the signed 16-bit field at offset 10, the field that sub_0024D848 adds to and
        /// caps at 999.
        /// </summary>
        public static unsafe void sub_0024D7E8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414568u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 10u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Follows two pointers: the word at offset 16 is used as an address, and the word stored
        /// there is returned in register 2, while register 3 keeps the intermediate address. A zero
        /// word at offset 16 is used as address 0 as is.
        /// </summary>
        public static unsafe void sub_0024D7F0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414576u, ctx, ram)) { return; }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the constant 2 in register 2.
        /// </summary>
        public static unsafe void sub_0024D800(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414592u, ctx, ram)) { return; }
            (*ctx).SetS32(2, 2);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns -1; sub_0024D810, sub_0024D818, sub_0024D838, sub_0024D9A8 and sub_0024D9B0 have
        /// the same body.
        /// </summary>
        public static unsafe void sub_0024D808(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414600u, ctx, ram)) { return; }
            (*ctx).SetS32(2, -1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D810(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414608u, ctx, ram)) { return; }
            (*ctx).SetS32(2, -1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D818(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414616u, ctx, ram)) { return; }
            (*ctx).SetS32(2, -1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns 0 by adding register 0 to itself; several later stubs use the same form.
        /// </summary>
        public static unsafe void sub_0024D820(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414624u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Does nothing past the entry check, so register 2 keeps whatever the caller left in it.
        /// </summary>
        public static unsafe void sub_0024D828(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414632u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D830(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414640u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D838(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414648u, ctx, ram)) { return; }
            (*ctx).SetS32(2, -1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D840(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414656u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Adds the signed low 16 bits of register 5 to the 16-bit field at offset 10 and caps the
        /// stored result at 999. Example: a field of 990 with a delta of 20 gives 1010, which is
        /// not below 1000, so 999 is written. A field of 3 with a delta of -5 gives -2, stored as
        /// 0xFFFE, because only the upper bound is enforced.
        /// </summary>
        public static unsafe void sub_0024D848(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414664u, ctx, ram)) { return; }
            (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 10u));
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
            (*ctx).SetS32(5, (*ctx).GetS32(5) >> 16);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 16);
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 16);
            (*ctx).SetU64(2, ((*ctx).GetS64(2) < 1000L ? 1UL : 0UL));
            // The field is read zero-extended, but only the low 16 bits of the sum are compared
            // (after sign extension) and stored, so a stored negative value such as 0xFFFE plus 5
            // still comes out as 3.
            bool belowLimit = (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            // The sum is written first on every path and then overwritten with 999 when it reached
            // 1000, so the field never ends above 999 as a signed value.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 10u, (ushort)(*ctx).GetU32(5));
            if (!belowLimit)
            {
                (*ctx).SetS32(2, 999);
                Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 10u, (ushort)(*ctx).GetU32(2));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Calls through a table. The word at offset 4 of the object in register 4 points at a
        /// block holding a signed 16-bit adjustment at +104 and a code address at +108. The object
        /// pointer is moved by the adjustment, and the target is called with register 5 set to the
        /// negated low 16 bits of the incoming register 5. The negation is computed as 0 minus
        /// (value &lt;&lt; 16), then an arithmetic shift right by 16: 3 becomes 0x30000, then
        /// -196608, then -3. For -32768 the subtraction wraps back to int.MinValue, so the result
        /// stays -32768.
        /// </summary>
        public static unsafe void sub_0024D880(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414720u, ctx, ram)) { return; }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-16));
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(5, (*ctx).GetS32(0) - (*ctx).GetS32(5));
            (*ctx).SetS32(5, (*ctx).GetS32(5) >> 16);
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 104u));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 108u));
            // The target is captured before register 4 is adjusted. Offset 4 is the word that
            // sub_0024D7B0 and sub_0024D8E8 overwrite.
            uint target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 2414760);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
            // Register 31 is set just before this call so the target's OnReturn sees it; this
            // method's own return address is then reloaded from the frame.
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the raw word at offset 16, the address that sub_0024D7F0 dereferences.
        /// </summary>
        public static unsafe void sub_0024D8B8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414776u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D8C0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414784u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D8C8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414792u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D8D0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414800u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D8D8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414808u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D8E0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414816u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Rewrites the word at offset 4 of the object in register 4 twice, with an optional call
        /// after each write. It first stores 4961376 (4980736 - 19360) and passes the array start
        /// from offset 20 to sub_003C0540 when that address is nonzero. It then stores 4967608 and,
        /// like sub_0024D7B0, passes the object to sub_003C0480 only when bit 0 of register 5 is
        /// set.
        /// </summary>
        public static unsafe void sub_0024D8E8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414824u, ctx, ram)) { return; }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-48));
            (*ctx).SetS32(2, 4980736);
            // Registers 16 and 17 are saved because they carry the object pointer and the incoming
            // register 5 across the calls below.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (-19360));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 20);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
            // When the start is not below the end (an empty array), the loop is skipped. Otherwise
            // register 3 steps in 2-byte strides until it passes the end, touching no memory; for
            // example, start 100 and end 106 leave register 3 at 108. Both paths then load
            // register 4 with the start address.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            }
            else
            {
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
                bool keepGoing;
                do
                {
                    (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                    keepGoing = (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
                } while (keepGoing);
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            }
            // A zero start address skips the sub_003C0540 call and goes straight to the second
            // store.
            bool isNull = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 4980736);
            if (!isNull)
            {
                (*ctx).SetU64(31, 2414932);
                // Register 2 is reloaded with the 4980736 base right after the call, because the
                // next step derives the offset-4 value from it and callees here return results in
                // register 2.
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(2, 4980736);
            }
            (*ctx).SetU64(3, (*ctx).GetU64(17) & 1UL);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (-13128));
            bool lowBitClear = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
            // The second value is stored whatever the flag, the same store and conditional call
            // that sub_0024D7B0 performs on its own.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
            if (!lowBitClear)
            {
                (*ctx).SetU64(31, 2414960);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Register 4 is restored from register 16 because it still held the array start
                // passed to the earlier call.
                sub_003C0480(ctx, ram);
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D988(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414984u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the word at offset 8 as a full 32-bit value, whereas sub_0024D7E0 reads only a
        /// signed 16 bits at the same offset.
        /// </summary>
        public static unsafe void sub_0024D990(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2414992u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D998(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415000u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the constant 1.
        /// </summary>
        public static unsafe void sub_0024D9A0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415008u, ctx, ram)) { return; }
            (*ctx).SetS32(2, 1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D9A8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415016u, ctx, ram)) { return; }
            (*ctx).SetS32(2, -1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024D9B0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415024u, ctx, ram)) { return; }
            (*ctx).SetS32(2, -1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the element count of the 16-bit array: (end at offset 24 - start at offset 20)
        /// &gt;&gt; 1. Example: start 1000 and end 1010 give 10 &gt;&gt; 1 = 5, and an empty array
        /// gives 0.
        /// </summary>
        public static unsafe void sub_0024D9B8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415032u, ctx, ram)) { return; }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 24u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the element at index register 5, sign-extended, from address start + index * 2;
        /// index 3 with start 1000 reads the halfword at 1006. Only the start word is read, and the
        /// end word at offset 24 plays no part.
        /// </summary>
        public static unsafe void sub_0024D9D0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415056u, ctx, ram)) { return; }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 1);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
            (*ctx).SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Stores the low 16 bits of register 6 at index register 5, using the same start + index *
        /// 2 address as sub_0024D9D0. The end and capacity words are left unchanged, so this never
        /// grows the array.
        /// </summary>
        public static unsafe void sub_0024D9E8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415080u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)(*ctx).GetU32(6));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Appends the signed low 16 bits of register 5 to the array. When the end (offset 24) is
        /// below the capacity (offset 28), the value goes at the old end and the end advances by 2.
        /// Otherwise sub_00173340 receives register 4 = the array header at offset 20, register 5 =
        /// the current end, and register 6 = the address of a stack copy of the value. Example:
        /// start 1000, end 1004 and capacity 1008 store the value at 1004 and set the end to 1006;
        /// with the end at 1008 the call path is taken.
        /// </summary>
        public static unsafe void sub_0024DA00(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415104u, ctx, ram)) { return; }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-32));
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(6) + 20);
            (*ctx).SetS32(7, (*ctx).GetS32(5) >> 16);
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1UL : 0UL));
            // This is an unsigned comparison of end against capacity, and equal values count as
            // full.
            bool noRoom = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // The value is copied to the stack on both paths, before the branch, because the
            // full-array path passes its address rather than the value.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)(*ctx).GetU32(7));
            if (!noRoom)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 2);
                // The end is advanced first; the value is then written at the old end, still held
                // in register 3.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 24u, (*ctx).GetU32(2));
                Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)(*ctx).GetU32(7));
            }
            else
            {
                (*ctx).SetU64(31, 2415180);
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                sub_00173340(ctx, ram);
            }
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the byte at offset 12 sign-extended, so 0xFF reads as -1; sub_0024DA60 writes
        /// the same byte.
        /// </summary>
        public static unsafe void sub_0024DA58(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415192u, ctx, ram)) { return; }
            (*ctx).SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 12u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Stores only the low 8 bits of register 5 at offset 12, so a value of 300 is stored as
        /// 44.
        /// </summary>
        public static unsafe void sub_0024DA60(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415200u, ctx, ram)) { return; }
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4) + 12u, (byte)(*ctx).GetU32(5));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Empty body like sub_0024D828, so register 2 is not set.
        /// </summary>
        public static unsafe void sub_0024DA68(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415208u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024DA70(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415216u, ctx, ram)) { return; }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns 0, as does each of the following stubs up to sub_0024DAA0.
        /// </summary>
        public static unsafe void sub_0024DA78(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415224u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024DA80(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415232u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024DA88(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415240u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024DA90(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415248u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024DA98(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415256u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_0024DAA0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2415264u, ctx, ram)) { return; }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
