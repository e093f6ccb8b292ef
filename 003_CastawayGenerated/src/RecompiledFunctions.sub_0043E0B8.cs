/*
 * Reads a sequence of fixed-size entries through the object passed in register 5 and appends a
 * 12-byte record for each entry that is found and accepted to a list inside the object passed in
 * register 4. Most indirect calls go through a method table whose address sits at offset 0x28 of
 * the register-5 object. The optional function address in register 7 decides whether a found entry
 * is kept. sub_00411588 is called with a float ratio before the loop, after each found entry, and
 * once at the end. All scratch buffers live in a 0x160-byte stack frame, which is released before
 * control returns through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_0043E0B8
    public static void sub_0043E0B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has already handled this entry address, the body is
        // skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x0043E0B8u, ctx, ram)) return;
            // Register 29 is the stack pointer. Adding 0xFFFFFEA0, which is -0x160, opens the
            // frame, and the +0x160 at the end closes it.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFEA0))));
            // Callee-saved registers are stored into the frame interleaved with the argument
            // copies. Each register is saved before it is overwritten: r18 gets register 5, r19
            // register 4, r20 register 6 and r21 register 7.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0000130u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0000120u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0000110u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0000100u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000D0u, ctx->GetVec(30));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0000150u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0000140u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000F0u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000E0u, ctx->GetVec(23));
            // The return address is parked at sp+0xC0 because every call below overwrites register
            // 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000C0u, ctx->GetU64(31));
            // r3 now holds the method table of the register-5 object. It is reloaded from offset
            // 0x28 before almost every indirect call, since callees may clobber r3.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
            // Registers 8 and 9 are kept at sp+0xAC and sp+0xB0. They become the third and fourth
            // arguments of the filter function later on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000ACu, ctx->GetU32(8));
            // The signed halfword at table+0x30 is added to the object address to form the first
            // argument, and the word at table+0x34 is the function called. For example, a halfword
            // of -8 and an object at 0x100000 give a first argument of 0x0FFFF8.
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000030u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000B0u, ctx->GetU32(9));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000034u)));
            uint fnPtr1 = ctx->GetU32(2);
            // Before each call, register 31 receives the address to continue at, which the callee
            // hands back to the dispatcher on return.
            ctx->SetU64(31, 0x0043E110u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            {
                uint target = fnPtr1;
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // The frame base itself is the argument. The bottom of the frame serves as a local
            // structure shared by sub_003D9A80, sub_003C5DA8, sub_003D9B48 and sub_003D9AB0.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0043E11Cu);
            // The result of the first table call is kept in r30 as a baseline. Every later ratio
            // subtracts it from a fresh result of the same method.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003D9A80(ctx, ram);
            // Arguments for sub_003C5DA8 are the frame structure, the source object, a constant
            // combined with 0x5354, and 10 in both registers 7 and 8.
            ctx->SetS32(6, unchecked((int)1146355712));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 0x5354ul);
            ctx->SetS32(7, 0x0000000A);
            ctx->SetU64(31, 0x0043E138u);
            ctx->SetS32(8, 0x0000000A);
            sub_003C5DA8(ctx, ram);
            // A zero result from sub_003C5DA8 takes the short path, which only closes the frame
            // structure and returns.
            bool hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!hasResult)
            {
                ctx->SetU64(31, 0x0043E148u);
                ctx->SetS32(5, 0x00000002);
                // The frame structure is passed with 2, the same call the long path makes at its
                // end.
                sub_003D9AB0(ctx, ram);
                // r16 is restored inside each branch, because the long branch still uses it after
                // the point where the branches would otherwise meet.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000150u));
            }
            else
            {
                ctx->SetU64(31, 0x0043E158u);
                // 0x00590000 plus 0xFFFF8A40, which is -0x75C0, gives 0x588A40, the first argument
                // of every sub_00411588 call. r23 keeps the base once r17 is reused.
                ctx->SetS32(17, unchecked((int)0x00590000));
                sub_003D9B48(ctx, ram);
                // r16 points at offset 0x14 of the target object, the list header that
                // sub_0044C808 and the appends work on.
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(19) + 0x00000014)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
                ctx->SetS32(2, unchecked((int)0x00FF0000));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000010u)));
                ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFul);
                ctx->SetS32(5, unchecked((int)0xFF000000));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                // F12 is loaded with the raw bits of register 0, so the first ratio passed to
                // sub_00411588 is zero.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                // r22 is the entry counter and starts at 0.
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000010u, ctx->GetU32(3));
                ctx->SetU64(31, 0x0043E190u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + unchecked((int)0xFFFF8A40))));
                sub_00411588(ctx, ram);
                ctx->SetU64(31, 0x0043E198u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0043DD10(ctx, ram);
                // Table slot 0x1C is called with a destination and a byte count. This call fills
                // sp+0x20 with a count of 0x40; the later calls use the same slot for smaller
                // fields.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000020)));
                ctx->SetS32(6, 0x00000040);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                uint fnPtr2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043E1B4u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                {
                    uint target = fnPtr2;
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // These 4 bytes land at sp+0x90 and become the number of entries the loop runs
                // over.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000090)));
                ctx->SetS32(6, 0x00000004);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                uint fnPtr3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043E1D0u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                {
                    uint target = fnPtr3;
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // sub_0044C808 gets the list header and the entry count read into sp+0x90.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000090u)));
                ctx->SetU64(31, 0x0043E1DCu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0044C808(ctx, ram);
                // The 0x590000 base moves to r23 and r17 takes the list header. r16 is about to
                // become the entry buffer.
                ctx->SetU64(23, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000090u)));
                    // This is a signed 64-bit compare of the counter against the sign-extended
                    // count, so a zero or negative count runs no iterations.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(2) ? 1 : 0));
                    bool finished = ctx->GetU64(2) == ctx->GetU64(0);
                    // r16 is reset to the 32-byte entry buffer at sp+0x60 on each pass, because
                    // the lookup below overwrites it.
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 0x00000060)));
                    if (finished) break;
                    // Each entry is read as 0x20 bytes into sp+0x60 through table slot 0x1C.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 0x00000020);
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                    uint fnPtr4 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043E45Cu);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                    {
                        uint target = fnPtr4;
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(3, 0x00000020);
                    // A return value other than 32 ends the loop early, skipping the counter
                    // increment for that pass.
                    bool sizeMismatch = !(ctx->GetU64(2) == ctx->GetU64(3));
                    // The first byte of the entry is loaded before the break, so it is ready for
                    // the zero test that follows.
                    ctx->SetS32(2, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x0000060u)));
                    if (sizeMismatch) break;
                    // An entry whose first byte is zero also ends the loop.
                    bool hasName = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // 0x005B0000 plus the offset 0xFFFF8674 addresses 0x5A8674, a word holding the
                    // pointer to the object used for the lookup.
                    ctx->SetS32(2, unchecked((int)0x005B0000));
                    if (!hasName) break;

                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF8674u)));
                    // The lookup object's own table supplies a halfword at +0xA0 and a function at
                    // +0xA4. The entry buffer is passed in register 5.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000A0u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000A4u)));
                    uint fnPtr5 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043E204u);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                    {
                        uint target = fnPtr5;
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // The lookup result, kept in r16, decides the path: zero means not found.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool found = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                    bool skipEntry;
                    if (!found)
                    {
                        // For a not-found entry, three 4-byte fields are read into sp+0x94,
                        // sp+0x98 and sp+0x9C.
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000094)));
                        ctx->SetS32(6, 0x00000004);
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                        uint fnPtr6 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E228u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr6;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000098)));
                        ctx->SetS32(6, 0x00000004);
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                        uint fnPtr7 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E244u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr7;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x0000009C)));
                        ctx->SetS32(6, 0x00000004);
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                        uint fnPtr8 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E260u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr8;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000009Cu)));
                        // When the field at sp+0x9C is nonzero, table slot 0x2C is called with
                        // that value and 1.
                        bool noSkip = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(6, 0x00000001);
                        if (!noSkip)
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000028u)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000002Cu)));
                            uint fnPtr9 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0043E280u);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                            {
                                uint target = fnPtr9;
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                        }
                        // The table, the sp+0x98 value and 1 are staged in registers 3, 5 and 6
                        // for the shared slot 0x2C call below.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                        ctx->SetS32(6, 0x00000001);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000098u)));
                        skipEntry = true;
                    }
                    else
                    {
                        // A found entry calls the same method at table+0x34 that produced the
                        // baseline in r30.
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000030u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000034u)));
                        uint fnPtr10 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E2A0u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr10;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        // The change since the baseline is converted from signed integer to float
                        // in F12.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(30))));
                        ctx->SetFpuBits(12, ctx->GetU32(2));
                        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                        // The sign is tested on all 64 bits of r20, while the conversion below
                        // uses only its low word.
                        bool negative = ctx->GetS64(20) < 0L;
                        // The first argument for sub_00411588 is set here. Only registers 2 and 3
                        // and the float registers change before the call.
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(23) + unchecked((int)0xFFFF8A40))));
                        if (!negative)
                        {
                            ctx->SetFpuBits(0, ctx->GetU32(20));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        }
                        else
                        {
                            // When r20 is negative, its low word is halved with the lost bit kept,
                            // converted and doubled, giving an unsigned value. For example,
                            // 0x80000003 becomes 0x40000001, about 1.07e9, doubled to about 2.15e9
                            // instead of a negative number.
                            ctx->SetU64(2, ctx->GetU64(20) & 1ul);
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(20) >> 1)));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                        }
                        // F12 becomes (method result minus baseline) divided by r20, and that
                        // ratio is passed to sub_00411588.
                        ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
                        ctx->SetU64(31, 0x0043E2FCu);
                        sub_00411588(ctx, ram);
                        // Three more 4-byte fields are read into sp+0xA0, sp+0xA4 and sp+0xA8.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x000000A0)));
                        ctx->SetS32(6, 0x00000004);
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                        uint fnPtr11 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E318u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr11;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x000000A4)));
                        ctx->SetS32(6, 0x00000004);
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                        uint fnPtr12 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E334u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr12;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x000000A8)));
                        ctx->SetS32(6, 0x00000004);
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000018u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001Cu)));
                        uint fnPtr13 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E350u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr13;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A8u)));
                        // A nonzero field at sp+0xA8 triggers a slot 0x2C call with that value and
                        // 1.
                        bool noExtra = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(6, 0x00000001);
                        if (!noExtra)
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000028u)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000002Cu)));
                            uint fnPtr14 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0043E370u);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                            {
                                uint target = fnPtr14;
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                        }
                        // A zero r21, the fourth argument of this function, accepts every found
                        // entry without calling a filter.
                        bool noFilter = ctx->GetU64(21) == ctx->GetU64(0);
                        // Register 6 picks up the saved register-8 value for the filter call. It
                        // is overwritten on the append path.
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000ACu)));
                        if (noFilter)
                        {
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A0u)));
                            skipEntry = false;
                        }
                        else
                        {
                            // Filter arguments are the word at target+8, the sp+0xA0 field, and
                            // the saved registers 8 and 9.
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000008u)));
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A0u)));
                            uint fnPtr15 = ctx->GetU32(21);
                            ctx->SetU64(31, 0x0043E388u);
                            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000B0u)));
                            {
                                uint target = fnPtr15;
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            // A zero return from the filter rejects the entry. The sp+0xA4 field
                            // and 1 are then staged for the shared slot 0x2C call.
                            bool accepted = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A0u)));
                            if (accepted)
                            {
                                skipEntry = false;
                            }
                            else
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000028u)));
                                ctx->SetS32(6, 0x00000001);
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A4u)));
                                skipEntry = true;
                            }
                        }
                    }
                    // Both the not-found and the rejected paths land here. Each reloaded r3 with
                    // the table and set registers 5 and 6 for this call.
                    if (skipEntry)
                    {
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0000028u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000002Cu)));
                        uint fnPtr16 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0043E3ACu);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                        {
                            uint target = fnPtr16;
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                    }
                    else
                    {
                        // sub_004127D8 gets the found object, the sp+0xA0 field, the source object
                        // and the sp+0xA4 field.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A4u)));
                        ctx->SetU64(31, 0x0043E3C8u);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_004127D8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // A zero result adds no record, but the counter still advances.
                        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000A0u)));
                        if (!isNull)
                        {
                            // The 12-byte record built at sp+0x80 holds the sp+0xA0 field, the
                            // found object and the sub_004127D8 result.
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000004u)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000008u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000084u, ctx->GetU32(16));
                            // The unsigned test compares the list's words at +4 and +8. Room
                            // remains only while +4 is below +8.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetU32(3));
                            bool full = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000088u, ctx->GetU32(4));
                            if (!full)
                            {
                                // The word at target+0x18 is the list's +4 word, since the list
                                // sits at target+0x14. The old value is the destination, and the
                                // word advances by 12.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000018u)));
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)0x0000000C))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000018u, ctx->GetU32(2));
                                // The left and right load and store pairs copy 8 bytes without
                                // needing alignment. The word written at +8 completes the 12-byte
                                // record.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x0000087u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0000080u);
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000088u)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0x0000007u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000008u, ctx->GetU32(4));
                            }
                            else
                            {
                                // Without room, sub_0044C958 receives the list, the current +4
                                // value and the record address.
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0043E42Cu);
                                ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 0x00000080)));
                                sub_0044C958(ctx, ram);
                            }
                        }
                    }
                    // The counter advances for every entry that was read completely, whether it
                    // was skipped, not found or appended.
                    ctx->SetS32(22, unchecked((int)(ctx->GetS32(22) + 1)));
                }
                // The final sub_00411588 call passes the fixed bit pattern 0xBF800000 in F12
                // instead of a computed ratio.
                ctx->SetS32(1, unchecked((int)0xBF800000));
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(31, 0x0043E480u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(23) + unchecked((int)0xFFFF8A40))));
                sub_00411588(ctx, ram);
                // As on the short path, the frame structure is closed with 2, and then r16 is
                // restored.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0043E48Cu);
                ctx->SetS32(5, 0x00000002);
                sub_003D9AB0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000150u));
            }
            // The remaining saved registers and the return address are reloaded from the same
            // frame offsets used when they were saved.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000140u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000130u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000120u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000110u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0000100u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000F0u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000E0u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000D0u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000C0u));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0x00000160))));
            // Control returns through the dispatcher to the address restored into register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
