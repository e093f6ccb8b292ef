/*
 * Runs one guest routine against the register file in ctx and the guest memory in ram. It walks a
 * table of signed byte entries that starts 4 bytes past the pointer passed in register 4, using
 * indexes returned by sub_001EFB40. Each entry is compared with the values 0, 1, 2 and 3, and the
 * result decides the next step: move on to a neighbouring entry, call a handler address read from
 * the object, or call sub_001DDD08 and then sub_001B47A0 with a fixed code. On several paths a
 * global word at 4784128+10540 is filled on first use through sub_003C03B0 and sub_00273678, and
 * then handed to sub_002737C8. Each early exit leaves its own value in register 2 (63 or 70
 * through 77), and the normal end leaves 0. Every path past the entry check goes through one
 * shared epilogue that restores the saved registers.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its input in register 4 and returns its result in register 2. Registers 16 to 22
        /// and 31 are saved in the stack frame and restored before returning, so callers see them
        /// unchanged.
        /// </summary>
        public static unsafe void sub_001F1D90(CpuContext* ctx, byte* ram)
        {
            // 2039184 is 0x1F1D90 in hex, the same value that appears in the method name. When
            // CheckEntry returns true the method returns at once, before the stack frame is built,
            // so no registers or memory have been touched.
            if (RuntimeDispatcher.CheckEntry(2039184u, ctx, ram))
            {
                return;
            }
            // Reserves a 128-byte frame by subtracting from register 29 with 32-bit wraparound.
            // For example, 1000000 becomes 999872. The epilogue adds 0x80 back, so the two amounts
            // must stay equal.
            ctx->SetS32(29, (global::System.Int32)(((global::System.UInt32)((global::System.Int64)ctx->GetS32(29))) + unchecked((global::System.UInt32)((global::System.Int64)(-128)))));
            // Register 5 = 41 and register 4 = 1 (set below) are the two arguments for the first
            // sub_001EFB40 call. They are placed between the saves, and nothing in between changes
            // them.
            ctx->SetS32(5, (global::System.Int32)41);
            // Saves register 20 before it is overwritten on the next line. The frame holds
            // register 31 as 8 bytes at offset 0 and seven 16-byte registers at offsets 16 to 112,
            // which fits within the 128 bytes reserved.
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
            ctx->SetU64(20, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(4)) + ((global::System.UInt64)ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
            ctx->SetS32(4, (global::System.Int32)1);
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
            ctx->SetS32(19, (global::System.Int32)1);
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            // Before every call the code loads register 31 with that call's own link value, and
            // the callee relies on it. Any new call needs the same setup.
            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039244));
            ctx->SetS32(21, (global::System.Int32)1);
            RecompiledFunctions.sub_001EFB40(ctx, ram);
            // A single pass: every break jumps straight to the epilogue. Register 2 is set just
            // before each break, so that value is what the caller receives.
            do
            {
                ctx->SetU64(17, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                // Builds the entry address as pointer + 4 + index with 32-bit wraparound. For
                // example, pointer 0x1000 and index 5 give 0x1009.
                ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(20))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(4u))))));
                ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(2))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(17)))));
                // The entry is sign-extended, so a byte of 0xFF reads as -1 and can never equal
                // the small values tested below.
                ctx->SetS32(3, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(20))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(4u))))));
                }
                else
                {
                    // An entry of 0 is marked as 1, taking the value from register 21. Nothing
                    // earlier in this pass can clear register 21, so it is still 1 here.
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 0), (byte)(ctx->GetU32(21) & 0xFF));
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)5308416));
                    // Reads a pointer stored at 5308416+20136, then the word at offset 60 of the
                    // object it points to.
                    ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20136u))))));
                    ctx->SetS32(3, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 60u))))));
                    // Signed compare: register 3 becomes 1 when that word is below 12. For
                    // example, 11 gives 1 and takes the exit with 63, while 12 gives 0 and
                    // continues.
                    ctx->SetU64(3, (global::System.UInt64)((ctx->GetS64(3) < unchecked((global::System.Int64)((global::System.Int32)(12)))) ? 1U : 0U));
                    bool _ctf_0 = ctx->GetU64(3) == ctx->GetU64(0);
                    // Register 16 is set before the branch because the global slot at offset 10540
                    // from it is read inside the branch.
                    ctx->SetS32(16, (global::System.Int32)4784128);
                    if (!_ctf_0)
                    {
                        // The slot is read twice: once for the zero test, and once into register 4
                        // as the argument for sub_002737C8 when the slot is already filled.
                        ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                        bool _ctf_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                        if (!_ctf_1)
                        {
                            // The slot is empty, so it is filled once. sub_003C03B0 is called with
                            // 140, its result goes to sub_00273678 in register 4, and
                            // sub_00273678's result is stored in the slot. Later passes find the
                            // slot nonzero and reuse the stored value.
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039316));
                            ctx->SetS32(4, (global::System.Int32)140);
                            RecompiledFunctions.sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039324));
                            ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                            RecompiledFunctions.sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u), ctx->GetU32(2));
                            // Reloads the freshly stored slot value into register 4, so both paths
                            // reach sub_002737C8 with the same argument.
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                        }
                        // The second argument is formed by ORing the low bits 2759 into the 64-bit
                        // sign-extended value -61800448.
                        ctx->SetS32(5, (global::System.Int32)(-61800448));
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039344));
                        ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2759U)));
                        RecompiledFunctions.sub_002737C8(ctx, ram);
                        // Exit value 63. The entry stays 1, and the rest of the table is not
                        // examined in this pass.
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)63)));
                        break;
                    }
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(20))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(4u))))));
                }
                // Register 4 = 1 is used here only as the value to compare against.
                ctx->SetS32(4, (global::System.Int32)(((global::System.Int64)1)));
                ctx->SetS32(22, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(2))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(17)))));
                ctx->SetS32(3, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(22) + 0))));
                bool _ctf_2 = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetU64(18, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                if (!_ctf_2)
                {
                    // With arguments 2 and 411, sub_001EFB40 returns a second index in register
                    // 16. The three entries at that index and the two after it are checked one by
                    // one.
                    ctx->SetS32(4, (global::System.Int32)2);
                    ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039388));
                    ctx->SetS32(5, (global::System.Int32)411);
                    RecompiledFunctions.sub_001EFB40(ctx, ram);
                    ctx->SetU64(16, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                    ctx->SetS32(4, (global::System.Int32)2);
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    ctx->SetS32(2, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                    bool _ctf_3 = !(ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetS32(3, 3);
                    if (!_ctf_3)
                    {
                        // The entry is 2. sub_001DDD08's result becomes register 4, and
                        // sub_001B47A0 is then called with 411 and a zero third argument.
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039420));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetS32(5, (global::System.Int32)411);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039436));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        if (!_ctf_4)
                        {
                            // A zero result from sub_001B47A0 leads to the same fill-on-first-use
                            // of the global slot, followed by sub_002737C8 with a second argument
                            // built from -147914752 and 2620. Register 17 is reused as the base
                            // because this path always exits.
                            ctx->SetS32(17, (global::System.Int32)4784128);
                            ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039468));
                                ctx->SetS32(4, (global::System.Int32)140);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039476));
                                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                                RecompiledFunctions.sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u), ctx->GetU32(2));
                            }
                            ctx->SetS32(5, (global::System.Int32)(-147914752));
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039496));
                            ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                            RecompiledFunctions.sub_002737C8(ctx, ram);
                            ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        }
                        ctx->SetS32(3, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                        // The entry that was 2 becomes 3. For example, entries [2, x, y] at the
                        // second index end as [3, x, y], and the method returns 70.
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)70)));
                        break;
                    }
                    // The 3 test is captured before register 16 is advanced. An entry that is
                    // neither 2 nor 3, such as 0, clears both flags; an entry of 3 leaves them
                    // set.
                    bool _ctf_6 = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(16, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(16))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(0x1u))))));
                    if (!_ctf_6)
                    {
                        ctx->SetU64(19, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetU64(21, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                    }
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    ctx->SetS32(2, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                    if (ctx->GetU64(2) == ctx->GetU64(4))
                    {
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039556));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        // Same sequence as the first entry, but sub_001B47A0 receives 412, and the
                        // exit value is 71.
                        ctx->SetS32(5, (global::System.Int32)412);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039572));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        if (!_ctf_8)
                        {
                            ctx->SetS32(17, (global::System.Int32)4784128);
                            ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039604));
                                ctx->SetS32(4, (global::System.Int32)140);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039612));
                                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                                RecompiledFunctions.sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u), ctx->GetU32(2));
                            }
                            ctx->SetS32(5, (global::System.Int32)(-147914752));
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039632));
                            ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                            RecompiledFunctions.sub_002737C8(ctx, ram);
                            ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        }
                        ctx->SetS32(3, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)71)));
                        break;
                    }
                    // Same flag rule for the second entry, then register 16 moves on to the third.
                    bool _ctf_10 = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(16, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(16))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(0x1u))))));
                    if (!_ctf_10)
                    {
                        ctx->SetU64(19, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetU64(21, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                    }
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    ctx->SetS32(2, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                    if (ctx->GetU64(2) == ctx->GetU64(4))
                    {
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039692));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        // Third entry: code 413, exit value 72.
                        ctx->SetS32(5, (global::System.Int32)413);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039708));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        if (!_ctf_12)
                        {
                            ctx->SetS32(17, (global::System.Int32)4784128);
                            ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039740));
                                ctx->SetS32(4, (global::System.Int32)140);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039748));
                                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                                RecompiledFunctions.sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u), ctx->GetU32(2));
                            }
                            ctx->SetS32(5, (global::System.Int32)(-147914752));
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039768));
                            ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                            RecompiledFunctions.sub_002737C8(ctx, ram);
                            ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        }
                        ctx->SetS32(3, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)72)));
                        break;
                    }
                    // Last flag check in this run. Register 16 is not advanced, because no further
                    // entry is read through it.
                    bool _ctf_14 = ctx->GetU64(2) == ctx->GetU64(3);
                    if (!_ctf_14)
                    {
                        ctx->SetU64(19, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetU64(21, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                    }
                    bool _ctf_15 = ctx->GetU64(19) == ctx->GetU64(0);
                    if (!_ctf_15)
                    {
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039820));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(22) + 0), (byte)(ctx->GetU32(3) & 0xFF));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        // Code 41 for sub_001B47A0 in this case.
                        ctx->SetS32(5, (global::System.Int32)41);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039836));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // The exit value 73 is set first. A nonzero result leaves at once, and the
                        // global slot is not touched.
                        ctx->SetS32(2, (global::System.Int32)73);
                        if (_ctf_16)
                        {
                            break;
                        }
                        // A zero result fills the slot if needed and calls sub_002737C8. Both
                        // outcomes return 73.
                        ctx->SetS32(16, (global::System.Int32)4784128);
                        ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039868));
                            ctx->SetS32(4, (global::System.Int32)140);
                            RecompiledFunctions.sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039876));
                            ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                            RecompiledFunctions.sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u), ctx->GetU32(2));
                        }
                        ctx->SetS32(5, (global::System.Int32)(-147914752));
                        ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039896));
                        ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                        RecompiledFunctions.sub_002737C8(ctx, ram);
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)73)));
                        break;
                    }
                }
                ctx->SetS32(17, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(17))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(0x1u))))));
                ctx->SetS32(16, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(17)))));
                ctx->SetS32(2, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 0))));
                bool _ctf_18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(19, 1);
                if (!_ctf_18)
                {
                    // Entry 0: the object's first word is treated as a pointer. The signed
                    // halfword at offset 48 of that pointer is added to the incoming pointer to
                    // form register 4, and the word at offset 52 is the handler address. For
                    // example, a halfword of -8 passes the pointer minus 8.
                    ctx->SetS32(3, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 0))))));
                    ctx->SetS32(5, (global::System.Int32)4);
                    ctx->SetS32(6, (global::System.Int32)((global::System.Int32)19));
                    ctx->SetS32(4, (global::System.Int32)(((global::System.Int64)((global::System.Int16)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))))));
                    ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u))))));
                    // The handler address is captured before register 31 and register 4 are
                    // changed. The call then receives 4 and 19 in registers 5 and 6.
                    uint __target_6 = ctx->GetU32(2);
                    ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039952));
                    ctx->SetS32(4, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(20))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(4)))));
                    RuntimeDispatcher.CallIndirect(__target_6, ctx, ram);
                    // A zero result from the handler clears register 19 and continues. Any other
                    // result calls sub_001DDD08 and then sub_001B47A0 with 842.
                    bool _ctf_20 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (_ctf_20)
                    {
                        ctx->SetU64(19, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                    }
                    else
                    {
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039968));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetS32(5, (global::System.Int32)842);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2039984));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        // Register 19 is 1 on this path, so the entry becomes 1 before the method
                        // exits with 74.
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 0), (byte)(ctx->GetU32(19) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)74)));
                        break;
                    }
                }
                ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(17)))));
                ctx->SetS32(3, (global::System.Int32)((global::System.Int32)1));
                // Register 20 now holds the entry value, and the incoming pointer is no longer in
                // it. Inside the branch below, register 20 therefore equals 1.
                ctx->SetS32(20, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                bool _ctf_21 = !(ctx->GetU64(20) == ctx->GetU64(3));
                // Register 4 = 2 is set before the branch because it is also the first argument to
                // sub_001EFB40.
                ctx->SetS32(4, 2);
                if (!_ctf_21)
                {
                    ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040024));
                    ctx->SetS32(5, (global::System.Int32)421);
                    // With arguments 2 and 421, sub_001EFB40 returns another index in register 16.
                    // Two entries from it are examined in this stage.
                    RecompiledFunctions.sub_001EFB40(ctx, ram);
                    ctx->SetU64(16, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                    ctx->SetS32(7, 2);
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    ctx->SetS32(3, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                    bool _ctf_22 = !(ctx->GetU64(3) == ctx->GetU64(7));
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                    if (!_ctf_22)
                    {
                        // The entry is 2: the same call sequence with code 421. The entry becomes
                        // 3, and the method exits with 75.
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040056));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetS32(5, (global::System.Int32)421);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040072));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        if (!_ctf_24)
                        {
                            ctx->SetS32(17, (global::System.Int32)4784128);
                            ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040104));
                                ctx->SetS32(4, (global::System.Int32)140);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040112));
                                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                                RecompiledFunctions.sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u), ctx->GetU32(2));
                            }
                            ctx->SetS32(5, (global::System.Int32)(-147914752));
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040132));
                            ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                            RecompiledFunctions.sub_002737C8(ctx, ram);
                            ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        }
                        ctx->SetS32(3, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)75)));
                        break;
                    }
                    // Compared against register 2, which holds 3. Any other value clears both
                    // flags before register 16 moves to the next entry.
                    bool _ctf_26 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(16, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(16))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(0x1u))))));
                    if (!_ctf_26)
                    {
                        ctx->SetU64(19, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetU64(21, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                    }
                    ctx->SetS32(6, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    ctx->SetS32(2, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(6) + 0))));
                    bool _ctf_28 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    if (!_ctf_28)
                    {
                        // A second entry of 1 is promoted to 2 when the word at offset 60 of the
                        // object read via 5308416+20136 equals 17. For example, 1 with 17 becomes
                        // 2 and exits with 76; 1 with 16 stays 1 and clears the flags.
                        ctx->SetS32(4, (global::System.Int32)5308416);
                        ctx->SetS32(5, (global::System.Int32)((global::System.Int32)17));
                        ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 20136u))))));
                        ctx->SetS32(3, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 60u))))));
                        bool _ctf_30 = ctx->GetU64(3) == ctx->GetU64(5);
                        if (_ctf_30)
                        {
                            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(6) + 0), (byte)(ctx->GetU32(7) & 0xFF));
                        }
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                    }
                    ctx->SetS32(3, (global::System.Int32)((global::System.Int32)2));
                    ctx->SetS32(4, (global::System.Int32)((global::System.SByte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0))));
                    bool _ctf_32 = !(ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                    if (!_ctf_32)
                    {
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040236));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        // Code 422 for this entry. The entry becomes 3, and the method exits with
                        // 76.
                        ctx->SetS32(5, (global::System.Int32)422);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040252));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_34 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        if (!_ctf_34)
                        {
                            ctx->SetS32(17, (global::System.Int32)4784128);
                            ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040284));
                                ctx->SetS32(4, (global::System.Int32)140);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040292));
                                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                                RecompiledFunctions.sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u), ctx->GetU32(2));
                            }
                            ctx->SetS32(5, (global::System.Int32)(-147914752));
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u))))));
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040312));
                            ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                            RecompiledFunctions.sub_002737C8(ctx, ram);
                            ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        }
                        ctx->SetS32(3, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(16)))));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)76)));
                        break;
                    }
                    // Register 4 holds the entry and register 2 holds 3. An entry other than 3
                    // clears both flags.
                    bool _ctf_36 = ctx->GetU64(4) == ctx->GetU64(2);
                    if (!_ctf_36)
                    {
                        ctx->SetU64(19, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetU64(21, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                    }
                    // Register 19 is still 1 only if both entries in this stage were 3. In that
                    // case sub_001B47A0 is called with code 42.
                    bool _ctf_37 = ctx->GetU64(19) == ctx->GetU64(0);
                    if (!_ctf_37)
                    {
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040364));
                        RecompiledFunctions.sub_001DDD08(ctx, ram);
                        ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                        ctx->SetS32(5, (global::System.Int32)42);
                        ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040380));
                        ctx->SetU64(6, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                        RecompiledFunctions.sub_001B47A0(ctx, ram);
                        bool _ctf_38 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        if (!_ctf_38)
                        {
                            // Register 16 is reused as the slot base because the entry is
                            // addressed through register 17 below.
                            ctx->SetS32(16, (global::System.Int32)4784128);
                            ctx->SetS32(2, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040412));
                                ctx->SetS32(4, (global::System.Int32)140);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040420));
                                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(2)) + ((global::System.UInt64)ctx->GetU64(0))));
                                RecompiledFunctions.sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u), ctx->GetU32(2));
                            }
                            ctx->SetS32(5, (global::System.Int32)(-147914752));
                            ctx->SetS32(4, (global::System.Int32)(unchecked((global::System.Int32)((global::System.UInt32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u))))));
                            ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040440));
                            ctx->SetU64(5, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(5)) | ((global::System.UInt64)2620U)));
                            RecompiledFunctions.sub_002737C8(ctx, ram);
                            ctx->SetS32(2, (global::System.Int32)((global::System.Int32)3));
                        }
                        // The entry at the first index (which read 1) is set to 3 after the calls,
                        // unlike the 73 path, where the write comes first. The method then exits
                        // with 77.
                        ctx->SetS32(3, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(17)))));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2) & 0xFF));
                        ctx->SetS32(2, (global::System.Int32)(((global::System.Int64)77)));
                        break;
                    }
                }
                // Reached when no exit was taken. Register 4 = 0 is the first argument for
                // sub_001EFB40, set before the branch.
                bool _ctf_39 = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetU64(4, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
                if (!_ctf_39)
                {
                    ctx->SetU64(31, (global::System.UInt64)((global::System.Int32)2040476));
                    ctx->SetS32(5, (global::System.Int32)4);
                    // While register 21 is still 1, sub_001EFB40 is called with 0 and 4, and the
                    // entry at the index it returns is set to 3. For example, if the first two
                    // entries read 2 and 0, neither flag-clearing check ran, so this marking
                    // happens.
                    RecompiledFunctions.sub_001EFB40(ctx, ram);
                    ctx->SetS32(2, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(18))) + ((global::System.UInt32)((global::System.Int64)ctx->GetS32(2)))));
                    ctx->SetS32(3, 3);
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 0), (byte)(ctx->GetU32(3) & 0xFF));
                }
                // The normal end returns 0 in register 2.
                ctx->SetU64(2, (global::System.UInt64)(((global::System.UInt64)ctx->GetU64(0)) + ((global::System.UInt64)ctx->GetU64(0))));
            }
            while (false);
            // Restores registers 16 to 22 from the same offsets the prologue used. Changing one
            // offset without the other would swap saved values.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, (global::System.UInt64)Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
            // Releases the 128-byte frame, returning register 29 to its value on entry.
            ctx->SetS32(29, (global::System.Int32)((global::System.Int32)((global::System.UInt32)((global::System.Int64)ctx->GetS32(29))) + ((global::System.UInt32)((global::System.Int64)unchecked((global::System.Int32)(0x80u))))));
            // Resumes the caller at the register 31 value just restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
