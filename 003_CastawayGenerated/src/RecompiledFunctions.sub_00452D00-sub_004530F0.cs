/*
 * Each method works on a CPU context and a RAM buffer. It first passes
 * RuntimeDispatcher.CheckEntry the address in its own name and stops if that reports true. Where
 * it needs to, it uses slot 29 as a downward-growing stack to save slot 31 and slots 16 and 17. It
 * passes arguments to callees in slots 4 to 8, leaves results in slot 2, and ends by giving slot
 * 31 to OnReturn. Several methods share one object layout: sub_00452E50 fills it, sub_00452F58
 * stores a new block at offset 0x14, sub_00453030 detaches that block and sub_00452F20 passes it
 * to sub_0043FF00.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_00452E08 with 24 in slot 4, then passes that call's slot 2 result as slot 4 to
        /// sub_00456030. The values loaded into slot 31 before each call are what the callees hand
        /// to OnReturn.
        /// </summary>
        public static unsafe void sub_00452D00(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // 4533504 is 0x452D00, the address in the method name. When CheckEntry returns true
            // the whole body is skipped, including the stack adjustment, so nothing is left to
            // undo.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533504u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // Slot 31 is saved before the first call overwrites it and is read back before the
            // frame is popped; popping first would read a slot outside the frame.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 4533520ul);
            (*ctx).SetS32(4, 24);
            sub_00452E08(ctx, ram);
            (*ctx).SetU64(31, 4533528ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // sub_00452E08 never sets slot 2 itself, so the value passed here is whatever
            // sub_00412C50 left there.
            sub_00456030(ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Same shape as sub_00452D00, but the caller's slot 4 is copied to slot 5 before 24 is
        /// loaded. sub_00452E38 copies slot 5 into slot 2, so sub_00456030 receives the caller's
        /// original slot 4 value.
        /// </summary>
        public static unsafe void sub_00452D28(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533544u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 4533564ul);
            (*ctx).SetS32(4, 24);
            sub_00452E38(ctx, ram);
            (*ctx).SetU64(31, 4533572ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00456030(ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Forwards slot 4 unchanged to sub_00456080 with 2 in slot 5. The frame exists only to
        /// keep slot 31 across that call.
        /// </summary>
        public static unsafe void sub_00452D50(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533584u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 4533600ul);
            (*ctx).SetS32(5, 2);
            sub_00456080(ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Calls a routine chosen at run time from the object in slot 4. The object's first word
        /// gives a table; the signed halfword at table+0x30 is added to the object pointer, and the
        /// word at table+0x34 is the target, called with 3 in slot 5. Example: object 0x1000 with
        /// halfword -8 calls the target with slot 4 = 0xFF8.
        /// </summary>
        public static unsafe void sub_00452D70(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533616u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // A zero slot 4 skips the lookup and the call entirely, so no read is made through
            // address 0, and slot 2 keeps what the caller had.
            bool branch = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            if (!branch) {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                (*ctx).SetS32(5, 3);
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 0x00000030u));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00000034u));
                // The target is copied to a local before slot 4 is changed; slot 4 gets the
                // adjusted object pointer only after the halfword has been read.
                uint addr = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 4533656ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(addr, ctx, ram);
            }
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Returns the address 0x5C0000 - 27120 = 0x5B9610 in slot 2. The next three methods read
        /// at 0x5B961C, 0x5B9620 and 0x5B9624, which are offsets 0xC, 0x10 and 0x14 from it.
        /// </summary>
        public static unsafe void sub_00452DA8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533672u, ctx, ram)) return;
            (*ctx).SetS32(2, (int)6029312u);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)-27120);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        public static unsafe void sub_00452DB8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // Adding 0xFFFF961C to 0x5C0000 wraps in 32 bits to 0x5B961C, which is 0x69E4 below
            // the base. The word there goes to slot 2.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533688u, ctx, ram)) return;
            (*ctx).SetS32(3, (int)6029312u);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF961Cu));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        public static unsafe void sub_00452DC8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // Uses the same wrapping offset as sub_00452DB8, landing on 0x5B9620; slot 3 is left
            // holding 0x5C0000.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533704u, ctx, ram)) return;
            (*ctx).SetS32(3, (int)6029312u);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF9620u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        public static unsafe void sub_00452DD8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // Reads the 16-bit value at 0x5B9624 and stores it through SetZ32, unlike the halfword
            // stored through SetS32 in sub_00452D70.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533720u, ctx, ram)) return;
            (*ctx).SetS32(3, (int)6029312u);
            (*ctx).SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0xFFFF9624u));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Calls sub_00412C50 with three arguments: slot 4 = 0x590000 + 7152 = 0x591BF0, slot 5 =
        /// the caller's slot 4 with its upper 32 bits cleared, and slot 6 = 8. For the 24 passed by
        /// sub_00452D00, slot 5 is 24. The result in slot 2 is left for the caller.
        /// </summary>
        public static unsafe void sub_00452E08(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533768u, ctx, ram)) return;
            (*ctx).SetU64(5, (*ctx).GetU64(4) << 32);
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(4, (int)5832704u);
            // Shifting left and then right by 32 zero-fills the top half. A slot 4 of -1 therefore
            // arrives in slot 5 as 0xFFFFFFFF, not as a 64-bit all-ones value.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (int)7152u);
            (*ctx).SetU64(5, (*ctx).GetU64(5) >> 32);
            (*ctx).SetU64(31, 4533800ul);
            (*ctx).SetS32(6, 8);
            sub_00412C50(ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Copies slot 5 to slot 2 and touches nothing else; sub_00452D28 relies on this to route
        /// its own argument through to sub_00456030.
        /// </summary>
        public static unsafe void sub_00452E38(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533816u, ctx, ram)) return;
            (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Initialises the object at slot 4 and returns it in slot 2. Offset 0 gets 0x500000 +
        /// 21040 = 0x505230; offsets 4, 8 and 0x14 get zero; halfword 0xC gets 1 and halfword 0xE
        /// gets zero. The word at 0x10 is rebuilt through masks.
        /// </summary>
        public static unsafe void sub_00452E50(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // The mask steps always yield 0x01000000. AND with 0xFF000000 keeps only the top byte,
            // OR sets bit 24, and AND with 0x01FF0000 | 0xFFFF = 0x01FFFFFF drops the rest of the
            // top byte. Example: 0xABCDEF12 becomes 0xAB000000, stays 0xAB000000, then ends as
            // 0x01000000.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533840u, ctx, ram)) return;
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000010u));
            (*ctx).SetS32(3, -0x01000000);
            (*ctx).SetS32(6, 0x01000000);
            (*ctx).SetS32(5, 0x01FF0000);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 0x0000FFFFul);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(6));
            (*ctx).SetS32(7, 1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
            (*ctx).SetS32(3, 5242880);
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 0x0000000Cu, (ushort)(*ctx).GetU32(7));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (int)21040u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000010u, (*ctx).GetU32(2));
            // Offset 0 gets the same value that sub_00452EA0 stores first. Offset 0x14 starting at
            // zero lets sub_00452F20 and sub_00452F58 skip their sub_0043FF00 call on a fresh
            // object.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000000u, (*ctx).GetU32(3));
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000004u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000008u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 0x0000000Eu, (ushort)(*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000014u, (*ctx).GetU32(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Takes an object in slot 4 and a flag word in slot 5 and keeps them in slots 16 and 17,
        /// whose 128-bit contents are saved at sp+32 and sp+16. It rewrites offset 0 three times:
        /// 0x505230, then 0x505C08 once sub_00452F20 has run, then 0x4B0000 + 14048 = 0x4B36E0.
        /// </summary>
        public static unsafe void sub_00452EA0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4533920u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetS32(2, (int)5242880u);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)21040u);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // Each store to offset 0 comes before the call that follows it, so each callee sees
            // the object with the value just written.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            (*ctx).SetU64(31, 4533960ul);
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            sub_00452F20(ctx, ram);
            (*ctx).SetS32(2, (int)5242880u);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000004u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)23560u);
            // A zero word at offset 4 skips sub_00412B00. Otherwise sub_00412B00 is called with
            // that word in slot 4 and the object in slot 5.
            bool branch = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            if (!branch) {
                (*ctx).SetU64(31, 4533988ul);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_00412B00(ctx, ram);
            }
            (*ctx).SetS32(2, (int)4915200u);
            (*ctx).SetU64(3, (*ctx).GetU64(17) & 0x00000001u);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)14048u);
            // Only bit 0 of the flag word matters. When it is set, sub_00412CE0 gets slot 4 =
            // 0x590000 - 23344 = 0x58A4D0 and the object in slot 5.
            bool branch2 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            if (!branch2) {
                (*ctx).SetS32(4, (int)5832704u);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4534024ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (int)-23344u);
                sub_00412CE0(ctx, ram);
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// When the word at offset 0x14 of the object in slot 4 is non-zero, passes it to
        /// sub_0043FF00 with 3 in slot 5 and then clears the field, so a repeated call does
        /// nothing. Slot 16 is restored on both paths.
        /// </summary>
        public static unsafe void sub_00452F20(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534048u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u));
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            }
            else {
                (*ctx).SetU64(31, 4534084ul);
                (*ctx).SetS32(5, 3);
                sub_0043FF00(ctx, ram);
                // The object pointer survives the call in slot 16. Clearing afterwards keeps
                // offset 0x14 from still naming the block already given to sub_0043FF00.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u, (*ctx).GetU32(0));
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            }
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Stores a new block at offset 0x14 of the object in slot 4, built from the value in slot
        /// 5, which is kept in slot 17. The 80-byte frame holds a 32-byte work area at sp, slot 31
        /// at sp+32 and slots 17 and 16 at sp+48 and sp+64. The work area goes to sub_003D9A80
        /// first and to sub_003D9AB0 with 2 on both exits.
        /// </summary>
        public static unsafe void sub_00452F58(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534104u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u));
            // Does the same step as sub_00452F20 inline: a non-zero old block goes to sub_0043FF00
            // with 3 and the field is cleared before anything new is made.
            bool branch = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!branch) {
                (*ctx).SetU64(31, 4534144ul);
                (*ctx).SetS32(5, 3);
                sub_0043FF00(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u, (*ctx).GetU32(0));
            }
            (*ctx).SetU64(31, 4534156ul);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_003D9A80(ctx, ram);
            (*ctx).SetS32(6, 1179385856);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(6) | 0x00005348u);
            (*ctx).SetS32(7, 3);
            (*ctx).SetU64(31, 4534184ul);
            (*ctx).SetS32(8, 3);
            // sub_003C5DA8 gets the work area, slot 17, slot 6 = 0x464C0000 | 0x5348 = 0x464C5348,
            // and 3 in both slots 7 and 8. A zero result takes the short exit and leaves offset
            // 0x14 at zero.
            sub_003C5DA8(ctx, ram);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4534204ul);
                (*ctx).SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            }
            else {
                (*ctx).SetU64(31, 4534220ul);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // After sub_003D9B48, the low 24 bits of the work-area word at sp+0x10 replace
                // those of offset 0x10, while its top byte is kept. Example: old 0x01000000 with
                // work word 0x12ABCDEF gives 0x01ABCDEF.
                sub_003D9B48(ctx, ram);
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
                (*ctx).SetS32(2, 16711680);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000010u));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 0x0000FFFFul);
                (*ctx).SetS32(4, -0x01000000);
                (*ctx).SetU64(5, (*ctx).GetU64(5) & (*ctx).GetU64(2));
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(4));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(5));
                (*ctx).SetS32(4, 8);
                (*ctx).SetU64(31, 4534264ul);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000010u, (*ctx).GetU32(3));
                // sub_003C03B0 is called with 8 in slot 4. sub_00453068 then zeroes the first two
                // words of its result and hands the same pointer back in slot 2.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 4534272ul);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00453068(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4534288ul);
                // The new block is stored at offset 0x14 before sub_00440068 receives it with slot
                // 17, so the object already refers to it during that call.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u, (*ctx).GetU32(2));
                sub_00440068(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4534300ul);
                (*ctx).SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            }
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Calls sub_004129C8 with the word at offset 4 and the object. It then returns the old
        /// offset 0x14 value in slot 2 and leaves zero there, so a later sub_00452F20 will not pass
        /// that block to sub_0043FF00.
        /// </summary>
        public static unsafe void sub_00453030(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534320u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4534348ul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000004u));
            sub_004129C8(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000014u, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Zeroes the two 32-bit words at slot 4 and returns the same address in slot 2. It writes
        /// 8 bytes and nothing beyond them.
        /// </summary>
        public static unsafe void sub_00453068(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534376u, ctx, ram)) return;
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000000u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000004u, (*ctx).GetU32(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Returns 1 or 0 in slot 2. sub_004641F0 gets the word at slot 4's address and slot 5 = 0.
        /// It also gets slot 6 pointing at sp, where the caller's slot 5 has been stored, and zero
        /// in slots 7 and 8. Its result is kept in slot 16 and passed to sub_0047CA6C.
        /// </summary>
        public static unsafe void sub_00453078(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534392u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU32(5));
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4534432ul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            sub_004641F0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4534444ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_0047CA6C(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetS64(4) < 4L ? 1ul : 0ul);
            // A count below 4 returns 0 without calling sub_0047DE90; the test is signed, so
            // negative counts do too. Otherwise sub_0047DE90 gets slot 16 + count - 4 and 0x500000
            // + 19192 = 0x504AF8. Example: count 10 passes slot 16 + 6.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            else {
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -4);
                (*ctx).SetS32(5, (int)5242880u);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                (*ctx).SetU64(31, 4534480ul);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + (int)19192u);
                // The unsigned "less than 1" test turns slot 2 into 1 exactly when sub_0047DE90
                // returned zero, and into 0 for any other value.
                sub_0047DE90(ctx, ram);
                (*ctx).SetU64(2, (*ctx).GetU64(2) < 1ul ? 1ul : 0ul);
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Adds 24 to slot 2 and continues straight into sub_004530F0 without setting slot 31, so
        /// that method's OnReturn goes back to this method's caller.
        /// </summary>
        public static unsafe void sub_004530E8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534504u, ctx, ram)) return;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)24u);
            sub_004530F0(ctx, ram);
        }
        /// <summary>
        /// Returns in slot 2 one 32-bit entry from a table tied to the object in slot 4.
        /// sub_004641F0 gets the object's first word, the caller's slot 5, and stack addresses in
        /// slots 6 to 8. The word then read back from sp is the index, and the word at offset 4 of
        /// the object is the table base.
        /// </summary>
        public static unsafe void sub_004530F0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4534512u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // OR-ing 4 and 8 into the stack address gives sp+4 and sp+8 only while bits 2 and 3 of
            // slot 29 are clear.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(29) | 0x00000004u);
            (*ctx).SetU64(8, (*ctx).GetU64(29) | 0x00000008u);
            (*ctx).SetU64(31, 4534548ul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // Afterwards the index is scaled by 4 and added to the base: index 3 with base 0x1000
            // reads 0x100C. Slot 16 is restored before that final load, which needs only slot 3.
            sub_004641F0(ctx, ram);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000004u));
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000000u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
