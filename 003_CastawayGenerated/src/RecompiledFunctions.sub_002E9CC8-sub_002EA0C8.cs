/*
 * Each routine works on a CpuContext register file and a flat ram buffer, taking arguments in
 * registers starting at 4 and leaving any result in register 2. Each one first calls
 * RuntimeDispatcher.CheckEntry with its own address and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. Register 29 serves as the stack pointer: routines that make calls
 * reserve a frame and save register 31, plus any of registers 16 to 18 they need across those
 * calls, and restore them before returning. Two routines make an indirect call through an 8-byte
 * descriptor, and two run an optional callback stored at offset 288 of an object and then call
 * sub_00277398. Several others follow the word at offset 8 of the object in register 4, usually
 * through sub_001D9E48 and the word at offset 56 of its result, and return a field, a flag or zero
 * when any pointer along the chain is zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using System.Runtime.CompilerServices;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls through the 8-byte descriptor whose address is in register 4. Its signed halfword
        /// at +0 is an adjustment, the signed halfword at +2 is a selector, +4 holds either a
        /// halfword offset or a direct target word, and the word at +8 is an object pointer. The
        /// callee gets register 4 set to the object plus the chosen adjustment. Registers 6 to 8
        /// are overwritten, so register 5 reaches the callee unchanged.
        /// </summary>
        public static void sub_002E9CC8(CpuContext* ctx, byte* ram)
        {
            // The constant is this routine's own address, the hex value in its name. When
            // CheckEntry reports true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(3054792u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -32);
            SetU64(ctx, 6, GetU64(ctx, 4) + GetU64(ctx, 0));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 16, GetU64(ctx, 31));
            // The selector is sign-extended, which matters because the negative test decides
            // whether the target comes from a table or straight from the descriptor.
            SetS32(ctx, 7, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 6) + 2));
            {
                bool b = GetS64(ctx, 7) < 0L;
                SetS32(ctx, 8, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 6) + 8));
                if (!b) {
                    // Table path: the halfword at +4 is an offset into the object, the word found
                    // there is a table base, and the selector times 8 indexes that table. With
                    // selector 2 and a table at T, register 3 becomes T+16.
                    SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 6) + 4));
                    SetS32(ctx, 3, (int)GetU32(ctx, 7) << 3);
                    SetS32(ctx, 2, GetS32(ctx, 8) + GetS32(ctx, 2));
                    SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2)));
                    SetS32(ctx, 3, GetS32(ctx, 3) + GetS32(ctx, 4));
                    // Adding 4294967295 and 4294967288 wraps to -1 and -8 in 32-bit arithmetic.
                    // This unaligned pair therefore loads the 8 bytes from register 3 minus 8
                    // through register 3 minus 1, which is the entry before the indexed one; for
                    // selector 2 that is T+8 to T+15.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, GetU32(ctx, 3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, GetU32(ctx, 3) + 4294967288u);
                    // The entry is spilled to the first 8 bytes of the frame so its halves can be
                    // read separately. The word at +4 is the call target, and the halfword at +0
                    // is an extra adjustment read below.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, GetU32(ctx, 29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, GetU32(ctx, 29));
                    SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29) + 4));
                }
                else
                {
                    // Negative selector: the word at +4 of the descriptor is the target itself,
                    // and no table is read.
                    SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 6) + 4));
                }
                bool b1 = GetS64(ctx, 7) < 0L;
                // This is the base adjustment from the descriptor's first halfword. On the table
                // path it is added to the entry's own halfword; otherwise it is used alone.
                SetS32(ctx, 4, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 6)));
                if (!b1) {
                    SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 29)));
                    SetS32(ctx, 2, GetS32(ctx, 2) + GetS32(ctx, 4));
                }
                else
                {
                    // Negative selector: there is no entry halfword, so the adjustment is the
                    // descriptor's value alone.
                    SetU64(ctx, 2, GetU64(ctx, 4) + GetU64(ctx, 0));
                }
                {
                    // The target is captured before register 4 is rewritten, and 3054896 in
                    // register 31 is a return address inside this routine. Example: with an object
                    // at 4096, a descriptor halfword of 8 and an entry halfword of 4, the callee
                    // receives register 4 = 4108.
                    uint __target = GetU32(ctx, 3);
                    SetU64(ctx, 31, 3054896ul);
                    SetS32(ctx, 4, GetS32(ctx, 8) + GetS32(ctx, 2));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // Register 31 is reloaded from the frame slot it was saved to, then the frame is
                // released.
                SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29) + 16));
                SetS32(ctx, 29, GetS32(ctx, 29) + 32);
                RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
            }
        }
        /// <summary>
        /// Same dispatch as sub_002E9CC8, but the descriptor address is copied into register 5, the
        /// selector into 6 and the object into 7. Registers 5 to 7 are therefore overwritten and no
        /// extra argument is carried through to the callee. The return address inside this routine
        /// is 3055016.
        /// </summary>
        public static void sub_002E9D40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3054912u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -32);
            SetU64(ctx, 5, GetU64(ctx, 4) + GetU64(ctx, 0));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 16, GetU64(ctx, 31));
            SetS32(ctx, 6, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 5) + 2));
            {
                bool b = GetS64(ctx, 6) < 0L;
                SetS32(ctx, 7, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 5) + 8));
                if (!b) {
                    SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 5) + 4));
                    SetS32(ctx, 3, (int)GetU32(ctx, 6) << 3);
                    SetS32(ctx, 2, GetS32(ctx, 7) + GetS32(ctx, 2));
                    SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2)));
                    SetS32(ctx, 3, GetS32(ctx, 3) + GetS32(ctx, 4));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, GetU32(ctx, 3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, GetU32(ctx, 3) + 4294967288u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, GetU32(ctx, 29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, GetU32(ctx, 29));
                    SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29) + 4));
                }
                else
                {
                    SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 5) + 4));
                }
                bool b1 = GetS64(ctx, 6) < 0L;
                SetS32(ctx, 4, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 5)));
                if (!b1) {
                    SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 29)));
                    SetS32(ctx, 2, GetS32(ctx, 2) + GetS32(ctx, 4));
                }
                else
                {
                    SetU64(ctx, 2, GetU64(ctx, 4) + GetU64(ctx, 0));
                }
                {
                    uint __target = GetU32(ctx, 3);
                    SetU64(ctx, 31, 3055016ul);
                    SetS32(ctx, 4, GetS32(ctx, 7) + GetS32(ctx, 2));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29) + 16));
                SetS32(ctx, 29, GetS32(ctx, 29) + 32);
                RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
            }
        }
        /// <summary>
        /// Runs an optional callback stored at offset 288 of the object in register 4, passing the
        /// caller's register 5 as its first argument. It then zeroes offset 284 and calls
        /// sub_00277398 with register 5 = 78 and register 4 = the word at 5308416+20256.
        /// </summary>
        public static void sub_002E9DB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055032u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -32);
            // Register 16 is saved in full because it holds the object across both calls and must
            // be handed back to the caller intact.
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 16, GetVec(ctx, 16));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
            SetU64(ctx, 16, GetU64(ctx, 4) + GetU64(ctx, 0));
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 288));
            // This is set before the null test so the callback receives it. On the null path it is
            // overwritten before sub_00277398 is called.
            SetU64(ctx, 4, GetU64(ctx, 5) + GetU64(ctx, 0));
            // A zero pointer skips the callback, and offset 284 is cleared either way.
            if (GetU64(ctx, 2) != GetU64(ctx, 0))
            {
                {
                    uint __target = GetU32(ctx, 2);
                    SetU64(ctx, 31, 3055068ul);
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
            }
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16) + 284, GetU32(ctx, 0));
            SetS32(ctx, 2, 5308416);
            SetS32(ctx, 5, 78);
            SetU64(ctx, 31, 3055088ul);
            // Register 2 holds the base 5308416 set just above, and the loaded word becomes the
            // first argument.
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 20256));
            sub_00277398(ctx, ram);
            // Registers 16 and 31 come back from the same frame slots they were saved to.
            SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
            SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
            SetS32(ctx, 29, GetS32(ctx, 29) + 32);
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Like sub_002E9DB8, except the callback receives -1 in register 4 instead of the caller's
        /// register 5. The clear of offset 284 is written in both branches, so on the callback path
        /// it follows the call.
        /// </summary>
        public static void sub_002E9E00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055104u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -32);
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 16, GetVec(ctx, 16));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
            SetU64(ctx, 16, GetU64(ctx, 4) + GetU64(ctx, 0));
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 288));
            if (GetU64(ctx, 2) == GetU64(ctx, 0))
            {
                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16) + 284, GetU32(ctx, 0));
            }
            else
            {
                {
                    uint __target = GetU32(ctx, 2);
                    SetU64(ctx, 31, 3055140ul);
                    // -1 is set after register 31 and just before the call, so the callback sees
                    // it as its first argument.
                    SetS32(ctx, 4, -1);
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16) + 284, GetU32(ctx, 0));
            }
            SetS32(ctx, 2, 5308416);
            SetS32(ctx, 5, 78);
            SetU64(ctx, 31, 3055160ul);
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 20256));
            sub_00277398(ctx, ram);
            SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
            SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
            SetS32(ctx, 29, GetS32(ctx, 29) + 32);
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Leaf routine: it fills three words at the address in register 4 (zero, the constant
        /// 5046272+15584 = 5061856, then zero) and returns that same address in register 2. It
        /// needs no frame because it makes no calls.
        /// </summary>
        public static void sub_002E9E48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055176u, ctx, ram)) return;
            SetS32(ctx, 3, 5046272);
            SetU64(ctx, 2, GetU64(ctx, 4) + GetU64(ctx, 0));
            SetS32(ctx, 3, GetS32(ctx, 3) + 15584);
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 4), GetU32(ctx, 0));
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 4) + 4, GetU32(ctx, 3));
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 4) + 8, GetU32(ctx, 0));
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Fills the record at register 4. The word at +8 gets the result of sub_00254590, or zero
        /// when the word tested below is zero. The word at +0 gets the word at +28 of an object
        /// reached through a node search, or a fixed fallback when that word is zero.
        /// </summary>
        public static void sub_002E9E68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055208u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -64);
            // Adding 4294944412 to 5308416 wraps to 5308416-22884 = 5285532, the address of the
            // word tested below.
            SetS32(ctx, 2, 5308416);
            // Registers 16, 17 and 18 are saved in full because they carry the counter, the saved
            // argument and the output record across calls.
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 16, GetVec(ctx, 18));
            SetU64(ctx, 18, GetU64(ctx, 4) + GetU64(ctx, 0));
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 48, GetVec(ctx, 16));
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 4294944412));
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 32, GetVec(ctx, 17));
            {
                // A zero word here skips sub_00254590 and continues with register 2 = 0.
                bool b = GetU64(ctx, 4) != GetU64(ctx, 0);
                Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
                if (!b) {
                    SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                }
                else
                {
                    SetU64(ctx, 31, 3055260ul);
                    sub_00254590(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 18) + 8, GetU32(ctx, 2));
                SetU64(ctx, 4, GetU64(ctx, 2) + GetU64(ctx, 0));
                SetU64(ctx, 16, GetU64(ctx, 0) + GetU64(ctx, 0));
                SetU64(ctx, 31, 3055280ul);
                // The word at +128 of that result is kept in register 17 as the first argument for
                // every sub_00254638 call in the loop.
                SetS32(ctx, 17, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 128));
                // Called with register 4 = the sub_00254590 result; a non-zero return is the first
                // node to examine.
                sub_001D9E48(ctx, ram);
                SetU64(ctx, 5, GetU64(ctx, 2) + GetU64(ctx, 0));
                bool b1 = GetU64(ctx, 5) != GetU64(ctx, 0);
                SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                if (b1)
                {
                    // Walks nodes. A node matches when its word at +56 is non-zero and the word at
                    // +192 of what it points to is non-zero. Otherwise sub_00254638 is called with
                    // register 4 = the word in register 17, register 5 = the current node and
                    // register 6 = the count of nodes already passed, and its result is the next
                    // node; zero ends the walk. Example: if the third node matches, the two
                    // advancing calls see register 6 = 0 and 1.
                    bool found = false;
                    bool more;
                    do
                    {
                        SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 5) + 56));
                        bool b2 = GetU64(ctx, 2) == GetU64(ctx, 0);
                        SetU64(ctx, 6, GetU64(ctx, 16) + GetU64(ctx, 0));
                        if (!b2) {
                            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 192));
                            bool b3 = GetU64(ctx, 2) != GetU64(ctx, 0);
                            SetU64(ctx, 2, GetU64(ctx, 5) + GetU64(ctx, 0));
                            // On a match, register 2 holds the node itself and the counter is not
                            // incremented.
                            if (b3) { found = true; break; }
                        }
                        SetU64(ctx, 31, 3055328ul);
                        SetU64(ctx, 4, GetU64(ctx, 17) + GetU64(ctx, 0));
                        sub_00254638(ctx, ram);
                        SetU64(ctx, 5, GetU64(ctx, 2) + GetU64(ctx, 0));
                        more = GetU64(ctx, 5) != GetU64(ctx, 0);
                        SetS32(ctx, 16, GetS32(ctx, 16) + 1);
                    }
                    while (more);
                    // An exhausted walk leaves register 2 at zero.
                    if (!found)
                    {
                        SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                    }
                }
                // Follows the matched node again through +56 and +192 to reach the object whose
                // word at +28 is stored.
                if (GetU64(ctx, 2) != GetU64(ctx, 0))
                {
                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 56));
                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 192));
                }
                else
                {
                    SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                }
                SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 28));
                // A zero field is replaced by a constant built from a high half and an OR'd low
                // half; only its low 32 bits are written.
                if (GetU64(ctx, 2) != GetU64(ctx, 0))
                {
                    Ps2Memory.Write32(ctx, ram, GetU32(ctx, 18) + 0, GetU32(ctx, 2));
                }
                else
                {
                    SetS32(ctx, 2, -711196672);
                    SetU64(ctx, 2, GetU64(ctx, 2) | 31669ul);
                    Ps2Memory.Write32(ctx, ram, GetU32(ctx, 18) + 0, GetU32(ctx, 2));
                }
                // Registers come back from the slots they were saved to, and then the 64-byte
                // frame is released.
                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48));
                SetVec(ctx, 17, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 32));
                SetVec(ctx, 18, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
                SetS32(ctx, 29, GetS32(ctx, 29) + 64);
                RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
            }
        }
        /// <summary>
        /// Takes an object in register 4 and an output address in register 5. Nothing is written
        /// when the output address or the object's word at +8 is zero. Otherwise that word goes
        /// through sub_001D9E48 and then sub_001D9EA0. If both return non-zero and the first word
        /// of the second result is non-zero, sub_003DFCA0 is called with register 4 = output and
        /// register 5 = that word; otherwise a 16-bit zero is stored at the output.
        /// </summary>
        public static void sub_002E9F38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055416u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -32);
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 16, GetVec(ctx, 16));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
            // The output address lives in register 16 so it survives the calls below, which is why
            // register 16 is saved first.
            SetU64(ctx, 16, GetU64(ctx, 5) + GetU64(ctx, 0));
            {
                bool b = GetU64(ctx, 16) != GetU64(ctx, 0);
                SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 8));
                if (!b) {
                    // Every exit path restores register 16 from the frame before the shared
                    // epilogue restores register 31.
                    SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                }
                else
                {
                    if (GetU64(ctx, 4) == GetU64(ctx, 0))
                    {
                        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                    }
                    else
                    {
                        SetU64(ctx, 31, 3055456ul);
                        sub_001D9E48(ctx, ram);
                        if (GetU64(ctx, 2) == GetU64(ctx, 0))
                        {
                            SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                        }
                        else
                        {
                            SetU64(ctx, 31, 3055472ul);
                            SetU64(ctx, 4, GetU64(ctx, 2) + GetU64(ctx, 0));
                            sub_001D9EA0(ctx, ram);
                            bool b1 = GetU64(ctx, 2) == GetU64(ctx, 0);
                            // Register 5 defaults to zero, so a zero result from sub_001D9EA0 is
                            // treated like a zero word and falls to the 16-bit clear.
                            SetU64(ctx, 5, GetU64(ctx, 0) + GetU64(ctx, 0));
                            if (!b1)
                            {
                                SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2)));
                            }
                            if (GetU64(ctx, 5) == GetU64(ctx, 0))
                            {
                                // Writes only 2 bytes at the output.
                                Ps2Memory.Write16(ctx, ram, GetU32(ctx, 16), (ushort)GetU32(ctx, 0));
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                            }
                            else
                            {
                                SetU64(ctx, 31, 3055500ul);
                                SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                                sub_003DFCA0(ctx, ram);
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                            }
                        }
                    }
                }
            }
            SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
            SetS32(ctx, 29, GetS32(ctx, 29) + 32);
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Same flow as sub_002E9F38, except the middle lookup is sub_001D9EF8 instead of
        /// sub_001D9EA0.
        /// </summary>
        public static void sub_002E9FA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055528u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -32);
            Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 16, GetVec(ctx, 16));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
            SetU64(ctx, 16, GetU64(ctx, 5) + GetU64(ctx, 0));
            {
                bool b = GetU64(ctx, 16) != GetU64(ctx, 0);
                SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 8));
                if (!b) {
                    SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                }
                else
                {
                    if (GetU64(ctx, 4) == GetU64(ctx, 0))
                    {
                        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                    }
                    else
                    {
                        SetU64(ctx, 31, 3055568ul);
                        sub_001D9E48(ctx, ram);
                        if (GetU64(ctx, 2) == GetU64(ctx, 0))
                        {
                            SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                        }
                        else
                        {
                            SetU64(ctx, 31, 3055584ul);
                            SetU64(ctx, 4, GetU64(ctx, 2) + GetU64(ctx, 0));
                            sub_001D9EF8(ctx, ram);
                            bool b1 = GetU64(ctx, 2) == GetU64(ctx, 0);
                            SetU64(ctx, 5, GetU64(ctx, 0) + GetU64(ctx, 0));
                            if (!b1)
                            {
                                SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2)));
                            }
                            if (GetU64(ctx, 5) == GetU64(ctx, 0))
                            {
                                Ps2Memory.Write16(ctx, ram, GetU32(ctx, 16), (ushort)GetU32(ctx, 0));
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                            }
                            else
                            {
                                SetU64(ctx, 31, 3055612ul);
                                SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                                sub_003DFCA0(ctx, ram);
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 16));
                            }
                        }
                    }
                }
            }
            SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
            SetS32(ctx, 29, GetS32(ctx, 29) + 32);
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Returns the signed halfword at +36 of the record reached by taking the object's word at
        /// +8, passing it through sub_001D9E48, then taking that result's word at +56. Any zero
        /// pointer along the way yields 0. The 16-byte frame exists only to keep register 31 across
        /// the call.
        /// </summary>
        public static void sub_002EA018(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055640u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -16);
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 8));
            // Preset to zero so that a zero word at +8 returns 0 without calling anything.
            SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
            if (GetU64(ctx, 4) != GetU64(ctx, 0))
            {
                SetU64(ctx, 31, 3055668ul);
                sub_001D9E48(ctx, ram);
                if (GetU64(ctx, 2) != GetU64(ctx, 0))
                {
                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 56));
                }
                else
                {
                    SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                }
                if (GetU64(ctx, 2) != GetU64(ctx, 0))
                {
                    // Sign-extended, so a stored 0xFFFF returns -1.
                    SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 2) + 36));
                }
                else
                {
                    SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                }
            }
            SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
            SetS32(ctx, 29, GetS32(ctx, 29) + 16);
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Leaf variant without sub_001D9E48: it uses the object's word at +8 directly, then that
        /// record's word at +56, and returns the signed halfword at +12 there, or 0 if either
        /// pointer is zero.
        /// </summary>
        public static void sub_002EA058(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055704u, ctx, ram)) return;
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 8));
            if (GetU64(ctx, 2) != GetU64(ctx, 0))
            {
                SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 56));
                if (GetU64(ctx, 2) != GetU64(ctx, 0))
                {
                    SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 2) + 12));
                    RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
                    return;
                }
            }
            SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Forwards to sub_002DB830 with register 4 = the object's word at +8, register 5 = 3, and
        /// the caller's registers 5 and 6 shifted into 6 and 7. Register 2 holds whatever
        /// sub_002DB830 leaves.
        /// </summary>
        public static void sub_002EA080(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055744u, ctx, ram)) return;
            // prologue
            SetS32(ctx, 29, GetS32(ctx, 29) + -16);
            // Register 6 must be copied to 7 before it is overwritten with register 5, or the
            // caller's third argument is lost.
            SetU64(ctx, 7, GetU64(ctx, 6) + GetU64(ctx, 0));
            Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 0, GetU64(ctx, 31));
            SetU64(ctx, 6, GetU64(ctx, 5) + GetU64(ctx, 0));
            SetS32(ctx, 5, 3);
            SetU64(ctx, 31, 3055772ul);
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 8));
            sub_002DB830(ctx, ram);
            SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29)));
            SetS32(ctx, 29, GetS32(ctx, 29) + 16);
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Returns 1 when the signed halfword at +24 of the record reached through the object's
        /// word at +8 and then word +56 is non-zero. It returns 0 when that halfword is zero or the
        /// word at +8 is zero.
        /// </summary>
        public static void sub_002EA0A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055784u, ctx, ram)) return;
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 8));
            if (GetU64(ctx, 2) != GetU64(ctx, 0))
            {
                SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 56));
            }
            else
            {
                SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
                return;
            }
            SetS32(ctx, 2, (int)(short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 3) + 24));
            // An unsigned compare against zero is true for any non-zero value. A negative halfword
            // sign-extends to a large unsigned number, so -1 also gives 1.
            SetU64(ctx, 2, (ulong)(GetU64(ctx, 0) < GetU64(ctx, 2) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
        /// <summary>
        /// Returns 1 when register 5 points at a byte below 32, and 0 when that byte is 32 or more
        /// or register 5 is zero. Register 4 is not read.
        /// </summary>
        public static void sub_002EA0C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3055816u, ctx, ram)) return;
            if (GetU64(ctx, 5) != GetU64(ctx, 0))
            {
                // Zero-extended, so the compare below runs over 0 to 255: byte 31 gives 1, byte 32
                // gives 0 and byte 200 gives 0.
                SetZ32(ctx, 2, (uint)Ps2Memory.Read8(ctx, ram, GetU32(ctx, 5)));
            }
            else
            {
                SetU64(ctx, 2, GetU64(ctx, 0) + GetU64(ctx, 0));
                RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
                return;
            }
            SetU64(ctx, 2, (ulong)(GetU64(ctx, 2) < 32 ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
        }
    }
}
