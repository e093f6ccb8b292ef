/*
 * Two routines act on an object whose address arrives in register 4, working only through the
 * registers in CpuContext and the byte array ram. Each first lets RuntimeDispatcher.CheckEntry
 * take over. Otherwise it lowers register 29 by 128 to open a stack frame, saves the registers it
 * reuses plus register 31, and keeps the object pointer in a saved register so it survives the
 * calls. Work runs through direct calls to other sub_ routines and indirect calls whose targets
 * come from per-object tables, with results in register 2 steering the branches. On exit the saved
 * registers are reloaded, the frame released and OnReturn given the caller's address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in register 4 and calls sub_001249A0 on object+196 with 10. The
        /// long sequence below runs only when three things hold: that call returns nonzero, the
        /// word at object+1036 is zero, and sub_00142EE8 on the word at object+136 returns nonzero.
        /// Any other outcome only restores registers and returns.
        /// </summary>
        public static unsafe void sub_00287600(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely: no frame is opened and no
            // register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x00287600u, ctx, ram))
            {
                return;
            }
            // Frame layout: registers 16 to 20 are saved as 128-bit values at offsets 112, 96, 80,
            // 64 and 48, and register 31 at 32. Offsets 0 to 20 later hold a six-word record
            // passed by address. The saves and moves are interleaved, but each register is saved
            // before it is overwritten.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            ctx->SetS32(5, (int)(int)10);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            // Register 19 keeps the object pointer for the whole routine; register 0 reads as
            // zero, so adding it is just a move.
            ctx->SetU64(19, ((ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            // Register 20 holds object+196, the first argument to both sub_001249A0 calls. The
            // second argument in register 5 is 10 here and 16 later.
            ctx->SetS32(20, (int)(int)(ctx->GetS32(19) + 196));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
            // Before each call, register 31 is loaded with the resume address after that call;
            // routines built like this one save it and pass it to OnReturn when they finish.
            ctx->SetU64(31, (ulong)0u + 0x00287630u);
            ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(20) + ctx->GetU64(0)))));
            sub_001249A0(ctx, ram);
            // Register 16 is reloaded here because every early exit below leaves it untouched from
            // this point. The long path does change it, and it reloads it again before leaving.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            // A zero result from sub_001249A0 ends the routine after the shared restore.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Register 17 is reloaded here and in the else branch, so every exit has it
                // restored. The long path changes it and reloads it once more.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 1036)));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                // Any nonzero word at object+1036 ends the routine at this point.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, (ulong)0u + 0x0028764Cu);
                    // sub_00142EE8 receives the word at object+136. Its result in register 2 gates
                    // the main work, and the same call is repeated later to fill register 17.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 136)));
                    sub_00142EE8(ctx, ram);
                    // -1025 has every bit set except the 1024 bit, so the AND below clears just
                    // that bit in the word at object+196 before it is written back.
                    ctx->SetS32(3, (int)(int)-1025);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 196)));
                        ctx->SetS32(16, (int)(int)(4784128U));
                        ctx->SetU64(2, ((ulong)(((ulong)(ctx->GetU64(2))) & ((ulong)(ctx->GetU64(3))))));
                        // Register 16 holds a fixed base, and the word at base+10540 serves as a
                        // pointer slot read and written by this routine.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 196), ctx->GetU32(2));
                        // When the slot is zero it is filled: sub_003C03B0 is called with 140, its
                        // result is passed to sub_00273678, and that call's result is stored in
                        // the slot. If the stored value is nonzero, later runs skip this block.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, (ulong)0u + 0x00287674u);
                            ctx->SetS32(4, (int)(int)140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, (ulong)0u + 0x0028767Cu);
                            ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10540), ctx->GetU32(2));
                        }
                        // The slot is reread rather than kept in a register, so the freshly filled
                        // case and the already-set case continue identically.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540)));
                        // ORing 1527 into the sign-extended constant forms the second argument to
                        // sub_002737C8. Register 18 is a saved register; it carries the 1 set just
                        // before the call and is stored at frame offset 12 afterwards.
                        ctx->SetS32(5, (int)(int)(-1995636736U));
                        ctx->SetU64(5, ((ulong)(((ulong)(ctx->GetU64(5))) | ((ulong)1527))));
                        ctx->SetU64(31, (ulong)0u + 0x00287694u);
                        ctx->SetS32(18, (int)1);
                        sub_002737C8(ctx, ram);
                        ctx->SetU64(31, (ulong)0u + 0x0028769Cu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 136)));
                        sub_00142EE8(ctx, ram);
                        // The repeated sub_00142EE8 result is kept in register 17 as the target
                        // object for the steps below.
                        ctx->SetU64(17, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(20) + ctx->GetU64(0)))));
                        ctx->SetU64(31, (ulong)0u + 0x002876ACu);
                        ctx->SetS32(5, (int)(int)16);
                        // sub_001249A0 runs again on object+196, now with 16. Its result becomes a
                        // flag for the indirect call.
                        sub_001249A0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 816)));
                        // Register 5 becomes 1 when that result is zero and 0 otherwise; registers
                        // 6 and 7 get 1 and 0 as further arguments.
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2) < 1 ? 1 : 0)));
                        ctx->SetS32(6, (int)1);
                        ctx->SetU64(7, ((ulong)((ulong)((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))) + ctx->GetU64(0)))));
                        // The table pointer at target+816 gives an entry with two parts. Offset 56
                        // holds a signed 16-bit adjustment that is added to the target pointer to
                        // form register 4, and offset 60 holds the address invoked through
                        // CallIndirect.
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                        uint _target0 = ((uint)(ctx->GetS32(2)));
                        ctx->SetU64(31, (ulong)0u + 0x002876CCu);
                        ctx->SetS32(4, (int)(int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_target0, ctx, ram);
                        // Starts the six-word record at the frame bottom. Offsets 0, 16 and 20 are
                        // zero, offset 4 holds the fixed address formed in register 16, and offset
                        // 12 holds the 1 from register 18. Offset 8 is zero until it is
                        // overwritten below.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
                        ctx->SetS32(16, (int)(int)(4915200U));
                        // Register 18 is reused for the word at object+136 only after its 1 has
                        // been stored; it becomes the first argument of sub_00142DD8.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 136)));
                        ctx->SetS32(16, (int)(int)(ctx->GetS32(16) + -13944));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
                        ctx->SetS32(4, (int)(int)820);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
                        ctx->SetU64(31, (ulong)0u + 0x002876F8u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
                        // sub_003C03B0 is called with 820. Its result and the target in register
                        // 17 go to sub_0012A998, whose result is stored at record offset 8.
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                        ctx->SetU64(31, (ulong)0u + 0x00287704u);
                        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0)))));
                        sub_0012A998(ctx, ram);
                        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))));
                        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0)))));
                        ctx->SetU64(31, (ulong)0u + 0x00287714u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
                        // sub_00142DD8 receives the word at object+136 and the record's address in
                        // register 5.
                        sub_00142DD8(ctx, ram);
                        // Offset 4 is written again after the call, so the record holds the
                        // register 16 value, whatever sub_00142DD8 left there, before it goes to
                        // sub_00141A48 with 2.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
                        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0)))));
                        ctx->SetU64(31, (ulong)0u + 0x00287724u);
                        ctx->SetS32(5, (int)2);
                        sub_00141A48(ctx, ram);
                    }
                    // The long path used registers 16 and 17, so both are restored before the
                    // shared exit.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                }
            }
            else
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            }
            // Shared exit: restores registers 18 to 20 and 31 from the frame, raises register 29
            // by 128 to release it, then reports the return through OnReturn with the caller's
            // address.
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object pointer in register 4 and a value in register 5. Once sub_001249A0 on
        /// object+196 with 10 returns nonzero, the routine branches on the word at object+912. When
        /// it is zero, it processes the slot at object+916. When it is nonzero, it may gather five
        /// values, copy them out, report, or send a notice, and in some outcomes it processes and
        /// clears object+912.
        /// </summary>
        public static unsafe void sub_00287748(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00287748u, ctx, ram))
            {
                return;
            }
            // The frame differs from sub_00287600: registers 16 to 21 sit at offsets 112 down to
            // 32 in steps of 16, register 31 at 16, and offsets 0 and 4 form a record.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            // The second argument moves to register 16 and the object pointer to register 18, so
            // both survive the calls below.
            ctx->SetU64(16, ((ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0)))));
            ctx->SetU64(18, ((ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            ctx->SetS32(4, (int)(int)(ctx->GetS32(18) + 196));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)0u + 0x0028777Cu);
            ctx->SetS32(5, (int)(int)10);
            sub_001249A0(ctx, ram);
            // Register 16 is reloaded here because it is the one saved register changed so far
            // that the common exit does not restore.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            }
            else
            {
                // The word at object+912 picks the path: zero handles the slot at object+916, and
                // nonzero handles the object stored at object+912.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 912)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 916)));
                    ctx->SetS32(5, (int)3);
                    // Only a nonzero slot at object+916 is processed. That object's table at
                    // offset 132 supplies a signed 16-bit adjustment at entry offset 8 and a
                    // function address at offset 12, called with the adjusted pointer and 3.
                    if (ctx->GetU64(6) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                        uint _target3 = ((uint)(ctx->GetS32(3)));
                        ctx->SetU64(31, (ulong)0u + 0x0028792Cu);
                        ctx->SetS32(4, (int)(int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_target3, ctx, ram);
                        // After the call the slot at object+916 is cleared, and sub_00294280 then
                        // gets the object with two zero arguments.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 916), ctx->GetU32(0));
                        ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))));
                        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                        ctx->SetU64(31, (ulong)0u + 0x00287940u);
                        ctx->SetU64(6, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                        sub_00294280(ctx, ram);
                        // Finally the routine calls through the object's own table at offset 132,
                        // using entry offsets 112 and 116, with the adjusted object pointer. The
                        // teardown of object+912 below ends with the same call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 132)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 112)))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 116)));
                        uint _target5 = ((uint)(ctx->GetS32(3)));
                        ctx->SetU64(31, (ulong)0u + 0x00287954u);
                        ctx->SetS32(4, (int)(int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_target5, ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                }
                else
                {
                    // Register 2 here is the pointer taken from object+912, and the word at its
                    // offset 152 decides the path. When that word is zero, notify is set and the
                    // lookup is skipped.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 152)));
                    bool notify = ctx->GetU64(2) == ctx->GetU64(0);
                    bool done = false;
                    ctx->SetS32(4, (int)(int)(4980736U));
                    if (!notify)
                    {
                        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
                        ctx->SetU64(31, (ulong)0u + 0x002877A8u);
                        ctx->SetS32(4, (int)(int)(ctx->GetS32(4) + 24592));
                        // sub_0047C808 gets a fixed address and the second argument. A zero result
                        // leaves notify and done both false, so only the teardown of object+912
                        // runs.
                        sub_0047C808(ctx, ram);
                        bool found = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(17, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                        if (found)
                        {
                            ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                            // Registers 16 and 19 hold 1<<24. The loop steps register 16 by that
                            // amount and takes its top byte as the next index. Trace: the first
                            // call uses 0, the index then becomes 1, 2, 3, 4, and the loop stops
                            // on reaching 5, after five calls to sub_00294FF0.
                            ctx->SetS32(16, (int)(int)(16777216U));
                            ctx->SetS32(19, (int)(int)(16777216U));
                            do
                            {
                                ctx->SetU64(31, (ulong)0u + 0x002877C8u);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 912)));
                                sub_00294FF0(ctx, ram);
                                ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
                                // Register 17 accumulates the sum of the five results.
                                ctx->SetS32(17, (int)(int)(ctx->GetS32(17) + ctx->GetS32(2)));
                                ctx->SetS32(5, (int)(ctx->GetS32(3) >> 24));
                                ctx->SetU64(2, (ulong)((ulong)(ctx->GetS64(5) < 5 ? 1 : 0)));
                                ctx->SetS32(16, (int)(int)(ctx->GetS32(16) + ctx->GetS32(19)));
                            }
                            while (ctx->GetU64(2) != ctx->GetU64(0));
                            // A sum of exactly 25 leads to the copy step, and a sum below 25 sets
                            // register 2 to select the report. Every outcome except a completed
                            // copy ends the routine without touching object+912.
                            ctx->SetS32(2, (int)25);
                            bool full = ctx->GetU64(17) == ctx->GetU64(2);
                            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(17) < 25 ? 1 : 0)));
                            bool filled = false;
                            if (full)
                            {
                                ctx->SetU64(31, (ulong)0u + 0x002877F4u);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 136)));
                                sub_00142EE8(ctx, ram);
                                ctx->SetS32(20, (int)(int)(16777216U));
                                // Copying needs a nonzero result from sub_00142EE8 on the word at
                                // object+136. The second call on the same word yields the source
                                // object, kept in register 19.
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 136)));
                                    ctx->SetU64(17, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                                    ctx->SetU64(31, (ulong)0u + 0x0028780Cu);
                                    ctx->SetS32(21, (int)(int)(16777216U));
                                    sub_00142EE8(ctx, ram);
                                    ctx->SetU64(19, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                                    // Register 20 drives indexes 0 to 4 the same way as the first
                                    // loop. For each index, an indirect call through the table at
                                    // source+816 (entry offsets 240 and 244) returns a destination
                                    // address, and the low byte of sub_00294FF0's result for that
                                    // index is written there.
                                    do
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 816)));
                                        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0)))));
                                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 240)))));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 244)));
                                        uint _target1 = ((uint)(ctx->GetS32(2)));
                                        ctx->SetU64(31, (ulong)0u + 0x00287828u);
                                        ctx->SetS32(4, (int)(int)(ctx->GetS32(19) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(_target1, ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 912)));
                                        ctx->SetU64(16, ((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                                        ctx->SetU64(31, (ulong)0u + 0x00287838u);
                                        ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0)))));
                                        sub_00294FF0(ctx, ram);
                                        ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(20) + ctx->GetU64(0)))));
                                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)((uint)ctx->GetU32(2)));
                                        ctx->SetS32(17, (int)(ctx->GetS32(3) >> 24));
                                        ctx->SetU64(2, (ulong)((ulong)(ctx->GetS64(17) < 5 ? 1 : 0)));
                                        ctx->SetS32(20, (int)(int)(ctx->GetS32(20) + ctx->GetS32(21)));
                                    }
                                    while (ctx->GetU64(2) != ctx->GetU64(0));
                                    // Setting register 2 to 1 makes notify true, so both the
                                    // notice block and the teardown run.
                                    ctx->SetS32(2, 1);
                                    filled = true;
                                }
                                else
                                {
                                    // The sum is exactly 25 here, so this yields 0 and no report
                                    // is made.
                                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(17) < 25 ? 1 : 0)));
                                }
                            }
                            if (!filled)
                            {
                                // report is true only when the sum was below 25.
                                bool report = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(4, (int)(int)(5308416U));
                                if (report)
                                {
                                    ctx->SetS32(5, (int)(int)(4980736U));
                                    ctx->SetS32(5, (int)(int)(ctx->GetS32(5) + 24704));
                                    ctx->SetS32(4, (int)(int)(ctx->GetS32(4) + 19760));
                                    ctx->SetU64(31, (ulong)0u + 0x00287878u);
                                    ctx->SetU64(6, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                                    // sub_0034A810 gets two fixed addresses and zero. If it
                                    // returns a nonzero pointer, the word it points to becomes the
                                    // second argument to sub_0028D5C8; otherwise that argument is
                                    // zero.
                                    sub_0034A810(ctx, ram);
                                    bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                                    if (hasEntry)
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                    }
                                    ctx->SetS32(6, (int)(int)(4980736U));
                                    ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))));
                                    ctx->SetU64(31, (ulong)0u + 0x00287894u);
                                    ctx->SetS32(6, (int)(int)(ctx->GetS32(6) + 22904));
                                    sub_0028D5C8(ctx, ram);
                                }
                                // Clearing register 2 makes notify false and done true, so these
                                // outcomes skip the notice and the teardown.
                                ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                            }
                            notify = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                            done = !notify;
                        }
                    }
                    // Reached with notify true when the word at offset 152 was zero or the copy
                    // completed, and with notify false when sub_0047C808 returned zero.
                    if (!done)
                    {
                        if (notify)
                        {
                            ctx->SetS32(16, (int)(int)(4980736U));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 184)));
                            ctx->SetS32(16, (int)(int)(ctx->GetS32(16) + 31856));
                            ctx->SetS32(2, (int)3);
                            ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0)))));
                            // The two-word record at frame offsets 0 and 4 holds 3 and a fixed
                            // address. It goes with the word at object+184 to sub_00142DD8, then
                            // with 2 to sub_00141A48. Offset 4 is rewritten between the calls, so
                            // the second call sees the register 16 value whatever the first left
                            // there.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(2));
                            ctx->SetU64(31, (ulong)0u + 0x002878C0u);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
                            sub_00142DD8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
                            ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0)))));
                            ctx->SetU64(31, (ulong)0u + 0x002878D0u);
                            ctx->SetS32(5, (int)2);
                            sub_00141A48(ctx, ram);
                        }
                        // Teardown of object+912 mirrors the object+916 branch. It makes a table
                        // call with 3 if the slot is nonzero, clears the slot either way, and then
                        // calls the object's own entry at offsets 112 and 116.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 912)));
                        ctx->SetS32(5, (int)3);
                        if (ctx->GetU64(6) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132)));
                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                            uint _target2 = ((uint)(ctx->GetS32(3)));
                            ctx->SetU64(31, (ulong)0u + 0x002878F0u);
                            ctx->SetS32(4, (int)(int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_target2, ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 912), ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 132)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 112)))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 116)));
                        uint _target4 = ((uint)(ctx->GetS32(3)));
                        ctx->SetU64(31, (ulong)0u + 0x00287908u);
                        ctx->SetS32(4, (int)(int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_target4, ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                    }
                }
            }
            // Common exit: restores registers 17 to 21 and 31. Each branch above has already
            // reloaded register 16.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
