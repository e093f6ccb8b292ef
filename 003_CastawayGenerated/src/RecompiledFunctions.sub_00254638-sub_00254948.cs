/*
 * Six routines that run against an emulated PS2 CPU context. Each takes the register file `ctx`
 * and the `ram` buffer, reads arguments from registers 4 to 7 and returns its result in register
 * 2. Register 0 always reads as zero, so adding it is a plain copy. Before each call to another
 * routine, register 31 is loaded with the return address. Registers 16 to 21 are saved in a stack
 * frame on entry and restored before `OnReturn`, because the called routines may overwrite them.
 * Two of the routines walk entries produced by `sub_0021B880` and match a 16-bit key, and the rest
 * look up, compare or create records.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Walks the entries that `sub_0021B880` yields for register 4. It keeps those that
        /// `sub_001D9E30` accepts against register 5, whose key matches, and whose +22 field is not
        /// -1. It returns the zero-based match selected by register 6, or 0 if the walk runs out
        /// first.
        /// </summary>
        public static unsafe void sub_00254638(CpuContext* ctx, byte* ram)
        {
            // When `CheckEntry` reports true, the whole body, including frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(2442808, ctx, ram)) return;
            // The 112-byte frame holds six 16-byte register slots from offset 16 to 96, plus the
            // return address at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, (ctx->GetVec(17)));
            // Register 16 is the walk cursor. It starts at 0, so the first `sub_0021B880` call
            // begins from the start.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, (ctx->GetVec(19)));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(20)));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, (ctx->GetVec(18)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(21)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ctx->GetU64(31)));
            // The key is the signed 16-bit value at +20 of the record that the second argument
            // points to at +56.
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56))));
            ctx->SetS32(18, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20))))));
            bool cond = !((ctx->GetU64(18) == ctx->GetU64(0)));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            // A zero key skips the walk and returns 0.
            if (!cond)
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // Register 21 holds the constant 1, which becomes the "field is -1" flag in the
                // +22 test.
                ctx->SetS32(21, (1));
                while (true)
                {
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, (2442980));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // Called with the previous cursor in register 5. A zero result ends the walk
                    // with a 0 return.
                    sub_0021B880(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if ((ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (2442904));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // Register 5 is the saved second argument. A zero result rejects this entry
                    // and moves on to the next one.
                    sub_001D9E30(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) continue;
                    ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56))));
                    ctx->SetS32(2, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 20))))));
                    if (!((ctx->GetU64(2) == ctx->GetU64(18)))) continue;
                    // The key here equals the nonzero register 18, so this condition is false and
                    // the +22 test always runs.
                    bool cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond2)
                    {
                        ctx->SetS32(2, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 22))))));
                        ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                        // `~v` is zero only when the sign-extended +22 field is -1. Only then does
                        // register 3 keep the 1 from register 21.
                        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                        if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(0));
                    }
                    // Entries whose +22 field is -1 are skipped.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0))) continue;
                    // The counter is tested before it is decremented. With register 6 = 2, the
                    // first two matches take it 2→1→0, and the third match returns.
                    bool cond3 = (ctx->GetU64(17) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    if (cond3)
                    {
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        break;
                    }
                }
            }
            // Restores the saved registers in the same offsets used on entry, then pops the frame.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
            ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Same walk as `sub_00254638`, but it returns the first accepted, key-matching entry whose
        /// +22 field is -1. If the key is zero or the walk ends, it returns the second argument
        /// itself.
        /// </summary>
        public static unsafe void sub_00254718(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2443032, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, (ctx->GetVec(17)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(19)));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, (ctx->GetVec(18)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(20)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ctx->GetU64(31)));
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56))));
            ctx->SetS32(18, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20))))));
            bool cond = !((ctx->GetU64(18) == ctx->GetU64(0)));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            if (!cond)
            {
                // A zero key returns the second argument unchanged.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(20, (1));
                while (true)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (2443180));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0021B880(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if ((ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        // When the walk is exhausted, the fallback is again the second argument,
                        // not 0.
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (2443112));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001D9E30(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) continue;
                    ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56))));
                    ctx->SetS32(2, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 20))))));
                    if (!((ctx->GetU64(2) == ctx->GetU64(18)))) continue;
                    bool cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond2)
                    {
                        ctx->SetS32(2, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 22))))));
                        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                        if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(0));
                    }
                    // Register 2 is set to the entry before the test, so a break returns that
                    // entry. Otherwise the walk continues past entries whose +22 field is not -1.
                    bool cond3 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    if (cond3) break;
                }
            }
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Looks up a value through `sub_0021D8E8` and `sub_00455258`. It returns that value, or -1
        /// when any step yields zero.
        /// </summary>
        public static unsafe void sub_002547E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2443232, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(16)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetU64(31)));
            // Register 4 is passed on unchanged to `sub_0021D8E8` and also kept in register 16 for
            // the later +1736 read.
            ctx->SetU64(31, (2443252));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0021D8E8(ctx, ram);
            bool found = false;
            // All three pointers, the call result, its +8 field and that record's +52 field, must
            // be nonzero to reach the second call. The +52 value becomes its second argument.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8))));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52))));
                    if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1736))));
                        found = true;
                    }
                }
            }
            if (!found)
            {
                // Loading -65536 and then ORing in 65535 sets every bit, so the result is -1.
                ctx->SetS32(2, (-65536));
                ctx->SetU64(2, ctx->GetU64(2) | (65535));
            }
            else
            {
                ctx->SetU64(31, (2443304));
                // Register 6 points at the 16-byte slot at the bottom of the frame, which
                // `sub_00455258` uses as an output slot.
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00455258(ctx, ram);
                bool cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The slot is read whether or not the call succeeded. A zero call result then
                // overrides it with -1.
                ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0))));
                if (!cond)
                {
                    ctx->SetS32(3, (-65536));
                    ctx->SetU64(3, ctx->GetU64(3) | (65535));
                }
                // Returns the slot value, or -1 if that value is zero. For example, a slot holding
                // 5 returns 5 and a slot holding 0 returns -1.
                ctx->SetS32(2, (-65536));
                ctx->SetU64(2, ctx->GetU64(2) | (65535));
                if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(3));
            }
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Finds or builds an object for the pair (field +80 of the first argument, field +132 of
        /// the second). It attaches the object through `sub_00260080` and stores the result, or 0,
        /// in the word that the second argument points to.
        /// </summary>
        public static unsafe void sub_00254858(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2443352, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(19)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, (ctx->GetVec(17)));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(18)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ctx->GetU64(31)));
            // Register 18 keeps the +80 field for every later call, and register 17 keeps the +132
            // field.
            ctx->SetS32(18, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80))));
            ctx->SetS32(17, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 132))));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (2443400));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // A nonzero result is an existing object, which goes straight to attachment.
            sub_00262368(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool attach = true;
            if (!((ctx->GetU64(16) == ctx->GetU64(0))))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
            else
            {
                // Builds a new object: `sub_003C03B0` receives 16, its result is passed to
                // `sub_001DEB58`, and the +132 value is stored at +8 of the new object.
                ctx->SetU64(31, (2443420));
                ctx->SetS32(4, (16));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, (2443428));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001DEB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(17));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (2443452));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA90(ctx, ram);
                // Field +12 points to a table. The 16-bit value at +96 is added to the object
                // address to form the first argument, and the word at +100 is the call target.
                ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12))));
                ctx->SetS32(4, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96))))));
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100))));
                uint pc = ctx->GetU32(2);
                ctx->SetU64(31, (2443472));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(pc, ctx, ram);
                // A nonzero result from the indirect call leads to attachment. A zero result takes
                // the failure path instead.
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else
                {
                    bool cond = (ctx->GetU64(16) == ctx->GetU64(0));
                    // Register 5 = 3 is the argument to the second table call, which uses the
                    // offset at +8 and the target at +12. After it, 0 is returned and nothing is
                    // attached.
                    ctx->SetS32(5, (3));
                    if (!cond)
                    {
                        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12))));
                        ctx->SetS32(4, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8))))));
                        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12))));
                        uint pc2 = ctx->GetU32(3);
                        ctx->SetU64(31, (2443508));
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(pc2, ctx, ram);
                    }
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    attach = false;
                }
            }
            // On both paths that reach here, register 4 holds the +80 field and register 16 holds
            // the object.
            if (attach)
            {
                ctx->SetU64(31, (2443524));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00260080(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            // Runs on every path, so the second argument's first word always receives either the
            // object or 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Leaf routine with no frame or calls. It returns 1 when the signed 16-bit field at +188
        /// of the first argument's +56 record is below the same field for the second argument.
        /// Otherwise it returns 0.
        /// </summary>
        public static unsafe void sub_00254930(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2443568, ctx, ram)) return;
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56))));
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56))));
            ctx->SetS32(4, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 188))))));
            ctx->SetS32(2, (int)(((short)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 188))))));
            // The comparison is signed. For example, fields of -3 and 2 give 1, and fields of 2
            // and 2 give 0.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Creates an object through `sub_0021C5A0`, using a per-owner counter. It then stores a
        /// second freshly built value at +188 of that object and returns the object.
        /// </summary>
        public static unsafe void sub_00254948(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2443592, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(17)));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ctx->GetU64(31)));
            ctx->SetU64(31, (2443620));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // Registers 4 and 5 still hold the original arguments for this call. They were only
            // copied into registers 16 and 17.
            sub_001E27A0(ctx, ram);
            // The unsigned 16-bit counter at +1816 of the first argument is read.
            ctx->SetZ32(3, (uint)((Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1816))));
            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The incremented value is written back as 16 bits. Register 6 receives that same
            // value sign-extended from its low 16 bits.
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(6, (int)ctx->GetU32(3) << 16);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1816, (ushort)ctx->GetU32(3));
            ctx->SetU64(31, (2443656));
            // Shifting left 16 bits and then arithmetically right 16 bits sign-extends the value.
            // For example, a counter of 0x7FFF gives 0x8000 stored and -32768 passed, and 0xFFFF
            // gives 0 for both.
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            sub_0021C5A0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (2443668));
            ctx->SetS32(4, (820));
            // `sub_003C03B0` receives 820, and its result is passed to `sub_0012A6B8` with a zero
            // second argument.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (2443680));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0012A6B8(ctx, ram);
            // Register 16 now holds the object returned by `sub_0021C5A0`, so the new value lands
            // in that object, not in the first argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetU32(2));
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
