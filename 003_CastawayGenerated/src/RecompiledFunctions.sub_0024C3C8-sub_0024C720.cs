/*
 * Guest routines translated to C# that work only through a shared CpuContext register file and the
 * guest RAM block, following MIPS conventions: register 29 is the stack pointer, register 31 the
 * return address, registers 4 to 7 carry arguments and register 2 the result, and register 0 reads
 * as zero, so "x + r0" is a plain copy. Each routine first gives RuntimeDispatcher.CheckEntry a
 * chance to take the call, then saves the callee-saved registers it uses, runs its body, restores
 * them and returns through OnReturn. sub_0024C3C8 copies an array of 88-byte records, described by
 * start, current-end and limit words, into newly allocated storage. sub_0024C5A0 and sub_0024C608
 * write the same two words at +12 and +308 of an object and run helper calls on its +16 member.
 * sub_0024C678 calls through a table reached from its object and, as a fallback, builds a
 * temporary object on its stack and passes it to sub_0024C720. sub_0024C720 reads and writes the
 * +320 and +324 fields that sub_0024C5A0 clears.
 */
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Auto-generated recompiled function: sub_0024C3C8 @ 0x0024C3C8.
        /// </summary>
        public static void sub_0024C3C8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The routine copies the record array described at a1 (start at +0, end at +4, plus
            // two words at +16 and +20) into the descriptor at a0 and returns a0 in r2. If
            // CheckEntry returns true for this routine's address (the hex in the name, written in
            // decimal), the whole body is skipped, including OnReturn.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2409416u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            (*ctx).SetS32(3, -1171390464);
            // Registers 16 to 22 are saved as 128-bit vectors, and the return address as 64 bits,
            // into the 128-byte frame. The epilogue reloads them from the same offsets, so each
            // store offset must stay paired with its reload.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 35747UL);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
            (*ctx).SetU64(22, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(21));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
            // The byte distance end minus start is multiplied by a fixed constant and shifted
            // right by 3 to give the element count kept in r16. Only the low 32 bits of the
            // product are used, and LO and HI are updated the way the guest MULT would update
            // them.
            long __mult_0 = (long)(*ctx).GetS32(2)*(long)(*ctx).GetS32(3);
            (*ctx).LO = unchecked((ulong)(int)__mult_0);
            (*ctx).HI = unchecked((ulong)(int)(__mult_0 >> 32));
            (*ctx).SetS32(2, (int)__mult_0);
            (*ctx).SetS32(16, (*ctx).GetS32(2) >> (int)3);
            // With a count of zero, no allocation is made and the new start pointer stays zero.
            bool __beq_0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!__beq_0)
            {
                (*ctx).SetS32(5, 88);
                (*ctx).SetS32(4, (*ctx).GetS32(20) + 12);
                // sub_001249B0 is asked for count * 88 bytes, with a0 = destination + 12, a2 = 4
                // and a3 = 0. The size is read from LO, so this multiply must stay ahead of the
                // move into r5.
                long __mult_1 = (long)(*ctx).GetS32(16)*(long)(*ctx).GetS32(5);
                (*ctx).LO = unchecked((ulong)(int)__mult_1);
                (*ctx).HI = unchecked((ulong)(int)(__mult_1 >> 32));
                (*ctx).SetS32(6, 4);
                (*ctx).SetU64(5, (*ctx).LO);
                (*ctx).SetU64(31, 2409520u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // r31 is set to the guest address after the call site so that the callee's
                // OnReturn resumes here. The pointer it returns in r2 becomes the new start.
                sub_001249B0(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(2, 88);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20), (*ctx).GetU32(5));
            long __mult_2 = (long)(*ctx).GetS32(16)*(long)(*ctx).GetS32(2);
            (*ctx).LO = unchecked((ulong)(int)__mult_2);
            (*ctx).HI = unchecked((ulong)(int)(__mult_2 >> 32));
            (*ctx).SetS32(3, (int)__mult_2);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4u, (*ctx).GetU32(5));
            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(5));
            // The limit word is start + count * 88. For example, a count of 2 at start 0x1000
            // gives 0x1000 + 176 = 0x10B0. The start and current-end words both hold the new start
            // at this point.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 8u, (*ctx).GetU32(2));
            (*ctx).SetS32(21, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u));
            (*ctx).SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
            // Start and end are reloaded from the source after the call. If they are equal there
            // is nothing to copy, so the loop is skipped and r19 stays at the new start.
            bool __beq_1 = (*ctx).GetU64(18) == (*ctx).GetU64(21);
            (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!__beq_1)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                // Each pass copies one 88-byte element. The words at +0, +4 and +12 and the
                // halfwords at +8 and +10 are copied directly, and the member at +16 is handled by
                // sub_00262B80 and sub_00262DC0. The first element's word at +0 is read before the
                // loop and later ones at the bottom of the loop, so the store at the top always
                // has its value ready.
                while (true)
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(19) + 16);
                    (*ctx).SetS32(5, (*ctx).GetS32(19) + 24);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(2));
                    (*ctx).SetS32(6, 64);
                    (*ctx).SetS32(17, (*ctx).GetS32(18) + 16);
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 4u, (*ctx).GetU32(2));
                    (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 8u));
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 8u, unchecked((ushort)(*ctx).GetU32(3)));
                    (*ctx).SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 10u));
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 10u, unchecked((ushort)(*ctx).GetU32(2)));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 88);
                    (*ctx).SetU64(31, 2409640u);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 12u, (*ctx).GetU32(3));
                    // The destination member at +16 is passed as a0, with a1 = destination + 24
                    // and a2 = 64, before sub_00262DC0 receives the source member.
                    sub_00262B80(ctx, ram);
                    (*ctx).SetS32(19, (*ctx).GetS32(19) + 88);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2409660u);
                    (*ctx).SetS32(6, -1);
                    // a0 is the destination member at +16, and a1 is the source member at +16,
                    // kept in r17 from before r18 advanced. a2 = -1.
                    sub_00262DC0(ctx, ram);
                    // Both pointers advance by 88 per pass. The loop ends only when the source
                    // pointer equals the end exactly.
                    if ((*ctx).GetU64(18) == (*ctx).GetU64(21))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                }
            }
            // The current-end word becomes one past the last copied element, or the start if
            // nothing was copied.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4u, (*ctx).GetU32(19));
            (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 16u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            // The source words at +16 and +20 are copied across unchanged, interleaved with the
            // register reloads.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 16u, (*ctx).GetU32(3));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 20u));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 20u, (*ctx).GetU32(4));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Auto-generated recompiled function: sub_0024C540 @ 0x0024C540.
        /// </summary>
        public static void sub_0024C540(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The routine keeps a0, a1 and a2 in r16, r17 and r18 and calls sub_001B7348 and then
            // sub_00240438. It returns the r2 of sub_00240438 untouched, because the epilogue
            // reloads only registers 16 to 18 and 31.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2409792u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 16);
            (*ctx).SetU64(31, 2409840u);
            (*ctx).SetS32(6, 1);
            // Called with a0 = this routine's a1, a1 = a0 + 16 and a2 = 1.
            sub_001B7348(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetU64(31, 2409860u);
            (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // Called with a0 = the object, a1 = the word at its offset 0, and a2 and a3 = the
            // original a1 and a2. The copies in r16 to r18 are needed because the first call may
            // change the argument registers.
            sub_00240438(ctx, ram);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Auto-generated recompiled function: sub_0024C5A0 @ 0x0024C5A0.
        /// </summary>
        public static void sub_0024C5A0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The routine runs sub_001DF938 on the object in a0 and sub_002627E8 on its member at
            // +16, then sets the fields from +308 to +332 and returns the object pointer in r2.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2409888u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 2409908u);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // a0 is still the caller's argument here. r16 keeps a copy because the call may change
            // a0.
            sub_001DF938(ctx, ram);
            (*ctx).SetU64(31, 2409916u);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 16);
            sub_002627E8(ctx, ram);
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetS32(3, 4980736);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -18472);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -18496);
            // The words at +12 and +308 get two addresses built from one base with offsets 24
            // bytes apart. sub_0024C608 writes these same two values to the same offsets.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
            (*ctx).SetS32(4, -1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 308u, (*ctx).GetU32(3));
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // +316 is set to -1, while +312 and +320 to +332 are cleared by storing register 0.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 316u, (*ctx).GetU32(4));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 312u, (*ctx).GetU32(0));
            // Because +320 is zero, the next sub_0024C720 call on this object skips its
            // sub_0024D168 step.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 320u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 328u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 332u, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Auto-generated recompiled function: sub_0024C608 @ 0x0024C608.
        /// </summary>
        public static void sub_0024C608(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The routine writes the same +308 and +12 words as sub_0024C5A0 and calls
            // sub_0024C9A0 with the caller's a0 and a1. If that returns nonzero it also calls
            // sub_001F5DF0. It then calls sub_00262840 on the +16 member with a1 = 0, and finally
            // sub_001DF988 with the object and the original a1; the r2 of that last call is the
            // result.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2409992u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetS32(2, 4980736);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetS32(3, 4980736);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -18496);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -18472);
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 308u, (*ctx).GetU32(2));
            (*ctx).SetU64(31, 2410044u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(3));
            // Both fields are written before this call, so the callee sees their new values.
            sub_0024C9A0(ctx, ram);
            bool __beq_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 16);
            // A nonzero result from sub_0024C9A0 adds a call to sub_001F5DF0 on the object. a0 =
            // object + 16 is rebuilt afterwards because that call may overwrite a0.
            if (!__beq_0)
            {
                (*ctx).SetU64(31, 2410060u);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_001F5DF0(ctx, ram);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + 16);
            }
            (*ctx).SetU64(31, 2410072u);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // a1 = 0 here, whereas sub_0024C678 calls the same routine with a1 = 2 on its stack
            // object.
            sub_00262840(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2410084u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_001DF988(ctx, ram);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Auto-generated recompiled function: sub_0024C678 @ 0x0024C678.
        /// </summary>
        public static void sub_0024C678(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The routine takes the object in a0 (r17) and a second argument in a1 (r18). It
            // returns -47 if the indirect call yields nonzero. Otherwise it returns the result of
            // sub_002626F8 if that is nonzero, and failing that, the result of the stack-object
            // path.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2410104u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -368);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 352u, (*ctx).GetVec(16));
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // The frame is 368 bytes. The return address sits at +304 with the saved vectors above
            // it, which leaves bytes 0 to 303 for the temporary object built below.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 304u, (*ctx).GetU64(31));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 96u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 100u));
            // The word at +12 of the object points to a table. The table's signed halfword at +96
            // is added to the object pointer to form a0, and its word at +100 is the call target.
            // For example, an adjustment of -8 on object 0x2000 passes 0x1FF8.
            uint __indirect_target_0 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 2410152u);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__indirect_target_0, ctx, ram);
            // -47 is loaded after the test, so it is the result only on the nonzero path; the zero
            // path overwrites r2.
            bool __beq_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, -47);
            if (__beq_0)
            {
                (*ctx).SetS32(4, (*ctx).GetS32(17) + 16);
                (*ctx).SetU64(31, 2410172u);
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // Called with a0 = object + 16 and a1 = the original a1. A nonzero result is
                // returned as is.
                sub_002626F8(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool __beq_1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (__beq_1)
                {
                    (*ctx).SetU64(31, 2410192u);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // Fallback path: a temporary object at the stack pointer goes through
                    // sub_002627E8, then sub_002606B8 with a1, then sub_0024C720 with a2 = 0, and
                    // finally sub_002628A0 and sub_00262840 with a1 = 2. Only the result of
                    // sub_0024C720, kept in r16 across the last two calls, is returned.
                    sub_002627E8(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2410204u);
                    (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    sub_002606B8(ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2410220u);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // Because a1 here is the stack object and not object + 16, sub_0024C720 leaves
                    // +324 alone. If it reaches its final step, it stores this a2 of 0 into +320.
                    sub_0024C720(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2410232u);
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_002628A0(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2410244u);
                    (*ctx).SetS32(5, 2);
                    sub_00262840(ctx, ram);
                    (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                }
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 304u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 368);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Auto-generated recompiled function: sub_0024C720 @ 0x0024C720.
        /// </summary>
        public static void sub_0024C720(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The routine takes the object in a0 (r17), a target in a1 (r19) and a 32-bit value in
            // a2 (r18). If +320 is nonzero, it first tries sub_0024D168 and returns any nonzero
            // result from it. Otherwise it builds a 64-byte block on the stack and runs
            // sub_002629D8 and sub_002624D0 on a1. If both return zero, it calls sub_002607D8 on
            // object + 16, stores a2 at +320 and returns 0.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2410272u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(19));
            (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));
            // r16 is saved at +144 and reloaded on every exit path, because it is reused as
            // scratch.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
            (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 320u));
            bool __beq_0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // __bne_0 stays false when +320 is zero, so that case goes straight to the block path.
            bool __bne_0 = false;
            if (!__beq_0)
            {
                // +320 is cleared for the duration of sub_0024D168 (called with a0 = the object
                // and a1 = the old value) and restored afterwards whatever the result. Any code
                // that reads +320 during that call sees zero.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 320u, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 2410328u);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_0024D168(ctx, ram);
                __bne_0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 320u, (*ctx).GetU32(16));
            }
            if (__bne_0)
            {
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            }
            else
            {
                (*ctx).SetS32(2, 4784128);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (*ctx).GetS32(2) + 9528);
                (*ctx).SetS32(7, (*ctx).GetS32(18) >> (int)24);
                (*ctx).SetS32(9, (*ctx).GetS32(18) >> (int)16);
                (*ctx).SetS32(8, (*ctx).GetS32(18) >> (int)8);
                // This loop copies 64 bytes from a fixed table into sp+0 to sp+63, one byte per
                // pass. The counter is incremented and compared before the store, but the store
                // address was computed from the old counter, so indices 0 through 63 are all
                // written.
                bool __bne_1;
                do
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(6));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + (*ctx).GetS32(5));
                    (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    (*ctx).SetU64(2, ((*ctx).GetS64(5) < 64) ? 1UL : 0UL);
                    __bne_1 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4), unchecked((byte)(*ctx).GetU32(3)));
                }
                while (__bne_1);
                (*ctx).SetS32(2, 50);
                (*ctx).SetS32(3, 53);
                (*ctx).SetS32(6, 64);
                // Bytes 9 and 11 of the copy are replaced with fixed values. Bytes 60 to 63
                // receive a2 with the most significant byte first, so a2 = 0x11223344 gives 11 22
                // 33 44.
                Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 9u, unchecked((byte)(*ctx).GetU32(2)));
                Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 11u, unchecked((byte)(*ctx).GetU32(3)));
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 60u, unchecked((byte)(*ctx).GetU32(7)));
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 61u, unchecked((byte)(*ctx).GetU32(9)));
                Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 62u, unchecked((byte)(*ctx).GetU32(8)));
                // The word at sp+64 holds 64, the block length, and its address is passed to
                // sub_002624D0 below.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(6));
                (*ctx).SetU64(31, 2410440u);
                Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 63u, unchecked((byte)(*ctx).GetU32(18)));
                // Called with a0 = a1, a1 = 0 and a2 = 64. A nonzero result is returned.
                sub_002629D8(ctx, ram);
                bool __bne_2 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
                if (!__bne_2)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2410464u);
                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 64);
                    // Called with a0 = a1, a1 = the 64-byte block and a2 = the address of the
                    // length word. A nonzero result is returned.
                    sub_002624D0(ctx, ram);
                    bool __bne_3 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
                    if (!__bne_3)
                    {
                        (*ctx).SetS32(16, (*ctx).GetS32(17) + 16);
                        (*ctx).SetU64(31, 2410484u);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // Called with a0 = object + 16, only after both checks have returned zero.
                        sub_002607D8(ctx, ram);
                        bool __bne_4 = (*ctx).GetU64(19) != (*ctx).GetU64(16);
                        // +320 now holds a2, so the next call on this object will go through
                        // sub_0024D168 first if a2 was nonzero.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 320u, (*ctx).GetU32(18));
                        // +324 is set to 1 only when a1 was the object's own +16 member.
                        if (!__bne_4)
                        {
                            (*ctx).SetS32(2, 1);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 324u, (*ctx).GetU32(2));
                        }
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
                    }
                }
            }
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
            // r2 is 0 when every step succeeded; otherwise it is the nonzero value of the call
            // that stopped the routine.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
